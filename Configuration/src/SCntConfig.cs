/*
 * Holds one port's stream-counter settings: a receive rule that picks which packet field is
 * counted, a base ID and block size that define a run of consecutive IDs, an X-tag offset, and a
 * sorted map from receive index to ScntMap records that pair each receive stream with a transmit
 * port and index. The setters clamp values into range. SetRxBlock and CopyFrom resize stream_map
 * to keys 0 to rx_block_size-1 through GenStreamMap, and Compatibility_Process rebuilds it for 1.0
 * data. ToNSConfig packs the rule type, base ID and bitmaps of active transmit and receive streams
 * into an RMModule_SETSTREAMCOUNTER_T record, and its overload exports the per-stream mappings.
 * The string methods render the same rule, range and offset for display, localised through
 * LanguageManage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrineTia;
using CommonUse;
using System.Linq;
using Language = CommonUse.Language;

namespace Configuration
{
    /// <summary>
    /// Fields are public and serialized as stored. The version field records the layout, so
    /// Compatibility_Process can upgrade data saved under 1.0.
    /// </summary>
    [System.Serializable()]
    public class SCntConfig : ConfigBase
    {
        /// <summary>
        /// Values are stored as int in rx_type and used as keys in the rule-string dictionaries.
        /// Their numbering is not the same as the type codes that GetRxUscType sends.
        /// </summary>
        public enum Rule
        {
            BaseOnDA = 0,
            BaseOnSA = 1,
            BaseOnVID = 2,
            BaseOnVLANPri = 3,
            BaseOnMPLSID = 4,
            BaseOnDIP = 5,
            BaseOnSIP = 6,
            BaseOnDP = 7,
            BaseOnSP = 8,
            BaseOnXID = 9
        }

        #region Private Member
        /// <summary>
        /// The current layout version, 2.0, is written into version by the field initializer and
        /// again by Compatibility_Process.
        /// </summary>
        private const int MAJOR_VERSION = 2;
        private const int MINOR_VERSION = 0;

        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
        
        // Rx Table
        public int rx_type = (int)Rule.BaseOnXID;
        /// <summary>
        /// Length of the run of consecutive IDs that starts at the chosen base ID, with one receive
        /// stream per ID. SetRxBlock keeps it between 1 and the port's Max_RxSC_Number. Example:
        /// base VID 100 with size 5 covers VIDs 100 to 104.
        /// </summary>
        public int rx_block_size = 1;

        /// <summary>
        /// Address-style base IDs are kept as four bytes each. When ranges are computed they are
        /// converted to and from a 32-bit number through BitConverter and Helper_Endian.SwapUInt32.
        /// </summary>
        public byte[] rx_base_id_da = new byte[4];
        public byte[] rx_base_id_sa = new byte[4];
        public uint rx_base_id_vid;
        /// <summary>
        /// Used only by the VLAN priority rule, and only when match_vid is set; GetBaseId then
        /// sends it as the base ID.
        /// </summary>
        public uint rx_base_id_matchvid;
        public uint rx_base_id_mplsid;
        public byte[] rx_base_id_dip = new byte[4];
        public byte[] rx_base_id_sip = new byte[4];
        public uint rx_base_id_dp;
        public uint rx_base_id_sp;
        public uint rx_base_id_xid;
        /// <summary>
        /// Index into the offset choices: 0 is auto check and 1 to 8 are the fixed byte offsets, as
        /// the checks in Compatibility_Process and the offsetStr tables show. A value outside 0 to
        /// 8 makes the X-ID rule strings throw when indexing offsetStr.
        /// </summary>
        public int rx_xtag_offset = (int)PortConfig.RxXtagOffset.Offset_49Bytes;
        public bool match_vid;

        // Tx Table
        // - [Index, Streem List]
        private SortedDictionary<ushort, ScntMap> stream_map = new SortedDictionary<ushort, ScntMap>();

        #endregion

        /// <summary>
        /// Deep copy: byte arrays are cloned and every ScntMap is cloned into the new sorted map,
        /// so edits to the copy do not reach this object.
        /// </summary>
        public SCntConfig Clone()
        {
            SCntConfig new_cofig = new SCntConfig();

            new_cofig.version = version;
            new_cofig.cid     = cid;
            new_cofig.bid     = bid;
            new_cofig.pid     = pid;
            new_cofig.dirty   = dirty;
            new_cofig.CardType = CardType;
            new_cofig.CardName = CardName;
            new_cofig.PortTag  = PortTag;
            new_cofig.PortName = PortName;

            new_cofig.rx_type       = rx_type;
            new_cofig.rx_block_size = rx_block_size;
            new_cofig.rx_base_id_da = (byte[])rx_base_id_da.Clone();
            new_cofig.rx_base_id_sa = (byte[])rx_base_id_sa.Clone();
            new_cofig.rx_base_id_vid = rx_base_id_vid;
            new_cofig.rx_base_id_matchvid = rx_base_id_matchvid;
            new_cofig.rx_base_id_mplsid   = rx_base_id_mplsid;
            new_cofig.rx_base_id_dip = (byte[])rx_base_id_dip.Clone();
            new_cofig.rx_base_id_sip = (byte[])rx_base_id_sip.Clone();
            new_cofig.rx_base_id_dp  = rx_base_id_dp;
            new_cofig.rx_base_id_sp  = rx_base_id_sp;
            new_cofig.rx_base_id_xid = rx_base_id_xid;
            new_cofig.match_vid = match_vid;
            new_cofig.rx_xtag_offset = rx_xtag_offset;
            // The new object's own initializer has already created a map, and clearing it makes
            // the copy hold only the cloned entries.
            new_cofig.stream_map.Clear();
            foreach( KeyValuePair<ushort, ScntMap> kp in stream_map )
            {
                new_cofig.stream_map.Add(kp.Key, kp.Value.Clone());
            }

            return new_cofig;
        }

        /// <summary>
        /// Restores the X-ID rule with a one-ID block, zero base IDs, no VID matching and the
        /// port's default X-tag offset. It leaves exactly one default mapping under key 0, which
        /// matches rx_block_size of 1, and marks the config dirty.
        /// </summary>
        public override void SetToDefault(PortProperty property)
        {
            dirty           = true;
            rx_type         = (int)Rule.BaseOnXID;
            rx_block_size   = 1;
            Utility.ZeroByteArr(ref rx_base_id_da);
            Utility.ZeroByteArr(ref rx_base_id_sa);
            rx_base_id_vid      = 0;
            rx_base_id_matchvid = 0;
            rx_base_id_mplsid   = 0;
            Utility.ZeroByteArr(ref rx_base_id_dip);
            Utility.ZeroByteArr(ref rx_base_id_sip);
            rx_base_id_dp       = 0;
            rx_base_id_sp       = 0;
            rx_base_id_xid      = 0;
            match_vid = false;

            // The offset is taken from the port's property rather than from the field
            // initializer's 49-byte value, so it follows that port's default.
            rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            stream_map.Clear();            
            ScntMap stream_map_new = new ScntMap();
            // Init is called before SetToDefault, which reads this.uid to fill rx_port_uid.
            stream_map_new.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
            stream_map_new.SetToDefault();
            stream_map.Add(0, stream_map_new);
        }

        /// <summary>
        /// Builds the counter record from the port identity, the base ID from GetBaseId and the
        /// type code from GetRxUscType. It adds a transmit bitmap with one set bit per entry of
        /// tx_sc_config and a receive bitmap with rx_block_size set bits. RXUSCReportMap1 stays as
        /// 512 zero bytes.
        /// </summary>
        public BrineTia.RMModule_SETSTREAMCOUNTER_T ToNSConfig(TxStreamConfig tx_sc_config)
        {
            BrineTia.RMModule_SETSTREAMCOUNTER_T nscnt_config = new RMModule_SETSTREAMCOUNTER_T();
            nscnt_config.TXReportMap  = new byte[64];
            nscnt_config.RXUSCReportMap0 = new byte[64];
            nscnt_config.RXUSCReportMap1 = new byte[64 * 8];

            nscnt_config.chasid = cid;
            nscnt_config.boardid = bid;
            nscnt_config.portid = pid;

            nscnt_config.RxUSCBaseID0 = GetBaseId();
            nscnt_config.RxUSCType0 = GetRxUscType();  // BYTE 513

            // Both maps are 64 bytes, which is 512 bits, and they replace the arrays allocated
            // above.
            byte[] tx_map = GenTxMap(tx_sc_config);
            byte[] rx_map = GenRxMap();
            nscnt_config.TXReportMap   = tx_map;  // BYTE 513 ~ 640
            nscnt_config.RXUSCReportMap0 = rx_map;  // BYTE 513 ~ 640

            return nscnt_config;
        }

        /// <summary>
        /// Exports one mapping record per stream_map entry, in ascending receive-index order
        /// because the dictionary is sorted by key.
        /// </summary>
        public BrineTia.HandleReport_Scnt.ScntMap[] ToNSConfig( )
        {
            List<BrineTia.HandleReport_Scnt.ScntMap> maps = new List<HandleReport_Scnt.ScntMap>();
            foreach (var item in stream_map.Values)
            {
                maps.Add(item.ToNSConfig());
            }

            return maps.ToArray();
        }

        /// <summary>
        /// For Refactory use
        /// Must be sure that all parameters has been initialized
        /// </summary>
        public override void Compatibility_Process(PortProperty property)
        {
            // The stored version string is read before version is overwritten with 2.0, so the
            // switch acts on the version the data was saved with.
            string version_str = version.ToString();
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            switch( version_str )
            {
                // Data saved under 1.0 gets a fresh stream map with one default entry per receive
                // stream, with keys and rx_index running 0 to rx_block_size-1. Any earlier map is
                // discarded.
                case "1.0" :                    
                    stream_map = new SortedDictionary<ushort, ScntMap>();
                    for (int i = 0; i < rx_block_size; i++)
                    {
                        ScntMap stream_map_new = new ScntMap();
                        stream_map_new.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
                        stream_map_new.SetToDefault();
                        stream_map_new.rx_index = i;

                        stream_map.Add((ushort)i, stream_map_new);
                    }
                    break ;

                // Versions 2.0 and 3.0 need no conversion, and any other version string passes
                // through with the map unchanged.
                case "2.0" :
                    break ;

                case "3.0" :
                    break;
            }
            // for x-id auto check mode
            if (!property.PortConfig.UseRxAuto_Check && rx_xtag_offset == 0)
            {
                // Each of these checks maps one offset index (0 for auto check, 1 to 8 for the
                // fixed offsets) back to the port default when the port's property does not enable
                // that choice. A saved offset the port lacks is therefore replaced, and indices
                // outside 0 to 8 pass unchanged.
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 41 byte mode
            if (!property.PortConfig.UseRxOffset_41Bytes && rx_xtag_offset == 1)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 45 byte mode
            if (!property.PortConfig.UseRxOffset_45Bytes && rx_xtag_offset == 2)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 49 byte mode
            if (!property.PortConfig.UseRxOffset_49Bytes && rx_xtag_offset == 3)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 53 byte mode
            if (!property.PortConfig.UseRxOffset_53Bytes && rx_xtag_offset == 4)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 57 byte mode
            if (!property.PortConfig.UseRxOffset_57Bytes && rx_xtag_offset == 5)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 61 byte mode
            if (!property.PortConfig.UseRxOffset_61Bytes && rx_xtag_offset == 6)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 65 byte mode
            if (!property.PortConfig.UseRxOffset_65Bytes && rx_xtag_offset == 7)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
            // for x-id offset 69 byte mode
            if (!property.PortConfig.UseRxOffset_69Bytes && rx_xtag_offset == 8)
            {
                rx_xtag_offset = property.PortConfig.Default_XTag_RxOffset;
            }
        }

        /// <summary>
        /// Pushes this config's X-tag offset into the given PortConfig through its SetRxOffset,
        /// casting the stored int back to the RxXtagOffset enum.
        /// </summary>
        public void TansferToPortConfig(ref PortConfig config, Property_PortConfig property)
        {
            config.SetRxOffset((PortConfig.RxXtagOffset)this.rx_xtag_offset, property);
        }

        /// <summary>
        /// Adds add to the first four bytes of mac as one 32-bit number, swapping before the
        /// addition and again after it, so the result comes back in the same byte order as the
        /// input. The sum wraps past uint.MaxValue.
        /// </summary>
        private byte[] ByteArrAdd(byte[] mac, uint add)
        {
            uint temp;
            temp = BitConverter.ToUInt32(mac, 0);
            temp = Helper_Endian.SwapUInt32(temp);
            temp = temp + add;
            return BitConverter.GetBytes(Helper_Endian.SwapUInt32(temp));
        }

        /// <summary>
        /// Builds the long, localised rule description: the rule name, then the base ID, then " ~ "
        /// and the last ID (base + rx_block_size - 1) when the block holds more than one ID.
        /// Example: a VID rule with base 100 and block 5 gives "Base on VID, VID #: 100 ~ 104".
        /// rx_type must be 0 to 9, or the dictionary lookup throws.
        /// </summary>
        public string GetRuleString()
        {
            string value = null;

            Dictionary<int, string> rxType = new Dictionary<int, string>()
            {
                { (int)Rule.BaseOnDA, Language.LanguageManage.L("Base on DA") },      // 0 = BaseOnDA
                { (int)Rule.BaseOnSA, Language.LanguageManage.L("Base on SA")},      // 1 = BaseOnSA
                { (int)Rule.BaseOnVID, Language.LanguageManage.L("Base on VID")},      // 2 = BaseOnVID
                { (int)Rule.BaseOnVLANPri, Language.LanguageManage.L("Base on VLAN Priority")},      // 3 = BaseOnVLANPri
                { (int)Rule.BaseOnMPLSID, Language.LanguageManage.L("Base on MPLS")},      // 4 = BaseOnMPLS
                { (int)Rule.BaseOnDIP, Language.LanguageManage.L("Base on DIP")},      // 5 = BaseOnDIP
                { (int)Rule.BaseOnSIP, Language.LanguageManage.L("Base on SIP")},      // 6 = BaseOnSIP
                { (int)Rule.BaseOnDP, Language.LanguageManage.L("Base on DPort")},      // 7 = BaseOnDPort
                { (int)Rule.BaseOnSP, Language.LanguageManage.L("Base on SPort")},      // 8 = BaseOnSPort
                { (int)Rule.BaseOnXID, Language.LanguageManage.L("Base on X-TAG")},      // 9 = BaseOnXID
            };

            value = rxType[rx_type];
            
            switch (rx_type)
            {
                case (int)Rule.BaseOnDA:
                    byte[] max_base_da = ByteArrAdd(rx_base_id_da, (uint)(rx_block_size - 1) );
                    value += ", DA #:";
                    // The four stored bytes follow a literal "XX-XX-" prefix.
                    value = value + " XX-XX-" + Helper_MAC.MACByteArrayToString(rx_base_id_da);
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ XX-XX-" + BitConverter.ToString(max_base_da);
                    }
                    break;
                case (int)Rule.BaseOnSA:
                    byte[] max_base_sa = ByteArrAdd(rx_base_id_sa, (uint)(rx_block_size - 1));
                    value += ", SA #:";
                    value = value + " XX-XX-" + Helper_MAC.MACByteArrayToString(rx_base_id_sa);
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ XX-XX-" + BitConverter.ToString(max_base_sa);
                    }
                    break;
                case (int)Rule.BaseOnVID:
                    uint max_base_vid = rx_base_id_vid + (uint)rx_block_size - 1;
                    value += ", VID #:";
                    value = value + " " + rx_base_id_vid.ToString();
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ " + max_base_vid.ToString();
                    }
                    break;
                case (int)Rule.BaseOnVLANPri:
                    // VLAN priority always shows the full 0 to 7 range whatever rx_block_size is,
                    // which matches Count returning 8. The match VID is appended only when
                    // match_vid is set.
                    value += ", " + Language.LanguageManage.L( "VLAN Priority" ) + " #:";
                    value += " 0 ~ 7";
                    if (match_vid)
                    {
                        value = value + ", " + Language.LanguageManage.L("Match VID") + "#: " + rx_base_id_matchvid.ToString();
                    }
                    break;
                case (int)Rule.BaseOnMPLSID:
                    uint max_base_mplsid = rx_base_id_mplsid + (uint)rx_block_size - 1;
                    value += ", MPLS #:";
                    value = value + " " + rx_base_id_mplsid.ToString();
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ " + max_base_mplsid.ToString();
                    }
                    break;
                case (int)Rule.BaseOnDIP:
                    byte[] max_base_dip = ByteArrAdd(rx_base_id_dip, (uint)(rx_block_size - 1));
                    value += ", DIP #:";
                    value = value + " " + Helper_IP.IPByteArrayToString(rx_base_id_dip);
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ " + Helper_IP.IPByteArrayToString(max_base_dip);
                    }
                    break;
                case (int)Rule.BaseOnSIP:
                    byte[] max_base_sip = ByteArrAdd(rx_base_id_sip, (uint)(rx_block_size - 1));
                    value += ", SIP #:";
                    value = value + " " + Helper_IP.IPByteArrayToString(rx_base_id_sip);
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ " + Helper_IP.IPByteArrayToString(max_base_sip);
                    }
                    break;
                case (int)Rule.BaseOnDP:
                    uint max_base_dp = rx_base_id_dp + (uint)rx_block_size - 1;
                    value += ", DPort #:";
                    value = value + " " + rx_base_id_dp.ToString();
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ " + max_base_dp.ToString();
                    }
                    break;
                case (int)Rule.BaseOnSP:
                    uint max_base_sp = rx_base_id_sp + (uint)rx_block_size - 1;
                    value += ", SPort #:";
                    value = value + " " + rx_base_id_sp.ToString();
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ " + max_base_sp.ToString();
                    }
                    break;
                case (int)Rule.BaseOnXID:
                    // for x-id offset
                    string[] offsetStr = {
                                              Language.LanguageManage.L( "Auto Check" ),
                                              Language.LanguageManage.L( "41 Bytes" ),
                                              Language.LanguageManage.L( "45 Bytes" ),
                                              Language.LanguageManage.L( "49 Bytes" ),
                                              Language.LanguageManage.L( "53 Bytes" ),
                                              Language.LanguageManage.L( "57 Bytes" ),
                                              Language.LanguageManage.L( "61 Bytes" ),
                                              Language.LanguageManage.L( "65 Bytes" ),
                                              Language.LanguageManage.L( "69 Bytes" ),
                    };
                    // The X-ID range uses the same base + size - 1 arithmetic. offsetStr is then
                    // indexed by rx_xtag_offset, so that field must be 0 to 8.
                    uint max_base_xid = rx_base_id_xid + (uint)rx_block_size - 1;
                    value += ", X-ID #:";
                    value = value + " " + rx_base_id_xid.ToString();
                    if (rx_block_size != 1)
                    {
                        value = value + " ~ " + max_base_xid.ToString();
                    }
                    value = value + ", " + Language.LanguageManage.L( "offset" ) + ": ";
                    value = value + " " + offsetStr[this.rx_xtag_offset];
                    break;
            }

            return value;
        }

        /// <summary>
        /// Short label that names only the rule, without IDs. For the X-ID rule it appends the
        /// offset in parentheses unless add_xtag_offset is false. Example: X-ID with offset index 3
        /// gives "X-ID # (offset : 49 Bytes)" before localisation.
        /// </summary>
        public string GetShortRuleString(bool add_xtag_offset = true)
        {
            string value = null;

            Dictionary<int, string> rxType = new Dictionary<int, string>()
            {
                { (int)Rule.BaseOnDA, "DA # "},      // 0 = BaseOnDA
                { (int)Rule.BaseOnSA, "SA # "},      // 1 = BaseOnSA
                { (int)Rule.BaseOnVID, "VID # "},      // 2 = BaseOnVID
                { (int)Rule.BaseOnVLANPri, Language.LanguageManage.L("VLAN Priority") + " # " },      // 3 = BaseOnVLANPri
                { (int)Rule.BaseOnMPLSID, "MPLS # "},      // 4 = BaseOnMPLS
                { (int)Rule.BaseOnDIP, "DIP # "},      // 5 = BaseOnDIP
                { (int)Rule.BaseOnSIP, "SIP # "},      // 6 = BaseOnSIP
                { (int)Rule.BaseOnDP, "DPort # "},      // 7 = BaseOnDPort
                { (int)Rule.BaseOnSP, "SPort # "},      // 8 = BaseOnSPort
                { (int)Rule.BaseOnXID, "X-ID # "},      // 9 = BaseOnXID
            };

            value = rxType[rx_type];
            if (add_xtag_offset == true)
            {
                if (this.rx_type == (int)Rule.BaseOnXID)
                {
                    // for x-id offset
                    string[] offsetStr = {
                                              Language.LanguageManage.L( "Auto Check" ),
                                              Language.LanguageManage.L( "41 Bytes" ),
                                              Language.LanguageManage.L( "45 Bytes" ),
                                              Language.LanguageManage.L( "49 Bytes" ),
                                              Language.LanguageManage.L( "53 Bytes" ),
                                              Language.LanguageManage.L( "57 Bytes" ),
                                              Language.LanguageManage.L( "61 Bytes" ),
                                              Language.LanguageManage.L( "65 Bytes" ),
                                              Language.LanguageManage.L( "69 Bytes" ),
                    };
                    value = value + "(" + Language.LanguageManage.L( "offset" ) + " : " + offsetStr[this.rx_xtag_offset] + ")";
                }
            }

            return value;
        }

        /// <summary>
        /// Describes one zero-based receive stream as the value it matches, labelled with a
        /// one-based number. It returns null when index is past the last stream, which is
        /// rx_block_size-1 for most rules and 7 for VLAN priority. Example: a VID rule with base
        /// 100 and index 2 gives "Rx Stream # : 3 (VID : 102)" before localisation.
        /// </summary>
        public string GenRxConditonString(uint index)
        {
            if (rx_type != (int)Rule.BaseOnVLANPri)
            {
                if (index < 0 || index > (rx_block_size - 1))
                {
                    return null;
                }
            }
            else if (rx_type == (int)Rule.BaseOnVLANPri)
            {
                if (index < 0 || index > 7)
                {
                    return null;
                }
            }

            string cond = null;

            switch (rx_type)
            {
                case (int)Rule.BaseOnDA:
                    // Address-style IDs are offset with Utility.ByteArrAdded here, whereas
                    // GetRuleString uses the private ByteArrAdd.
                    byte[] base_da_temp = Utility.ByteArrAdded(rx_base_id_da, index);
                    cond = "DA : XX-XX-" + Helper_MAC.MACByteArrayToString(base_da_temp);
                    break;
                case (int)Rule.BaseOnSA:
                    byte[] base_sa_temp = Utility.ByteArrAdded(rx_base_id_sa, index);
                    cond = "SA : XX-XX-" + Helper_MAC.MACByteArrayToString(base_sa_temp);
                    break;
                case (int)Rule.BaseOnVID:
                    uint base_vid_temp = rx_base_id_vid + index;
                    cond = "VID : " + base_vid_temp.ToString();
                    break;
                case (int)Rule.BaseOnVLANPri:
                    // The priority is the index itself; no base ID is added.
                    uint base_vlanpri_temp = index;
                    cond = Language.LanguageManage.L("VLAN Priority") + " : " + base_vlanpri_temp.ToString();
                    break;
                case (int)Rule.BaseOnMPLSID:
                    uint base_mpls_temp = rx_base_id_mplsid + index;
                    cond = "MPLS : " + base_mpls_temp.ToString();
                    break;
                case (int)Rule.BaseOnDIP:
                    byte[] base_dip_temp = Utility.ByteArrAdded(rx_base_id_dip, index);
                    cond = "DIP : " + Helper_IP.IPByteArrayToString(base_dip_temp);
                    break;
                case (int)Rule.BaseOnSIP:
                    byte[] base_sip_temp = Utility.ByteArrAdded(rx_base_id_sip, index);
                    cond = "SIP : " + Helper_IP.IPByteArrayToString(base_sip_temp);
                    break;
                case (int)Rule.BaseOnDP:
                    uint base_dp_temp = rx_base_id_dp + index;
                    cond = "DPort : " + base_dp_temp.ToString();
                    break;
                case (int)Rule.BaseOnSP:
                    uint base_sp_temp = rx_base_id_sp + index;
                    cond = "SPort : " + base_sp_temp.ToString();
                    break;
                case (int)Rule.BaseOnXID:
                    uint base_xid_temp = rx_base_id_xid + index;
                    cond = "X-ID : " + base_xid_temp.ToString();
                    break;
            }

            return Language.LanguageManage.L("Rx Stream #") + " : " + (index + 1) + " (" + cond + ")";
        }

        /// <summary>
        /// Number of receive streams: fixed at 8 for VLAN priority, otherwise rx_block_size.
        /// GenRxConditonString accepts indices below this count.
        /// </summary>
        public int Count
        {
            get
            {
                if (rx_type == (int)Rule.BaseOnVLANPri)
                {
                    return 8;
                }
                else
                {
                    return rx_block_size;
                }
            }
        }

        /// <summary>
        /// Returns the base ID as one 32-bit value for the record built by ToNSConfig. Four-byte
        /// IDs are read with BitConverter and swapped, and numeric IDs are returned as stored. VLAN
        /// priority returns the match VID only when match_vid is set and 0 otherwise, and an
        /// rx_type outside the enum returns 0.
        /// </summary>
        public uint GetBaseId()
        {
            uint value = 0;
            switch (rx_type)
            {
                case (int)Rule.BaseOnDA :
                    value = BitConverter.ToUInt32(rx_base_id_da, 0);
                    value = Helper_Endian.SwapUInt32(value);
                    break;

                case (int)Rule.BaseOnSA :
                    value = BitConverter.ToUInt32(rx_base_id_sa, 0);
                    value = Helper_Endian.SwapUInt32(value);
                    break;

                case (int)Rule.BaseOnVID :
                    value = rx_base_id_vid;
                    break;

                case (int)Rule.BaseOnVLANPri :
                    if (match_vid == true)
                    {
                        value = rx_base_id_matchvid;
                    }
                    else
                    {
                        value = 0;
                    }
                    break;

                case (int)Rule.BaseOnMPLSID :
                    value = rx_base_id_mplsid;
                    break;

                case (int)Rule.BaseOnDIP :
                    value = BitConverter.ToUInt32(rx_base_id_dip, 0);
                    value = Helper_Endian.SwapUInt32(value);
                    break;

                case (int)Rule.BaseOnSIP :
                    value = BitConverter.ToUInt32(rx_base_id_sip, 0);
                    value = Helper_Endian.SwapUInt32(value);
                    break;

                case (int)Rule.BaseOnDP :
                    value = rx_base_id_dp;
                    break;

                case (int)Rule.BaseOnSP :
                    value = rx_base_id_sp;
                    break;

                case (int)Rule.BaseOnXID :
                    value = rx_base_id_xid;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Type code sent alongside the base ID, and the codes do not follow the Rule numbering.
        /// MPLS gives 0x03 although Rule.BaseOnMPLSID is 4, VLAN priority gives 0x08 or 0x09
        /// depending on match_vid, and X-ID gives 0x0E. An unknown rx_type yields 0x00, the same
        /// code as the DA rule.
        /// </summary>
        private byte GetRxUscType()
        {
            byte value = 0;

            switch (rx_type)
            {
                case (int)Rule.BaseOnDA :
                    value = 0x00;
                    break;

                case (int)Rule.BaseOnSA :
                    value = 0x01;
                    break;

                case (int)Rule.BaseOnVID :
                    value = 0x02;
                    break;

                case (int)Rule.BaseOnVLANPri :
                    if (match_vid == true)
                    {
                        value = 0x09;
                    }
                    else
                    {
                        value = 0x08;
                    }
                    break;

                case (int)Rule.BaseOnMPLSID :
                    value = 0x03;
                    break;

                case (int)Rule.BaseOnDIP :
                    value = 0x04;
                    break;

                case (int)Rule.BaseOnSIP :
                    value = 0x05;
                    break;

                case (int)Rule.BaseOnDP :
                    value = 0x06;
                    break;

                case (int)Rule.BaseOnSP :
                    value = 0x07;
                    break;

                case (int)Rule.BaseOnXID :
                    value = 0x0E;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Sets bits 0 to n-1 for n transmit entries and packs them into 64 bytes. BitArray.CopyTo
        /// puts bit i into byte i/8 at bit i%8, lowest bit first, so 10 entries give 0xFF, 0x03 and
        /// then zeros. The entry count must not exceed 512, since indexing past the BitArray
        /// throws.
        /// </summary>
        public byte[] GenTxMap(TxStreamConfig tx_sc_config)
        {
            byte[] txmap = new byte[64];
            BitArray readymap = new BitArray(512);
            readymap.SetAll(false);
            int index = 0;
	        foreach( TxEntry entry in tx_sc_config.Entries )
            {
                readymap[index++] = true;
            }
            readymap.CopyTo(txmap, 0);
            return txmap;
        }

        /// <summary>
        /// Same packing as GenTxMap, using rx_block_size bits. The loop also stops at 512, so a
        /// larger block size cannot overrun the array. Example: block size 3 gives a first byte of
        /// 0x07.
        /// </summary>
        public byte[] GenRxMap()
        {
            byte[] rxmap = new byte[64];
            BitArray readymap = new BitArray(512);
            readymap.SetAll(false);
            for (int i = 0; i < rx_block_size && i < readymap.Length; i++ )
            {
                readymap[i] = true;
            }
            readymap.CopyTo(rxmap, 0);
            return rxmap;
        }

        /// <summary>
        /// Clamps a four-byte base ID so that base + rx_block_size - 1 stays within 32 bits, then
        /// swaps it back so that the setters' BitConverter.GetBytes returns the input bytes when no
        /// clamping was needed. Null or empty input gives 0, and a non-empty array shorter than
        /// four bytes makes BitConverter throw. Example: 0xFFFFFFF0 with block 32 becomes
        /// 0xFFFFFFE0, so the block ends at 0xFFFFFFFF.
        /// </summary>
        public uint CorrectBaseIDValue(byte[] value)
        {
            if (value == null)
            {
                return 0;
            }
            if (value.Length == 0)
            {
                return 0;
            }

            uint final_value = BitConverter.ToUInt32(value, 0); 
            final_value = Helper_Endian.SwapUInt32(final_value); 
            // Widening to ulong keeps the sum from wrapping before the comparison.
            if (((ulong)final_value + (ulong)rx_block_size - 1) > uint.MaxValue)
            {
                final_value = (uint)(uint.MaxValue - rx_block_size + 1); 
            }

            final_value = Helper_Endian.SwapUInt32(final_value); 
            return final_value;
        }

        /// <summary>
        /// Pulls value down so that a block of rx_block_size IDs ends no higher than max_value; a
        /// value already in range comes back unchanged. Example: with max_value 100, block 10 and
        /// value 95, the check sees 105 &gt; 100, so the result is 91 and the block covers 91 to
        /// 100.
        /// </summary>
        public uint CorrectBaseIDValue(uint value, uint max_value)
        {
            uint final_value = value;
            if (((ulong)final_value + (ulong)rx_block_size) > (ulong)max_value)
            {
                final_value = max_value - (uint)rx_block_size + 1; 
            }

            return final_value;
        }

        /// <summary>
        /// Brings stream_map to exactly the keys 0 to rx_block_size-1. Missing keys get a default
        /// ScntMap with a matching rx_index, existing entries keep their mappings, and keys beyond
        /// the block are removed. Example: keys 0 to 4 with rx_block_size 3 leave 0 to 2.
        /// </summary>
        public void GenStreamMap()
        {
            for (int i = 0; i < rx_block_size; i++)
            {
                if (!stream_map.ContainsKey((ushort)i))
                {
                    ScntMap stream_map_new = new ScntMap();
                    stream_map_new.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
                    stream_map_new.SetToDefault();
                    stream_map_new.rx_index = i;

                    stream_map.Add((ushort)i, stream_map_new);
                }
            }

            // After the first loop every key 0 to n-1 exists, so a count above n means extra keys
            // are present.
            if (stream_map.Count > rx_block_size)
            {
                // The keys are copied to an array first, because removing from a SortedDictionary
                // while enumerating it throws.
                var keys = stream_map.Keys.ToArray();
                foreach (var item in keys)
                {
                    if (item > rx_block_size - 1)
                    {
                        stream_map.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Clamps to the enum range 0 to 9, so the lookups in the rule-string dictionaries find a
        /// key.
        /// </summary>
        public void SetRxType(int value)
        {
            value = Math.Min(value, (int)Rule.BaseOnXID);
            value = Math.Max(value, (int)Rule.BaseOnDA);

            rx_type = value;
        }

        /// <summary>
        /// Clamps to between 1 and the port's Max_RxSC_Number. The lower bound is applied last, so
        /// it wins if the maximum is below 1. rx_block_size must be set before GenStreamMap runs,
        /// because the resize reads it.
        /// </summary>
        public void SetRxBlock(int value, Property_SCnt property)
        {
            value = Math.Min( value, property.Max_RxSC_Number );
            value = Math.Max(value, 1);

            rx_block_size = value;
            GenStreamMap();
        }

        public void SetBaseID_DA(byte[] value)
        {
            // The clamped value is stored as four bytes. The SA, DIP and SIP setters follow the
            // same pattern.
            uint base_id_da = CorrectBaseIDValue(value);
            rx_base_id_da  = BitConverter.GetBytes(base_id_da);
        }

        public void SetBaseID_SA(byte[] value)
        {
            uint base_id_sa = CorrectBaseIDValue(value);
            rx_base_id_sa   = BitConverter.GetBytes(base_id_sa);
        }

        public void SetBaseID_VID(uint value)
        {
            // Each numeric setter clamps against its own cap, so the whole block of IDs fits at or
            // below it.
            rx_base_id_vid = CorrectBaseIDValue(value, 4095);
        }

        public void SetBaseID_MPLSID(uint value)
        {
            rx_base_id_mplsid = CorrectBaseIDValue(value, 1048575);
        }

        public void SetBaseID_DIP(byte[] value)
        {
            uint base_id_dip = CorrectBaseIDValue(value);
            rx_base_id_dip   = BitConverter.GetBytes(base_id_dip);
        }

        public void SetBaseID_SIP(byte[] value)
        {
            uint base_id_sip = CorrectBaseIDValue(value);
            rx_base_id_sip   = BitConverter.GetBytes(base_id_sip);
        }

        public void SetBaseID_DP(uint value)
        {
            rx_base_id_dp = CorrectBaseIDValue(value, 65535);
        }

        public void SetBaseID_SP(uint value)
        {
            rx_base_id_sp = CorrectBaseIDValue(value, 65535);
        }

        public void SetBaseID_XID(uint value)
        {
            rx_base_id_xid = CorrectBaseIDValue(value, 32767);
        }

        /// <summary>
        /// Assigns the offset only when the port property enables that choice. A disabled or
        /// unknown value leaves rx_xtag_offset unchanged and raises no error.
        /// </summary>
        public void SetRxOffset(PortConfig.RxXtagOffset value, Property_PortConfig property)
        {
            switch (value)
            {
                case PortConfig.RxXtagOffset.Auto_Check:
                        if (property.UseRxAuto_Check == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_41Bytes:
                        if (property.UseRxOffset_41Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_45Bytes:
                        if (property.UseRxOffset_45Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_49Bytes:
                        if (property.UseRxOffset_49Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_53Bytes:
                        if (property.UseRxOffset_53Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_57Bytes:
                        if (property.UseRxOffset_57Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_61Bytes:
                        if (property.UseRxOffset_61Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_65Bytes:
                        if (property.UseRxOffset_65Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;

                case PortConfig.RxXtagOffset.Offset_69Bytes:
                        if (property.UseRxOffset_69Bytes == true)
                        {
                            this.rx_xtag_offset = (ushort)value;
                        }
                        break;
            }
        }

        /// <summary>
        /// Copies rule settings from config into this object. The block size is limited to this
        /// port's Max_RxSC_Number, and the offset is accepted only if this port allows it.
        /// stream_map is then resized, and the source's stream mappings are not copied.
        /// </summary>
        public void CopyFrom(SCntConfig config, Property_SCnt property_scnt, Property_PortConfig property_portcfg)
        {
            rx_type         = config.rx_type;
            rx_block_size   = Math.Min(config.rx_block_size, property_scnt.Max_RxSC_Number);;
            rx_base_id_da   = (byte[])config.rx_base_id_da.Clone();
            rx_base_id_sa   = (byte[])config.rx_base_id_sa.Clone();
            rx_base_id_vid  = config.rx_base_id_vid;
            rx_base_id_matchvid = config.rx_base_id_matchvid;
            rx_base_id_mplsid   = config.rx_base_id_mplsid;
            rx_base_id_dip  = (byte[])config.rx_base_id_dip.Clone();
            rx_base_id_sip  = (byte[])config.rx_base_id_sip.Clone();
            rx_base_id_dp   = config.rx_base_id_dp;
            rx_base_id_sp   = config.rx_base_id_sp;
            rx_base_id_xid  = config.rx_base_id_xid;
            match_vid = config.match_vid;
            SetRxOffset((PortConfig.RxXtagOffset)config.rx_xtag_offset, property_portcfg);
            GenStreamMap();
        }
        
        /// <summary>
        /// Mirror of CopyFrom that writes into obj_config under that port's limits. It does not
        /// call GenStreamMap, so obj_config's stream_map keeps its previous keys.
        /// </summary>
        public void CopyTo(ref SCntConfig obj_config, Property_SCnt obj_property_scnt, Property_PortConfig obj_property_portcfg)
        {
            obj_config.rx_type          = this.rx_type;
            obj_config.rx_block_size    = Math.Min(this.rx_block_size, obj_property_scnt.Max_RxSC_Number);
            obj_config.rx_base_id_da    = (byte[])this.rx_base_id_da.Clone();
            obj_config.rx_base_id_sa    = (byte[])this.rx_base_id_sa.Clone();
            obj_config.rx_base_id_vid   = this.rx_base_id_vid;
            obj_config.rx_base_id_matchvid = this.rx_base_id_matchvid;
            obj_config.rx_base_id_mplsid   = this.rx_base_id_mplsid;
            obj_config.rx_base_id_dip   = (byte[])this.rx_base_id_dip.Clone();
            obj_config.rx_base_id_sip   = (byte[])this.rx_base_id_sip.Clone();
            obj_config.rx_base_id_dp    = this.rx_base_id_dp;
            obj_config.rx_base_id_sp    = this.rx_base_id_sp;
            obj_config.rx_base_id_xid   = this.rx_base_id_xid;
            obj_config.match_vid        = this.match_vid;
            obj_config.SetRxOffset((PortConfig.RxXtagOffset)this.rx_xtag_offset, obj_property_portcfg);
        }

        /// <summary>
        /// Returns false both when rx_index has no entry and when its entry has no transmit side
        /// set.
        /// </summary>
        public bool HasSettingMap(ushort rx_index)
        {
            ScntMap map = GetMapping(rx_index);
            if (map == null)
                return false;

            return map.HasSettingMap();
        }

        public ScntMap GetMapping(ushort rx_index)
        {
            if (!stream_map.ContainsKey(rx_index))
                return null;

            return stream_map[rx_index];
        }

        /// <summary>
        /// Clears only the transmit side of every mapping; keys and receive fields stay as they
        /// are.
        /// </summary>
        public void ResetMapping()
        {
            foreach( ScntMap map in stream_map.Values)
	        {
                map.ResetMap();
	        }
        }
        
        /// <summary>
        /// An rx_index without an entry is ignored silently. The int is cast to ushort for the
        /// lookup.
        /// </summary>
        public void SetMapping(uint tx_port_uid, int tx_index, int rx_index)
        {
            if (!stream_map.ContainsKey((ushort)rx_index))
                return;

            stream_map[(ushort)rx_index].SetMap(tx_port_uid, tx_index, rx_index);
        }

        /// <summary>
        /// Links one receive stream (rx_port_uid, rx_index) to a transmit stream (tx_port_uid,
        /// tx_index). A tx_port_uid of 0 or a tx_index of -1 means no transmit side is set.
        /// </summary>
        [Serializable]
        public class ScntMap : ConfigBase
        {
            #region Private Member
            private const int MAJOR_VERSION = 2;
            private const int MINOR_VERSION = 0;

            private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
            #endregion

            public uint tx_port_uid = 0;
            public int tx_index = -1;
            public uint rx_port_uid = 0;
            public int rx_index = -1;

            /// <summary>
            /// Copies the identity fields and all four link fields into a new instance.
            /// </summary>
            public ScntMap Clone()
            {
                ScntMap new_cofig = new ScntMap();

                new_cofig.version = version;
                new_cofig.cid = cid;
                new_cofig.bid = bid;
                new_cofig.pid = pid;
                new_cofig.dirty = dirty;
                new_cofig.CardType = CardType;
                new_cofig.CardName = CardName;
                new_cofig.PortTag = PortTag;
                new_cofig.PortName = PortName;

                new_cofig.tx_port_uid = tx_port_uid;
                new_cofig.tx_index    = tx_index;
                new_cofig.rx_port_uid = rx_port_uid;
                new_cofig.rx_index    = rx_index;

                return new_cofig;
            }

            /// <summary>
            /// Clears the transmit side, takes rx_port_uid from this object's uid and sets rx_index
            /// to 0. Callers that build several maps overwrite rx_index afterwards.
            /// </summary>
            public override void SetToDefault()
            {
                tx_port_uid = 0;
                tx_index    = -1;
                rx_port_uid = this.uid;
                rx_index    = 0;
            }

            public BrineTia.HandleReport_Scnt.ScntMap ToNSConfig()
            {
                HandleReport_Scnt.ScntMap nsmap = new HandleReport_Scnt.ScntMap();
                nsmap.tx_port_uid = tx_port_uid;
                nsmap.tx_index = tx_index;
                nsmap.rx_port_uid = rx_port_uid;
                nsmap.rx_index = rx_index;

                return nsmap;
            }

            /// <summary>
            /// rx_port_uid always comes from this.uid, never from a parameter.
            /// </summary>
            public void SetMap(uint tx_port_uid_, int tx_index_, int rx_index_)
            {
                tx_port_uid = tx_port_uid_;
                tx_index    = tx_index_;
                rx_port_uid = this.uid;
                rx_index    = rx_index_;
            }

            /// <summary>
            /// Leaves rx_port_uid and rx_index as they are, so the entry still identifies its
            /// receive stream.
            /// </summary>
            public void ResetMap()
            {
                tx_port_uid = 0;
                tx_index = -1;
            }

            public bool HasSettingMap()
            {
                if( 0 == tx_port_uid )
                    return (false);
                if( -1 == tx_index )
                    return (false);
                return (true);
            }
        }

        /// <summary>
        /// The complement of IsXIDRule for every rx_type value.
        /// </summary>
        public bool IsGeneralRule()
        {
            return ( rx_type != (int)Rule.BaseOnXID );
        }

        public bool IsXIDRule()
        {
            return (rx_type == (int)Rule.BaseOnXID);
        }
    }
}
