/*
 * Keeps one visibility flag per summary column, keyed by the ColType value, and carries those
 * flags across copies and version upgrades. The constructor makes every column visible.
 * Compatibility_Process pads lists saved under version 1.0 that have fewer entries than
 * ColType.End.
 */
using System;
using System.Collections.Generic;

using BrineTia;

namespace Configuration
{
    #region Class
    [Serializable]
    public class SummaryScntConfig
    {
        const int MAJOR_VERSION = 2;
        const int MINOR_VERSION = 0;

        System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        public enum ColType
        {
            Module = 0,
            Condition,
            StreamAlias,
            TxPkt,
            TxByte,
            RxLineRate,
            RxPkt,
            RxByte,
            TxStream,
            LossPkt,
            LossPktRate,
            LossEvent,
            FirstLossTime,
            LastLossTime,
            RxBcast,
            RxMcast,
            RxCRCErr,
            RxIPChkSumErr,
            SNMiss,
            SNMissRate,
            Latency_Cur,
            Latency_Min,
            Latency_Max,
            Latency_Avg,
            End,
        }

        /// <summary>
        /// Keys are expected to run from 0 to Count-1 with no gaps, because SetToDefault and the
        /// upgrade padding both address entries by position.
        /// </summary>
        public SortedList<int, bool> ColShow = new SortedList<int, bool>();

        public SummaryScntConfig()
        {
            for (int cnt = 0; cnt < (int)ColType.End; cnt++)
            {
                ColShow.Add(cnt, true);
            }
        }

        #region 利用版本提供 Compatibility_Process
        public SummaryScntConfig Clone()
        {
            // The constructor has already filled ColShow, so it is cleared first. Without that,
            // Add would throw on the duplicate keys.
            SummaryScntConfig obj = new SummaryScntConfig();
            obj.version = this.version;
            obj.ColShow.Clear();
            foreach (var val in this.ColShow)
            {
                obj.ColShow.Add(val.Key, val.Value);
            }

            return obj;
        }

        public void SetToDefault()
        {
            for (int index = 0; index < ColShow.Count; index++)
            {
                ColShow[index] = true;
            }
        }

        public void Compatibility_Process()
        {
            // The old version is read before the reset below, so it still decides whether padding
            // is needed.
            string ver = this.version.ToString();

            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver == "1.0")
            {
                //升級進來的變數
                if (ColShow.Count < (int)ColType.End)
                {
                    // Example: 20 saved entries against End = 24 give an offset of 4, which adds
                    // keys 20 to 23 as visible.
                    int offset = (int)ColType.End - ColShow.Count;

                    for (int cnt = 0; cnt < offset; cnt++)
                    {
                        ColShow.Add(ColShow.Count, true);
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
