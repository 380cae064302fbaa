using System;
using System.Reflection;

namespace BrineTia
{
    /// <summary>
    /// Information for <see cref="Nu_XMSModule_API.Nu_XMSModule_StartCounterStatistics">StartStat</see>
    /// and <see cref="Nu_XMSModule_API.Nu_XMSModule_AlertConfig">AlertConfig</see>.
    /// </summary>
    public class Property_Capture
    {
        /// <summary>
        /// Used when <see cref="UseCapMode"/> enable
        /// </summary>
        public enum CAP_BUFF_Mode
        {
            PktLen_2000_PktNum_32 = 0,
            PktLen_16004_PktNum_4 = 1,
            PktLen_112_PktNum_256 = 2,
            PktLen_240_PktNum_128 = 3,
            PktLen_2032_PktNum_16 = 4,
            PktLen_16368_PktNum_2 = 5,

            PktLen_2000_PktNum_4 = 6,
            PktLen_2000_PktNum_32768 = 7,
        }

        /// <summary>
        /// return if the card support Standard address(false) or not(true).
        /// </summary>
        public bool IsStandardCard = false;

        /// <summary>
        /// used to decide one of specific package need capture or not, not for standard card.
        /// </summary>
        public bool UseCapBroadcast = false;

        /// <summary>
        /// used to Decide to capture multicast pacckages, not for standard card.
        /// </summary>
        public bool UseCapMulticast = false;

        /// <summary>
        /// used to Decide to capture Unicast pacckages, not for standard card.
        /// </summary>
        public bool UseCapUnicast = false;

        /// <summary>
        /// used to Decide to capture VLAN Tagged pacckages, not for standard card.
        /// </summary>
        public bool UseCapVLAN = false;

        /// <summary>
        /// used to Decide to capture CRC error packages, not for standard card.
        /// </summary>
        public bool UseCapCRCError = false;

        /// <summary>
        /// used to Decide to capture over-sized(>1518 bytes), not for standard card.
        /// </summary>
        public bool UseCapOverSize = false;

        /// <summary>
        /// Decide to capture Under-sized packages(&lt; 64 bytes).
        /// </summary>
        public bool UseCapUnder64Bytes = false;

        /// <summary>
        /// used to Decide to capture Pause packages, not for standard card.
        /// </summary>
        public bool UseCapPause = false;

        /// <summary>
        /// used to Decide to capture Ethernet II packages, not for standard card.
        /// </summary>
        public bool UseCapEthII = false;

        /// <summary>
        /// used to Decide to capture ARP packages, not for standard card.
        /// </summary>
        public bool UseCapARP = false;

        /// <summary>
        /// used to Decide to capture IPv4 packages, not for standard card.
        /// </summary>
        public bool UseCapIPv4 = false;

        /// <summary>
        /// used to Decide to capture IPv6 packages, not for standard card.
        /// </summary>
        public bool UseCapIPv6 = false;
        /// <summary>
        /// used to Decide to capture IPX packages, not for standard card.
        /// </summary>
        public bool UseCapIPX = false;

        /// <summary>
        /// used to Decide to capture ICMP packages, not for standard card.
        /// </summary>
        public bool UseCapICMP = false;

        /// <summary>
        /// used to Decide to capture IGMP packages, not for standard card.
        /// </summary>
        public bool UseCapIGMP = false;

        /// <summary>
        /// used to Decide to capture SNAP packages, not for standard card.
        /// </summary>
        public bool UseCapSNAP = false;

        /// <summary>
        /// used to Decide to capture BPDU packages, not for standard card.
        /// </summary>
        public bool UseCapBPDU = false;

        /// <summary>
        /// used to Decide to capture NoneIPv4 packages, not for standard card.
        /// </summary>
        public bool UseCapNoneIPv4 = false;

        /// <summary>
        /// used to Decide to capture IPv4 packages With external head, not for standard card.
        /// </summary>
        public bool UseCapIPv4WithExtHead = false;
        /// <summary>
        /// used to Decide to capture IPv4 packages With Checksum error, not for standard card.
        /// </summary>
        public bool UseCapIPv4ChecksumError = false;

        /// <summary>
        /// used to Decide to capture TCP packages, not for standard card.
        /// </summary>
        public bool UseCapTCP = false;

        /// <summary>
        /// used to Decide to capture UDP packages, not for standard card.
        /// </summary>
        public bool UseCapUDP = false;

        /// <summary>
        /// used to Decide to capture FTP packages, not for standard card.
        /// </summary>
        public bool UseCapFTP = false;

        /// <summary>
        /// used to Decide to capture RTP packages, not for standard card.
        /// </summary>
        public bool UseCapRTP = false;

        /// <summary>
        /// used to Decide to capture OSPF packages, not for standard card.
        /// </summary>
        public bool UseCapOSPF = false;
        /// <summary>
        /// used to Decide to capture RSVP packages, not for standard card.
        /// </summary>
        public bool UseCapRSVP = false;

        /// <summary>
        /// decide to capture package with spec DA.
        /// </summary>
        public bool UseCapSDFR_DA = false;
        /// <summary>
        /// decide to capture package with spec SA.
        /// </summary>
        public bool UseCapSDFR_SA = false;
        /// <summary>
        /// decide to capture package with spec VID.
        /// </summary>
        public bool UseCapSDFR_VID = false;
        /// <summary>
        /// decide to capture package with spec DIP.
        /// </summary>
        public bool UseCapSDFR_DIP = false;
        /// <summary>
        /// decide to capture package with spec SIP.
        /// </summary>
        public bool UseCapSDFR_SIP = false;
        /// <summary>
        /// decide to capture package with spec DP.(TCP)
        /// </summary>
        public bool UseCapSDFR_DP = false;
        /// <summary>
        /// decide to capture package with spec SP.
        /// </summary>
        public bool UseCapSDFR_SP = false;
        /// <summary>
        /// decide to capture package with spec DA and SA.
        /// </summary>
        public bool UseCapSDFR_DA_SA = false;
        /// <summary>
        /// decide to capture package with spec DA,SA and VID.
        /// </summary>
        public bool UseCapSDFR_DA_SA_VID = false;
        /// <summary>
        /// decide to capture package with spec DA and DIP.
        /// </summary>
        public bool UseCapSDFR_DA_DIP = false;
        /// <summary>
        /// decide to capture package with spec DA and SIP.
        /// </summary>
        public bool UseCapSDFR_DA_SIP = false;
        /// <summary>
        /// decide to capture package with spec SA and DIP.
        /// </summary>
        public bool UseCapSDFR_SA_DIP = false;
        /// <summary>
        /// decide to capture package with spec SA and SIP.
        /// </summary>
        public bool UseCapSDFR_SA_SIP = false;
        /// <summary>
        /// decide to capture package with spec SIP and DIP.
        /// </summary>
        public bool UseCapSDFR_SIP_DIP = false;
        /// <summary>
        /// decide to capture package with spec DIP and DP.
        /// </summary>
        public bool UseCapSDFR_DIP_DP = false;
        /// <summary>
        /// decide to capture package with spec DIP and SP.
        /// </summary>
        public bool UseCapSDFR_DIP_SP = false;
        /// <summary>
        /// decide to capture package with spec SIP and DP.
        /// </summary>
        public bool UseCapSDFR_SIP_DP = false;
        /// <summary>
        /// decide to capture package with spec SIP and SP.
        /// </summary>
        public bool UseCapSDFR_SIP_SP = false;
        /// <summary>
        /// decide to capture package with spec SIP,DIP and DP.
        /// </summary>
        public bool UseCapSDFR_SIP_DIP_DP = false;
        /// <summary>
        /// decide to capture package with spec SIP,DIP and SP.
        /// </summary>
        public bool UseCapSDFR_SIP_DIP_SP = false;
        /// <summary>
        /// decide to capture package with spec SIP,DIP,SP and DP.
        /// </summary>
        public bool UseCapSDFR_SIP_DIP_SP_DP = false;
        /// <summary>
        /// decide to capture package with spec VID,SIP,DIP,SP and DP.
        /// </summary>
        public bool UseCapSDFR_VID_SIP_DIP_SP_DP = false;
        /// <summary>
        /// decide to capture package with spec DA,SA,SIP and DIP.
        /// </summary>
        public bool UseCapSDFR_DA_SA_SIP_DIP = false;
        /// <summary>
        /// decide to capture package with spec DA,SA,SIP,DIP,SP and DP.
        /// </summary>
        public bool UseCapSDFR_DA_SA_SIP_DIP_SP_DP = false;
        /// <summary>
        /// decide to capture package with spec DA,SA,VID,SIP,DIP,SP and DP.
        /// </summary>
        public bool UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP = false;

        /// <summary>
        /// Like the other UseCap flags, this is merged by GenGroupProperty and switched by
        /// EnableAll and DisableAll.
        /// </summary>
        public bool UseCapXTAG = false;

        /// <summary>
        /// used to Decide to capture package by package length.
        /// </summary>
        public bool UseCapByLength = false;

        /// <summary>
        /// When this is set, GetMaxCapPacketNumber and GetMaxCapPacketLength take their limits from
        /// the given CAP_BUFF_Mode instead of max_cap_pkt_num and max_cap_pkt_length.
        /// </summary>
        public bool UseCapMode = false;
        /// <summary>
        /// Each of these mode flags is carried into a group property only from a port that also has
        /// UseCapMode set.
        /// </summary>
        public bool UseCapMode_PktLen_2000_PktNum_4 = false;
        public bool UseCapMode_PktLen_2000_PktNum_32768 = false;
        public bool UseCapMode_PktLen_2000_PktNum_32 = false;
        public bool UseCapMode_PktLen_16004_PktNum_4 = false;
        public bool UseCapMode_PktLen_112_PktNum_256 = false;
        public bool UseCapMode_PktLen_240_PktNum_128 = false;
        public bool UseCapMode_PktLen_2032_PktNum_16 = false;
        public bool UseCapMode_PktLen_16368_PktNum_2 = false;

        /// <summary>
        /// Contain 1 bit must be 1.
        ///       BIT13
        /// Used to invoke <see cref="Nu_XMSModule_API.Nu_XMSModule_StartCounterStatistics">StartStat</see>
        /// </summary>
        public bool EnableCapture = true;

        /// <summary>
        /// used to read capture data by port id. based 1.
        /// </summary>
        public uint[] Read_Cap_Address = new uint[4];

        /// <summary>
        /// This bool is changed by EnableAll and DisableAll along with the capture flags.
        /// </summary>
        public bool dbp_data_to_cap_cnt_must_be_converted = true;

        public CAP_BUFF_Mode default_cap_mode = CAP_BUFF_Mode.PktLen_2000_PktNum_4;

        /// <summary>
        /// used to Decide able capture/cmp packages or unable.
        /// </summary>
        public void EnableAll()
        {
            // Every public bool field is switched here, including EnableCapture, UseCapMode,
            // IsStandardCard and dbp_data_to_cap_cnt_must_be_converted. A new bool field is picked
            // up automatically.
            FieldInfo[] fs = typeof(Property_Capture).GetFields();
            for (int i = 0; i < fs.Length; i++)
            {
                if (fs[i].FieldType == typeof(bool))
                {
                    fs[i].SetValue(this, true);
                }
            }
        }

        /// <summary>
        /// used to Decide able capture/cmp packages or unable.
        /// </summary>
        public void DisableAll()
        {
            // This also clears EnableCapture and IsStandardCard, not only the capture filter
            // flags.
            FieldInfo[] fs = typeof(Property_Capture).GetFields();
            for (int i = 0; i < fs.Length; i++)
            {
                if (fs[i].FieldType == typeof(bool))
                {
                    fs[i].SetValue(this, false);
                }
            }
        }

        /// <summary>
        /// <see cref="GenGroupProperty"/> used.
        /// </summary>
        public uint max_cap_pkt_num = 4;

        /// <summary>
        /// <see cref="GenGroupProperty"/> used.
        /// </summary>
        public ushort max_cap_pkt_length = 2000;

        /// <summary>
        /// Merges the settings of several ports into one. A flag is set when any port sets it, and
        /// each size limit is the largest among the ports. An empty array gives all flags off, with
        /// the constructor defaults of 4 packets and 2000 bytes.
        /// </summary>
        public static Property_Capture GenGroupProperty(Property_Capture[] properties)
        {
            Property_Capture property = new Property_Capture();
            // Everything starts false so that only flags set by some port survive. This also
            // leaves EnableCapture and IsStandardCard false in the result, since the loop does not
            // copy them.
            property.DisableAll();

            bool sizeSet = false;
            foreach (Property_Capture p in properties)
            {
                if (p.UseCapBroadcast) property.UseCapBroadcast = true;
                if (p.UseCapMulticast) property.UseCapMulticast = true;
                if (p.UseCapUnicast) property.UseCapUnicast = true;
                if (p.UseCapVLAN) property.UseCapVLAN = true;
                if (p.UseCapCRCError) property.UseCapCRCError = true;
                if (p.UseCapOverSize) property.UseCapOverSize = true;
                if (p.UseCapUnder64Bytes) property.UseCapUnder64Bytes = true;
                if (p.UseCapPause) property.UseCapPause = true;
                if (p.UseCapEthII) property.UseCapEthII = true;
                if (p.UseCapARP) property.UseCapARP = true;
                if (p.UseCapIPv4) property.UseCapIPv4 = true;
                if (p.UseCapIPv6) property.UseCapIPv6 = true;
                if (p.UseCapIPX) property.UseCapIPX = true;
                if (p.UseCapICMP) property.UseCapICMP = true;
                if (p.UseCapIGMP) property.UseCapIGMP = true;
                if (p.UseCapSNAP) property.UseCapSNAP = true;
                if (p.UseCapBPDU) property.UseCapBPDU = true;
                if (p.UseCapNoneIPv4) property.UseCapNoneIPv4 = true;
                if (p.UseCapIPv4WithExtHead) property.UseCapIPv4WithExtHead = true;
                if (p.UseCapIPv4ChecksumError) property.UseCapIPv4ChecksumError = true;
                if (p.UseCapTCP) property.UseCapTCP = true;
                if (p.UseCapUDP) property.UseCapUDP = true;
                if (p.UseCapFTP) property.UseCapFTP = true;
                if (p.UseCapRTP) property.UseCapRTP = true;
                if (p.UseCapOSPF) property.UseCapOSPF = true;
                if (p.UseCapRSVP) property.UseCapRSVP = true;
                if (p.UseCapSDFR_DA) property.UseCapSDFR_DA = true;
                if (p.UseCapSDFR_SA) property.UseCapSDFR_SA = true;
                if (p.UseCapSDFR_VID) property.UseCapSDFR_VID = true;
                if (p.UseCapSDFR_DIP) property.UseCapSDFR_DIP = true;
                if (p.UseCapSDFR_SIP) property.UseCapSDFR_SIP = true;
                if (p.UseCapSDFR_DP) property.UseCapSDFR_DP = true;
                if (p.UseCapSDFR_SP) property.UseCapSDFR_SP = true;
                if (p.UseCapSDFR_DA_SA) property.UseCapSDFR_DA_SA = true;
                if (p.UseCapSDFR_DA_SA_VID) property.UseCapSDFR_DA_SA_VID = true;
                if (p.UseCapSDFR_DA_DIP) property.UseCapSDFR_DA_DIP = true;
                if (p.UseCapSDFR_DA_SIP) property.UseCapSDFR_DA_SIP = true;
                if (p.UseCapSDFR_SA_DIP) property.UseCapSDFR_SA_DIP = true;
                if (p.UseCapSDFR_SA_SIP) property.UseCapSDFR_SA_SIP = true;
                if (p.UseCapSDFR_SIP_DIP) property.UseCapSDFR_SIP_DIP = true;
                if (p.UseCapSDFR_DIP_DP) property.UseCapSDFR_DIP_DP = true;
                if (p.UseCapSDFR_DIP_SP) property.UseCapSDFR_DIP_SP = true;
                if (p.UseCapSDFR_SIP_DP) property.UseCapSDFR_SIP_DP = true;
                if (p.UseCapSDFR_SIP_SP) property.UseCapSDFR_SIP_SP = true;
                if (p.UseCapSDFR_SIP_DIP_DP) property.UseCapSDFR_SIP_DIP_DP = true;
                if (p.UseCapSDFR_SIP_DIP_SP) property.UseCapSDFR_SIP_DIP_SP = true;
                if (p.UseCapSDFR_SIP_DIP_SP_DP) property.UseCapSDFR_SIP_DIP_SP_DP = true;
                if (p.UseCapSDFR_VID_SIP_DIP_SP_DP) property.UseCapSDFR_VID_SIP_DIP_SP_DP = true;
                if (p.UseCapSDFR_DA_SA_SIP_DIP) property.UseCapSDFR_DA_SA_SIP_DIP = true;
                if (p.UseCapSDFR_DA_SA_SIP_DIP_SP_DP) property.UseCapSDFR_DA_SA_SIP_DIP_SP_DP = true;
                if (p.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP) property.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP = true;
                if (p.UseCapXTAG) property.UseCapXTAG = true;
                if (p.UseCapByLength) property.UseCapByLength = true;
                if (p.UseCapMode) property.UseCapMode = true;

                if (p.UseCapMode && p.UseCapMode_PktLen_2000_PktNum_4) property.UseCapMode_PktLen_2000_PktNum_4 = true;
                if (p.UseCapMode && p.UseCapMode_PktLen_2000_PktNum_32768) property.UseCapMode_PktLen_2000_PktNum_32768 = true;
                if (p.UseCapMode && p.UseCapMode_PktLen_2000_PktNum_32) property.UseCapMode_PktLen_2000_PktNum_32 = true;
                if (p.UseCapMode && p.UseCapMode_PktLen_16004_PktNum_4) property.UseCapMode_PktLen_16004_PktNum_4 = true;
                if (p.UseCapMode && p.UseCapMode_PktLen_112_PktNum_256) property.UseCapMode_PktLen_112_PktNum_256 = true;
                if (p.UseCapMode && p.UseCapMode_PktLen_240_PktNum_128) property.UseCapMode_PktLen_240_PktNum_128 = true;
                if (p.UseCapMode && p.UseCapMode_PktLen_2032_PktNum_16) property.UseCapMode_PktLen_2032_PktNum_16 = true;
                if (p.UseCapMode && p.UseCapMode_PktLen_16368_PktNum_2) property.UseCapMode_PktLen_16368_PktNum_2 = true;

                // The first port's sizes replace the defaults, so a group whose ports all have
                // smaller limits is not raised to 4 and 2000.
                if (!sizeSet)
                {
                    property.max_cap_pkt_num = p.max_cap_pkt_num;
                    property.max_cap_pkt_length = p.max_cap_pkt_length;
                    sizeSet = true;
                }
                else
                {
                    property.max_cap_pkt_num = Math.Max(property.max_cap_pkt_num, p.max_cap_pkt_num);
                    property.max_cap_pkt_length = Math.Max(property.max_cap_pkt_length, p.max_cap_pkt_length);
                }
            }
            return property;
        }

        public Property_Capture()
        {
            // One read address per port, indexed by port id minus 1, so port 1 uses index 0.
            Read_Cap_Address[0] = 0x500000C0;
            Read_Cap_Address[1] = 0x510000C0;
            Read_Cap_Address[2] = 0x520000C0;
            Read_Cap_Address[3] = 0x530000C0;

            max_cap_pkt_num = 4;
            max_cap_pkt_length = 2000;

            default_cap_mode = CAP_BUFF_Mode.PktLen_2000_PktNum_4;
        }

        /// <summary>
        /// Return the max cached capture packet number.
        /// </summary>
        public uint GetMaxCapPacketNumber(int cap_mode)
        {
            if (this.UseCapMode == false)
                return max_cap_pkt_num;

            // An unknown cap_mode returns 0, which means no packets.
            switch (cap_mode)
            {
                case (int)CAP_BUFF_Mode.PktLen_2000_PktNum_4:
                    return 4;

                case (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32768:
                    return 32768;

                case (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32:
                    return 32;

                case (int)CAP_BUFF_Mode.PktLen_16004_PktNum_4:
                    return 4;

                case (int)CAP_BUFF_Mode.PktLen_112_PktNum_256:
                    return 256;

                case (int)CAP_BUFF_Mode.PktLen_240_PktNum_128:
                    return 128;

                case (int)CAP_BUFF_Mode.PktLen_2032_PktNum_16:
                    return 16;

                case (int)CAP_BUFF_Mode.PktLen_16368_PktNum_2:
                    return 2;

                default:
                    return 0;
            }
        }

        public ushort GetMaxCapPacketLength(int cap_mode)
        {
            if (this.UseCapMode == false)
                return max_cap_pkt_length;

            // An unknown cap_mode returns 0 as the length.
            switch (cap_mode)
            {
                case (int)CAP_BUFF_Mode.PktLen_2000_PktNum_4:
                    return 2000;
                case (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32768:
                    return 2000;
                case (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32:
                    return 2000;
                case (int)CAP_BUFF_Mode.PktLen_16004_PktNum_4:
                    return 16004;
                case (int)CAP_BUFF_Mode.PktLen_112_PktNum_256:
                    return 112;
                case (int)CAP_BUFF_Mode.PktLen_240_PktNum_128:
                    return 240;
                case (int)CAP_BUFF_Mode.PktLen_2032_PktNum_16:
                    return 2032;
                case (int)CAP_BUFF_Mode.PktLen_16368_PktNum_2:
                    return 16368;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Return specify address in the Array or first item if pid is out of limit.
        /// </summary>
        public uint GetAddress(Byte pid)
        {
            // A pid above 4 falls back to port 1's address.
            if (pid > this.Read_Cap_Address.Length)
                return Read_Cap_Address[0];

            return Read_Cap_Address[pid - 1];
        }
    }
}
