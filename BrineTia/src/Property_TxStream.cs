/*
 * Holds transmit-stream limits and feature switches, each starting at a default that the card
 * profile builders override. EnableAll and DisableAll use reflection to flip every bool field at
 * once and leave numeric limits alone. ColItem names the columns of the stream table.
 */
using System.Reflection;

namespace BrineTia
{
    public class Property_TxStream
    {
        /// <summary>Columns of the Tx stream table, in the order the column chooser lists them</summary>
        public enum ColItem
        {
            /// <summary>
            /// Values follow declaration order, with Index 0 and Select 1. Inserting a name shifts
            /// the value of every later member.
            /// </summary>
            Index, Select, Name, NullStream, Length_Control, Length, FramePayload,
            Rate_LineRate, Rate_Utilization, Rate_PacketRate, IFG, IBG, Count,
            XTAG_Enable, XTAG_ID, CRC, Error, TaggedFrameData, ProtocolType, MAC_DA, MAC_SA,
            Tag1_Enable, Tag1_VID, Tag2_Enable, Tag2_VID, Tag3_Enable, Tag3_VID,
            IPV4_Enable, IPV4_DIPV4, IPV4_SIPV4, IPV6_Enable, IPV6_DIP, IPV6_SIP,
            TCP_Enable, TCP_DPORT, TCP_SPORT, UDP_Enable, UDP_DPORT, UDP_SPORT,
            HV_DA_Mode, HV_DA_Range, HV_SA_Mode, HV_SA_Range, HV_VID_Mode, HV_VID_Range,
            HV_DIP_Mode, HV_DIP_Range, HV_SIP_Mode, HV_SIP_Range,
        }

        /// <summary>
        /// Also turns on flags that default to false, such as GapUnitIsByte and
        /// UseErrorMode_Dribble.
        /// </summary>
        public void EnableAll()
            {
            // GetFields with no arguments returns only public fields. Using typeof rather than
            // GetType means fields declared in a subclass are skipped.
            FieldInfo[] FInfoArr = typeof(Property_TxStream).GetFields();
            for (int i = 0; i < FInfoArr.Length; i++)
            {
                // The exact type comparison limits this to bool fields, so, for example,
                // MaxEntryNumber stays 64.
                if (FInfoArr[i].FieldType == typeof(bool))
                {
                    FInfoArr[i].SetValue(this, true);
                }
            }


        }
        /// <summary>
        /// Also clears flags that default to true, such as UseNullStream and UseIPv6. Any specific
        /// flag a caller wants must be set after this call.
        /// </summary>
        public void DisableAll()
        {
            FieldInfo[] FInfoArr = typeof(Property_TxStream).GetFields();
            for (int i = 0; i < FInfoArr.Length; i++)
            {
                if (FInfoArr[i].FieldType == typeof(bool))
                {
                    FInfoArr[i].SetValue(this, false);
                }
            }


        }

        /// <summary>
        /// These have to stay public fields, not properties, because GetFields would not find
        /// properties.
        /// </summary>
        public bool GapUnitIsByte = false;
        public bool ModifyUserInputGap = false;
        public bool ModifyPacketLengthWhenNoCRC = false;
        public bool ReApllyEntryConfigWhenSpeedChanged = false;
        public int MaxEntryNumber = 64;
        public int MinUDFLength = 48;
        public int MaxUDFLength = 64;
        public uint MinPgLength = 48;
        public uint MaxPgLength = 16300;
        public uint MinStepLength = 48;
        public uint MaxStepLength = 2044;
        /// <summary>
        /// 1099511627776 is 2^40. Profiles for RM881 and RM891 raise it to 2^48.
        /// </summary>
        public ulong MaxTxTotalPkt = 1099511627776;
        public uint MaxTxTime = 4294967;
        public uint MinGAPInterval = 8;
        public ulong MinFrameGAP = 88;
        public ulong MaxFrameGAP = 2147483640;
        public uint MinLoopCount = 1;
        public uint MaxLoopCount = 4294967294;
        public uint MinLineRate = 10;
        public uint MaxLineRate = 10000;
        public bool UseNullStream = true;            
        public bool UseErrorMode_Dribble = false;
        public bool UseErrorMode_Alignment = false;
        public bool UseIPv6 = true;
        public int MaxMPLSNumber = 6;
        public bool UseHV_DIP = false;
        public bool UseHV_SIP = false;
        public bool Use_All_0      = true;
        public bool Use_Increase   = true;
        public bool Use_Decrease   = true;
        public bool Use_Word_Increase   = true;
        public bool Use_Word_Decrease = true;
        public bool Use_55AA = true;
        public bool Use_5555AAAA = true;
        public bool Use_8_0_8_1    = true;
        public bool Use_16_0_16_1  = true;
        public bool Use_32_0_32_1  = true;
        public bool Use_64_0_64_1  = true;
        public bool Use_Random   = true;
        public bool Use_All_1      = true;
        public bool UseErrorMode_No  = true;
        public bool UseErrorMode_CRC = true;
        public bool UseErrorMode_Ipcs  = true;
        public bool UseHV_DA = true;
        public bool UseHV_SA = true;
        public bool UseHV_VID = true;
            
    }
}
