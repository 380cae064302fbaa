/*
 * Keeps per-stream receive counters that are calculated rather than measured. SetStreamConfig
 * stores the stream counter settings, and ReSetRxScnNumber rebuilds rx_streams from them, one
 * entry per selected stream index. StartTx picks a line rate from the media speed and derives pps
 * for 64-byte packets. Each GenRxCounter call in Start state adds that many packets, at 64 bytes
 * each, to every stream, in the general or xtag counter set chosen by RxUSCType0. PauseTx and
 * StopTx zero the rates, and Clear zeroes the counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonUse;
using CommonUse.APIDeclare;

namespace BrineTia
{
    public class DemoReport_RxScnt
    {
        public class RxPerStream
        {
            public PORT_STREAM_COUNTERREPORT_T rx_scnt;

        }

        /// <summary>
        /// RxUSCType0 chooses the counter set, and RXUSCReportMap0 selects stream indexes.
        /// </summary>
        public RMModule_SETSTREAMCOUNTER_T sc_cfg;

        /// <summary>
        /// Per-stream counters keyed by stream index, rebuilt by ReSetRxScnNumber.
        /// </summary>
        public SortedList<ushort , RxPerStream> rx_streams = new SortedList<ushort , RxPerStream>();

        public RMModule_MEDIATYPE_T media_cfg;

        public RMModule_STARTTXPKT_T start_tx;

        public int media_mode = 0;

        public bool tx_end = true;
        ulong tx_time;


        public enum TxState
        {
            Stop = 0,
            Start,
            Pause,
        }
        public TxState tx_state = TxState.Stop;

        public UInt64 pps;

        public double line_rate;

        public int packet_length;

        public bool is_10G_Module;

        /// <summary>
        /// Marks a stored config that rx_streams does not reflect until ReSetRxScnNumber runs; no
        /// code here clears it.
        /// </summary>
        public bool sc_cfg_changed = false;
        public void SetStreamConfig(RMModule_SETSTREAMCOUNTER_T cfg)
        {
            sc_cfg = cfg;
            sc_cfg_changed = true;
        }

        /// <summary>
        /// Rebuilds rx_streams from sc_cfg and drops all counts. Indexes arrive ascending, so each
        /// stream is appended last and its index is its position: streams 3 and 10 get 0 and 1.
        /// </summary>
        public void ReSetRxScnNumber()
        {
            this.rx_streams.Clear();

            foreach (ushort index in GetStreamIndexs(sc_cfg))
            {
                RxPerStream stream = new RxPerStream();
                stream.rx_scnt.chasid = sc_cfg.chasid;
                stream.rx_scnt.boardid = sc_cfg.boardid;
                stream.rx_scnt.portid = sc_cfg.portid;

                // Type 14 reports as type 2 and uses the xtag set; all others report type 3.
                if(sc_cfg.RxUSCType0 == 14)
                {
                    stream.rx_scnt.type = 2;
                }
                else
                {
                    stream.rx_scnt.type = 3;
                }

                this.rx_streams.Add(index, stream);

                stream.rx_scnt.index = (ushort)rx_streams.Values.IndexOf(stream);
            }

           
        }

        

        public void SetMediaTypeConfig(RMModule_MEDIATYPE_T cfg)
        {
            media_cfg = cfg;
        }

        public void StartTx(RMModule_STARTTXPKT_T cfg)
        {
            this.tx_time = 0;

            this.tx_end = false;
            this.start_tx = cfg;


            if (cfg.start_tx == 1)
            {
                this.tx_state = TxState.Start;
            }

            CalCounterParameters();
        }

        public void StopTx()
        {
            this.tx_state = TxState.Stop;

            this.tx_end = true;

            ZeroRxRate();
        }

        public void PauseTx()
        {
            this.tx_state = TxState.Pause;

            ZeroRxRate();
        }

        public void ResumeTx()
        {
            this.tx_state = TxState.Start;
        }


        /// <summary>
        /// Type 8 always selects streams 0 to 7. Otherwise bit j of map byte i selects stream i * 8
        /// + j over 64 bytes, up to 512 indexes in ascending order; byte 1 holding 0x05 selects
        /// streams 8 and 10.
        /// </summary>
        ushort[] GetStreamIndexs(RMModule_SETSTREAMCOUNTER_T cfg)
        {
            List<ushort> indexs = new List<ushort>();

            if (cfg.RxUSCType0 == 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    indexs.Add((ushort)i);
                }

                return indexs.ToArray();
            }

            for (int i = 0; i < 64; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (((cfg.RXUSCReportMap0[i] >> j) & 0x01) == 1)
                    {
                        int index = i * 8 + j;
                        indexs.Add((ushort)index);
                    }
                }
            }


            return indexs.ToArray();
        }

        /// <summary>
        /// Speeds other than the four listed, 0 included, keep the previous line_rate; pps is then
        /// derived for 64-byte packets at that rate.
        /// </summary>
        void CalCounterParameters()
        {
            UInt32 speed = GetSpeed();

            switch (speed)
            {
                case 10:
                    this.line_rate = 0.01;
                    break;
                case 100:
                    this.line_rate = 0.1;
                    break;
                case 1000:
                    this.line_rate = 1;
                    break;
                case 10000:
                    this.line_rate = 10;
                    break;
            }

            this.pps = RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(line_rate, 64);
        }

        /// <summary>
        /// Same mapping as in DemoReport_MainCounter but without the 2500, 5000 and 40000 cases, so
        /// those codes give the 1000 default.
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
        /// With no streams nothing is zeroed; otherwise ZeroCounter clears every stream's counts,
        /// and rates and run state stay as they are.
        /// </summary>
        public void Clear()
        {
            foreach (RxPerStream stream in this.rx_streams.Values)
            {
                ZeroCounter();
                
            }
        }

        /// <summary>
        /// Only the counter set chosen by RxUSCType0 is cleared; the other keeps its rate.
        /// </summary>
        public void ZeroRxRate()
        {
            if (sc_cfg.RxUSCType0 == 14)
            {
                foreach (RxPerStream stream in rx_streams.Values)
                {
                    stream.rx_scnt.rx_xtag_stream_cnt.RxRate = 0;
                    
                }
            }
            else
            {
                foreach (RxPerStream stream in rx_streams.Values)
                {
                    stream.rx_scnt.rx_general_stream_cnt.RxRate = 0;

                }
            }

        }

        /// <summary>
        /// Latency on the xtag counters is set to the fixed value 13.
        /// </summary>
        public  void ZeroCounter()
        {
           
            if (sc_cfg.RxUSCType0 == 14)
            {
                foreach (RxPerStream stream in rx_streams.Values)
                {
                    stream.rx_scnt.rx_xtag_stream_cnt.RxPkt = 0;
                    stream.rx_scnt.rx_xtag_stream_cnt.RxByte = 0;
                    stream.rx_scnt.rx_xtag_stream_cnt.Latency = 13;
                }
            }
            else
            {
                foreach (RxPerStream stream in rx_streams.Values)
                {
                    stream.rx_scnt.rx_general_stream_cnt.RxPkt = 0;
                    stream.rx_scnt.rx_general_stream_cnt.RxByte = 0;
                    stream.rx_scnt.rx_xtag_stream_cnt.Latency = 13;
                }
            }
        }

        /// <summary>
        /// Adds one tick of receive counts to every stream in Start state; otherwise only zeroes
        /// the rates.
        /// </summary>
        public void GenRxCounter()
        {
            if (tx_state != TxState.Start)
            {
                ZeroRxRate();
                return;
            }

            // Types 0 to 9 update general counters and 14 the xtag ones; 10 to 13 and any other
            // value change nothing.
            switch (sc_cfg.RxUSCType0)
            {
                case 0 :
                case 1 :
                case 2 :
                case 3 :
                case 4 :
                case 5 :
                case 6 :
                case 7 :
                case 8:
                case 9:
                    foreach (RxPerStream stream in rx_streams.Values)
                    {
                        stream.rx_scnt.rx_general_stream_cnt.RxPkt += pps;

                        // Adds this tick's packets times 64, so RxByte stays equal to
                        // RxPkt * 64.
                        stream.rx_scnt.rx_general_stream_cnt.RxByte += pps * 64;

                        // A 10G module divides by 8: line_rate 10 gives 1,250,000; otherwise
                        // line_rate 1 gives 1,000,000.
                        if (is_10G_Module)
                        {
                            stream.rx_scnt.rx_general_stream_cnt.RxRate = (UInt32)(this.line_rate * 1000000   /8); 
                        }
                        else
                        {
                            stream.rx_scnt.rx_general_stream_cnt.RxRate = (UInt32)(this.line_rate * 1000000);
                        }

                    }
                    break;
                case 14:
                    foreach (RxPerStream stream in rx_streams.Values)
                    {
                        stream.rx_scnt.rx_xtag_stream_cnt.RxPkt += pps;

                        stream.rx_scnt.rx_xtag_stream_cnt.RxByte += pps * 64;

                        stream.rx_scnt.rx_xtag_stream_cnt.Latency = 13;

                        if (is_10G_Module)
                        {
                            stream.rx_scnt.rx_xtag_stream_cnt.RxRate = (UInt32)(this.line_rate * 1000000 / 8);
                        }
                        else
                        {
                            stream.rx_scnt.rx_xtag_stream_cnt.RxRate = (UInt32)(this.line_rate * 1000000);
                        }
                    }
                    break;

                case 10:
                case 11:
                case 12:
                case 13:

                    break;
            }


            
        }
    }
}
