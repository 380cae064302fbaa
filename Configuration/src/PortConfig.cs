/*
 * Holds one port's stored settings and turns them into message structs and option lists.
 * SetToDefault fills every setting from the port speed and the Property_PortConfig capability
 * flags. Compatibility_Process upgrades a config saved under an older version and then resets any
 * XTag offset the property disables. The Set* methods are the gated write path: each checks a
 * capability flag or a neighbouring setting before storing, and CopyFrom runs a whole config
 * through them in a fixed order. ToNSConfig, ToNSRxBertConfig and ToNSRxXTrailerConfig pack the
 * fields, with cid, bid and pid from ConfigBase, into structs, and the static Get*Selections
 * methods build value-to-label maps limited to the allowed choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineTia;
using CommonUse.Language; 

namespace Configuration
{
    /// <summary>
    /// Marked Serializable, so the private version field is part of the object's state;
    /// Compatibility_Process compares it with MAJOR_VERSION.MINOR_VERSION to decide which upgrade
    /// steps to run.
    /// </summary>
    [Serializable]
    public class PortConfig : ConfigBase
    {
        /// <summary>
        /// Current settings layout version is 6.0. Compatibility_Process stamps it on every config
        /// and sends "6.0", like any unlisted string, to its default branch, which changes nothing.
        /// </summary>
        private const int MAJOR_VERSION = 6;
        private const int MINOR_VERSION = 0;

        /// <summary>
        /// Starts at the current version, so a newly built config skips every upgrade case; only an
        /// object that carries an older value takes an upgrade path.
        /// </summary>
        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
        /// <summary>
        /// SetToDefault sets this to 1, but neither CopyFrom nor ToNSConfig uses it; ToNSConfig
        /// takes its MDIX value from MediaTypeConfig instead.
        /// </summary>
        public ushort enableautomdix = 1;
        public bool enable_flow_control;
        public bool enable_rx_bitrate;
        /// <summary>
        /// Sent only when enable_rx_bitrate is set. SetRxRateLimit caps it at the port speed, and
        /// SetToDefault resets it to that speed.
        /// </summary>
        public double max_rx_bitrate = 1000; // unit: Mbps 
        /// <summary>
        /// These two hold TxXtagOffset and RxXtagOffset members as plain numbers, so the defaults 1
        /// and 3 both mean Offset_49Bytes. ToNSConfig translates them through lookup tables and
        /// does not send them as they are.
        /// </summary>
        public ushort tx_xtag_offset = 1;
        public ushort rx_xtag_offset = 3;
        public bool enable_dic;
        /// <summary>
        /// ToNSConfig sends this only when the property enables UDF mode; otherwise it sends
        /// MAC_mode 0 whatever this holds.
        /// </summary>
        public UDFModeType udf_mode = UDFModeType.Udf_128_EntryNum_512;

        public bool bert_test;
        public bool append_tx_di;
        public bool tiny_gap_mode;
        /// <summary>
        /// Holds an EnlongateGap index, not a ppm figure; the default 4 is ppm_30. Configs saved as
        /// version 1.0 used a different index order, which Compatibility_Process remaps.
        /// </summary>
        public int tiny_gap_ppm = 4;
        public bool soft_random_len;
        public bool enable_random_len;
        public bool enable_random_seed;
        /// <summary>
        /// Bounds for random packet length. SetMinRandomLength and SetMaxRandomLength keep min
        /// strictly below max, inside the property's range.
        /// </summary>
        public int max_random_pktlen = 1514;
        public int min_random_pktlen = 60;
        public bool enable_rx_bert;
        public bool enable_rx_di;


        /// <summary>
        /// Holds an SFPNetworkDriverMode number as a byte, where 0 is Auto; ToNSConfig passes it on
        /// unchanged.
        /// </summary>
        public byte sfp_network_driver_mode = 0;
        public bool tx_pkt_aligns_on_64_bits = false; 
        /// <summary>
        /// Receive XTag check positions, numbered 0 to 8 in declaration order. rx_xtag_offset
        /// stores that number, the selection maps use it as their key, and ToNSConfig's reader
        /// table converts it to the value sent in RxXTAGCheckOffset.
        /// </summary>
        public enum RxXtagOffset
        {
            Auto_Check = 0,
            Offset_41Bytes,
            Offset_45Bytes,
            Offset_49Bytes,
            Offset_53Bytes,
            Offset_57Bytes,
            Offset_61Bytes,
            Offset_65Bytes,
            Offset_69Bytes
        }

        /// <summary>
        /// Transmit XTag positions, numbered 0 to 2. tx_xtag_offset stores the number, and
        /// ToNSConfig's writer table maps 0, 1 and 2 to the same values for TxXTAGOffset.
        /// </summary>
        public enum TxXtagOffset
        {
            Offset_45Bytes = 0,
            Offset_49Bytes,
            Offset_65Bytes
        }

        /// <summary>
        /// Elongated gap choices indexed 0 to 7, and tiny_gap_ppm stores the index. ppm_50 is 5,
        /// between ppm_30 and ppm_60, and each Use_ppm_* flag in the property gates one member.
        /// </summary>
        public enum EnlongateGap
        {
            ppm_1_875 = 0,
            ppm_3_75,
            ppm_7_5,
            ppm_15,
            ppm_30,
            ppm_50,
            ppm_60,
            ppm_120
        }

        /// <summary>
        /// Transmit buffer layouts, each pairing a UDF pattern size with a stream count, as the
        /// GetTxBufferSelections labels show. The numeric values run 0 to 7 in declaration order,
        /// and GetFWConfigValue returns the same number for each member.
        /// </summary>
        public enum UDFModeType
        {
            Udf__2K_EntryNum_32 = 0,
            Udf_128_EntryNum_512,
            Udf_16K_EntryNum_4,
            Udf__64_EntryNum_64,
            Udf_256_EntryNum_128,
            Udf_256_EntryNum_256,
            Udf_256_EntryNum_512,
            Udf__2K_EntryNum_64
        }

        /// <summary>
        /// Values stored in sfp_network_driver_mode as a byte. SetToDefault and
        /// Compatibility_Process write 0, Auto.
        /// </summary>
        public enum SFPNetworkDriverMode
        {
            Auto = 0,
            LR = 1
        }

        public enum SFPMode
        {
            Shadow = 0,
            Normal = 1
        }
        /// <summary>
        /// Creates an instance of the given type through its parameterless constructor and writes a
        /// fixed string into its public field named ID by reflection. The call throws if the type
        /// lacks either the constructor or the field.
        /// </summary>
        public object makePortConfig(Type t)
        {
            object o = Activator.CreateInstance(t);
            t.GetField("ID").SetValue(o, "k001");
            return o;
        }

        /// <summary>
        /// Copies only the receive XTag offset into the caller's SCntConfig. It is passed by ref,
        /// so the caller's variable gets the change even if SCntConfig is a value type.
        /// </summary>
        public void TansferToScntConfig(ref SCntConfig config)
        {
            config.rx_xtag_offset = this.rx_xtag_offset;
        }

        /// <summary>
        /// Builds a new PortConfig by assigning every field directly, including version, dirty and
        /// the ConfigBase identifiers and names. No Set* method runs, so no capability gate
        /// applies, and the copy takes the same Compatibility_Process path as the source.
        /// </summary>
        public PortConfig Clone()
        {
            return new Configuration.PortConfig
            {
                version = version,
                cid = cid,
                bid = bid,
                pid = pid,
                dirty = dirty,
                CardType = CardType,
                CardName = CardName,
                PortTag = PortTag,
                PortName = PortName,
                enable_flow_control = enable_flow_control,
                enableautomdix = enableautomdix,
                enable_rx_bitrate = enable_rx_bitrate,
                max_rx_bitrate = max_rx_bitrate,
                tx_xtag_offset = tx_xtag_offset,
                rx_xtag_offset = rx_xtag_offset,
                enable_dic = enable_dic,
                udf_mode = udf_mode,
                bert_test = bert_test,
                append_tx_di = append_tx_di,
                tiny_gap_mode = tiny_gap_mode,
                tiny_gap_ppm = tiny_gap_ppm,
                soft_random_len = soft_random_len,
                enable_random_len = enable_random_len,
                enable_random_seed = enable_random_seed,
                max_random_pktlen = max_random_pktlen,
                min_random_pktlen = min_random_pktlen,
                enable_rx_bert = enable_rx_bert,
                enable_rx_di = enable_rx_di,
                sfp_network_driver_mode = sfp_network_driver_mode,
                tx_pkt_aligns_on_64_bits = tx_pkt_aligns_on_64_bits
            };

        }



        /// <summary>
        /// Resets every setting for a port running at the given speed. Port-specific defaults come
        /// from portProperty.PortConfig; the rest are fixed here.
        /// </summary>
        public override void SetToDefault(uint speed, PortProperty portProperty)
        {
            Property_PortConfig property = portProperty.PortConfig;

            dirty = true;// make sure the port be set. 

            enable_flow_control = false;
            enableautomdix = 1;
            enable_rx_bitrate = false;
            // The receive limit defaults to the full speed; a speed of 1000 leaves max_rx_bitrate
            // at 1000.0.
            max_rx_bitrate = speed;

            // The property supplies the default offsets, so they can differ from the field
            // initialisers 1 and 3.
            tx_xtag_offset = property.Default_XTag_TxOffset;
            rx_xtag_offset = property.Default_XTag_RxOffset;

            enable_dic = false;
            // The first enabled mode in this chain wins: 128x512, then the three 256-byte modes,
            // then the two 2K modes, then 16K. Udf__64_EntryNum_64 is not in the chain. If
            // UseUDFMode is set but none of these flags is, udf_mode keeps its previous value.
            if (property.UseUDFMode)    
            {
                if (property.UseUdf_128_EntryNum_512)
                    udf_mode = UDFModeType.Udf_128_EntryNum_512;
                else if (property.UseUdf_256_EntryNum_128)
                    udf_mode = UDFModeType.Udf_256_EntryNum_128;
                else if (property.UseUdf_256_EntryNum_256)
                    udf_mode = UDFModeType.Udf_256_EntryNum_256;
                else if (property.UseUdf_256_EntryNum_512)
                    udf_mode = UDFModeType.Udf_256_EntryNum_512;
                else if (property.UseUdf__2K_EntryNum_32)
                    udf_mode = UDFModeType.Udf__2K_EntryNum_32;
                else if (property.UseUdf__2K_EntryNum_64)
                    udf_mode = UDFModeType.Udf__2K_EntryNum_64;
                else if (property.UseUdf_16K_EntryNum_4)
                    udf_mode = UDFModeType.Udf_16K_EntryNum_4;
            }
            else
            {
                // Without UDF mode support the 64-byte, 64-entry layout is stored; ToNSConfig then
                // sends MAC_mode 0 anyway.
                udf_mode = UDFModeType.Udf__64_EntryNum_64;
            }

            bert_test = false;
            append_tx_di = false;
            // Both the gap enable flag and the gap index come from property defaults, not fixed
            // values.
            tiny_gap_mode = property.Default_EnableElongatedGap_Setting;
            tiny_gap_ppm = property.Default_ppm_Setting;

            soft_random_len = false;
            enable_random_len = false;
            enable_random_seed = false;
            // The random length bounds come from NuT128Define constants, cast from their enum to
            // int.
            max_random_pktlen = (int)NuT128Define.FRAME_SIZE_MAX_1514;
            min_random_pktlen = (int)NuT128Define.FRAME_SIZE_MIN_60;

            enable_rx_bert = false;
            enable_rx_di = false;
            sfp_network_driver_mode = 0;
            tx_pkt_aligns_on_64_bits = false;
        }

        /// <summary>
        /// sometime the behavior or meaning of setting will be changed after software update.
        /// this function deal with this problem. 
        /// </summary>
        /// <param name="portProperty"></param>
        public override void Compatibility_Process(PortProperty portProperty)
        {
            // Upgrades settings saved under an older layout and stamps the current version, so it
            // should run before the config is used. Version.ToString on a two-part version gives
            // text such as "1.0", which is what the cases match. A config already at 6.0 skips
            // every case and only goes through the offset checks at the end.
            string oldVer = this.version.ToString(); 
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);  // always update version to new.
            Property_PortConfig property = portProperty.PortConfig;

            // Cases do not fall through, so each lists its own steps. 1.0 remaps the gap index and
            // the UDF mode; 2.0 and 3.0 redo the UDF mode; 4.0 clears the SFP driver mode and
            // alignment; 5.0 clears only alignment.
            switch (oldVer)
            {
                case "1.0": // the tiny gap was not a enum here. so translate it back. 
                    // 1.875 ppm, pridicted by increments of PPM tests: 1 PPM * 1.875 = +1.875 PPM, increments by 2 symbols bit time */
                    // 3.75 ppm , pridicted by increments of PPM tests: 2 PPM * 1.875 = +3.75 PPM, increments by 4 symbols bit time */
                    // 7.5 ppm, pridicted by increments of PPM tests: 4 PPM * 1.875 = +7.5 PPM, increments by 8 symbols bit time */
                    // 15 ppm, pridicted by increments of PPM tests: 8 PPM * 1.875 = +15 PPM, increments by 16 symbols bit time */
                    // 30 ppm, pridicted by increments of PPM tests: 16 PPM * 1.875 = +30 PPM, increments by 32 symbols bit time */
                    // 50 ppm, pridicted by increments of PPM tests: 24 PPM * 1.875 = +45 PPM, increments by 48 symbols bit time, use legacy code for test result precision */
                    // 60 ppm, pridicted by increments of PPM tests: 32 PPM * 1.875 = +60 PPM, increments by 64 symbols bit time */
                    // 120 ppm, pridicted by increments of PPM tests: 64 PPM * 1.875 = +120 PPM, increments by 128 symbols bit time */
                    switch (tiny_gap_ppm)
                    {
                        // Old index to new enum number: 0 to 4 keep their number (4 stays ppm_30),
                        // 5 becomes ppm_60 (6), 6 becomes ppm_120 (7) and 7 becomes ppm_50 (5).
                        // Any other stored number is left unchanged.
                        case 0:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_1_875;
                            break;
                        case 1:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_3_75;
                            break;
                        case 2:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_7_5;
                            break;
                        case 3:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_15;
                            break;
                        case 4:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_30;
                            break;
                        case 5:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_60;
                            break;
                        case 6:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_120;
                            break;
                        case 7:
                            tiny_gap_ppm = (int)EnlongateGap.ppm_50; 
                            break;
                    }
                    
                    // udf mode like ver 2.0 
                    if(property.UseUDFMode)
                    {
                        // Same first-match chain as SetToDefault. When UseUDFMode is false the
                        // stored udf_mode is kept, whereas SetToDefault forces the 64-byte mode.
                        if (property.UseUdf_128_EntryNum_512)
                            udf_mode = UDFModeType.Udf_128_EntryNum_512;
                        else if (property.UseUdf_256_EntryNum_128)
                            udf_mode = UDFModeType.Udf_256_EntryNum_128;
                        else if (property.UseUdf_256_EntryNum_256)
                            udf_mode = UDFModeType.Udf_256_EntryNum_256;
                        else if (property.UseUdf_256_EntryNum_512)
                            udf_mode = UDFModeType.Udf_256_EntryNum_512;
                        else if (property.UseUdf__2K_EntryNum_32)
                            udf_mode = UDFModeType.Udf__2K_EntryNum_32;
                        else if (property.UseUdf__2K_EntryNum_64)
                            udf_mode = UDFModeType.Udf__2K_EntryNum_64;
                        else if (property.UseUdf_16K_EntryNum_4)
                            udf_mode = UDFModeType.Udf_16K_EntryNum_4;
                    }

                    // The SFP driver mode and alignment fields get the same reset values
                    // SetToDefault uses.
                    sfp_network_driver_mode = 0;
                    tx_pkt_aligns_on_64_bits = false;
                    break;

                case "2.0":
                    if(property.UseUDFMode == true)
                    {
                        if (property.UseUdf_128_EntryNum_512)
                            udf_mode = UDFModeType.Udf_128_EntryNum_512;
                        else if (property.UseUdf_256_EntryNum_128)
                            udf_mode = UDFModeType.Udf_256_EntryNum_128;
                        else if (property.UseUdf_256_EntryNum_256)
                            udf_mode = UDFModeType.Udf_256_EntryNum_256;
                        else if (property.UseUdf_256_EntryNum_512)
                            udf_mode = UDFModeType.Udf_256_EntryNum_512;
                        else if (property.UseUdf__2K_EntryNum_32)
                            udf_mode = UDFModeType.Udf__2K_EntryNum_32;
                        else if (property.UseUdf__2K_EntryNum_64)
                            udf_mode = UDFModeType.Udf__2K_EntryNum_64;
                        else if (property.UseUdf_16K_EntryNum_4)
                            udf_mode = UDFModeType.Udf_16K_EntryNum_4;
                    }
                    sfp_network_driver_mode = 0;
                    tx_pkt_aligns_on_64_bits = false;
                    break;

                case "3.0":
                    if(property.UseUDFMode == true)
                    {
                        if (property.UseUdf_128_EntryNum_512)
                            udf_mode = UDFModeType.Udf_128_EntryNum_512;
                        else if (property.UseUdf_256_EntryNum_128)
                            udf_mode = UDFModeType.Udf_256_EntryNum_128;
                        else if (property.UseUdf_256_EntryNum_256)
                            udf_mode = UDFModeType.Udf_256_EntryNum_256;
                        else if (property.UseUdf_256_EntryNum_512)
                            udf_mode = UDFModeType.Udf_256_EntryNum_512;
                        else if (property.UseUdf__2K_EntryNum_32)
                            udf_mode = UDFModeType.Udf__2K_EntryNum_32;
                        else if (property.UseUdf__2K_EntryNum_64)
                            udf_mode = UDFModeType.Udf__2K_EntryNum_64;
                        else if (property.UseUdf_16K_EntryNum_4)
                            udf_mode = UDFModeType.Udf_16K_EntryNum_4;
                    }
                    sfp_network_driver_mode = 0;
                    tx_pkt_aligns_on_64_bits = false;
                    break;

                // No UDF remapping here; only the SFP driver mode and alignment are cleared.
                case "4.0":
                    sfp_network_driver_mode = 0;
                    tx_pkt_aligns_on_64_bits = false;
                    break;

                // Only alignment is cleared; sfp_network_driver_mode keeps its stored value.
                case "5.0": 
                    tx_pkt_aligns_on_64_bits = false;
                    break;

                default:
                    break;
            }

            // apply the process rule every time !!
            // if somehow the enum value are not contained in the allow range, set to default. 
            if(property.UseTxOffset_45Bytes == false && tx_xtag_offset == (ushort)TxXtagOffset.Offset_45Bytes) tx_xtag_offset = property.Default_XTag_TxOffset;
            // Each check resets the offset only when it equals one specific member the property
            // disables. A number outside TxXtagOffset matches no check and is kept; ToNSConfig
            // then sends its transmit fallback of 1.
            if(property.UseTxOffset_49Bytes == false && tx_xtag_offset == (ushort)TxXtagOffset.Offset_49Bytes) tx_xtag_offset = property.Default_XTag_TxOffset;
            if(property.UseTxOffset_65Bytes == false && tx_xtag_offset == (ushort)TxXtagOffset.Offset_65Bytes) tx_xtag_offset = property.Default_XTag_TxOffset;

            // The same rule applies to all nine receive members, each resetting to
            // Default_XTag_RxOffset.
            if(property.UseRxAuto_Check == false && rx_xtag_offset == (ushort)RxXtagOffset.Auto_Check) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_41Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_41Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_45Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_45Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_49Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_49Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_53Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_53Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_57Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_57Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_61Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_61Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_65Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_65Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
            if(property.UseRxOffset_69Bytes == false && rx_xtag_offset == (ushort)RxXtagOffset.Offset_69Bytes) rx_xtag_offset = property.Default_XTag_RxOffset;
        }

        /// <summary>
        /// Packs this config into the port struct for the chassis, board and port held in cid, bid
        /// and pid. TX and RX are always enabled, one flow control flag drives both TXFC and RXFC,
        /// MDIX comes from media_cfg, and the XTag offsets go through the tables below.
        /// </summary>
        public RMModule_PORTCONFIG_T ToNSConfig(MediaTypeConfig media_cfg, PortProperty property)
        {
            // Maps TxXtagOffset numbers to TxXTAGOffset values: 0 gives 0, 1 gives 1 and 2 gives
            // 2. The table is rebuilt on every call.
            Dictionary<ushort, ushort> dicWriter = new Dictionary<ushort, ushort>();// write to fw (key = setting value). 
            dicWriter.Add((ushort)TxXtagOffset.Offset_45Bytes, 0);
            dicWriter.Add((ushort)TxXtagOffset.Offset_49Bytes, 1);
            dicWriter.Add((ushort)TxXtagOffset.Offset_65Bytes, 2);

            // Maps RxXtagOffset numbers to RxXTAGCheckOffset values. From Offset_45Bytes to
            // Offset_69Bytes, each 4-byte step in the name adds 4 to the value, so Offset_53Bytes
            // gives 8. Auto_Check and Offset_41Bytes have their own listed values.
            Dictionary<ushort, ushort> dicReader = new Dictionary<ushort, ushort>();// fw check offset (key = setting value).
            dicReader.Add((ushort)RxXtagOffset.Auto_Check, 32768);
            dicReader.Add((ushort)RxXtagOffset.Offset_41Bytes, 65532);
            dicReader.Add((ushort)RxXtagOffset.Offset_45Bytes, 0);
            dicReader.Add((ushort)RxXtagOffset.Offset_49Bytes, 4);
            dicReader.Add((ushort)RxXtagOffset.Offset_53Bytes, 8);
            dicReader.Add((ushort)RxXtagOffset.Offset_57Bytes, 12);
            dicReader.Add((ushort)RxXtagOffset.Offset_61Bytes, 16);
            dicReader.Add((ushort)RxXtagOffset.Offset_65Bytes, 20);
            dicReader.Add((ushort)RxXtagOffset.Offset_69Bytes, 24);

            // C# definite assignment needs every field of this local struct written before it is
            // returned. A field added to the struct needs an assignment here.
            RMModule_PORTCONFIG_T cfg;
            cfg.chasid = cid;
            cfg.boardid = bid;
            cfg.portid = pid;
            // All eight LED fields get the fixed value 255, whatever the settings hold.
            cfg.Led1_data = 255;
            cfg.Led2_data = 255;
            cfg.Led3_data = 255;
            cfg.Led4_data = 255;
            cfg.Led1_blink = 255;
            cfg.Led2_blink = 255;
            cfg.Led3_blink = 255;
            cfg.Led4_blink = 255;
            // Convert.ToUInt16 on a bool gives 1 for true and 0 for false.
            cfg.EnableTX = Convert.ToUInt16(true);
            cfg.EnableTXFC = Convert.ToUInt16(enable_flow_control);
            cfg.EnableRX = Convert.ToUInt16(true);
            cfg.EnableRXFC = Convert.ToUInt16(enable_flow_control);
            cfg.Reset_extphy = 0;
            cfg.FPGA_phypolling = 1;
            cfg.MAC_mode = 0;

            // With UDF mode support, MAC_mode carries the raw UDFModeType number;
            // Udf_256_EntryNum_128 sends 4, the same value GetFWConfigValue returns for it.
            if(property.PortConfig.UseUDFMode)
            {
                cfg.MAC_mode = (ushort) this.udf_mode;
            }
            else
            {
                cfg.MAC_mode = 0;
            }

            cfg.LinkMedia = 0;
            cfg.Giga_mode = 0;

            // Force_MDI sends 0, Force_MDI_X sends 2, and Auto_MDI_X or any unknown type sends 1.
            switch (media_cfg.MDIType)
            {
                case (int)MediaTypeConfig.EnumMDIType.Auto_MDI_X:
                    cfg.EnableAutoMDIX = 1;
                    break;
                case (int)MediaTypeConfig.EnumMDIType.Force_MDI:
                    cfg.EnableAutoMDIX = 0;
                    break;
                case (int)MediaTypeConfig.EnumMDIType.Force_MDI_X:
                    cfg.EnableAutoMDIX = 2;
                    break;
                default:
                    cfg.EnableAutoMDIX = 1;
                    break;
            }
            // When enabled, the Mbps limit is multiplied by 1000000 and by 1.0005, then divided by
            // the property unit. With 1000 and a unit of 1000: 1000 x 1000000 x 1.0005 / 1000 =
            // 1000500. Convert.ToUInt32 rounds to the nearest integer and throws OverflowException
            // beyond the uint range. When disabled, Int32.MaxValue, 2147483647, is sent.
            cfg.Max_Rx_bitrate = enable_rx_bitrate ? Convert.ToUInt32(max_rx_bitrate * 1000000.0 * 1.0005 / property.PortConfig.Max_Rx_bitrate_Unit) : (uint)Int32.MaxValue;
            cfg.EnableBCMMode = 0;

            // An offset missing from a table gets a fallback: 4 for receive and 1 for transmit,
            // which are the values the tables give Offset_49Bytes.
            if (dicReader.ContainsKey(rx_xtag_offset)) cfg.RxXTAGCheckOffset = dicReader[rx_xtag_offset];
            else cfg.RxXTAGCheckOffset = 4;

            if (dicWriter.ContainsKey(tx_xtag_offset)) cfg.TxXTAGOffset = dicWriter[tx_xtag_offset];
            else cfg.TxXTAGOffset = 1;

            // These fields are sent as UInt16.MaxValue, 65535, instead of being taken from
            // settings; append_tx_di is not used in this struct.
            cfg.HostTxCount = UInt16.MaxValue;
            cfg.DisableXtagTS = UInt16.MaxValue;
            cfg.TxDIOffset = UInt16.MaxValue;
            cfg.RxDIOffset = UInt16.MaxValue;
            cfg.EnableXTAGDI = UInt16.MaxValue;
            // enable_dic is sent as byte 1 or 0.
            cfg.EnableDIC = Convert.ToByte(enable_dic);

            // The driver mode byte passes straight through; the alignment flag becomes byte 1 or
            // 0.
            cfg.SFPNetworkDriverMode = this.sfp_network_driver_mode;
            cfg.TxPacketAlignsOn64bits = Convert.ToByte(this.tx_pkt_aligns_on_64_bits);

            return cfg;

        }

        /// <summary>
        /// Packs only the receive BERT enable for this port; both sync flags are always 0.
        /// </summary>
        public RMModule_SETRXBERT_T ToNSRxBertConfig()
        {
            RMModule_SETRXBERT_T cfg;
            cfg.chasid = cid;
            cfg.boardid = bid;
            cfg.portid = pid;
            cfg.enable_BERT = Convert.ToUInt16(enable_rx_bert);
            cfg.enable_BERT_sync_once = 0;
            cfg.enable_BERT_sync = 0;
            return cfg;
        }

        /// <summary>
        /// Only enable_DI reflects the config. The signature array gets RM_SIGNATURE_COUNT_8 bytes
        /// and the loop sets each one to 0.
        /// </summary>
        public RMModule_SETRXXTRAILER_T ToNSRxXTrailerConfig()
        {
            RMModule_SETRXXTRAILER_T cfg = new RMModule_SETRXXTRAILER_T();
            cfg.signature = new byte[PCMessageDefine.RM_SIGNATURE_COUNT_8]; 
            cfg.chasid = cid;
            cfg.boardid = bid;
            cfg.portid = pid;
            cfg.enable_DI = Convert.ToUInt16(this.enable_rx_di);
            cfg.reserved = 0;
            for (int i = 0; i < PCMessageDefine.RM_SIGNATURE_COUNT_8; i++)
            {
                cfg.signature[i] = 0;
            }

            return cfg;
        }

        public bool GetFlowControl()
        {
            return this.enable_flow_control;
        }

        /// <summary>
        /// When invert is true, value is ignored and the current flag toggles. The other setters
        /// with an invert parameter follow the same rule, and CopyFrom always passes false so
        /// values are copied.
        /// </summary>
        public void SetFlowControl(bool value, bool invert = false)
        {
            if (invert)
            {
                this.enable_flow_control = !this.enable_flow_control;
            }
            else
            {
                this.enable_flow_control = value;
            }
        }

        /// <summary>
        /// Changes rate control only while flow control is on, so SetFlowControl must run first.
        /// With flow control off, the call returns and enable_rx_bitrate keeps its old value, even
        /// when asked to clear it.
        /// </summary>
        public void SetRxRateControl(bool value, bool invert = false)
        {
            if(this.enable_flow_control == false)
            {
                // don' enable it. 
                return;
            }

            if (invert)
            {
                this.enable_rx_bitrate = !this.enable_rx_bitrate;
            }
            else
            {
                this.enable_rx_bitrate = value;
            }
        }

        /// <summary>
        /// Stores the smaller of value and speed, but only while rate control is on. At speed 1000,
        /// a value of 1200 stores 1000 and 500 stores 500; no lower bound is applied.
        /// </summary>
        public void SetRxRateLimit(double value, uint speed)
        {
            if (this.enable_rx_bitrate == false)
            {
                // don't set it. 
                return;
            }

            this.max_rx_bitrate = Math.Min(value, speed);
        }

        /// <summary>
        /// Does nothing unless the property allows UseForceAllToRandomLength; otherwise sets or
        /// toggles enable_random_len.
        /// </summary>
        public void SetForceAllToRandomLength(bool value, Property_PortConfig property, bool invert = false)
        {
            if (property.UseForceAllToRandomLength == false)
            {
                return;
            }

            if (invert)
            {
                this.enable_random_len = !this.enable_random_len;
            }
            else
            {
                this.enable_random_len = value;
            }
        }

        /// <summary>
        /// 1. make sure the parameter value range.
        /// 2. make sure the min and max value. 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="property"></param>
        public void SetMinRandomLength(int value, Property_PortConfig property)
        {
            // 1.
            if (value < property.MinRandomLength) value = property.MinRandomLength;
            // Clamps value to MinRandomLength..MaxRandomLength-1 so a max one higher still fits,
            // then stores it and raises max to value+1 if they would cross. With range 60..1514
            // and max 100, value 200 stores min 200 and max 201, and value 10 becomes 60. If
            // MinRandomLength is not below MaxRandomLength, the clamps push value out of range and
            // nothing is stored.
            if (value > property.MaxRandomLength - 1) value = property.MaxRandomLength - 1;

            // 2. 
            if (value >= property.MinRandomLength && value <= property.MaxRandomLength - 1)
            {
                // dirty is set only when a value is actually stored.
                this.dirty = true;
                this.min_random_pktlen = value;
                if (value >= this.max_random_pktlen) this.max_random_pktlen = value + 1; 
            }
        }

        /// <summary>
        /// 1. make sure the parameter value range.
        /// 2. make sure the min and max value. 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="property"></param>
        public void SetMaxRandomLength(int value, Property_PortConfig property)
        {
            // 1.
            if (value < property.MinRandomLength + 1) value = property.MinRandomLength + 1;
            // Mirrors SetMinRandomLength with range MinRandomLength+1..MaxRandomLength, lowering
            // min to value-1 when they would cross. With range 60..1514 and min 200, value 2000
            // becomes 1514, and value 150 stores max 150 and min 149.
            if (value > property.MaxRandomLength) value = property.MaxRandomLength;

            // 2. 
            if (value >= property.MinRandomLength + 1 && value <= property.MaxRandomLength)
            {
                this.dirty = true;
                this.max_random_pktlen = value;
                if (value <= this.min_random_pktlen) this.min_random_pktlen = value - 1; 
            }
        }

        /// <summary>
        /// Gated by UseSoftRandomLength; sets or toggles soft_random_len.
        /// </summary>
        public void SetSoftRandomLength(bool value, Property_PortConfig property, bool invert = false)
        {
            if (property.UseSoftRandomLength == false)
            {
                return;
            }

            if (invert)
            {
                this.soft_random_len = !this.soft_random_len;
            }
            else
            {
                this.soft_random_len = value;
            }
        }

        /// <summary>
        /// Not gated by the property; sets or toggles enable_random_seed.
        /// </summary>
        public void SetDynamicRandomSeed(bool value, bool invert = false)
        {
            if (invert)
            {
                this.enable_random_seed = !this.enable_random_seed; 
            }
            else
            {
                this.enable_random_seed = value;
            }
        }

        /// <summary>
        /// Stores the offset only if the property allows that member. A disallowed member, or a
        /// number cast from outside TxXtagOffset, leaves tx_xtag_offset unchanged without any
        /// error.
        /// </summary>
        public void SetTxOffset(TxXtagOffset value, Property_PortConfig property)
        {
            switch(value)
            {
                case TxXtagOffset.Offset_45Bytes:
                    if (property.UseTxOffset_45Bytes)
                    {
                        this.tx_xtag_offset = (ushort)value;
                    }
                    break;
                case TxXtagOffset.Offset_49Bytes:
                    if (property.UseTxOffset_49Bytes)
                    {
                        this.tx_xtag_offset = (ushort)value;
                    }
                    break;
                case TxXtagOffset.Offset_65Bytes:
                    if (property.UseTxOffset_65Bytes)
                    {
                        this.tx_xtag_offset = (ushort)value;
                    }
                    break;
            }
        }

        /// <summary>
        /// Same rule for receive offsets, with one case and one property flag per RxXtagOffset
        /// member.
        /// </summary>
        public void SetRxOffset(RxXtagOffset value, Property_PortConfig property)
        {
            switch (value)
            {
                case RxXtagOffset.Auto_Check:
                    if (property.UseRxAuto_Check)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_41Bytes:
                    if (property.UseRxOffset_41Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_45Bytes:
                    if (property.UseRxOffset_45Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_49Bytes:
                    if (property.UseRxOffset_49Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_53Bytes:
                    if (property.UseRxOffset_53Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_57Bytes:
                    if (property.UseRxOffset_57Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_61Bytes:
                    if (property.UseRxOffset_61Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_65Bytes:
                    if (property.UseRxOffset_65Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
                case RxXtagOffset.Offset_69Bytes:
                    if (property.UseRxOffset_69Bytes)
                    {
                        this.rx_xtag_offset = (ushort)value;
                    }
                    break;
            }
        }

        /// <summary>
        /// SetTxBert, SetRxBert, SetTxDI, SetRxDI and SetElongatedFrameGap are ungated and follow
        /// the same set-or-toggle rule.
        /// </summary>
        public void SetTxBert(bool value, bool invert = false)
        {
            if (invert)
            {
                this.bert_test = !this.bert_test;
            }
            else
            {
                this.bert_test = value;
            }
        }

        public void SetRxBert(bool value, bool invert = false)
        {
            if (invert)
            {
                this.enable_rx_bert = !this.enable_rx_bert;
            }
            else
            {
                this.enable_rx_bert = value;
            }
        }

        public void SetTxDI(bool value, bool invert = false)
        {
            if (invert)
            {
                this.append_tx_di = !this.append_tx_di;
            }
            else
            {
                this.append_tx_di = value;
            }
        }

        public void SetRxDI(bool value, bool invert = false)
        {
            if (invert)
            {
                this.enable_rx_di = !this.enable_rx_di;
            }
            else
            {
                this.enable_rx_di = value;
            }
        }

        /// <summary>
        /// Sets only the enable flag; SetElongatedFrameGapPPM chooses the gap index.
        /// </summary>
        public void SetElongatedFrameGap(bool value, bool invert = false)
        {
            if (invert)
            {
                this.tiny_gap_mode = !this.tiny_gap_mode;
            }
            else
            {
                this.tiny_gap_mode = value;
            }
        }

        /// <summary>
        /// Stores the index only when the property allows that ppm choice; a number outside
        /// EnlongateGap matches no case and is ignored.
        /// </summary>
        public void SetElongatedFrameGapPPM(EnlongateGap value, Property_PortConfig property)
        {
            switch (value)
            {
                case EnlongateGap.ppm_1_875:
                    if (property.Use_ppm_1_875)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
                case EnlongateGap.ppm_3_75:
                    if (property.Use_ppm_3_75)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
                case EnlongateGap.ppm_7_5:
                    if (property.Use_ppm_7_5)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
                case EnlongateGap.ppm_15:
                    if (property.Use_ppm_15)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
                case EnlongateGap.ppm_30:
                    if (property.Use_ppm_30)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
                case EnlongateGap.ppm_50:
                    if (property.Use_ppm_50)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
                case EnlongateGap.ppm_60:
                    if (property.Use_ppm_60)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
                case EnlongateGap.ppm_120:
                    if (property.Use_ppm_120)
                    {
                        this.tiny_gap_ppm = (int)value;
                    }
                    break;
            }
        }     

        /// <summary>
        /// Gated by UseDeficitIdleCount; sets or toggles enable_dic.
        /// </summary>
        public void SetDeficitIdleCount(bool value, Property_PortConfig property, bool invert = false)
        {
            if (property.UseDeficitIdleCount == false)
            {
                return;
            }

            if (invert)
            {
                this.enable_dic = !this.enable_dic;
            }
            else
            {
                this.enable_dic = value;
            }
        }

        /// <summary>
        /// Each UDFModeType member, Udf__64_EntryNum_64 included, has a case gated by its own flag,
        /// and a disallowed mode keeps the current udf_mode. UseUDFMode itself is not checked here.
        /// </summary>
        public void SetUDFMode(UDFModeType value, Property_PortConfig property)
        {
            switch(value)
            {
                case UDFModeType.Udf__64_EntryNum_64:
                    if (property.UseUdf__64_EntryNum_64)
                    {
                        this.udf_mode = value;
                    }
                    break;
                case UDFModeType.Udf_128_EntryNum_512:
                    if (property.UseUdf_128_EntryNum_512)
                    {
                        this.udf_mode = value;
                    }
                    break;
                case UDFModeType.Udf__2K_EntryNum_32:
                    if (property.UseUdf__2K_EntryNum_32)
                    {
                        this.udf_mode = value;
                    }
                    break;
                case UDFModeType.Udf_16K_EntryNum_4:
                    if (property.UseUdf_16K_EntryNum_4)
                    {
                        this.udf_mode = value;
                    }
                    break;
                case UDFModeType.Udf_256_EntryNum_128:
                    if (property.UseUdf_256_EntryNum_128)
                    {
                        this.udf_mode = value;
                    }
                    break;
                case UDFModeType.Udf_256_EntryNum_256:
                    if (property.UseUdf_256_EntryNum_256)
                    {
                        this.udf_mode = value;
                    }
                    break;
                case UDFModeType.Udf_256_EntryNum_512:
                    if (property.UseUdf_256_EntryNum_512)
                    {
                        this.udf_mode = value;
                    }
                    break;
                case UDFModeType.Udf__2K_EntryNum_64:
                    if (property.UseUdf__2K_EntryNum_64)
                    {
                        this.udf_mode = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// When the property allows the feature, any SFPNetworkDriverMode number is stored as a
        /// byte, without checking that it is a defined member.
        /// </summary>
        public void SetSFPNetworkDriverMode(SFPNetworkDriverMode value, Property_PortConfig property)
        {
            if (property.UseSFPNetworkDriverMode == false) return;
            this.sfp_network_driver_mode = (byte)value;
        }

        /// <summary>
        /// Gated by UseTxPacketAlignment; sets or toggles tx_pkt_aligns_on_64_bits.
        /// </summary>
        public void SetTxPacketAlignsOn64Bits(bool value, Property_PortConfig property, bool invert = false)
        {
            if (property.UseTxPacketAlignment == false) return;

            if (invert)
            {
                this.tx_pkt_aligns_on_64_bits = !this.tx_pkt_aligns_on_64_bits;
            }
            else
            {
                this.tx_pkt_aligns_on_64_bits = value;
            }
        }


        /// <summary>
        /// The minimum comes from the TxStream property whether or not UDF mode is supported.
        /// </summary>
        public int GetMinUDFLength(PortProperty property)
        {
            return property.TxStream.MinUDFLength;
        }

        /// <summary>
        /// With UDF mode support, the maximum is looked up through the property by the current
        /// udf_mode number; otherwise the TxStream limit applies. Both paths overwrite the initial
        /// 64.
        /// </summary>
        public int GetMaxUDFLength(PortProperty property)
        {
            int defaultLength = 64;

            if (property.PortConfig.UseUDFMode)
            {
                defaultLength = property.PortConfig.GetMaxUDFLength((int)udf_mode);
            }
            else
            {
                defaultLength = property.TxStream.MaxUDFLength; 
            }

            return defaultLength;
        }

        /// <summary>
        /// Same split as GetMaxUDFLength, but for the number of stream entries.
        /// </summary>
        public int GetMaxEntryNumber(PortProperty property)
        {
            int defaultValue = 64;

            if (property.PortConfig.UseUDFMode)
            {
                defaultValue = property.PortConfig.GetMaxEntryNumber((int)udf_mode);
            }
            else
            {
                defaultValue = property.TxStream.MaxEntryNumber;
            }

            return defaultValue; 
        }

        /// <summary>
        /// The parameter hides the udf_mode field, so the result depends only on the argument. Each
        /// member's code equals its own enum number (Udf__64_EntryNum_64 is 3 and gives 3), and a
        /// number outside the enum gives 0.
        /// </summary>
        public int GetFWConfigValue(UDFModeType udf_mode)
        {
            int writeToFW = 0; 

            switch (udf_mode)
            {
                case UDFModeType.Udf__64_EntryNum_64:
                    writeToFW = 3;
                    break;

                case UDFModeType.Udf_128_EntryNum_512:
                    writeToFW = 1;
                    break;

                case UDFModeType.Udf__2K_EntryNum_32:
                    writeToFW = 0;
                    break;

                case UDFModeType.Udf_16K_EntryNum_4:
                    writeToFW = 2;
                    break;

                case UDFModeType.Udf_256_EntryNum_128:
                    writeToFW = 4;
                    break;

                case UDFModeType.Udf_256_EntryNum_256:
                    writeToFW = 5;
                    break;

                case UDFModeType.Udf_256_EntryNum_512:
                    writeToFW = 6;
                    break;

                case UDFModeType.Udf__2K_EntryNum_64:
                    writeToFW = 7;
                    break;

                default:
                    writeToFW = 0;
                    break;
            }

            return writeToFW;
        }


        /// <summary>
        /// Builds transmit offset choices: each key is the enum number as text and each value a
        /// label passed through LanguageManage.L. Only members the property allows are added, so
        /// the result may be empty.
        /// </summary>
        public static Dictionary<string,string> GetXtagTxOffsetSelections(Property_PortConfig property)
        {
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();

            if(property.UseTxOffset_45Bytes)
            {
                dicSelect.Add(((int)TxXtagOffset.Offset_45Bytes).ToString(), CommonUse.Language.LanguageManage.L("45 Bytes"));
            }

            if (property.UseTxOffset_49Bytes)
            {
                dicSelect.Add(((int)TxXtagOffset.Offset_49Bytes).ToString(), CommonUse.Language.LanguageManage.L("49 Bytes"));
            }

            if (property.UseTxOffset_65Bytes)
            {
                dicSelect.Add(((int)TxXtagOffset.Offset_65Bytes).ToString(), CommonUse.Language.LanguageManage.L("65 Bytes"));
            }

            return dicSelect;
        }

        /// <summary>
        /// Same construction for the nine receive offsets, keyed by RxXtagOffset number.
        /// </summary>
        public static Dictionary<string, string> GetXtagRxOffsetSelections(Property_PortConfig property)
        {
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();

            if (property.UseRxAuto_Check)
            {
                dicSelect.Add(((int)RxXtagOffset.Auto_Check).ToString(), CommonUse.Language.LanguageManage.L("Auto Check"));
            }

            if (property.UseRxOffset_41Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_41Bytes).ToString(), CommonUse.Language.LanguageManage.L("41 Bytes"));
            }

            if (property.UseRxOffset_45Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_45Bytes).ToString(), CommonUse.Language.LanguageManage.L("45 Bytes"));
            }

            if (property.UseRxOffset_49Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_49Bytes).ToString(), CommonUse.Language.LanguageManage.L("49 Bytes"));
            }

            if (property.UseRxOffset_53Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_53Bytes).ToString(), CommonUse.Language.LanguageManage.L("53 Bytes"));
            }

            if (property.UseRxOffset_57Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_57Bytes).ToString(), CommonUse.Language.LanguageManage.L("57 Bytes"));
            }

            if (property.UseRxOffset_61Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_61Bytes).ToString(), CommonUse.Language.LanguageManage.L("61 Bytes"));
            }

            if (property.UseRxOffset_65Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_65Bytes).ToString(), CommonUse.Language.LanguageManage.L("65 Bytes"));
            }

            if (property.UseRxOffset_69Bytes)
            {
                dicSelect.Add(((int)RxXtagOffset.Offset_69Bytes).ToString(), CommonUse.Language.LanguageManage.L("69 Bytes"));
            }

            return dicSelect;
        }

        /// <summary>
        /// Same construction for the elongated gap choices, keyed by EnlongateGap number.
        /// </summary>
        public static Dictionary<string, string> GetPPMSelections(Property_PortConfig property)
        {
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();

            if(property.Use_ppm_1_875)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_1_875).ToString(), CommonUse.Language.LanguageManage.L("-1.875 ppm"));
            }

            if (property.Use_ppm_3_75)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_3_75).ToString(), CommonUse.Language.LanguageManage.L("- 3.75 ppm"));
            }

            if (property.Use_ppm_7_5)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_7_5).ToString(), CommonUse.Language.LanguageManage.L(""));
            }

            if (property.Use_ppm_15)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_15).ToString(), CommonUse.Language.LanguageManage.L(""));
            }

            if (property.Use_ppm_30)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_30).ToString(), CommonUse.Language.LanguageManage.L(""));
            }

            if (property.Use_ppm_50)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_50).ToString(), CommonUse.Language.LanguageManage.L(""));
            }

            if (property.Use_ppm_60)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_60).ToString(), CommonUse.Language.LanguageManage.L(""));
            }

            if (property.Use_ppm_120)
            {
                dicSelect.Add(((int)EnlongateGap.ppm_120).ToString(), CommonUse.Language.LanguageManage.L("- 120 ppm"));
            }

            return dicSelect;
        }

        /// <summary>
        /// Same construction for the UDF buffer layouts, keyed by UDFModeType number; each label
        /// gives pattern size and stream count.
        /// </summary>
        public static Dictionary<string, string> GetTxBufferSelections(Property_PortConfig property)
        {
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();

            if(property.UseUdf__64_EntryNum_64)
            {
                dicSelect.Add(((int)UDFModeType.Udf__64_EntryNum_64).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 64 Bytes, Stream Number : 64"));
            }

            if (property.UseUdf_128_EntryNum_512)
            {
                dicSelect.Add(((int)UDFModeType.Udf_128_EntryNum_512).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 128 Bytes, Stream Number : 512"));
            }

            if (property.UseUdf_256_EntryNum_128)
            {
                dicSelect.Add(((int)UDFModeType.Udf_256_EntryNum_128).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 256 Bytes, Stream Number : 128"));
            }

            if (property.UseUdf_256_EntryNum_256)
            {
                dicSelect.Add(((int)UDFModeType.Udf_256_EntryNum_256).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 256 Bytes, Stream Number : 256"));
            }

            if (property.UseUdf_256_EntryNum_512)
            {
                dicSelect.Add(((int)UDFModeType.Udf_256_EntryNum_512).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 256 Bytes, Stream Number : 512"));
            }

            if (property.UseUdf__2K_EntryNum_32)
            {
                dicSelect.Add(((int)UDFModeType.Udf__2K_EntryNum_32).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 2000 Bytes, Stream Number : 32"));
            }

            if (property.UseUdf__2K_EntryNum_64)
            {
                dicSelect.Add(((int)UDFModeType.Udf__2K_EntryNum_64).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 2000 Bytes, Stream Number : 64"));
            }

            if (property.UseUdf_16K_EntryNum_4)
            {
                dicSelect.Add(((int)UDFModeType.Udf_16K_EntryNum_4).ToString(), CommonUse.Language.LanguageManage.L("UDF Pattern : 16000 Bytes, Stream Number : 4"));
            }

            return dicSelect;
        }

        /// <summary>
        /// just for one time use. in dlg or form. 
        /// </summary>
        /// <param name="config"></param>
        /// <param name="property"></param>
        /// <param name="speed"></param>
        public void CopyFrom(PortConfig config, Property_PortConfig property, uint speed)
        {
            // Copies config into this through the gated setters, so any choice the property or
            // this object's state disallows is dropped and the old value stays. Order matters:
            // flow control, then rate control, then rate limit, since each setter checks the flag
            // the previous one sets. Min length runs before max, so max wins a clash.
            // enableautomdix, version and the ConfigBase fields are not copied.
            this.SetFlowControl(config.enable_flow_control, false);

            this.SetRxRateControl(config.enable_rx_bitrate, false);
            this.SetRxRateLimit(config.max_rx_bitrate, speed);

            this.SetForceAllToRandomLength(config.enable_random_len, property, false);
            // With range 60..1514, this at min 60 and max 100, and config at min 200 and max 300:
            // SetMinRandomLength gives min 200 and max 201, then SetMaxRandomLength gives max 300
            // and leaves min at 200.
            this.SetMinRandomLength(config.min_random_pktlen, property);
            this.SetMaxRandomLength(config.max_random_pktlen, property);
            this.SetSoftRandomLength(config.soft_random_len, property, false);
            this.SetDynamicRandomSeed(config.enable_random_seed, false);

            // The stored numbers are cast to the enums, and a number outside an enum matches no
            // setter case and is skipped.
            this.SetTxOffset((TxXtagOffset)config.tx_xtag_offset, property);
            this.SetRxOffset((RxXtagOffset)config.rx_xtag_offset, property);

            this.SetTxBert(config.bert_test, false);
            this.SetRxBert(config.enable_rx_bert, false);

            this.SetTxDI(config.append_tx_di, false);
            this.SetRxDI(config.enable_rx_di, false);

            this.SetElongatedFrameGap(config.tiny_gap_mode, false);
            // tiny_gap_ppm is cast back to EnlongateGap, so the index meaning carries over
            // unchanged.
            this.SetElongatedFrameGapPPM((EnlongateGap)config.tiny_gap_ppm, property);

            this.SetDeficitIdleCount(config.enable_dic, property, false);
            // The UDF mode is checked only against that mode's own flag, not against UseUDFMode.
            this.SetUDFMode(config.udf_mode, property); 

            this.SetSFPNetworkDriverMode((SFPNetworkDriverMode)config.sfp_network_driver_mode, property);
            this.SetTxPacketAlignsOn64Bits(config.tx_pkt_aligns_on_64_bits, property, false); 
        }

        /// <summary>
        /// just for one time use. in dlg or form. 
        /// </summary>
        /// <param name="obj_config"></param>
        /// <param name="obj_property"></param>
        /// <param name="obj_speed"></param>
        public void CopyFrom(ref PortConfig obj_config, Property_PortConfig obj_property, uint obj_speed)
        {
            // Mirror of the other overload: pushes this config into obj_config in the same order,
            // for the same reasons. The checks use obj_property, obj_speed and obj_config's own
            // flags.
            obj_config.SetFlowControl(this.enable_flow_control, false);

            obj_config.SetRxRateControl(this.enable_rx_bitrate, false);
            obj_config.SetRxRateLimit(this.max_rx_bitrate, obj_speed);

            obj_config.SetForceAllToRandomLength(this.enable_random_len, obj_property, false);
            obj_config.SetMinRandomLength(this.min_random_pktlen, obj_property);
            obj_config.SetMaxRandomLength(this.max_random_pktlen, obj_property);
            obj_config.SetSoftRandomLength(this.soft_random_len, obj_property, false);
            obj_config.SetDynamicRandomSeed(this.enable_random_seed, false);

            obj_config.SetTxOffset((TxXtagOffset)this.tx_xtag_offset, obj_property);
            obj_config.SetRxOffset((RxXtagOffset)this.rx_xtag_offset, obj_property);

            obj_config.SetTxBert(this.bert_test, false);
            obj_config.SetRxBert(this.enable_rx_bert, false);

            obj_config.SetTxDI(this.append_tx_di, false);
            obj_config.SetRxDI(this.enable_rx_di, false);

            obj_config.SetElongatedFrameGap(this.tiny_gap_mode, false);
            obj_config.SetElongatedFrameGapPPM((EnlongateGap)this.tiny_gap_ppm, obj_property);

            obj_config.SetDeficitIdleCount(this.enable_dic, obj_property, false);
            obj_config.SetUDFMode(this.udf_mode, obj_property);

            obj_config.SetSFPNetworkDriverMode((SFPNetworkDriverMode)this.sfp_network_driver_mode, obj_property);
            obj_config.SetTxPacketAlignsOn64Bits(this.tx_pkt_aligns_on_64_bits, obj_property, false); 
        }
    }
}
