using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /****
    This class wrapper the ARP/PING/DHCP relative NPI function which declare in "NPI-Network.dll"
    * NPI_Receiver: in Customer_App's Receiving Call-Back function;
    ****/
    public class NPI_Network
    {
        /// <summary>
        /// The native side keeps this callback and calls it to transmit frames. The caller must
        /// hold a reference to the delegate instance for as long as the port stays initialized;
        /// otherwise the garbage collector may reclaim it while native code still calls it.
        /// </summary>
        public delegate void _tx_function(System.IntPtr buffer_address, UInt16 buff_len);
        // NPI interface for ConsoleApp
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Init(UInt32 port_id, _tx_function tx_func);

        // NPI interface for CallBack Function in ConsoleApp
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Receiver(UInt32 port_id, IntPtr buffer, UInt16 buffer_len, Byte function_id = (Byte)0xFF);

        /// API for Customer Application
        /// [STEPS]:
        /// STEP0: Customer Application Init
        /// STEP1: Invoke NPI_Init
        /// STEP2: Layer 1 on
        /// STEP3: Invoke other APIs and so on.

        /*******************************************************
        * API:NPI_Start_ARP_Reply
        * Task: start arp response
        * Parameter: ARP_Configs
        * Invoked by: UI or console APP when Init finished
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Start_ARP_Reply(UInt32 port_id, ARP_Configs config);

        /*******************************************************
        * API:NPI_Stop_ARP_Reply
        * Task: stop  arp response
        * Parameter: none
        * Invoked by: UI or console APP when Init finished
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Stop_ARP_Reply(UInt32 port_id);

        /*******************************************************
        * API:NPI_Start_ARP_Request
        * Task: start  arp request from one device, then wait for its next sub-api for response frame data.
        * Parameter: ARP_Request_Config
        * Invoked by: UI or console APP when Init finished
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Start_ARP_Request(UInt32 port_id, ARP_Request_Config config);

        /*******************************************************
        * API:NPI_Stop_ARP_Request
        * Task: stop  arp request
        * Parameter: none
        * Invoked by: UI or console APP when Init finished
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Stop_ARP_Request(UInt32 port_id);

        /*******************************************************
        * API:NPI_Get_ARP_Request_Result,
         * Task: Get ARP_Request's result
        * Parameter: ARP_Request_Result
        * Invoked by: UI or console APP after a ARP_Request toke finished
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Get_ARP_Request_Result(UInt32 port_id, ref ARP_Request_Result result);

        /*******API:NPI_Start_Pingv4
        * Task:  output ICMPv4 request with certain port
        * Parameter: Pingv4_Config
        * Invoked by: UI or console APP when Init finished
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Start_Pingv4(UInt32 port_id, Pingv4_Config config);

        /*****API:NPI_Stop_Pingv4
        * Task:  Stop the current Pingv4
        * Parameter: NONE
        * Invoked by: UI or console APP when Init finished
        * Notice:  as ARP
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Stop_Pingv4(UInt32 port_id);

        /*****API:NPI_Get_Pingv4_Result
        * Task:  Gather the Pingv4_Result
        * Parameter:  The result of Pingv4
        * Invoked by: UI or console APP TimeOut Or NOT.
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Get_Pingv4_Result(UInt32 port_id, ref Pingv4_Result result);

        /*******API:NPI_Start_Pingv6
        * Task:  output ICMPv6 request with certain port
        * Parameter: Pingv6_Config
        * Invoked by: UI or console APP when Init finished
        * Notice: be careful of port status
        ****/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Start_Pingv6(UInt32 port_id, Pingv6_Config config);

        /*****API:NPI_Stop_Pingv6
        * Task:  Stop the current Pingv6
        * Parameter: NONE
        * Invoked by: UI or console APP when Init finished
        * Notice:  as API NPI_Stop_Pingv4
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Stop_Pingv6(UInt32 port_id);

        /*****API:NPI_Get_Pingv6_Result
        * Task:  Gather the Pingv6_Result
        * Parameter:  ref var Pingv6_Result_Struct
        * Invoked by: UI or console APP TimeOut Or NOT.
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern Int32 NPI_Get_Pingv6_Result(UInt32 port_id, ref Pingv6_Result result);

        #region "DHCPv4"
        /*******API:NPI_DHCPv4_Start_Server
        * Task:  Start DHCPv4 Sever
        * Parameter: DHCPv4_Server_Config
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Start_Server(UInt32 port_id, DHCPv4_Server_Config config);

        /*******API:NPI_DHCPv4_Revoke_Client_IP
        * Task:  Revoke Client DHCPv4  IP Address
        * Parameter: Client_IP which need to be revoked
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Revoke_Client_IP(UInt32 port_id, byte[] client_ip);

        /*******API:NPI_DHCPv4_Stop_Server
        * Task:  Stop the current DHCPv4 Server
        * Parameter: NONE
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Stop_Server(UInt32 port_id);

        /*******API:NPI_DHCPv4_Get_Server_Result
        * Task:  Get DHCPv4 Server Protocol Status
        * Return Value:  DHCPv4_Server_Result Struct
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Get_Server_Result(UInt32 port_id, ref DHCPv4_Server_Result server_result);


        /*******API:NPI_DHCPv4_Client_RequestIP
        * Task:  Start DHCPv4 Client
        * Parameter: DHCPv4_Client_Config Struct
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Client_RequestIP(UInt32 port_id, DHCPv4_Client_Config config);

        /*******API:NPI_DHCPv4_Client_RenewIP
        * Task:  Renew Client DHCPv4 IP Address
        * Parameter: NONE
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Client_RenewIP(UInt32 port_id);

        /*******API:NPI_DHCPv4_Client_ReleaseIP
        * Task:  Release Client DHCPv4 IP Address
        * Parameter: NONE
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Client_ReleaseIP(UInt32 port_id);

        /*******API:NPI_DHCPv4_Get_Client_Result
        * Task:  Get DHCPv4 Client Protocol Status
        * Return:  DHCPv4_Client_Result Struct
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv4_Get_Client_Result(UInt32 port_id, ref DHCPv4_Client_Result client_result);
        #endregion


        #region "DHCPv6"
        /*******API:NPI_DHCPv6_Start_Server
        * Task:  Start DHCPv6 Sever
        * Parameter: DHCPv6_Server_Config
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Start_Server(UInt32 port_id, DHCPv6_Server_Config config);

        /*******API:NPI_DHCPv6_Revoke_Client_IP
        * Task:  Revoke Client DHCPv6 IP Address
        * Parameter: Client_IP which need to be revoked
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Revoke_Client_IP(UInt32 port_id, byte[] client_ip);

        /*******API:NPI_DHCPv6_Stop_Server
        * Task:  Stop the current DHCPv6 Server
        * Parameter: NONE
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Stop_Server(UInt32 port_id);

        /*******API:NPI_DHCPv6_Get_Server_Result
        * Task:  Get DHCPv6 Server Protocol Status
        * Parameter: DHCPv6_Server_Result Struct
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Get_Server_Result(UInt32 port_id, ref DHCPv6_Server_Result server_result);

        /*******API:NPI_DHCPv6_Client_RequestIP
        * Task:  Start DHCPv6 Client
        * Parameter: DHCPv6_Client_Config Struct
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Client_RequestIP(UInt32 port_id, DHCPv6_Client_Config config);

        /*******API:NPI_DHCPv6_Client_RenewIP
        * Task:  Renew Client DHCPv6 IP Address
        * Parameter: NONE
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Client_RenewIP(UInt32 port_id);

        /*******API:NPI_DHCPv6_Client_ReleaseIP
        * Task:  Release Client DHCPv6 IP Address
        * Parameter: NONE
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Client_ReleaseIP(UInt32 port_id);

        /*******API:NPI_DHCPv6_Get_Client_Result
        * Task:  Get DHCPv6 Client Protocol Status
        * Parameter: DHCPv6_Client_Result Struct
        * Notice: be careful of port status
        ********************************************************/
        [DllImport("NPI-Network.dll")]
        public static extern int NPI_DHCPv6_Get_Client_Result(UInt32 port_id, ref DHCPv6_Client_Result client_result);
        #endregion
    }
}
