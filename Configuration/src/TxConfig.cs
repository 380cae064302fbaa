/*
 * Builds the transmit-packet config for one port from its PortConfig, the stream config and the
 * port's capability flags. Most fields are fixed values. Boolean settings become 1 or 0 through
 * Convert.ToByte. The random-length, gap and header-variation fields depend on which features the
 * port supports and which ones the stream enables.
 */
using System;
using System.Collections.Generic;

using BrineTia;

namespace Configuration
{
    public class TxConfig
    {
        public static RMModule_FILLTXPKT_TXCONFIG_T GenNSConfig_TxConfig(UInt16 cid, byte bid, byte pid, PortConfig portcfg, TxStreamConfig tx_sc_cfg, Property_PortConfig portcfgProperty)
        {
            RMModule_FILLTXPKT_TXCONFIG_T nsCfg = new RMModule_FILLTXPKT_TXCONFIG_T();

            // The array is fixed at eight entries. The copy at the end needs tx_sc_cfg.lengthStep
            // to hold no more than eight entries, or the indexing throws IndexOutOfRangeException.
            nsCfg.lengthStep = new ushort[8];

            nsCfg.chasid = cid;
            nsCfg.boardid = bid;
            nsCfg.portid = pid;

            nsCfg.BERT_test = Convert.ToByte(portcfg.bert_test);

            //沒有使用Tx_Queue
            nsCfg.Tx_Queue_id = 0xff;
            nsCfg.early_Tx = 0xff;
            nsCfg.enable_early_Tx = 0xff;
            nsCfg.slot_id = bid;
            nsCfg.port_id = pid;

            nsCfg.enable_random_loop = 0;
            nsCfg.no_gap = 0;
            nsCfg.no_loop = 0;
            nsCfg.no_Xtag = 0;
            nsCfg.clear_Xtag_SN = 1;
            nsCfg.clear_Xtag_SN_first = 1;
            nsCfg.enable_random_entry = 0;
            nsCfg.append_Tx_DI = Convert.ToByte(portcfg.append_tx_di);

            // Soft random length writes 2, but only when the port supports it and the config
            // selects it. Otherwise the plain enable_random_len setting is converted and used.
            if (portcfgProperty.UseSoftRandomLength && portcfg.soft_random_len)
            {
                nsCfg.enable_random_len = 2;
            }
            else
            {
                nsCfg.enable_random_len = Convert.ToByte(portcfg.enable_random_len);
            }

            // Each variation flag is written only when its mode is enabled. Otherwise it keeps the
            // value the new instance started with.
            if (tx_sc_cfg.IsDAHVModeEnabled())
            {
                nsCfg.enable_da_variation = 1;
            }
            if (tx_sc_cfg.IsSAHVModeEnabled())
            {
                nsCfg.enable_sa_variation = 1;
            }
            if (tx_sc_cfg.IsDIPHVModeEnabled())
            {
                nsCfg.enable_dip_variation = 1;
            }
            if (tx_sc_cfg.IsSIPHVModeEnabled())
            {
                nsCfg.enable_sip_variation = 1;
            }
            if (tx_sc_cfg.IsVIDHVModeEnabled())
            {
                nsCfg.enable_vid_variation = 1;
            }

            nsCfg.enable_backoff_limit4 = 0;
            nsCfg.enable_credit_ctrl = 0;

            if (portcfgProperty.UseElongatedGapPPM)
            {
                // Maps tiny_gap_ppm values 0 to 7 onto gap control codes. For example, 4 gives
                // 0x01 and 5 gives 0x08. A value outside 0 to 7 throws KeyNotFoundException.
                Dictionary<int, byte> mWord2BRMPPMMap = new Dictionary<int, byte>();
                mWord2BRMPPMMap.Add(4, 0x01);
                mWord2BRMPPMMap.Add(3, 0x02);
                mWord2BRMPPMMap.Add(2, 0x03);
                mWord2BRMPPMMap.Add(1, 0x04);
                mWord2BRMPPMMap.Add(0, 0x05);
                mWord2BRMPPMMap.Add(6, 0x06);
                mWord2BRMPPMMap.Add(7, 0x07);
                mWord2BRMPPMMap.Add(5, 0x08);

                if (portcfg.tiny_gap_mode)
                    nsCfg.enlongate_gap_ctrl = mWord2BRMPPMMap[portcfg.tiny_gap_ppm];
                else
                    nsCfg.enlongate_gap_ctrl = 0;
            }
            else
            {
                // Without PPM support, the gap control is simply the tiny_gap_mode flag as 1 or 0.
                nsCfg.enlongate_gap_ctrl = Convert.ToByte(portcfg.tiny_gap_mode);
            }

            nsCfg.enable_random_seed = Convert.ToByte(portcfg.enable_random_seed);
            nsCfg.max_random_pktlen = Convert.ToUInt32(portcfg.max_random_pktlen);
            nsCfg.min_random_pktlen = Convert.ToUInt32(portcfg.min_random_pktlen);

            // The random loop count range is fixed at 1 to 0xffff, whatever the port config says.
            nsCfg.max_random_loopcount = 0xffff;
            nsCfg.min_random_loopcount = 1;

            for (int index = 0; index < tx_sc_cfg.lengthStep.Length; index++)
            {
                nsCfg.lengthStep[index] = tx_sc_cfg.lengthStep[index];
            }

            return nsCfg;
        }

    }
}
