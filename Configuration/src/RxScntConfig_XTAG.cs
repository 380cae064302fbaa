/*
 * Stores which columns of a receive-counter table are shown, covering rate, counts, loss events,
 * sequence misses and latency, with one bool per ColType value keyed by its integer index. The
 * constructor adds an entry for each column before End, all visible. Clone copies the port
 * identity and the map, and SetToDefault makes every column visible again.
 */
using System;
using System.Collections.Generic;

namespace Configuration
{
    [Serializable]
    public class RxScntConfig_XTAG : ConfigBase
    {
        /// <summary>
        /// End is not a column: it equals the column count, 14 here, and bounds the constructor
        /// loop.
        /// </summary>
        public enum ColType
        {
            Condition, LineRate, Packet, Byte, LossEvent, First_Loss_Time,
            Last_Loss_Time, IPCSError, SNMiss, SNMissRate, Latency_cur,
            Latency_min, Latency_max, Latency_avg, End
        }

        const int MAJOR_VERSION = 1;
        const int MINOR_VERSION = 0;

        private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);
        
        public SortedList<int, bool> ColShow = new SortedList<int, bool>();

        public RxScntConfig_XTAG()
            :base()
        {
            for (int i = 0; i < (int)RxScntConfig_XTAG.ColType.End; i++)
            {
                ColShow.Add(i, true);
            }
        }

        public RxScntConfig_XTAG Clone()
        {
            RxScntConfig_XTAG cfg = new RxScntConfig_XTAG();
            cfg.version = this.version;
            cfg.cid = this.cid;
            cfg.bid = this.bid;
            cfg.pid = this.pid;
            cfg.dirty = this.dirty;
            cfg.CardType = this.CardType;
            cfg.CardName = this.CardName;
            cfg.PortTag = this.PortTag;
            cfg.PortName = this.PortName;

            // Clear is needed because the constructor already added every key, and SortedList.Add
            // throws on a duplicate key.
            cfg.ColShow.Clear();
            foreach (var item in this.ColShow)
            {
                cfg.ColShow.Add(item.Key, item.Value);
            }


            return cfg;
        }

        public override void SetToDefault()
        {
            this.dirty = true;
            // The constructor creates keys 0 to Count-1, so indexing by i reaches each entry;
            // assigning through the indexer would add a key that was absent.
            for (int i = 0; i < this.ColShow.Count; i++)
            {
                ColShow[i] = true;
            }
        }

        public override void Compatibility_Process(BrineTia.PortProperty portProperty)
        {
            // Only resets the version to 1.0; no branch changes ColShow.
            string ver_str = version.ToString();
            version = new Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver_str == "1.0")
            {
            }
            else if (ver_str == "2.0")
            {
            }
            else if (ver_str == "3.0")
            {
            }
        }
    }
}
