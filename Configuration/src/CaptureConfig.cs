/*
 * Holds one port's capture filter settings and turns them into receive structures for the card and
 * into a readable summary. The cap_sdfr flags, indexed by CAP_SDFR, select filters, and begin/end
 * values with a per-field CAP_SDFR_Mode byte give the address, VLAN and port values; length,
 * buffer mode, count and two switches complete the state. SetToDefault, Compatibility_Process and
 * CopyFrom change that state only within what the card's Property_Capture reports, and CopyFrom
 * rolls back when a copy would leave no rule. ToNSConfig and ToNSRxSDFRConfig first fill
 * placeholders, then load the ranges named by the IsXRangeEnabled checks and OR in bit words from
 * the GenSDFR_* tables. The mode part of SDFR_mode0 comes from searching the text of
 * GetResultString_SDFR, so the summary labels and the bits sent to the card depend on each other.
 */
using System;

using NudeviceMemoryDataStruct;
using CommonUse;
using CommonUse.Language;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// Capture settings for one port. Each flag in cap_sdfr is indexed by CAP_SDFR. The matching
    /// begin/end/state fields hold the address, VLAN and port values that the SDFR flags filter on.
    /// </summary>
    [Serializable]
    public class CaptureConfig : ConfigBase
    {
        // Version
        System.Version version = new System.Version(5, 0);
        /// <summary>
        /// Compatibility_Process builds the new stamp from these constants. Raise them together
        /// with the version field and add a matching case to the switch there.
        /// </summary>
        const int MAJOR_VERSION = 5;
        /// <summary>
        /// MINOR_VERSION pairs with MAJOR_VERSION, and the upgrade switch matches the ToString of
        /// the stamp they form, such as "5.0". A nonzero minor number would therefore need a case
        /// such as "5.1" for data saved under it.
        /// </summary>
        const int MINOR_VERSION = 0;
        
        //
        // Define
        //
        #region - Define -

        public enum CAP_SDFR
        {
            /// <summary>
            /// All is index 0. Each member's position is its slot in cap_sdfr, so inserting or
            /// reordering members moves every later flag to a different slot and changes which
            /// stored flag each name reads.
            /// </summary>
            All,
            /// <summary>
            /// Broadcast, Multicast and Unicast reach the card only through the non-standard map2
            /// table. CRCError, OverSize, Under64Bytes and Pause go to map2 on standard cards and
            /// to map3 on the others.
            /// </summary>
            Broadcast,
            Multicast,
            Unicast,
            VLAN,
            CRCError,
            OverSize,
            Under64Bytes,
            Pause,

            /// <summary>
            /// From here to XTAG the protocol flags split by card type. EthII, IPX, IGMP, SNAP,
            /// BPDU, NoneIPv4, IPv4WithExtHead, FTP, RTP, OSPF, RSVP and XTAG have bits only in the
            /// non-standard map2 table. ARP, IPv4, IPv6, ICMP, IPv4ChecksumError, TCP and UDP have
            /// bits in both tables, at different positions.
            /// </summary>
            EthII,
            ARP,
            IPv4,
            IPv6,
            IPX,
            ICMP,
            IGMP,
            SNAP,
            BPDU,

            NoneIPv4,
            IPv4WithExtHead,
            IPv4ChecksumError,
            TCP,
            UDP,
            FTP,
            RTP,
            OSPF,
            RSVP,
            XTAG,

            /// <summary>
            /// SDFR_DA to SDFR_SP are the single-field filters. Each one sets its enable bit in the
            /// low part of SDFR_mode0 and its own bit in capture_mode_map1, and it loads the
            /// matching begin/end pair.
            /// </summary>
            SDFR_DA,
            SDFR_SA,
            SDFR_VID,
            SDFR_DIP,
            SDFR_SIP,
            SDFR_DP,
            SDFR_SP,

            /// <summary>
            /// The combined filters have no row in the enable part of SDFR_mode0. Their summary
            /// labels still contain the single-field names, so they can set mode bits there through
            /// GenSDFR_mode0_Mode_Value. Each one sets a single bit in capture_mode_map or
            /// capture_mode_map1.
            /// </summary>
            SDFR_DA_SA,
            SDFR_DA_SA_VID,
            SDFR_DA_DIP,
            SDFR_DA_SIP,
            SDFR_SA_DIP,
            SDFR_SA_SIP,
            SDFR_SIP_DIP,
            SDFR_DIP_DP,

            SDFR_DIP_SP,
            SDFR_SIP_DP,
            SDFR_SIP_SP,
            SDFR_SIP_DIP_DP,
            SDFR_SIP_DIP_SP,
            SDFR_SIP_DIP_SP_DP,
            SDFR_VID_SIP_DIP_SP_DP,

            SDFR_DA_SA_SIP_DIP,
            SDFR_DA_SA_SIP_DIP_SP_DP,
            SDFR_DA_SA_VID_SIP_DIP_SP_DP,

            /// <summary>
            /// Count sentinel only. It sizes cap_sdfr and must stay last.
            /// </summary>
            END
        }

        /// <summary>
        /// Stored as a byte in the sdfr_state_* fields. Single uses only the begin value, Pair
        /// matches begin or end, and Range matches begin through end.
        /// </summary>
        public enum CAP_SDFR_Mode
        {
            /// <summary>
            /// Single is 0, the value every sdfr_state_* field starts with and returns to in
            /// SetToDefault.
            /// </summary>
            Single,
            /// <summary>
            /// Pair sets the field's mode bit in SDFR_mode0, as Single does. The summary shows it
            /// as begin "or" end.
            /// </summary>
            Pair,
            /// <summary>
            /// Range leaves the mode bit clear, and the summary shows begin ~ end. A state byte of
            /// 3 or more acts like Range for the mode bit and sends the end value, but it prints
            /// nothing in the summary.
            /// </summary>
            Range,
        }

        /// <summary>
        /// The int value of these names is stored in cap_mode and sent as jumbo_mode. Reordering
        /// them changes what saved settings and the card see.
        /// </summary>
        public enum CAP_BUFF_Mode
        {
            /// <summary>
            /// PktLen_2000_PktNum_32 is 0, the same number jumbo_mode gets when the card has no
            /// selectable modes.
            /// </summary>
            PktLen_2000_PktNum_32,
            PktLen_16004_PktNum_4,
            PktLen_112_PktNum_256,
            PktLen_240_PktNum_128,
            PktLen_2032_PktNum_16,
            PktLen_16368_PktNum_2,
            /// <summary>
            /// Value 6, which the field initializer picks for cap_mode.
            /// </summary>
            PktLen_2000_PktNum_4,
            /// <summary>
            /// Value 7. CopyFrom accepts each of the eight names, each behind its own support
            /// switch.
            /// </summary>
            PktLen_2000_PktNum_32768,
        }

        #endregion - Define -
        //
        // Configuration
        //
        #region - Configuration -

        // SDFR Range
        public byte[] da_beg = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
        /// <summary>
        /// da_end is read only when sdfr_state_da is not Single. A Single DA sends da_beg as both
        /// ends.
        /// </summary>
        public byte[] da_end = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];

        /// <summary>
        /// SA works like DA: sa_end is used only when sdfr_state_sa is not Single. Clone and
        /// CopyFrom replace these arrays with copies of another config's arrays rather than writing
        /// into them.
        /// </summary>
        public byte[] sa_beg = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
        public byte[] sa_end = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];

        /// <summary>
        /// DIP and SIP hold HARDWARE_IPV4_ADDRESS_LEN bytes each, and the summary formats them
        /// through Helper_IP.
        /// </summary>
        public byte[] dip_beg = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
        public byte[] dip_end = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];

        public byte[] sip_beg = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
        public byte[] sip_end = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];

        /// <summary>
        /// These ints are range-checked only when they are converted for the card. A stored value
        /// outside 0..65535 is accepted here and then fails later in ToNSConfig or
        /// ToNSRxSDFRConfig.
        /// </summary>
        public int vid_beg = 0;
        public int vid_end = 0;

        public int dp_beg = 0;
        public int dp_end = 0;

        public int sp_beg = 0;
        public int sp_end = 0;

        /// <summary>
        /// Each state byte is compared with the int value of a CAP_SDFR_Mode name. The hardware
        /// builders, the mode bits and the summary all read it. CopyFrom copies it only when the
        /// card supports the single-field filter of the same name.
        /// </summary>
        public byte sdfr_state_da  = 0;
        public byte sdfr_state_sa  = 0;
        public byte sdfr_state_dip = 0;
        public byte sdfr_state_sip = 0;
        public byte sdfr_state_vid = 0;
        public byte sdfr_state_dp  = 0;
        public byte sdfr_state_sp  = 0;

        /// <summary>
        /// One flag per CAP_SDFR value. Its length is fixed by END, so indexing with END or beyond
        /// throws.
        /// </summary>
        public bool[] cap_sdfr = new bool[(int)CAP_SDFR.END];

        // PktLength
        public bool length_select = false;
        /// <summary>
        /// 0..3 select ==, &lt;, &gt;, != in the summary text. The hardware gets 4 instead when
        /// length_select is off.
        /// </summary>
        public int cap_len_mode = 0;
        /// <summary>
        /// Packet length used with cap_len_mode. It is 52 both here and after SetToDefault.
        /// </summary>
        public int cap_len = 52;

        /// <summary>
        /// Packet count shown in the summary. Compatibility_Process and CopyFrom cap it at the
        /// card's limit, and neither receive structure built here carries it.
        /// </summary>
        public int cap_num  = 32;
        /// <summary>
        /// Field initializers differ from SetToDefault, which uses 4 packets and the card's default
        /// mode.
        /// </summary>
        public int cap_mode = (int)CAP_BUFF_Mode.PktLen_2000_PktNum_4;

        // Hardware
        public bool instance_cap = false;
        /// <summary>
        /// auto_save is copied, reset and upgraded here, but no builder in this class reads it.
        /// instance_cap goes to the card as direct_report_mode.
        /// </summary>
        public bool auto_save = false;

        #endregion - Configuration -
        //
        // Miscellaneous
        //
        #region - Miscellaneous -

        public CaptureConfig Clone()
        {
            // The object initializer runs after the field initializers, so every listed member
            // overwrites its default. Arrays are cloned, so later edits to either config's byte
            // arrays or flags do not reach the other. version stays the same System.Version
            // object, which has no setters. CopyFrom relies on this copy as its backup.
            return new CaptureConfig()
            {
                version  = version,
                cid      = cid,
                bid      = bid,
                pid      = pid,
                dirty    = dirty,
                CardType = CardType,
                CardName = CardName,
                PortTag  = PortTag,
                PortName = PortName,

                // SDFR Range
                da_beg = (byte[])da_beg.Clone(),
                da_end = (byte[])da_end.Clone(),
                sa_beg = (byte[])sa_beg.Clone(),
                sa_end = (byte[])sa_end.Clone(),
                dip_beg = (byte[])dip_beg.Clone(),
                dip_end = (byte[])dip_end.Clone(),
                sip_beg = (byte[])sip_beg.Clone(),
                sip_end = (byte[])sip_end.Clone(),
                vid_beg = vid_beg,
                vid_end = vid_end,
                dp_beg = dp_beg,
                dp_end = dp_end,
                sp_beg = sp_beg,
                sp_end = sp_end,
                sdfr_state_da  = sdfr_state_da,
                sdfr_state_sa  = sdfr_state_sa,
                sdfr_state_dip = sdfr_state_dip,
                sdfr_state_sip = sdfr_state_sip,
                sdfr_state_vid = sdfr_state_vid,
                sdfr_state_dp  = sdfr_state_dp,
                sdfr_state_sp  = sdfr_state_sp,

                cap_sdfr = (bool[])cap_sdfr.Clone(),

                // PktLength
                length_select = length_select,
                cap_len_mode = cap_len_mode,
                cap_len = cap_len,

                cap_num  = cap_num,
                cap_mode = cap_mode,

                instance_cap = instance_cap,
                auto_save = auto_save
            };
        }

        /// <summary>
        /// Resets every rule, then turns on only "All" so IsRuleOK holds straight after a reset.
        /// </summary>
        public override void SetToDefault(PortProperty portProperty)
        {
            // Only default_cap_mode is read from the card properties.
            Property_Capture cap = portProperty.Capture;

            // The config is marked dirty because every field below may change.
            dirty = true;

            // SDFR Range
            Utility.ZeroByteArr(ref da_beg);
            Utility.ZeroByteArr(ref da_end);
            Utility.ZeroByteArr(ref sa_beg);
            Utility.ZeroByteArr(ref sa_end);
            Utility.ZeroByteArr(ref dip_beg);
            Utility.ZeroByteArr(ref dip_end);
            Utility.ZeroByteArr(ref sip_beg);
            Utility.ZeroByteArr(ref sip_end);
            // Zero for the numeric ranges matches the field initializers.
            vid_beg = 0;
            vid_end = 0;
            dp_beg = 0;
            dp_end = 0;
            sp_beg = 0;
            sp_end = 0;

            // 0 is CAP_SDFR_Mode.Single, so every field returns to single-value mode.
            sdfr_state_da  = 0;
            sdfr_state_sa  = 0;
            sdfr_state_dip = 0;
            sdfr_state_sip = 0;
            sdfr_state_vid = 0;
            sdfr_state_dp  = 0;
            sdfr_state_sp  = 0;

            // cap_sdfr.Length is (int)CAP_SDFR.END, so every filter slot is cleared.
            for (int i = 0; i < cap_sdfr.Length; i ++)
            {
                cap_sdfr[i] = false;
            }
            // Must follow the clearing loop, or the loop would wipe it.
            cap_sdfr[(int)CAP_SDFR.All] = true;

            // PktLength
            length_select = false;
            // Mode 0 is the == comparison. It has no effect while length_select is false, because
            // ToNSConfig then sends 4.
            cap_len_mode = 0;
            cap_len = 52;

            // Hardware
            cap_num = 4;
            // The buffer mode comes from the card, so defaults differ per card type.
            cap_mode = (int)cap.default_cap_mode;
            // Both switches end up off, as in the field initializers.
            instance_cap = false;
            auto_save = false;
        }

        /// <summary>
        /// Upgrades settings saved by an older version in place. Versions 1.0 to 3.0 predate the
        /// buffer, count, instant-capture and auto-save fields, so those are repaired or reset. 4.0
        /// only lacks the two switches.
        /// </summary>
        public override void Compatibility_Process(PortProperty portProperty)
        {
            // The old version must be read before it is overwritten on the next line, or the
            // switch would always see "5.0".
            string version_name = version.ToString();
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            // The card properties give the count limit and the default buffer mode used by the
            // older cases.
            Property_Capture cap = portProperty.Capture;

            // Matching is on the exact text, such as "1.0". A version not listed here changes no
            // field but is still stamped as the current version.
            switch (version_name)
            {
                // Versions 1.0, 2.0 and 3.0 run the same steps: repair the count, clamp it to the
                // card, take the card's buffer mode and clear both switches.
                case "1.0":
                    // A zero or negative count from old data becomes 4 before clamping. Example: 0
                    // becomes 4, and with a card limit of 2 it then becomes 2.
                    if (cap_num <= 0)
                    {
                        cap_num = 4;
                    }
                    // The card limit caps the count. Example: a saved 64 on a card with max 32
                    // becomes 32.
                    cap_num = Math.Min(cap_num, (int)cap.max_cap_pkt_num);
                    // The saved buffer mode is dropped for the card's default, so a mode stored by
                    // older data never reaches the card.
                    cap_mode = (int)cap.default_cap_mode;
                    instance_cap = false;
                    auto_save = false;
                    break;

                // Same steps as for 1.0.
                case "2.0":
                    if (cap_num <= 0)
                    {
                        cap_num = 4;
                    }
                    cap_num = Math.Min(cap_num, (int)cap.max_cap_pkt_num);
                    cap_mode = (int)cap.default_cap_mode;
                    instance_cap = false;
                    auto_save = false;
                    break;

                case "3.0":
                    if (cap_num <= 0)
                    {
                        cap_num = 4;
                    }
                    cap_num = Math.Min(cap_num, (int)cap.max_cap_pkt_num);
                    cap_mode = (int)cap.default_cap_mode;
                    instance_cap = false;
                    auto_save = false;
                    break;

                // Data from 4.0 lacks only the two switches. Its count and buffer mode are kept as
                // saved, without clamping.
                case "4.0":
                    {
                        instance_cap = false;
                        auto_save = false;
                        break;
                    }

                // Data from the current version needs no change.
                case "5.0":
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds the enable part of SDFR_mode0. Each single-field filter that is both selected and
        /// supported by the card sets its bit. Example: DA and SIP selected gives bits 0 and 5 =
        /// 0x21. Bits 3 and 4 are never set here.
        /// </summary>
        public uint GenSDFR_mode0_Enable_Value(Property_Capture property)
        {
            // Columns are the cap_sdfr index, the card support flag, and the bit number.
            object[,] mode0_mapping = 
            {
                { (int)CAP_SDFR.SDFR_DA, property.UseCapSDFR_DA, 0 },
                { (int)CAP_SDFR.SDFR_SA, property.UseCapSDFR_SA, 1 },
                { (int)CAP_SDFR.SDFR_VID, property.UseCapSDFR_VID, 2 },
                { (int)CAP_SDFR.SDFR_SIP, property.UseCapSDFR_SIP, 5 },
                { (int)CAP_SDFR.SDFR_DIP, property.UseCapSDFR_DIP, 6 },
                { (int)CAP_SDFR.SDFR_SP , property.UseCapSDFR_SP, 7 },
                { (int)CAP_SDFR.SDFR_DP , property.UseCapSDFR_DP, 8 },
            };

            // Starts at 0, so when no supported single-field filter is selected the enable part is
            // 0.
            uint ret_v = 0;

            // GetLength(0) is the row count, seven here, so adding a row to the table needs no
            // other change.
            for (int i = 0; i < mode0_mapping.GetLength(0); i ++)
            {
                // The table stores boxed ints and bools, so each cell is converted back before
                // use.
                int index = Convert.ToInt32(mode0_mapping[i, 0]);
                bool supported = Convert.ToBoolean(mode0_mapping[i, 1]);
                int bit = Convert.ToInt32(mode0_mapping[i, 2]);

                // Both the card flag and the config flag must be true. A filter selected on a card
                // that lacks it adds nothing.
                if (supported && cap_sdfr[index])
                {
                    ret_v |= Utility.GenbitNumber(bit);
                }
            }

            // ToNSConfig and ToNSRxSDFRConfig OR this into SDFR_mode0 together with the mode part.
            return ret_v;
        }

        /// <summary>
        /// Builds the mode part of SDFR_mode0. A field counts as shown by searching the summary
        /// text from GetResultString_SDFR. Renaming a label there, or a label that contains another
        /// one, changes the bits sent to the card.
        /// </summary>
        public uint GenSDFR_mode0_Mode_Value(Property_Capture property)
        {
            // The summary, range list included, is rebuilt on each call and searched as a whole.
            // Example: if only SDFR_DA_SIP is selected and supported, its label "DA & SIP" makes
            // DA and SIP both count as shown, even though neither single filter is set.
            string result_string_sdfr = GetResultString_SDFR(property);

            // Columns are the shown flag, card support for the single-field filter, that field's
            // state byte, and the mode bit.
            object[,] mode0_mapping = 
            {
                { result_string_sdfr.IndexOf("DA")  != -1, property.UseCapSDFR_DA , sdfr_state_da , 16 },
                { result_string_sdfr.IndexOf("SA")  != -1, property.UseCapSDFR_SA , sdfr_state_sa , 17 },
                { result_string_sdfr.IndexOf("VID") != -1, property.UseCapSDFR_VID, sdfr_state_vid, 18 },
                { result_string_sdfr.IndexOf("SIP") != -1, property.UseCapSDFR_SIP, sdfr_state_sip, 21 },
                { result_string_sdfr.IndexOf("DIP") != -1, property.UseCapSDFR_DIP, sdfr_state_dip, 22 },
                { result_string_sdfr.IndexOf("SPort")!= -1, property.UseCapSDFR_SP, sdfr_state_sp , 23 },
                { result_string_sdfr.IndexOf("DPort")!= -1, property.UseCapSDFR_DP, sdfr_state_dp , 24 },
            };

            uint ret_v = 0;

            for (int i = 0; i < mode0_mapping.GetLength(0); i++)
            {
                // Shown means the field's name appears anywhere in the summary, whether it comes
                // from a single label or a combined one.
                bool display_state = Convert.ToBoolean(mode0_mapping[i, 0]);
                bool supported = Convert.ToBoolean(mode0_mapping[i, 1]);
                // The state byte is widened to int so that it can be compared with the
                // CAP_SDFR_Mode values.
                int state = Convert.ToInt32(mode0_mapping[i, 2]);
                // Mode bits 16 to 24 are the enable bits 0 to 8 shifted by 16. For example, SIP
                // uses 5 and 21 and DPort uses 8 and 24.
                int bit = Convert.ToInt32(mode0_mapping[i, 3]);

                // Both conditions are needed: the label must appear and the card must support the
                // single-field filter.
                if (supported && display_state)
                {
                    // Single and Pair set the field's bit from 16 to 24. Range leaves it clear.
                    // Example: DA Single gives 1 << 16 = 0x10000.
                    if (state == (int)CAP_SDFR_Mode.Single || state == (int)CAP_SDFR_Mode.Pair)
                    {
                        ret_v |= Utility.GenbitNumber(bit);
                    }
                    // Added whenever any supported field is shown, whatever its state. It overlaps
                    // the enable bits 0 to 8 when both are ORed into SDFR_mode0.
                    ret_v |= 0x5FF;
                }
            }

            // With DA Single shown and supported, the result is 0x10000 | 0x5FF = 0x105FF.
            return ret_v;
        }

        /// <summary>
        /// Maps combined IP/port filters to bits 0 to 7 of capture_mode_map, in table order.
        /// </summary>
        public uint GenSDFR_Cap_Mode0_Value(Property_Capture property)
        {
            // Each combined filter gets one bit from 0 to 7. Example: SDFR_DIP_DP and
            // SDFR_SIP_DIP_SP_DP, both selected and supported, give bits 0 and 3, which is 0x9.
            object[,] mode0_mapping = 
            {
                { (int)CAP_SDFR.SDFR_DIP_DP    , property.UseCapSDFR_DIP_DP    , 0  },
                { (int)CAP_SDFR.SDFR_SIP_DIP_SP, property.UseCapSDFR_SIP_DIP_SP, 1  },
                { (int)CAP_SDFR.SDFR_SIP_DIP_DP, property.UseCapSDFR_SIP_DIP_DP, 2  },
                { (int)CAP_SDFR.SDFR_SIP_DIP_SP_DP, property.UseCapSDFR_SIP_DIP_SP_DP, 3  },
                { (int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP, property.UseCapSDFR_VID_SIP_DIP_SP_DP, 4  },
                { (int)CAP_SDFR.SDFR_DA_SA_SIP_DIP    , property.UseCapSDFR_DA_SA_SIP_DIP    , 5  },
                { (int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP, property.UseCapSDFR_DA_SA_SIP_DIP_SP_DP, 6  },
                { (int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP, property.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP, 7 },
            };

            uint ret_v = 0;

            for (int i = 0; i < mode0_mapping.GetLength(0); i++)
            {
                int index = Convert.ToInt32(mode0_mapping[i, 0]);
                bool supported = Convert.ToBoolean(mode0_mapping[i, 1]);
                int bit = Convert.ToInt32(mode0_mapping[i, 2]);

                if (supported && cap_sdfr[index])
                {
                    ret_v |= Utility.GenbitNumber(bit);
                }
            }

            // Sent as capture_mode_map. Single-field filters never set bits here.
            return ret_v;
        }

        /// <summary>
        /// Maps filters to capture_mode_map1. The sums give the bits: 0+31=31, 1+29=30, then 29 and
        /// 28, 4+19=23, 22, 6+15=21, 20, 8+9=17, 9+7=16, 0+8=8, 1+6=7, 4+2=6, 5+0=5, 0+2=2, 1+0=1
        /// and 0.
        /// </summary>
        public uint GenSDFR_Cap_Mode1_Value(Property_Capture property)
        {
            // Single-field filters and filters of two or three fields share this word. Example:
            // SDFR_SIP_DIP at bit 28 and SDFR_DA at bit 0 give 0x10000001.
            object[,] mode1_mapping = 
            {
                { (int)CAP_SDFR.SDFR_DIP_SP    , property.UseCapSDFR_DIP_SP    , 0 + 31 },
                { (int)CAP_SDFR.SDFR_SIP_DP    , property.UseCapSDFR_SIP_DP    , 1 + 29 },
                { (int)CAP_SDFR.SDFR_SIP_SP    , property.UseCapSDFR_SIP_SP    , 29 },
                { (int)CAP_SDFR.SDFR_SIP_DIP   , property.UseCapSDFR_SIP_DIP   , 28 },
                { (int)CAP_SDFR.SDFR_SA_DIP    , property.UseCapSDFR_SA_DIP    , 4 + 19 },
                { (int)CAP_SDFR.SDFR_SA_SIP    , property.UseCapSDFR_SA_SIP    , 22 },
                { (int)CAP_SDFR.SDFR_DA_DIP    , property.UseCapSDFR_DA_DIP    , 6 + 15 },
                { (int)CAP_SDFR.SDFR_DA_SIP    , property.UseCapSDFR_DA_SIP    , 20 },
                { (int)CAP_SDFR.SDFR_DA_SA_VID , property.UseCapSDFR_DA_SA_VID , 8 + 9 },
                { (int)CAP_SDFR.SDFR_DA_SA     , property.UseCapSDFR_DA_SA     , 9 + 7 },
                { (int)CAP_SDFR.SDFR_DP        , property.UseCapSDFR_DP        , 0 + 8 },
                { (int)CAP_SDFR.SDFR_SP        , property.UseCapSDFR_SP        , 1 + 6 },
                { (int)CAP_SDFR.SDFR_DIP       , property.UseCapSDFR_DIP       , 4 + 2 },
                { (int)CAP_SDFR.SDFR_SIP       , property.UseCapSDFR_SIP       , 5 + 0 },
                { (int)CAP_SDFR.SDFR_VID       , property.UseCapSDFR_VID       , 0 + 2 },
                { (int)CAP_SDFR.SDFR_SA        , property.UseCapSDFR_SA        , 1 + 0 },
                { (int)CAP_SDFR.SDFR_DA        , property.UseCapSDFR_DA        , 0 },
            };

            // ret_v is a uint, so bit 31 from SDFR_DIP_SP fits without making the value negative.
            uint ret_v = 0;

            for (int i = 0; i < mode1_mapping.GetLength(0); i++)
            {
                int index = Convert.ToInt32(mode1_mapping[i, 0]);
                bool supported = Convert.ToBoolean(mode1_mapping[i, 1]);
                int bit = Convert.ToInt32(mode1_mapping[i, 2]);

                if (supported && cap_sdfr[index])
                {
                    ret_v |= Utility.GenbitNumber(bit);
                }
            }

            // Sent as capture_mode_map1 on every card type.
            return ret_v;
        }

        /// <summary>
        /// Standard-card layout of capture_mode_map2. "All" always has support and lands on
        /// 0+8+22=30. The other bits are 1+8+17=26, 25, 3+8+13=24, 23, 22, 21, 20, 0+7+12=19,
        /// 6+12=18, 5+12=17, 4+12=16 and 3+2=5.
        /// </summary>
        public uint GenSDFR_Cap_Mode2_Value_Std(Property_Capture property)
        {
            // Example: after SetToDefault only All is set, so this returns bit 30 alone,
            // 0x40000000.
            object[,] mode2_mapping = 
            {
                { (int)CAP_SDFR.All                 , true                      , 0 + 8 + 22 },
                { (int)CAP_SDFR.UDP                 , property.UseCapUDP        , 1 + 8 + 17 },
                { (int)CAP_SDFR.TCP                 , property.UseCapTCP        , 25 },
                { (int)CAP_SDFR.IPv6                , property.UseCapIPv6       , 3 + 8 + 13 },
                { (int)CAP_SDFR.IPv4                , property.UseCapIPv4       , 23 },
                { (int)CAP_SDFR.VLAN                , property.UseCapVLAN       , 22 },
                { (int)CAP_SDFR.ARP                 , property.UseCapARP        , 21 },
                { (int)CAP_SDFR.ICMP                , property.UseCapICMP       , 20 },
                { (int)CAP_SDFR.IPv4ChecksumError   , property.UseCapIPv4ChecksumError, 0 + 7 + 12 },
                { (int)CAP_SDFR.CRCError            , property.UseCapCRCError   , 6 + 12 },
                { (int)CAP_SDFR.OverSize            , property.UseCapOverSize   , 5 + 12 },
                { (int)CAP_SDFR.Under64Bytes        , property.UseCapUnder64Bytes, 4 + 12 },
                { (int)CAP_SDFR.Pause               , property.UseCapPause      , 3 + 2 },
            };

            uint ret_v = 0;

            for (int i = 0; i < mode2_mapping.GetLength(0); i++)
            {
                int index = Convert.ToInt32(mode2_mapping[i, 0]);
                bool supported = Convert.ToBoolean(mode2_mapping[i, 1]);
                int bit = Convert.ToInt32(mode2_mapping[i, 2]);

                // A flag without card support is skipped even when it is set. All is the
                // exception, because its support cell is the constant true.
                if (supported && cap_sdfr[index])
                {
                    ret_v |= Utility.GenbitNumber(bit);
                }
            }

            // ToNSConfig uses this only when IsStandardCard is true.
            return ret_v;
        }

        /// <summary>
        /// Non-standard-card layout of capture_mode_map2. The bit positions differ from the
        /// standard table, so the two must not be swapped. "All" is still bit 30 and ARP is
        /// 6+10=16.
        /// </summary>
        public uint GenSDFR_Cap_Mode2_Value_Pro(Property_Capture property)
        {
            // Example: All and TCP selected, with TCP supported, give bits 30 and 19, which is
            // 0x40080000.
            object[,] mode2_mapping = 
            {
                { (int)CAP_SDFR.All                 , true                      , 0 + 8 + 22 },
                { (int)CAP_SDFR.XTAG                , property.UseCapXTAG       , 27 },
                { (int)CAP_SDFR.RSVP                , property.UseCapRSVP       , 26 },
                { (int)CAP_SDFR.OSPF                , property.UseCapOSPF       , 25 },
                { (int)CAP_SDFR.RTP                 , property.UseCapRTP        , 24 },
                { (int)CAP_SDFR.FTP                 , property.UseCapFTP        , 23 },
                { (int)CAP_SDFR.UDP                 , property.UseCapUDP        , 20 },
                { (int)CAP_SDFR.TCP                 , property.UseCapTCP        , 19 },
                { (int)CAP_SDFR.IGMP                , property.UseCapIGMP       , 18 },
                { (int)CAP_SDFR.ICMP                , property.UseCapICMP       , 17 },
                { (int)CAP_SDFR.ARP                 , property.UseCapARP        , 6 + 10 },
                { (int)CAP_SDFR.IPv6                , property.UseCapIPv6       , 15 },
                { (int)CAP_SDFR.IPv4ChecksumError   , property.UseCapIPv4ChecksumError, 14 },
                { (int)CAP_SDFR.IPv4WithExtHead     , property.UseCapIPv4WithExtHead, 13 },
                { (int)CAP_SDFR.NoneIPv4            , property.UseCapNoneIPv4   , 12 },
                { (int)CAP_SDFR.IPv4                , property.UseCapIPv4       , 11 },
                { (int)CAP_SDFR.IPX                 , property.UseCapIPX        , 10 },
                { (int)CAP_SDFR.BPDU                , property.UseCapBPDU       , 9 },
                { (int)CAP_SDFR.SNAP                , property.UseCapSNAP       , 8 },
                { (int)CAP_SDFR.EthII               , property.UseCapEthII      , 7 },
                { (int)CAP_SDFR.VLAN                , property.UseCapVLAN       , 3 },
                { (int)CAP_SDFR.Unicast             , property.UseCapUnicast    , 2 },
                { (int)CAP_SDFR.Multicast           , property.UseCapMulticast  , 1 },
                { (int)CAP_SDFR.Broadcast           , property.UseCapBroadcast  , 0 },
            };

            uint ret_v = 0;

            for (int i = 0; i < mode2_mapping.GetLength(0); i++)
            {
                int index = Convert.ToInt32(mode2_mapping[i, 0]);
                bool supported = Convert.ToBoolean(mode2_mapping[i, 1]);
                int bit = Convert.ToInt32(mode2_mapping[i, 2]);

                // The error-frame flags have no row here. For these cards they go through
                // GenSDFR_Cap_Mode3_Value instead.
                if (supported && cap_sdfr[index])
                {
                    ret_v |= Utility.GenbitNumber(bit);
                }
            }

            // ToNSConfig uses this when IsStandardCard is false.
            return ret_v;
        }

        /// <summary>
        /// Error frames for non-standard cards: CRC is 1+12+18=31, oversize 13, under-64 12, pause
        /// 3+2=5.
        /// </summary>
        public uint GenSDFR_Cap_Mode3_Value(Property_Capture property)
        {
            // Example: CRCError and Pause selected and supported give bits 31 and 5, which is
            // 0x80000020.
            object[,] mode3_mapping = 
            {
                { (int)CAP_SDFR.CRCError            , property.UseCapCRCError   , 1 + 12 + 18 },
                { (int)CAP_SDFR.OverSize            , property.UseCapOverSize   , 1 + 12 },
                { (int)CAP_SDFR.Under64Bytes        , property.UseCapUnder64Bytes, 0 + 12 },
                { (int)CAP_SDFR.Pause               , property.UseCapPause      , 3 + 2 },
            };

            uint ret_v = 0;

            for (int i = 0; i < mode3_mapping.GetLength(0); i++)
            {
                int index = Convert.ToInt32(mode3_mapping[i, 0]);
                bool supported = Convert.ToBoolean(mode3_mapping[i, 1]);
                int bit = Convert.ToInt32(mode3_mapping[i, 2]);

                if (supported && cap_sdfr[index])
                {
                    ret_v |= Utility.GenbitNumber(bit);
                }
            }

            // On standard cards ToNSConfig sends 0 in place of this word.
            return ret_v;
        }

        /// <summary>
        /// Builds the full receive structure. Every range field is first filled with placeholder
        /// values, and only the ranges used by a selected filter are then overwritten.
        /// </summary>
        public RMModule_RXOP_T ToNSConfig(Property_Capture property, bool IsStandardCard)
        {
            // Configuration to Hardware Structure
            RMModule_RXOP_T temp = new RMModule_RXOP_T();
            // Every array in the structure is created here. The structure therefore carries no
            // null array, even for ranges this class never fills, such as DA2, SA2 and the v6
            // pairs.
            temp.DA_begin   = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DA_end     = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA_begin   = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA_end     = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DA2_begin  = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DA2_end    = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA2_begin  = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA2_end    = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DIP_begin  = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.DIP_end    = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIP_begin  = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIP_end    = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.DIPv6_begin = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.DIPv6_end   = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIPv6_begin = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIPv6_end   = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];

            // Chassis, Card, Port ID
            temp.chasid  = cid;
            // The chassis, card and port IDs come from the base fields cid, bid and pid, which
            // Clone also copies.
            temp.boardid = bid;
            temp.portid  = pid;

            // Dummy data
            Utility.SetByteArrValue(ref temp.DA_begin, 0xFF);
            // Every pair follows the same pattern: begin is filled with 0xFF and end with 0x00, so
            // each begin not replaced below lies above its end.
            Utility.SetByteArrValue(ref temp.DA_end  , 0x00);
            Utility.SetByteArrValue(ref temp.SA_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SA_end  , 0x00);
            Utility.SetByteArrValue(ref temp.DA2_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.DA2_end  , 0x00);
            Utility.SetByteArrValue(ref temp.SA2_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SA2_end  , 0x00);
            Utility.SetByteArrValue(ref temp.DIP_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.DIP_end  , 0x00);
            Utility.SetByteArrValue(ref temp.SIP_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SIP_end  , 0x00);
            Utility.SetByteArrValue(ref temp.DIPv6_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.DIPv6_end  , 0x00);
            Utility.SetByteArrValue(ref temp.SIPv6_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SIPv6_end  , 0x00);
            // Numeric placeholders keep that order. VID begins at 4095, ports and UDF begin at
            // 65535, and each end is 0.
            temp.VID_begin = 4095;
            temp.VID_end   = 0;
            temp.VIDQinQ_begin = 4095;
            temp.VIDQinQ_end = 0;
            temp.VID2_begin = 4095;
            temp.VID2_end = 0;
            // MPLS gets its own begin value and an end of 0. Nothing in this class replaces
            // either.
            temp.MPLS_begin = 393215;
            temp.MPLS_end = 0;
            temp.DP_begin  = 65535;
            temp.DP_end    = 0;
            temp.SP_begin  = 65535;
            temp.SP_end    = 0;
            // UDF begin, end and offset keep these values, because no setting in this class
            // controls them.
            temp.UDF_begin = 65535;
            temp.UDF_end   = 0;
            temp.UDF_offset = 0;
            // APMPT_MACA gets uint.MaxValue and APMPT_MACB gets 0. Nothing below changes either
            // one.
            temp.APMPT_MACA = uint.MaxValue;
            temp.APMPT_MACB = 0;
            // Both words are cleared here and set again under Mode Control.
            temp.SDFR_mode0 = 0;
            temp.SDFR_mode1 = 0;

            // Real Numberic
            if (IsDARangeEnabled())
            {
                // The arrays are assigned, not copied, so the structure shares them with this
                // config until it is used.
                temp.DA_begin = da_beg;
                // In Single mode the end repeats the begin, so da_end is ignored whatever it
                // holds.
                if (sdfr_state_da == (int)CAP_SDFR_Mode.Single)
                {
                    // Both ends now refer to the same da_beg array.
                    temp.DA_end = da_beg;
                }
                else
                {
                    // Pair, Range or any other state byte sends da_end.
                    temp.DA_end = da_end;
                }
            }

            // SA, DIP and SIP follow the DA pattern, each gated by its own IsXRangeEnabled check.
            if (IsSARangeEnabled())
            {
                temp.SA_begin = sa_beg;
                if (sdfr_state_sa == (int)CAP_SDFR_Mode.Single)
                {
                    temp.SA_end = sa_beg;
                }
                else
                {
                    temp.SA_end = sa_end;
                }
            }

            if (IsDIPRangeEnabled())
            {
                temp.DIP_begin = dip_beg;
                if (sdfr_state_dip == (int)CAP_SDFR_Mode.Single)
                {
                    temp.DIP_end = dip_beg;
                }
                else
                {
                    temp.DIP_end = dip_end;
                }
            }

            if (IsSIPRangeEnabled())
            {
                temp.SIP_begin = sip_beg;
                if (sdfr_state_sip == (int)CAP_SDFR_Mode.Single)
                {
                    temp.SIP_end = sip_beg;
                }
                else
                {
                    temp.SIP_end = sip_end;
                }
            }

            if (IsVIDRangeEnabled())
            {
                // Convert.ToUInt16 throws OverflowException for values below 0 or above 65535.
                temp.VID_begin = Convert.ToUInt16(vid_beg);
                if (sdfr_state_vid == (int)CAP_SDFR_Mode.Single)
                {
                    // Single reuses the converted begin, so vid_end is never converted in this
                    // branch and cannot throw.
                    temp.VID_end = temp.VID_begin;
                }
                else
                {
                    // Only the non-Single states convert vid_end, so an out-of-range end throws
                    // only in those states.
                    temp.VID_end = Convert.ToUInt16(vid_end);
                }
            }

            // Port ranges follow the VID pattern. A selected port filter with dp_beg of 70000
            // throws OverflowException before any capture map is built.
            if (IsDPRangeEnabled())
            {
                temp.DP_begin = Convert.ToUInt16(dp_beg);
                if (sdfr_state_dp == (int)CAP_SDFR_Mode.Single)
                {
                    temp.DP_end = temp.DP_begin;
                }
                else
                {
                    temp.DP_end = Convert.ToUInt16(dp_end);
                }
            }

            if (IsSPRangeEnabled())
            {
                temp.SP_begin = Convert.ToUInt16(sp_beg);
                if (sdfr_state_sp == (int)CAP_SDFR_Mode.Single)
                {
                    temp.SP_end = temp.SP_begin;
                }
                else
                {
                    temp.SP_end = Convert.ToUInt16(sp_end);
                }
            }

            // Mode Control
            temp.SDFR_mode0 = 0;
            // The enable and mode parts are ORed together. Example: DA selected, supported and
            // Single gives 0x1 from the enable part and 0x105FF from the mode part, so the result
            // is 0x105FF.
            temp.SDFR_mode0 |= GenSDFR_mode0_Enable_Value(property);
            temp.SDFR_mode0 |= GenSDFR_mode0_Mode_Value(property);
            // SDFR_mode1 is always sent as 0.
            temp.SDFR_mode1 = 0;

            // Mappling Mode&Option packet
            temp.capture_mode_map  = GenSDFR_Cap_Mode0_Value(property);
            // map0 and map1 use the same tables on every card type.
            temp.capture_mode_map1 = GenSDFR_Cap_Mode1_Value(property);
            // The standard flag picks the map2 table and turns map3 off. Non-standard cards get
            // error-frame bits in map3.
            if (IsStandardCard)
            {
                // Example: a standard card with only All set gets 0x40000000 here and 0 in map3.
                temp.capture_mode_map2 = GenSDFR_Cap_Mode2_Value_Std(property);
            }
            else
            {
                temp.capture_mode_map2 = GenSDFR_Cap_Mode2_Value_Pro(property);
            }
            if (IsStandardCard)
            {
                temp.capture_mode_map3 = 0;
            }
            else
            {
                // A non-standard card with CRCError selected and supported gets bit 31 in map3 and
                // no CRC bit in map2.
                temp.capture_mode_map3 = GenSDFR_Cap_Mode3_Value(property);
            }

            // 4 is sent when length filtering is off. The summary only describes modes 0 to 3.
            if (length_select)
            {
                // Summary text exists only for modes 0..3, but any value that fits a ushort is
                // sent. A negative mode throws.
                temp.capture_len_mode = Convert.ToUInt16(cap_len_mode);
            }
            else
            {
                temp.capture_len_mode = 4;
            }

            // Sent even when length filtering is off. A value above 65535 throws here.
            temp.capture_len = Convert.ToUInt16(cap_len);
            // The buffer mode is sent only for cards with selectable modes, and 0 otherwise.
            if (property.UseCapMode)
            {
                // Example: cap_mode PktLen_2000_PktNum_4 sends 6.
                temp.jumbo_mode = Convert.ToUInt16(cap_mode);
            }
            else
            {
                temp.jumbo_mode = 0;
            }
            // The bool becomes 1 or 0.
            temp.direct_report_mode = Convert.ToUInt16(instance_cap);

            return temp;
        }

        /// <summary>
        /// Same range filling as ToNSConfig but without capture maps or length. With enable false,
        /// every range keeps its placeholder and both SDFR mode words stay 0.
        /// </summary>
        public RMModule_RXCONFIGUE_SETSDFR_T ToNSRxSDFRConfig(Property_Capture property, bool IsStandardCard, bool enable)
        {
            // Configuration to Hardware Structure
            RMModule_RXCONFIGUE_SETSDFR_T temp = new RMModule_RXCONFIGUE_SETSDFR_T();
            // Same allocation and placeholders as ToNSConfig, written into the SETSDFR structure.
            temp.DA_begin = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DA_end = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA_begin = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA_end = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DA2_begin = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DA2_end = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA2_begin = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.SA2_end = new byte[UtilityManager.HARDWARE_MAC_ADDRESS_LEN];
            temp.DIP_begin = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.DIP_end = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIP_begin = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIP_end = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.DIPv6_begin = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.DIPv6_end = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIPv6_begin = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];
            temp.SIPv6_end = new byte[UtilityManager.HARDWARE_IPV4_ADDRESS_LEN];

            // Chassis, Card, Port ID
            temp.chasid = cid;
            temp.boardid = bid;
            temp.portid = pid;

            // Dummy data
            Utility.SetByteArrValue(ref temp.DA_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.DA_end, 0x00);
            Utility.SetByteArrValue(ref temp.SA_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SA_end, 0x00);
            Utility.SetByteArrValue(ref temp.DA2_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.DA2_end, 0x00);
            Utility.SetByteArrValue(ref temp.SA2_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SA2_end, 0x00);
            Utility.SetByteArrValue(ref temp.DIP_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.DIP_end, 0x00);
            Utility.SetByteArrValue(ref temp.SIP_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SIP_end, 0x00);
            Utility.SetByteArrValue(ref temp.DIPv6_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.DIPv6_end, 0x00);
            Utility.SetByteArrValue(ref temp.SIPv6_begin, 0xFF);
            Utility.SetByteArrValue(ref temp.SIPv6_end, 0x00);
            temp.VID_begin = 4095;
            temp.VID_end = 0;
            temp.VIDQinQ_begin = 4095;
            temp.VIDQinQ_end = 0;
            temp.VID2_begin = 4095;
            temp.VID2_end = 0;
            temp.MPLS_begin = 393215;
            temp.MPLS_end = 0;
            temp.DP_begin = 65535;
            temp.DP_end = 0;
            temp.SP_begin = 65535;
            temp.SP_end = 0;
            temp.UDF_begin = 65535;
            temp.UDF_end = 0;
            temp.UDF_offset = 0;
            temp.APMPT_MACA = uint.MaxValue;
            temp.APMPT_MACB = 0;
            temp.SDFR_mode0 = 0;
            temp.SDFR_mode1 = 0;

            // Real Numberic
            if (enable && IsDARangeEnabled())
            {
                // Every range check is also gated by enable, so with enable false the placeholders
                // go out unchanged.
                temp.DA_begin = da_beg;
                if (sdfr_state_da == (int)CAP_SDFR_Mode.Single)
                {
                    temp.DA_end = da_beg;
                }
                else
                {
                    temp.DA_end = da_end;
                }
            }

            if (enable && IsSARangeEnabled())
            {
                temp.SA_begin = sa_beg;
                if (sdfr_state_sa == (int)CAP_SDFR_Mode.Single)
                {
                    temp.SA_end = sa_beg;
                }
                else
                {
                    temp.SA_end = sa_end;
                }
            }

            // VID is filled before DIP/SIP here, unlike ToNSConfig. Each field is set on its own,
            // so the order does not change the result.
            if (enable && IsVIDRangeEnabled())
            {
                temp.VID_begin = Convert.ToUInt16(vid_beg);
                if (sdfr_state_vid == (int)CAP_SDFR_Mode.Single)
                {
                    temp.VID_end = temp.VID_begin;
                }
                else
                {
                    temp.VID_end = Convert.ToUInt16(vid_end);
                }
            }

            if (enable && IsDIPRangeEnabled())
            {
                temp.DIP_begin = dip_beg;
                if (sdfr_state_dip == (int)CAP_SDFR_Mode.Single)
                {
                    temp.DIP_end = dip_beg;
                }
                else
                {
                    temp.DIP_end = dip_end;
                }
            }

            if (enable && IsSIPRangeEnabled())
            {
                temp.SIP_begin = sip_beg;
                if (sdfr_state_sip == (int)CAP_SDFR_Mode.Single)
                {
                    temp.SIP_end = sip_beg;
                }
                else
                {
                    temp.SIP_end = sip_end;
                }
            }

            if (enable && IsDPRangeEnabled())
            {
                temp.DP_begin = Convert.ToUInt16(dp_beg);
                if (sdfr_state_dp == (int)CAP_SDFR_Mode.Single)
                {
                    temp.DP_end = temp.DP_begin;
                }
                else
                {
                    temp.DP_end = Convert.ToUInt16(dp_end);
                }
            }

            if (enable && IsSPRangeEnabled())
            {
                temp.SP_begin = Convert.ToUInt16(sp_beg);
                if (sdfr_state_sp == (int)CAP_SDFR_Mode.Single)
                {
                    temp.SP_end = temp.SP_begin;
                }
                else
                {
                    temp.SP_end = Convert.ToUInt16(sp_end);
                }
            }

            // Mode Control
            if (enable)
            {
                // Only the SDFR words are computed. This structure gets no capture maps, length,
                // buffer mode or report mode from this method.
                temp.SDFR_mode0 = 0;
                temp.SDFR_mode0 |= GenSDFR_mode0_Enable_Value(property);
                // Built from the same summary text as in ToNSConfig, so the same settings give the
                // same mode bits.
                temp.SDFR_mode0 |= GenSDFR_mode0_Mode_Value(property);
                temp.SDFR_mode1 = 0;
            }

            // With enable false, the result still carries the chassis, card and port IDs.
            return temp;
        }

        /// <summary>
        /// True when any selected filter, single or combined, involves DA. This decides whether the
        /// real DA range replaces the placeholder.
        /// </summary>
        public bool IsDARangeEnabled()
        {
            // The check reads only the config flags, not card support. A DA-bearing flag that the
            // card lacks therefore still loads the DA range.
            return cap_sdfr[(int)CAP_SDFR.SDFR_DA]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];
        }

        /// <summary>
        /// Same rule as IsDARangeEnabled, applied to SDFR_SA and the seven combined filters whose
        /// names include SA.
        /// </summary>
        public bool IsSARangeEnabled()
        {
            return cap_sdfr[(int)CAP_SDFR.SDFR_SA]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SA_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SA_SIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];
        }

        /// <summary>
        /// VID is loaded for SDFR_VID and for the three combined filters that include VID.
        /// </summary>
        public bool IsVIDRangeEnabled()
        {
            return cap_sdfr[(int)CAP_SDFR.SDFR_VID]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID]
                || cap_sdfr[(int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];
        }

        /// <summary>
        /// DIP is loaded for SDFR_DIP and twelve combined filters. SDFR_SIP_DIP counts both here
        /// and in IsSIPRangeEnabled.
        /// </summary>
        public bool IsDIPRangeEnabled()
        {
            return cap_sdfr[(int)CAP_SDFR.SDFR_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SA_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DIP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DIP_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];
        }

        /// <summary>
        /// SIP mirrors DIP: SDFR_SIP and twelve combined filters.
        /// </summary>
        public bool IsSIPRangeEnabled()
        {
            return cap_sdfr[(int)CAP_SDFR.SDFR_SIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SA_SIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];
        }

        /// <summary>
        /// DP is loaded for SDFR_DP and the seven combined filters whose names include DP.
        /// </summary>
        public bool IsDPRangeEnabled()
        {
            return cap_sdfr[(int)CAP_SDFR.SDFR_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DIP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];
        }

        /// <summary>
        /// SP mirrors DP: SDFR_SP and the seven combined filters whose names include SP.
        /// </summary>
        public bool IsSPRangeEnabled()
        {
            return cap_sdfr[(int)CAP_SDFR.SDFR_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DIP_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP]
                || cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];
        }

        /// <summary>
        /// Removes the braces and commas that GetResultString_SDFR and the range list add. Lines
        /// stay split by the existing newlines.
        /// </summary>
        public string GetMultilineResultString(Property_Capture property)
        {
            // Commas are removed wherever they appear, including inside translated text. Example:
            // "{ ( DA : a ), " newline "( SA : b ) }" becomes "( DA : a ) " newline "( SA : b ) ",
            // with the space before the closing brace left behind.
            return GetResultString(property).Replace("{ ", "").Replace("}", "").Replace(",", "");
        }

        /// <summary>
        /// Joins the protocol summary and the SDFR summary with a "+" line. Returns "n/a" only when
        /// both are empty.
        /// </summary>
        public string GetResultString(Property_Capture property)
        {
            string ret_v = string.Empty;
            string protocol = GetResultString_Protocol(property);
            // Building the SDFR text also builds its range list, so both parts are fully formatted
            // on every call.
            string sdfr     = GetResultString_SDFR(property);

            // Protocol
            if (protocol != string.Empty)
            {
                ret_v += protocol;
            }

            // SDFR
            if (sdfr != string.Empty)
            {
                if (ret_v != string.Empty)
                {
                    // The " + " line matches the separators used inside each part.
                    ret_v += Environment.NewLine + " + " + Environment.NewLine;
                }
                ret_v += sdfr;
            }

            if (ret_v == string.Empty)
            {
                return "n/a";
            }
            else
            {
                return ret_v;
            }
        }

        /// <summary>
        /// A rule exists if any cap_sdfr flag is set. The length filter counts only on cards that
        /// support it.
        /// </summary>
        public bool IsRuleOK(Property_Capture property)
        {
            // Starts false, and the loop stops at the first set flag.
            bool result = false;

            // Every slot counts, including flags the card does not support.
            foreach (bool value in cap_sdfr)
            {
                if (value)
                {
                    result = true;
                    break;
                }
            }

            // A length rule counts only on cards with UseCapByLength, even when length_select is
            // true.
            if (property.UseCapByLength)
            {
                if (length_select)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// With selectable buffer modes the limit depends on cap_mode. Otherwise it is the card's
        /// fixed maximum.
        /// </summary>
        public uint GetMaxCapPacketNumber(Property_Capture property)
        {
            // 0 is only a starting value, since both branches assign the result.
            uint ret_v = 0;

            if (property.UseCapMode)
            {
                // With selectable modes, the card property maps the current cap_mode to its limit,
                // so the result changes whenever cap_mode changes.
                ret_v = property.GetMaxCapPacketNumber(cap_mode);
            }
            else
            {
                // Cards without modes use the fixed max_cap_pkt_num, the same limit
                // Compatibility_Process clamps to.
                ret_v = property.max_cap_pkt_num;
            }

            return ret_v;
        }

        /// <summary>
        /// Mirrors GetMaxCapPacketNumber for the packet length: the limit depends on the mode when
        /// the card has selectable modes, and is max_cap_pkt_length otherwise.
        /// </summary>
        public ushort GetMaxCapPacketLength(Property_Capture property)
        {
            ushort ret_v = 0;

            if (property.UseCapMode)
            {
                ret_v = property.GetMaxCapPacketLength(cap_mode);
            }
            else
            {
                ret_v = property.max_cap_pkt_length;
            }

            return ret_v;
        }        

        /// <summary>
        /// The protocol part of the summary. The buffer and packet count always appear. Flags the
        /// card does not support are left out even when set.
        /// </summary>
        public string GetResultString_Protocol(Property_Capture property)
        {
            // Each row holds the flag index, card support and display label. Labels go through
            // LanguageManage.L, except the names from TCP to X-TAG, which are fixed text.
            object[,] mapping = 
            {
                { (int)CAP_SDFR.All                 , true                      , LanguageManage.L("Capture All Packets") },
                { (int)CAP_SDFR.Broadcast           , property.UseCapBroadcast  , LanguageManage.L("Broadcast") },
                { (int)CAP_SDFR.Multicast           , property.UseCapMulticast  , LanguageManage.L("Multicast") },
                { (int)CAP_SDFR.Unicast             , property.UseCapUnicast    , LanguageManage.L("Unicast") },
                { (int)CAP_SDFR.VLAN                , property.UseCapVLAN       , LanguageManage.L("VLAN") },
                { (int)CAP_SDFR.CRCError            , property.UseCapCRCError   , LanguageManage.L("CRC Error") },
                { (int)CAP_SDFR.OverSize            , property.UseCapOverSize   , LanguageManage.L("Over Size") },
                { (int)CAP_SDFR.Under64Bytes        , property.UseCapUnder64Bytes, LanguageManage.L("Under 64 Bytes") },
                { (int)CAP_SDFR.Pause               , property.UseCapPause      , LanguageManage.L("Pause") },
                { (int)CAP_SDFR.EthII               , property.UseCapEthII      , LanguageManage.L("Ethernet-II") },
                { (int)CAP_SDFR.ARP                 , property.UseCapARP        , LanguageManage.L("ARP") },
                { (int)CAP_SDFR.IPv4                , property.UseCapIPv4       , LanguageManage.L("IPv4") },
                { (int)CAP_SDFR.IPv6                , property.UseCapIPv6       , LanguageManage.L("IPv6") },
                { (int)CAP_SDFR.IPX                 , property.UseCapIPX        , LanguageManage.L("IPX") },
                { (int)CAP_SDFR.ICMP                , property.UseCapICMP       , LanguageManage.L("ICMP") },
                { (int)CAP_SDFR.IGMP                , property.UseCapIGMP       , LanguageManage.L("IGMP") },
                { (int)CAP_SDFR.SNAP                , property.UseCapSNAP       , LanguageManage.L("SNAP") },
                { (int)CAP_SDFR.BPDU                , property.UseCapBPDU       , LanguageManage.L("BPDU") },
                { (int)CAP_SDFR.NoneIPv4            , property.UseCapNoneIPv4   , LanguageManage.L("None IPv4") },
                { (int)CAP_SDFR.IPv4WithExtHead     , property.UseCapIPv4WithExtHead, LanguageManage.L("IPv4 with Extension Header") },
                { (int)CAP_SDFR.IPv4ChecksumError   , property.UseCapIPv4ChecksumError, LanguageManage.L("IPv4 Checksum Error") },
                { (int)CAP_SDFR.TCP                 , property.UseCapTCP        , "TCP" },
                { (int)CAP_SDFR.UDP                 , property.UseCapUDP        , "UDP" },
                { (int)CAP_SDFR.FTP                 , property.UseCapFTP        , "FTP" },
                { (int)CAP_SDFR.RTP                 , property.UseCapRTP        , "RTP" },
                { (int)CAP_SDFR.OSPF                , property.UseCapOSPF       , "OSPF" },
                { (int)CAP_SDFR.RSVP                , property.UseCapRSVP       , "RSVP" },
                { (int)CAP_SDFR.XTAG                , property.UseCapXTAG       , "X-TAG" },
            };

            // Capture buffer
            string cap_result = string.Empty;
            // The buffer line appears only on cards with selectable modes, and its own separator
            // follows it.
            if (property.UseCapMode)
            {
                // The numbers come from GetMaxCapPacketLength and GetMaxCapPacketNumber for the
                // current cap_mode, not from the mode's name.
                cap_result += "( " + LanguageManage.L("Capture Buffer") + " : " + GetMaxCapPacketLength(property) + " " + LanguageManage.L("Bytes") + " + " + LanguageManage.L("Packet Number") + " : " + GetMaxCapPacketNumber(property) + " )";
                cap_result += Environment.NewLine + " + " + Environment.NewLine;
            }
            // Always appended, so the text is never empty and every later separator follows
            // something.
            cap_result += "( " + LanguageManage.L("Capture Packet Number") + " : " + cap_num + " )";

            // Protocol
            string protocol = string.Empty;
            // Labels appear in table order, not enum order, so X-TAG comes last.
            for (int i = 0; i < mapping.GetLength(0); i++)
            {
                int index = Convert.ToInt32(mapping[i, 0]);
                bool supported = Convert.ToBoolean(mapping[i, 1]);
                string name = mapping[i, 2].ToString();
                // A set flag without card support is left out.
                if (supported && cap_sdfr[index])
                {
                    protocol += name + " + ";
                }
            }

            // Protocol
            if (protocol != string.Empty)
            {
                // Removes the trailing " + " (3 characters) left by the loop.
                protocol = protocol.Substring(0, protocol.Length - 3);
                // Example: All and TCP set, with TCP supported, add a separator line and then "(
                // Capture All Packets + TCP )", where the first label is translated.
                cap_result += Environment.NewLine + " + " + Environment.NewLine;
                cap_result += "( " + protocol + " )";
            }

            // Packet Length
            if (property.UseCapByLength)
            {
                if (length_select)
                {
                    if (cap_result != string.Empty)
                    {
                        cap_result += Environment.NewLine + " + " + Environment.NewLine;
                    }

                    // A mode outside 0..3 adds only the separator and no text.
                    switch (cap_len_mode)
                    {
                        // Example: mode 1 with cap_len 64 gives "( Packet Length < 64 Bytes )"
                        // before translation.
                        case 0:
                            cap_result += "( " + LanguageManage.L("Packet Length") + " == " + cap_len.ToString() + " " + LanguageManage.L("Bytes") + " )";
                            break;

                        case 1:
                            cap_result += "( " + LanguageManage.L("Packet Length") + " < " + cap_len.ToString() + " " + LanguageManage.L("Bytes") + " )";
                            break;

                        case 2:
                            cap_result += "( " + LanguageManage.L("Packet Length") + " > " + cap_len.ToString() + " " + LanguageManage.L("Bytes") + " )";
                            break;

                        case 3:
                            cap_result += "( " + LanguageManage.L("Packet Length") + " != " + cap_len.ToString() + " " + LanguageManage.L("Bytes") + " )";
                            break;
                    }
                }
            }

            return cap_result;
        }

        /// <summary>
        /// The SDFR part of the summary. It returns empty when no supported filter is set, and
        /// GetResultString then drops the whole part.
        /// </summary>
        public string GetResultString_SDFR(Property_Capture property)
        {
            // Rows are index, card support and label. A label only needs to contain the right
            // field words: SDFR_SIP_DIP is labelled "DIP & SIP", and DP and SP appear as "DPort"
            // and "SPort", the words the range list searches for.
            object[,] mapping = 
            {
                { (int)CAP_SDFR.SDFR_DA , property.UseCapSDFR_DA , "DA" },
                { (int)CAP_SDFR.SDFR_SA , property.UseCapSDFR_SA , "SA" },
                { (int)CAP_SDFR.SDFR_VID, property.UseCapSDFR_VID, "VID"},
                { (int)CAP_SDFR.SDFR_DIP, property.UseCapSDFR_DIP, "DIP" },
                { (int)CAP_SDFR.SDFR_SIP, property.UseCapSDFR_SIP, "SIP" },
                { (int)CAP_SDFR.SDFR_DP , property.UseCapSDFR_DP , "DPort" },
                { (int)CAP_SDFR.SDFR_SP , property.UseCapSDFR_SP , "SPort" },
                { (int)CAP_SDFR.SDFR_DA_SA     , property.UseCapSDFR_DA_SA     , "DA & SA" },
                { (int)CAP_SDFR.SDFR_DA_SA_VID, property.UseCapSDFR_DA_SA_VID, "DA & SA & VID" },
                { (int)CAP_SDFR.SDFR_DA_DIP    , property.UseCapSDFR_DA_DIP    , "DA & DIP" },
                { (int)CAP_SDFR.SDFR_DA_SIP    , property.UseCapSDFR_DA_SIP    , "DA & SIP" },
                { (int)CAP_SDFR.SDFR_SA_DIP    , property.UseCapSDFR_SA_DIP    , "SA & DIP" },
                { (int)CAP_SDFR.SDFR_SA_SIP    , property.UseCapSDFR_SA_SIP    , "SA & SIP" },
                { (int)CAP_SDFR.SDFR_SIP_DIP   , property.UseCapSDFR_SIP_DIP   , "DIP & SIP" },
                { (int)CAP_SDFR.SDFR_DIP_DP    , property.UseCapSDFR_DIP_DP    , "DIP & DPort" },
                { (int)CAP_SDFR.SDFR_DIP_SP    , property.UseCapSDFR_DIP_SP    , "DIP & SPort" },
                { (int)CAP_SDFR.SDFR_SIP_DP    , property.UseCapSDFR_SIP_DP    , "SIP & DPort" },
                { (int)CAP_SDFR.SDFR_SIP_SP    , property.UseCapSDFR_SIP_SP    , "SIP & SPort" },
                { (int)CAP_SDFR.SDFR_SIP_DIP_DP, property.UseCapSDFR_SIP_DIP_DP, "DIP & SIP & DPort" },
                { (int)CAP_SDFR.SDFR_SIP_DIP_SP, property.UseCapSDFR_SIP_DIP_SP, "DIP & SIP & SPort" },
                { (int)CAP_SDFR.SDFR_SIP_DIP_SP_DP, property.UseCapSDFR_SIP_DIP_SP_DP, "DIP & SIP & DPort & SPort" },
                { (int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP, property.UseCapSDFR_VID_SIP_DIP_SP_DP, "VID & DIP & SIP & DPort & SPort" },
                { (int)CAP_SDFR.SDFR_DA_SA_SIP_DIP    , property.UseCapSDFR_DA_SA_SIP_DIP    , "DA & SA & DIP & SIP" },
                { (int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP, property.UseCapSDFR_DA_SA_SIP_DIP_SP_DP, "DA & SA & DIP & SIP & DPort & SPort" },
                { (int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP, property.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP, "DA & SA & VID & DIP & SIP & DPort & SPort" },
            };

            // SDFR
            string sdfr = string.Empty;
            // Labels are joined in table order, each followed by " + ".
            for (int i = 0; i < mapping.GetLength(0); i++)
            {
                int index    = Convert.ToInt32(mapping[i, 0]);
                // The middle column is the card's support flag for that filter.
                bool enabled = Convert.ToBoolean(mapping[i, 1]);
                string name  = mapping[i, 2].ToString();
                if (enabled && cap_sdfr[index])
                {
                    sdfr += name + " + ";
                }
            }

            if (sdfr == string.Empty)
            {
                return string.Empty;
            }

            // Removes the trailing " + " before wrapping the list in parentheses.
            sdfr = "( " + sdfr.Substring(0, sdfr.Length - 3) + " )";
            // A line holding two spaces separates the labels from the braced range list.
            sdfr += Environment.NewLine + "  " + Environment.NewLine;
            // The range list is chosen by searching this label text, so every field named in any
            // selected label gets its values listed once.
            sdfr += "{ " + GetResultString_SDFR_Range(sdfr) + " }";

            // Example: DA and SIP selected, both Single, give "( DA + SIP )", the blank line, then
            // "{ ( DA : x ), " newline "( SIP : y ) }", where x and y are the formatted begin
            // values.
            return sdfr;
        }

        /// <summary>
        /// A state outside the three modes gives an empty string, yet the caller still adds ", ".
        /// </summary>
        private string GetResultString_SDFR_PerRange(int sdfr_state, string name, string begin, string end)
        {
            // Starts empty, and at most one of the three checks below matches.
            string result = string.Empty;

            if (sdfr_state == (int)CAP_SDFR_Mode.Single)
            {
                // Single prints only the begin value. The caller still formats end, but it goes
                // unused here.
                result += "( " + name + " : " + begin + " )";
            }

            if (sdfr_state == (int)CAP_SDFR_Mode.Pair)
            {
                // The word between the two values goes through translation.
                result += "( " + name + " : " + begin + " " + LanguageManage.L("or") + " " + end + " )";
            }

            if (sdfr_state == (int)CAP_SDFR_Mode.Range)
            {
                // Example: DPort Range from 80 to 90 gives "( DPort : 80 ~ 90 )".
                result += "( " + name + " : " + begin + " ~ " + end + " )";
            }

            return result;
        }

        /// <summary>
        /// Field presence is a substring test, so "DA &amp; SIP" lists both DA and SIP. The fields
        /// are listed in a fixed order, one per line.
        /// </summary>
        public string GetResultString_SDFR_Range(string result_sdfr)
        {
            // Fields are checked in a fixed order (DA, SA, VID, DIP, SIP, DPort, SPort), so each
            // appears once however many labels contain it.
            string ret_v = string.Empty;

            if (result_sdfr.IndexOf("DA") != -1)
            {
                // Both MAC arrays are formatted through Helper_MAC even when only the begin value
                // is printed.
                ret_v += GetResultString_SDFR_PerRange(sdfr_state_da, "DA", Helper_MAC.MACByteArrayToString(da_beg), Helper_MAC.MACByteArrayToString(da_end));
                ret_v += ", ";
            }

            if (result_sdfr.IndexOf("SA") != -1)
            {
                // A newline goes before every entry except the first.
                if (ret_v != string.Empty)
                {
                    ret_v += Environment.NewLine;
                }
                ret_v += GetResultString_SDFR_PerRange(sdfr_state_sa, "SA", Helper_MAC.MACByteArrayToString(sa_beg), Helper_MAC.MACByteArrayToString(sa_end));
                ret_v += ", ";
            }

            if (result_sdfr.IndexOf("VID") != -1)
            {
                if (ret_v != string.Empty)
                {
                    ret_v += Environment.NewLine;
                }
                ret_v += GetResultString_SDFR_PerRange(sdfr_state_vid, "VID", vid_beg.ToString(), vid_end.ToString());
                ret_v += ", ";
            }

            if (result_sdfr.IndexOf("DIP") != -1)
            {
                if (ret_v != string.Empty)
                {
                    ret_v += Environment.NewLine;
                }
                // The IPv4 arrays are formatted through Helper_IP.
                ret_v += GetResultString_SDFR_PerRange(sdfr_state_dip, "DIP", Helper_IP.IPByteArrayToString(dip_beg), Helper_IP.IPByteArrayToString(dip_end));
                ret_v += ", ";
            }

            if (result_sdfr.IndexOf("SIP") != -1)
            {
                if (ret_v != string.Empty)
                {
                    ret_v += Environment.NewLine;
                }
                ret_v += GetResultString_SDFR_PerRange(sdfr_state_sip, "SIP", Helper_IP.IPByteArrayToString(sip_beg), Helper_IP.IPByteArrayToString(sip_end));
                ret_v += ", ";
            }

            if (result_sdfr.IndexOf("DPort") != -1)
            {
                if (ret_v != string.Empty)
                {
                    ret_v += Environment.NewLine;
                }
                ret_v += GetResultString_SDFR_PerRange(sdfr_state_dp, "DPort", dp_beg.ToString(), dp_end.ToString());
                ret_v += ", ";
            }

            if (result_sdfr.IndexOf("SPort") != -1)
            {
                if (ret_v != string.Empty)
                {
                    ret_v += Environment.NewLine;
                }
                ret_v += GetResultString_SDFR_PerRange(sdfr_state_sp, "SPort", sp_beg.ToString(), sp_end.ToString());
                ret_v += ", ";
            }

            // Example: "( DA : x ), " newline "( SA : y ), " ends as "( DA : x ), " newline "( SA
            // : y )".
            if (ret_v != string.Empty)
            {
                // Removes the final ", " (2 characters).
                ret_v = ret_v.Substring(0, ret_v.Length - 2);
            }

            return ret_v;
        }

        /// <summary>
        /// Copies settings from another config, taking only what this card supports. Unsupported
        /// flags and ranges keep their current values.
        /// </summary>
        public void CopyFrom(CaptureConfig config, Property_Capture property)
        {
            // Backup:
            CaptureConfig backup = Clone();

            // Set true by an active length rule here or by any flag below. If it stays false and
            // the earlier settings had a rule, the copy is undone.
            bool supported = false;

            // SDFR Settings:
            cap_sdfr[(int)CAP_SDFR.All]                    =  config.cap_sdfr[(int)CAP_SDFR.All];

            // All was taken above without a support check, matching the tables where its support
            // is constant. From here on, each flag is guarded by its own support switch, so an
            // unsupported flag keeps this config's value, which may be true.
            if (property.UseCapBroadcast)
                cap_sdfr[(int)CAP_SDFR.Broadcast]              =  config.cap_sdfr[(int)CAP_SDFR.Broadcast];

            if (property.UseCapMulticast)
                cap_sdfr[(int)CAP_SDFR.Multicast]              =  config.cap_sdfr[(int)CAP_SDFR.Multicast];

            if (property.UseCapUnicast)
                cap_sdfr[(int)CAP_SDFR.Unicast]                =  config.cap_sdfr[(int)CAP_SDFR.Unicast];

            if (property.UseCapVLAN)
                cap_sdfr[(int)CAP_SDFR.VLAN]                   =  config.cap_sdfr[(int)CAP_SDFR.VLAN];

            if (property.UseCapCRCError)
                cap_sdfr[(int)CAP_SDFR.CRCError]               =  config.cap_sdfr[(int)CAP_SDFR.CRCError];

            if (property.UseCapOverSize)
                cap_sdfr[(int)CAP_SDFR.OverSize]               =  config.cap_sdfr[(int)CAP_SDFR.OverSize];

            if (property.UseCapUnder64Bytes)
                cap_sdfr[(int)CAP_SDFR.Under64Bytes]           =  config.cap_sdfr[(int)CAP_SDFR.Under64Bytes];

            if (property.UseCapPause)
                cap_sdfr[(int)CAP_SDFR.Pause]                  =  config.cap_sdfr[(int)CAP_SDFR.Pause];

            if (property.UseCapEthII)
                cap_sdfr[(int)CAP_SDFR.EthII]                  =  config.cap_sdfr[(int)CAP_SDFR.EthII];

            if (property.UseCapARP)
                cap_sdfr[(int)CAP_SDFR.ARP]                    =  config.cap_sdfr[(int)CAP_SDFR.ARP];

            if (property.UseCapIPv4)
                cap_sdfr[(int)CAP_SDFR.IPv4]                   =  config.cap_sdfr[(int)CAP_SDFR.IPv4];

            if (property.UseCapIPv6)
                cap_sdfr[(int)CAP_SDFR.IPv6]                   =  config.cap_sdfr[(int)CAP_SDFR.IPv6];

            if (property.UseCapIPX)
                cap_sdfr[(int)CAP_SDFR.IPX]                    =  config.cap_sdfr[(int)CAP_SDFR.IPX];

            if (property.UseCapICMP)
                cap_sdfr[(int)CAP_SDFR.ICMP]                   =  config.cap_sdfr[(int)CAP_SDFR.ICMP];

            if (property.UseCapIGMP)
                cap_sdfr[(int)CAP_SDFR.IGMP]                   =  config.cap_sdfr[(int)CAP_SDFR.IGMP];

            if (property.UseCapSNAP)
                cap_sdfr[(int)CAP_SDFR.SNAP]                   =  config.cap_sdfr[(int)CAP_SDFR.SNAP];

            if (property.UseCapBPDU)
                cap_sdfr[(int)CAP_SDFR.BPDU]                   =  config.cap_sdfr[(int)CAP_SDFR.BPDU];

            if (property.UseCapNoneIPv4)
                cap_sdfr[(int)CAP_SDFR.NoneIPv4]               =  config.cap_sdfr[(int)CAP_SDFR.NoneIPv4];

            if (property.UseCapIPv4WithExtHead)
                cap_sdfr[(int)CAP_SDFR.IPv4WithExtHead]        =  config.cap_sdfr[(int)CAP_SDFR.IPv4WithExtHead];

            if (property.UseCapIPv4ChecksumError)
                cap_sdfr[(int)CAP_SDFR.IPv4ChecksumError]      =  config.cap_sdfr[(int)CAP_SDFR.IPv4ChecksumError];

            if (property.UseCapTCP)
                cap_sdfr[(int)CAP_SDFR.TCP]                    =  config.cap_sdfr[(int)CAP_SDFR.TCP];

            if (property.UseCapUDP)
                cap_sdfr[(int)CAP_SDFR.UDP]                    =  config.cap_sdfr[(int)CAP_SDFR.UDP];

            if (property.UseCapFTP)
                cap_sdfr[(int)CAP_SDFR.FTP]                    =  config.cap_sdfr[(int)CAP_SDFR.FTP];

            if (property.UseCapRTP)
                cap_sdfr[(int)CAP_SDFR.RTP]                    =  config.cap_sdfr[(int)CAP_SDFR.RTP];

            if (property.UseCapOSPF)
                cap_sdfr[(int)CAP_SDFR.OSPF]                   =  config.cap_sdfr[(int)CAP_SDFR.OSPF];

            if (property.UseCapRSVP)
                cap_sdfr[(int)CAP_SDFR.RSVP]                   =  config.cap_sdfr[(int)CAP_SDFR.RSVP];

            // The single-field and combined SDFR flags follow, each guarded by the support switch
            // of the same name.
            if (property.UseCapSDFR_DA)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA]                =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA];

            if (property.UseCapSDFR_SA)
                cap_sdfr[(int)CAP_SDFR.SDFR_SA]                =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SA];

            if (property.UseCapSDFR_VID)
                cap_sdfr[(int)CAP_SDFR.SDFR_VID]               =  config.cap_sdfr[(int)CAP_SDFR.SDFR_VID];

            if (property.UseCapSDFR_DIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DIP]               =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DIP];

            if (property.UseCapSDFR_SIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SIP]               =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SIP];

            if (property.UseCapSDFR_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DP]                =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DP];

            if (property.UseCapSDFR_SP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SP]                =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SP];

            if (property.UseCapSDFR_DA_SA)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA]             =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA];

            if (property.UseCapSDFR_DA_SA_VID)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID]         =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID];

            if (property.UseCapSDFR_DA_DIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA_DIP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA_DIP];

            if (property.UseCapSDFR_DA_SIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA_SIP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA_SIP];

            if (property.UseCapSDFR_SA_DIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SA_DIP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SA_DIP];

            if (property.UseCapSDFR_SA_SIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SA_SIP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SA_SIP];

            if (property.UseCapSDFR_SIP_DIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP]           =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP];

            if (property.UseCapSDFR_DIP_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DIP_DP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DIP_DP];

            if (property.UseCapSDFR_DIP_SP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DIP_SP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DIP_SP];

            if (property.UseCapSDFR_SIP_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DP];

            if (property.UseCapSDFR_SIP_SP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SIP_SP]            =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SIP_SP];

            if (property.UseCapSDFR_SIP_DIP_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_DP]        =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_DP];

            if (property.UseCapSDFR_SIP_DIP_SP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP]        =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP];

            if (property.UseCapSDFR_SIP_DIP_SP_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP_DP]     =  config.cap_sdfr[(int)CAP_SDFR.SDFR_SIP_DIP_SP_DP];

            if (property.UseCapSDFR_VID_SIP_DIP_SP_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP] =  config.cap_sdfr[(int)CAP_SDFR.SDFR_VID_SIP_DIP_SP_DP];

            if (property.UseCapSDFR_DA_SA_SIP_DIP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP]     =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP];

            if (property.UseCapSDFR_DA_SA_SIP_DIP_SP_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP] =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_SIP_DIP_SP_DP];

            if (property.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP)
                cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP] =  config.cap_sdfr[(int)CAP_SDFR.SDFR_DA_SA_VID_SIP_DIP_SP_DP];

            // XTAG is copied last. Each line touches only its own slot, so the order does not
            // matter.
            if (property.UseCapXTAG)
                cap_sdfr[(int)CAP_SDFR.XTAG]                   =  config.cap_sdfr[(int)CAP_SDFR.XTAG];

            // Packet Length
            if (property.UseCapByLength)
            {
                // Mode and length are copied together with the switch, so a disabled length rule
                // still carries its stored values.
                length_select = config.length_select;
                cap_len_mode = config.cap_len_mode;
                cap_len = config.cap_len;

                if (length_select)
                {
                    supported = true;
                }
            }

            // Capture Buffer
            if (property.UseCapMode)
            {
                // Only a mode that the card supports and that matches the source exactly is taken.
                // Otherwise cap_mode stays as it was.
                if (property.UseCapMode_PktLen_2000_PktNum_4 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_2000_PktNum_4)
                {
                    // cap_mode holds one value, so at most one of these checks matches and their
                    // order does not matter.
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_2000_PktNum_4;
                }

                if (property.UseCapMode_PktLen_2000_PktNum_32768 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32768)
                {
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32768;
                }

                if (property.UseCapMode_PktLen_2000_PktNum_32 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32)
                {
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_2000_PktNum_32;
                }

                if (property.UseCapMode_PktLen_16004_PktNum_4 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_16004_PktNum_4)
                {
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_16004_PktNum_4;
                }

                if (property.UseCapMode_PktLen_112_PktNum_256 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_112_PktNum_256)
                {
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_112_PktNum_256;
                }

                if (property.UseCapMode_PktLen_240_PktNum_128 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_240_PktNum_128)
                {
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_240_PktNum_128;
                }

                if (property.UseCapMode_PktLen_2032_PktNum_16 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_2032_PktNum_16)
                {
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_2032_PktNum_16;
                }

                if (property.UseCapMode_PktLen_16368_PktNum_2 && config.cap_mode == (int)CAP_BUFF_Mode.PktLen_16368_PktNum_2)
                {
                    cap_mode = (int)CAP_BUFF_Mode.PktLen_16368_PktNum_2;
                }
            }

            // Must come after the buffer mode is settled, since the limit depends on cap_mode.
            // Example: source 64 with a limit of 32 gives 32.
            int max_num = (int)GetMaxCapPacketNumber(property);
            // Math.Min only lowers the count. A zero or negative source count is copied as it is,
            // whereas Compatibility_Process replaces it with 4.
            cap_num = Math.Min(config.cap_num, max_num);

            // Real Numeric:
            if (property.UseCapSDFR_DA)
            {
                // Cloned so the two configs never share arrays.
                da_beg = (byte[])config.da_beg.Clone();
                da_end = (byte[])config.da_end.Clone();
                // The state byte travels with its range, so a copied range keeps its Single, Pair
                // or Range meaning.
                sdfr_state_da = config.sdfr_state_da;
            }

            if (property.UseCapSDFR_SA)
            {
                // SA, DIP and SIP arrays are cloned the same way, each only when the card supports
                // that single-field filter. A combined flag copied on a card without the
                // single-field filter keeps this config's earlier ranges.
                sa_beg = (byte[])config.sa_beg.Clone();
                sa_end = (byte[])config.sa_end.Clone();
                sdfr_state_sa = config.sdfr_state_sa;
            }

            if (property.UseCapSDFR_VID)
            {
                // The ints are copied by value, with no range check here.
                vid_beg = config.vid_beg;
                vid_end = config.vid_end;
                sdfr_state_vid = config.sdfr_state_vid;
            }

            if (property.UseCapSDFR_DIP)
            {
                dip_beg = (byte[])config.dip_beg.Clone();
                dip_end = (byte[])config.dip_end.Clone();
                sdfr_state_dip = config.sdfr_state_dip;
            }

            if (property.UseCapSDFR_SIP)
            {
                sip_beg = (byte[])config.sip_beg.Clone();
                sip_end = (byte[])config.sip_end.Clone();
                sdfr_state_sip = config.sdfr_state_sip;
            }

            if (property.UseCapSDFR_DP)
            {
                dp_beg = config.dp_beg;
                dp_end = config.dp_end;
                sdfr_state_dp = config.sdfr_state_dp;
            }

            if (property.UseCapSDFR_SP)
            {
                sp_beg = config.sp_beg;
                sp_end = config.sp_end;
                sdfr_state_sp = config.sdfr_state_sp;
            }

            // Switch:            
            instance_cap = config.instance_cap;
            // Both switches are copied with no support check.
            auto_save = config.auto_save;

            // -- Confirm SDFR
            foreach (bool value in cap_sdfr)
            {
                // Any set flag counts, including an unsupported one that kept its earlier value.
                // When the rollback below runs, the nested call takes every supported flag and the
                // length switch back from the backup, and unsupported flags were never changed.
                // The nested call therefore finds a rule and does not roll back again.
                if (value)
                {
                    supported = true;
                    break;
                }
            }

            // -- Restore backup when no rule is selected
            if (!supported && backup.IsRuleOK(property))
            {
                // Copying the backup back rolls the flag, length, buffer, count, range and switch
                // changes back to their earlier values.
                CopyFrom(backup, property);
            }
        }

        #endregion
    }
}
