/*
 * Produces port transmit and receive counters by calculation rather than measurement. SetAddEntry
 * stores packet entries by entry index, and SetTxConfig and SetMediaTypeConfig hold the transmit
 * and media settings. StartTx resets the run and calls CalCounterParameters, which walks the entry
 * chain into streams with averaged lengths and passes them, with the port speed, to
 * RalteNor_StreamCal for packets per tick, line rate and packet length. Each GenTxCounter call in
 * Start state adds one tick of packets to counter until a timeout or packet total ends the run.
 * GenRxCounter derives receive figures from another report, scaled down when its rate exceeds this
 * port's speed.
 */
using System;
using System.Collections.Generic;

using CommonUse;
using CommonUse.APIDeclare;
namespace BrineTia
{
    public class DemoReport_MainCounter
    {
        /// <summary>
        /// Transmit settings; get_calc_rate_length reads their random length bounds and lengthStep
        /// table.
        /// </summary>
        public RMModule_FILLTXPKT_TXCONFIG_T tx_cfg;
        public RMModule_MEDIATYPE_T media_cfg;
        public RMModule_STARTTXPKT_T start_tx;

        public int media_mode = 0;

        /// <summary>
        /// Entries in ascending entry_index order; GenStreamForCal follows their next_index links
        /// to build streams.
        /// </summary>
        public SortedList<UInt32, RMModule_FILLTXPKT_ADDENTRY_EX_T> entries_cfg = new SortedList<UInt32, RMModule_FILLTXPKT_ADDENTRY_EX_T >();

        /// <summary>
        /// True when no run is active or a run has reached its timeout or packet total; while
        /// false, SetAddEntry recalculates the rates at once.
        /// </summary>
        public bool tx_end = true;

        /// <summary>
        /// Number of GenTxCounter calls in Start state since the last StartTx, compared against the
        /// timeout.
        /// </summary>
        ulong tx_time;

        public enum TxState 
        {
            Stop = 0,
            Start,
            Pause,
        }
        public TxState tx_state = TxState.Stop;

        public RMModule_COUNTERREPORT_T counter;

        public UInt32 Line_Rate_Unit = 1;
        /// <summary>
        /// Packets added per GenTxCounter call, set by CalCounterParameters.
        /// </summary>
        ulong pps;

        double line_rate;

        /// <summary>
        /// Packets counted in the current run, checked against start_tx.total_packet_cnt; StartTx
        /// resets it.
        /// </summary>
        ulong total_tx_packet_cnt;

        /// <summary>
        /// Converts the base entry form to the extended form and stores it through the other
        /// overload. The source user_pad_patn must hold at least 2048 bytes or Array.Copy throws;
        /// the rest of the 16000-byte buffer stays zero.
        /// </summary>
        public void SetAddEntry(RMModule_FILLTXPKT_ADDENTRY_T cfg)
        {
            RMModule_FILLTXPKT_ADDENTRY_EX_T cfg_ex = new RMModule_FILLTXPKT_ADDENTRY_EX_T();

            cfg_ex.chasid = cfg.chasid;

            cfg_ex.boardid = cfg.boardid;

            cfg_ex.portid = cfg.portid;

            cfg_ex.entry_index = cfg.entry_index;

            cfg_ex.interburst_gap = cfg.interburst_gap;

            cfg_ex.frame_gap = cfg.frame_gap;

            cfg_ex.loop_cnt = cfg.loop_cnt;

            cfg_ex.rate_ctrl = cfg.rate_ctrl;

            cfg_ex.payload_patn = cfg.payload_patn;

            cfg_ex.payload_ctrl = cfg.payload_ctrl;

            cfg_ex.payload_pos = cfg.payload_pos;

            cfg_ex.enable_Xtag = cfg.enable_Xtag;

            cfg_ex.add_crc = cfg.add_crc;

            cfg_ex.add_error_crc = cfg.add_error_crc;

            cfg_ex.random_len = cfg.random_len;

            cfg_ex.packet_len = cfg.packet_len;

            cfg_ex.next_index = cfg.next_index;

            cfg_ex.null_entry = cfg.null_entry;

            cfg_ex.stream_id = cfg.stream_id;

            cfg_ex.Xtag_orient_SN = cfg.Xtag_orient_SN;

            cfg_ex.DIP_vary_mode = cfg.DIP_vary_mode;

            cfg_ex.SIP_vary_mode = cfg.SIP_vary_mode;

            cfg_ex.DA_vary_mode = cfg.DA_vary_mode;

            cfg_ex.SA_vary_mode = cfg.SA_vary_mode;

            cfg_ex.VID_vary_mode = cfg.VID_vary_mode;

            cfg_ex.DIP_vary_limit = cfg.DIP_vary_limit;

            cfg_ex.SIP_vary_limit = cfg.SIP_vary_limit;

            cfg_ex.DA_vary_limit = cfg.DA_vary_limit;

            cfg_ex.SA_vary_limit = cfg.SA_vary_limit;

            cfg_ex.VID_vary_limit = cfg.VID_vary_limit;

            cfg_ex.DIP_vary_delta = cfg.DIP_vary_delta;

            cfg_ex.SIP_vary_delta = cfg.SIP_vary_delta;

            cfg_ex.DA_vary_delta = cfg.DA_vary_delta;

            cfg_ex.SA_vary_delta = cfg.SA_vary_delta;

            cfg_ex.VID_vary_delta = cfg.VID_vary_delta;

            cfg_ex.header_len = cfg.header_len;

            cfg_ex.lengthMode = cfg.lengthMode;

            cfg_ex.lengthStepNo = cfg.lengthStepNo;

            cfg_ex.lengthStart = cfg.lengthStart;

            cfg_ex.lengthStep = new UInt16[8];

            cfg_ex.enable_VLAN = cfg.enable_VLAN;

            cfg_ex.enable_QinQ = cfg.enable_QinQ;

            cfg_ex.enable_IPv4 = cfg.enable_IPv4;

            cfg_ex.reset_IPChkSum = cfg.reset_IPChkSum;

            cfg_ex.user_pad_patn = new byte[16000];

            Array.Copy(cfg.user_pad_patn, cfg_ex.user_pad_patn, 2048);

            SetAddEntry(cfg_ex);

        }

        public void SetAddEntry(RMModule_FILLTXPKT_ADDENTRY_EX_T cfg)
        {
            // SortedList.Add throws on a duplicate key, so an entry with the same index is removed
            // first and the new one replaces it.
            if (entries_cfg.ContainsKey(cfg.entry_index))
            {
                entries_cfg.Remove(cfg.entry_index);
            }

            entries_cfg.Add(cfg.entry_index, cfg);

            if (!tx_end)
            {
                CalCounterParameters();
            }
        }

        public void SetTxConfig(RMModule_FILLTXPKT_TXCONFIG_T cfg)
        {
            tx_cfg = cfg;
        }

        public void SetMediaTypeConfig(RMModule_MEDIATYPE_T cfg)
        {
            media_cfg = cfg;
        }

        public void StartTx(RMModule_STARTTXPKT_T cfg)
        {
            tx_time = 0;

            tx_end = false;
            start_tx = cfg;
            total_tx_packet_cnt = 0;

            // Any other value leaves tx_state as it was, so a run started from Stop counts nothing
            // until ResumeTx.
            if (cfg.start_tx == 1)
            {
                tx_state = TxState.Start;
            }

            CalCounterParameters();
        }

        public void StopTx()
        {
            tx_state = TxState.Stop;

            tx_end = true;

            counter.TxRate = 0;
            counter.TxByteRate = 0;
        }

        /// <summary>
        /// Unlike StopTx, leaves tx_end false, so the packet total and tick count carry on after
        /// ResumeTx.
        /// </summary>
        public void PauseTx()
        {
            tx_state = TxState.Pause;

            counter.TxRate = 0;
            counter.TxByteRate = 0;
        }

        /// <summary>
        /// Does not recalculate; the rates from the last StartTx or entry change still apply.
        /// </summary>
        public void ResumeTx()
        {
            tx_state = TxState.Start;
        }

        /// <summary>
        /// Average packet length of one entry, plus 4 when add_crc is 1. Mode 0 uses packet_len, or
        /// the midpoint of the random bounds when random_len is 1; modes 1 and 2 use that midpoint;
        /// mode 3 averages the first lengthStepNo values of tx_cfg.lengthStep; unlisted modes keep
        /// 60. Example: bounds 64 and 1518 give 1582 / 2 = 791, so 795 with CRC.
        /// </summary>
        public Int32 get_calc_rate_length(RMModule_FILLTXPKT_ADDENTRY_EX_T entry)
        {

            int crc_length = entry.add_crc == 1 ? 4 : 0;
            int pkt_len = 60;

            switch (entry.lengthMode)
            {
                case 0:

                    if (entry.random_len == 1)
                    {
                        pkt_len = (Int32)(tx_cfg.max_random_pktlen + tx_cfg.min_random_pktlen) / 2;
                    }
                    else
                    {
                        pkt_len = entry.packet_len;
                    }

                    break;

                case 1:
                case 2:

                    pkt_len = (Int32)(tx_cfg.max_random_pktlen + tx_cfg.min_random_pktlen) / 2;

                    break;

                case 3:

                    pkt_len = 0;

                    for (int i = 0; i < entry.lengthStepNo; i++)
                    {
                        pkt_len += tx_cfg.lengthStep[i];
                    }

                    pkt_len = pkt_len / entry.lengthStepNo;

                    break;

                case 4:

                    pkt_len = 0;

                    // Integer division makes 4222 / 12 equal 351, so this mode yields 352 before
                    // the CRC term.
                    pkt_len = 4222;

                    pkt_len = pkt_len / 12;

                    pkt_len = pkt_len + 1;

                    break;
            }

            return pkt_len + crc_length;

        }
        /// <summary>
        /// Turns the entry chain into streams, one per entry visited from begin_entry_index along
        /// next_index links; besides the checks inside the loop, the walk stops at an index above
        /// end_entry_index or one with no stored entry, and no entries give zero streams.
        /// </summary>
        Streams GenStreamForCal()
        {
            Streams streams = new Streams();
            streams.stream = new Stream_Info_T[512];

            if (entries_cfg.Count == 0)
            {
                return streams;
            }

            int index = start_tx.begin_entry_index;

            HashSet<int> visited = new HashSet<int>();

            while (index <= start_tx.end_entry_index && visited.Add(index))
            {
                if (entries_cfg.ContainsKey((UInt32)index))
                {
                    RMModule_FILLTXPKT_ADDENTRY_EX_T entry = entries_cfg[(UInt32)index];

                    Int32 pktlen = get_calc_rate_length(entry);

                    // stream_number is both the count so far and the next free slot.
                    streams.stream[streams.stream_number].pkt_len = (UInt32)pktlen;
                    streams.stream[streams.stream_number].ifg = entry.frame_gap;
                    streams.stream[streams.stream_number].ibg = entry.interburst_gap;
                    streams.stream[streams.stream_number].burst_cnt = entry.loop_cnt;


                    streams.stream_number++;

                    // The self-link check, the end check and the visited set stop a looping chain.
                    if (index == start_tx.end_entry_index || index == entry.next_index)
                    {
                        break;
                    }

                    index = (int)entry.next_index;
                }
                else
                {
                    break;
                }

            }


            return streams;
        }

        /// <summary>
        /// The order matters: packet length is derived from the pps and line rate computed just
        /// before it, and all three feed GenTxCounter.
        /// </summary>
        void CalCounterParameters()
        {
            UInt32 speed = GetSpeed();

            Streams streams = GenStreamForCal();

            this.pps = RalteNor_StreamCal.RalteNor_CalTotalPPS(speed, ref streams);

            this.line_rate = RalteNor_StreamCal.RalteNor_CalTotalLineRate(speed, ref streams);

            this.packet_length = RalteNor_StreamCal.RalteNor_CalPacketLength(line_rate, pps);
        }

        /// <summary>
        /// Maps the low byte of mediatype to a speed; unlisted codes give 1000 and 255 gives 0.
        /// Example: 0x10C has low byte 12, so 10000.
        /// </summary>
        private UInt32 GetSpeed()
        {
            UInt32 speed = 1000;

            switch (media_cfg.mediatype & 0xff)
            {
                case 0:
                case 1:
                case 4:
                case 5:
                    speed = 10;

                    break;

                case 2:
                case 3:
                case 6:
                case 7:
                    speed = 100;

                    break;

                case 8:
                case 9:
                case 10:
                case 11:
                    speed = 1000;

                    break;

                case 12:
                case 13:
                    speed = 10000;

                    break;

                case 14:
                case 15:
                    speed = 2500;

                    break;

                case 16:
                case 17:
                    speed = 5000;

                    break;
                case 18:
                case 19:
                    speed = 40000;

                    break;

                case 255:
                    speed = 0;
                    break;
            }

            return speed;
        }

        /// <summary>
        /// Bytes per packet used for TxByte; 64 until CalCounterParameters sets it.
        /// </summary>
        UInt64 packet_length = 64;

        /// <summary>
        /// Replaces counter with a newly constructed report, discarding what GenTxCounter and
        /// GenRxCounter wrote; run state and total_tx_packet_cnt are kept.
        /// </summary>
        public void Clear()
        {
            counter = new RMModule_COUNTERREPORT_T();
        }

        public void GenTxCounter()
        {
            if (tx_state != TxState.Start)
            {
                counter.TxRate = 0;
                counter.TxByteRate = 0;
                return;
            }

            // A non-zero total_packet_cnt caps the run. Example: total 1000 with pps 300 adds 300,
            // 300, 300, then 100; later calls add 0.
            if(start_tx.total_packet_cnt != 0 && total_tx_packet_cnt + pps >= start_tx.total_packet_cnt)
            {
                counter.TxPkt += start_tx.total_packet_cnt - total_tx_packet_cnt;

                total_tx_packet_cnt = start_tx.total_packet_cnt;
            }
            else
            {
                counter.TxPkt += pps; 
                
                total_tx_packet_cnt += pps;
            }

            // Recomputed from the running packet count rather than accumulated, so TxByte equals
            // TxPkt times the current packet_length.
            counter.TxByte = counter.TxPkt * packet_length;
            counter.TxRate = (UInt32)pps;

            // Example: line_rate 1 with Line_Rate_Unit 8 gives 1,000,000 / 8 = 125,000.
            counter.TxByteRate = (UInt32)(line_rate * 1000000 / (double)Line_Rate_Unit);

            tx_time++;

            // The timeout is divided by 1000 and matched exactly against the tick count: 5500 ends
            // the run on the fifth call. tx_state stays Start.
            if (start_tx.timeout != 0 && start_tx.timeout / 1000 == tx_time)
            {
                tx_end = true;
            }

            // Once the total is reached the rates read zero, even on the call that counted the
            // last packets.
            if (start_tx.total_packet_cnt != 0 && total_tx_packet_cnt >= start_tx.total_packet_cnt)
            {
                counter.TxRate = 0;
                counter.TxByteRate = 0;
                tx_end = true;
            }
        }
        /// <summary>
        /// Builds receive figures from another report's transmit figures; the parameter
        /// Line_Rate_Unit hides the field of that name. rx_byte carries the packet count and rx_bit
        /// the byte count.
        /// </summary>
        public void GenRxCounter(RMModule_COUNTERREPORT_T src_cnt, UInt32 Line_Rate_Unit)
        {
            UInt64 tx_bit_rate = ((ulong)src_cnt.TxByteRate) * Line_Rate_Unit;

            UInt64 port_bit_rate = ((UInt64)GetSpeed()) * 1000000;

            UInt64 rx_byte = src_cnt.TxPkt;
            UInt64 rx_bit = src_cnt.TxByte;
            UInt32 rx_bit_rate = src_cnt.TxRate;


            // When the sender's rate exceeds this port's speed, the excess share is dropped from
            // each figure. Example: 1,250,000,000 against 1,000,000,000 gives rate_r 0.2, so 1000
            // packets become 800.
            if (tx_bit_rate > port_bit_rate)
            {
                double rate_r = (double)(tx_bit_rate - port_bit_rate) / (double)tx_bit_rate; ;

                rx_byte = rx_byte - (UInt64)(rx_byte * rate_r);
                rx_bit = rx_bit - (UInt64)(rx_bit * rate_r);
                rx_bit_rate = rx_bit_rate - (UInt32)(rx_bit_rate * rate_r);

                tx_bit_rate = port_bit_rate;
            }

            // Back to the caller's units after the cap, so RxByteRate never exceeds the port speed
            // in those units.
            tx_bit_rate = tx_bit_rate / Line_Rate_Unit;


            counter.RxGoodpkt = rx_byte;
            counter.RxByte = rx_bit;

            counter.RxRate = rx_bit_rate;
            counter.RxByteRate = (UInt32)tx_bit_rate;


            // Every received packet is also counted as a 64-byte frame.
            counter.Rx64 = rx_byte;
        }
    }
}
