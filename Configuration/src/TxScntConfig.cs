/*
 * Stores per-port visibility flags for four transmit counter columns, keyed by ColType value,
 * along with the port identity from ConfigBase. The constructor makes every column visible, and
 * Clone copies both the identity and the flags. SetToDefault resets the flags, and
 * Compatibility_Process restamps the version.
 */
using System;
using System.Collections.Generic;

using BrineTia;
using CommonUse.Language;

namespace Configuration
{
    #region Class
    [Serializable]
    public class TxScntConfig : ConfigBase
    {
        const int MAJOR_VERSION = 2;
        const int MINOR_VERSION = 0;

        System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        public enum ColType
        {
            Condition = 0,
            StreamAlias = 1,
            Packet = 2,
            Byte = 3,
            End = 4,
        }

        public SortedList<int, bool> ColShow = new SortedList<int, bool>();

        public TxScntConfig()
        {
            for (int cnt = 0; cnt < (int)ColType.End; cnt++)
            {
                ColShow.Add(cnt, true);
            }
        }

        #region 利用版本提供 Compatibility_Process
        public TxScntConfig Clone()
        {
            // Constructing the copy already fills ColShow, so it is cleared before the source
            // entries are added; this avoids duplicate-key exceptions.
            TxScntConfig obj = new TxScntConfig();
            obj.version = this.version;
            obj.cid = this.cid;
            obj.bid = this.bid;
            obj.pid = this.pid;
            obj.dirty = this.dirty;
            obj.CardType = this.CardType;
            obj.CardName = this.CardName;
            obj.PortTag = this.PortTag;
            obj.PortName = this.PortName;
            obj.ColShow.Clear();
            foreach (var val in this.ColShow)
            {
                obj.ColShow.Add(val.Key, val.Value);
            }

            return obj;
        }

        #region 載入時初始化 class Config_Group

        public override void SetToDefault()
        {
            //假定仍在沒有 Source 的情況下，開始進行設定
            dirty = true;

            // The SortedList indexer works by key, so this assumes keys 0 to Count-1. If a key
            // were missing, it would be added rather than reset.
            for (int index = 0; index < ColShow.Count; index++)
            {
                ColShow[index] = true;
            }
        }

        /// <summary>
        /// This only restamps the version. Unlike SummaryScntConfig it does not pad ColShow, and it
        /// ignores portProperty.
        /// </summary>
        public override void Compatibility_Process(PortProperty portProperty)
        {
            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
        }

        #endregion
        #endregion
    }
    #endregion
}
