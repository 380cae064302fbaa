/*
 * Keeps one transmit counter per stored entry and advances every counter by its own
 * packets-per-second figure on each tick. SetAddEntry stores entries by entry_index; StartTx walks
 * the next_index chain from begin_entry_index to find the entries on the transmitting chain. For
 * each of those entries it computes per-stream pps and line rate through RalteNor_StreamCal, using
 * the port speed taken from media_cfg. GenTxCounter then adds pps to each stream's running total
 * and recomputes its byte count. SetMediaTypeConfig and SetTxConfig have to run before StartTx,
 * because the rate calculation reads media_cfg and tx_cfg at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUse;
using CommonUse.APIDeclare;

namespace BrineTia
{
    /// <summary>
    /// Emulates per-stream transmit counters, one for each configured entry, keyed by entry_index.
    /// </summary>
    public class DemoReport_TxScnt
    {
        /// <summary>
        /// Pairs a stored entry with its counter report and the rate results last computed for it.
        /// </summary>
        public class TxPerStream
        {
            public RMModule_FILLTXPKT_ADDENTRY_EX_T entry;

            public PORT_STREAM_COUNTERREPORT_T tx_scnt;

            /// <summary>
            /// Running packet total that GenTxCounter copies into tx_scnt; only Clear resets it,
            /// and StartTx does not.
            /// </summary>
            public UInt64 tx_pkt;
            /// <summary>
            /// pps, line_rate and packet_length are written only by CalCounterParameters, and only
            /// for entries found on the chain.
            /// </summary>
            public UInt64 pps;

            public double line_rate;

            public int packet_length;
            

        }

        /// <summary>
        /// Supplies the random length bounds and the lengthStep values that get_calc_rate_length
        /// reads; changing it does not refresh rates until the next recalculation.
        /// </summary>
        public RMModule_FILLTXPKT_TXCONFIG_T tx_cfg;

        public SortedList<UInt32, TxPerStream > tx_streams = new SortedList<UInt32, TxPerStream>();

        
        public RMModule_MEDIATYPE_T media_cfg;

        public RMModule_STARTTXPKT_T start_tx;

        public int media_mode = 0;

        /// <summary>
        /// Starts true, so entries added before StartTx skip the rate calculation; StartTx clears
        /// it and StopTx sets it again.
        /// </summary>
        public bool tx_end = true;

        public enum TxState
        {
            Stop = 0,
            Start,
            Pause,
        }
        public TxState tx_state = TxState.Stop;

        /// <summary>
        /// Uses the same field copy as the main counter; lengthStep is again left as zeros and 2048
        /// pad bytes are copied.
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
            // SortedList.Add throws on a duplicate key, so the old entry is removed first. The
            // replacement is a fresh TxPerStream, so that entry's counts restart at zero.
            if (tx_streams.ContainsKey(cfg.entry_index))
            {
                tx_streams.Remove(cfg.entry_index);
            }

            TxPerStream entry = new TxPerStream();
            entry.entry = cfg;
            entry.tx_scnt = new PORT_STREAM_COUNTERREPORT_T();

            entry.tx_scnt.chasid = cfg.chasid;
            entry.tx_scnt.boardid = cfg.boardid;
            entry.tx_scnt.portid = cfg.portid;

            // Type 1 marks a transmit stream counter.
            entry.tx_scnt.type = 1; 
            entry.tx_scnt.index = (ushort)cfg.entry_index;

            // Within the same call this recalculation runs only while a run is active or paused;
            // otherwise StartTx computes the rates.
            tx_streams.Add(cfg.entry_index, entry);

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

        /// <summary>
        /// Packet totals are not reset here, so counts carry over from an earlier run unless Clear
        /// is called.
        /// </summary>
        public void StartTx(RMModule_STARTTXPKT_T cfg)
        {
            tx_end = false;
            start_tx = cfg;


            // Only a start_tx of 1 changes tx_state; any other value keeps the previous state.
            if (cfg.start_tx == 1)
            {
                tx_state = TxState.Start;
            }

            CalCounterParameters();
        }

        /// <summary>
        /// Stream pps values are left as they are; counting stops only because GenTxCounter checks
        /// tx_state.
        /// </summary>
        public void StopTx()
        {
            tx_state = TxState.Stop;

            tx_end = true;
        }

        /// <summary>
        /// tx_end stays false while paused, so entries added during a pause still trigger a
        /// recalculation.
        /// </summary>
        public void PauseTx()
        {
            tx_state = TxState.Pause;
        }

        public void ResumeTx()
        {
            tx_state = TxState.Start;
        }


        /// <summary>
        /// Returns the average frame length used for rate math, plus 4 when add_crc is exactly 1.
        /// Random and step modes take their lengths from tx_cfg, and an unknown lengthMode falls
        /// back to 60.
        /// </summary>
        public Int32 get_calc_rate_length(RMModule_FILLTXPKT_ADDENTRY_EX_T entry)
        {

            int crc_length = entry.add_crc == 1 ? 4 : 0;
            int pkt_len = 60;

            // Only lengthStepNo minus 2 steps are summed, but the divisor is the full
            // lengthStepNo.
            int stepNo = entry.lengthStepNo - 2;

            switch (entry.lengthMode)
            {
                case 0:

                    if (entry.random_len == 1)
                    {
                        // Integer average of the bounds; for example, 64 and 1518 give 791.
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

                    for (int i = 0; i < stepNo; i++)
                    {
                        pkt_len += tx_cfg.lengthStep[i];
                    }

                    // A lengthStepNo of 0 throws DivideByZeroException here.
                    pkt_len = pkt_len / entry.lengthStepNo;

                    break;

                case 4:

                    pkt_len = 0;

                    // Fixed average: 4222 / 12 is 351 by integer division, and adding 1 gives 352.
                    pkt_len = 4222;

                    pkt_len = pkt_len / 12;

                    pkt_len = pkt_len + 1;

                    break;
            }

            return pkt_len + crc_length;

        }
        Streams GenStreamForCal()
        {
            Streams streams = new Streams();
            // The array has 512 slots; stream_number counts how many are filled.
            streams.stream = new Stream_Info_T[512];

            if (tx_streams.Count == 0)
            {
                // With no stored entries, stream_number stays 0.
                return streams;
            }

            // Each stream's position follows chain order, which CalCounterParameters relies on to
            // map results back to entries.
            uint[] indexs = GetTxingEntryIndex();

            foreach (uint index in indexs)
            {

                // The key is always present, because GetTxingEntryIndex returns only keys it has
                // found.
                RMModule_FILLTXPKT_ADDENTRY_EX_T entry = tx_streams[index].entry;

                Int32 pktlen = get_calc_rate_length(entry);

                streams.stream[streams.stream_number].pkt_len = (UInt32)pktlen;
                streams.stream[streams.stream_number].ifg = entry.frame_gap;
                streams.stream[streams.stream_number].ibg = entry.interburst_gap;
                streams.stream[streams.stream_number].burst_cnt = entry.loop_cnt;

                streams.stream_number++;
            }


            return streams;
        }

        /// <summary>
        /// Walks next_index from begin_entry_index and returns the entry indexes in walk order. It
        /// stops at end_entry_index, at a missing entry, at a self-link or at a revisit. Example:
        /// begin 0, end 5, entry 0 pointing to 2, entry 2 pointing to itself gives [0, 2].
        /// </summary>
        public uint[] GetTxingEntryIndex()
        {
            List<uint> indexs = new List<uint>();

            if (tx_streams.Count == 0)
            {
                return indexs.ToArray();
            }

            int index = start_tx.begin_entry_index;

            // An index past end_entry_index ends the walk, so a begin_entry_index above the end
            // gives an empty list.
            while (index <= start_tx.end_entry_index)
            {
                if (tx_streams.ContainsKey((UInt32)index))
                {
                    RMModule_FILLTXPKT_ADDENTRY_EX_T entry = tx_streams[(UInt32)index].entry;

                    // List.Contains is a linear scan, so detecting a loop costs quadratic time in
                    // the chain length.
                    if (indexs.Contains(entry.entry_index))
                    {
                        break;
                    }

                    indexs.Add(entry.entry_index);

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


            return indexs.ToArray();
        }

        void CalCounterParameters()
        {
            if (tx_streams.Count == 0)
            {
                // Without entries, the rates from the last calculation stay in place.
                return;
            }

            UInt32 speed = GetSpeed();

            // Two separate stream sets are built because each calculation fills its own ref
            // results.
            Streams streams_pps = GenStreamForCal();

            RalteNor_StreamCal.RalteNor_CalPerStreamPPS(speed, ref streams_pps);


            Streams streams_line_rate = GenStreamForCal();

            RalteNor_StreamCal.RalteNor_CalPerStreamLineRate(speed, ref streams_line_rate);


            // Nothing changes between the walks, so this third walk gives the same order as the
            // two stream sets.
            uint[] indexs = GetTxingEntryIndex();

            int i = 0;

            foreach (uint index in indexs)
            {

                // Position i matches the i-th index from GetTxingEntryIndex, since both walk the
                // same chain.
                tx_streams[index].pps = streams_pps.stream[i].pps;

                tx_streams[index].line_rate = streams_line_rate.stream[i].line_rate;

                // Uses the same length, CRC included, that was given to the rate calculation, so
                // TxByte matches the modelled frame size.
                tx_streams[index].packet_length = get_calc_rate_length(tx_streams[index].entry);

                i++;
            }
        }

        /// <summary>
        /// Maps the low byte of mediatype to Mbit/s. Codes 14 to 19 have no case here, so they keep
        /// the default 1000; 255 gives 0.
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
                case 255:
                    speed = 0;
                    break;
            }

            return speed;
        }

        /// <summary>
        /// Totals drop to zero, but pps and line_rate are kept, so counting continues from zero on
        /// the next tick.
        /// </summary>
        public void Clear()
        {
            foreach (TxPerStream stream in tx_streams.Values)
            {
                stream.tx_pkt = 0;
                stream.tx_scnt.tx_stream_cnt.TxPkt = 0;
                stream.tx_scnt.tx_stream_cnt.TxByte = 0;
            }
        }

        /// <summary>
        /// Each call counts as one tick. No packet limit or timeout is checked here, so tx_end
        /// never changes and counts grow until StopTx or PauseTx.
        /// </summary>
        public void GenTxCounter()
        {
            if (tx_state != TxState.Start)
            {
                return;
            }

            // Every stored entry is counted, including ones outside the transmitting chain; those
            // keep the pps from their last calculation, or 0.
            foreach (TxPerStream stream in tx_streams.Values)
            {
                // Adds the stream's packets for one tick.
                stream.tx_pkt += stream.pps;

                // The reported index is rewritten each tick to the sorted position, replacing the
                // entry_index set in SetAddEntry.
                stream.tx_scnt.index = (ushort)tx_streams.Values.IndexOf(stream);

                stream.tx_scnt.tx_stream_cnt.TxPkt = stream.tx_pkt;

                // TxByte is recomputed from the cumulative packets times the average length, not
                // accumulated.
                stream.tx_scnt.tx_stream_cnt.TxByte = (UInt64)stream.tx_pkt * (UInt64)stream.packet_length;

            }
        }
    }
}
