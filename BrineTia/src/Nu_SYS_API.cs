/*
 * Declares static managed entry points that forward, through platform invoke, to the same-named
 * exports of the native library RalteNor.dll, so other code calls these methods rather than the
 * library itself. Each declaration relies on default marshaling: strings go as null-terminated
 * ANSI text, byte arrays as pointers to their first element, and the delegate as a native function
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
namespace BrineTia
{
    public class Nu_SYS_API
    {
        /// <summary>
        /// Callback handed to Nu_SYS_Init; it receives only a native address and a length, so a
        /// handler must copy the bytes out, for example with Marshal.Copy, to use them as a managed
        /// array.
        /// </summary>
        public delegate void usr_rxpkt_handler(System.IntPtr buffer_address, uint buff_len);

        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_Init")]
        public static extern void Nu_SYS_Init(Nu_SYS_API.usr_rxpkt_handler rx_handler, byte ap_type = 0xff, uint rx_pkt_buffer_size = 5 * 1024 * 1024);
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_StartDHCPServer")]
        public static extern void Nu_SYS_StartDHCPServer(ushort chassis, byte board, byte port);
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_StopDHCPServer")]
        public static extern void Nu_SYS_StopDHCPServer();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_FindNuServer")]
        public static extern uint Nu_SYS_FindNuServer();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_ConnectToServer")]
        public static extern uint Nu_SYS_ConnectToServer(String server_addr);
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_Init_API")]
        public static extern ushort Nu_SYS_Init_API();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_Sleep")]
        public static extern void Nu_SYS_Sleep(int m_sec);
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_StopProcess")]
        public static extern void Nu_SYS_StopProcess();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_TerminateProcess")]
        public static extern ushort Nu_SYS_TerminateProcess();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_GetVerNum")]
        public static extern void Nu_SYS_GetVerNum(byte[] version);
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_QueryNumOfClient")]
        public static extern byte Nu_SYS_QueryNumOfClient();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_ReconnectServer")]
        public static extern ushort Nu_SYS_ReconnectServer();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_GetServerVersion")]
        public static extern ushort Nu_SYS_GetServerVersion();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_TerminateServer")]
        public static extern ushort Nu_SYS_TerminateServer();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_GenPkt")]
        public static extern ushort Nu_SYS_GenPkt(byte[] pkt, uint pktlength, ushort ackcmdid);
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_GetModuleLicense")]
        public static extern ushort Nu_SYS_GetModuleLicense(uint appsID);
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_SaveDebugErrLog")]
        public static extern ushort Nu_SYS_SaveDebugErrLog();
        [DllImportAttribute("RalteNor.dll", EntryPoint = "Nu_SYS_SaveAndClearDebugLog")]
        public static extern ushort Nu_SYS_SaveAndClearDebugLog();

    }
}
