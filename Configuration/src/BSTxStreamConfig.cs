/*
 * Holds the column-visibility maps for two grids (a transmit-control grid and a transmit-stream
 * grid) plus a transmit mode, and gives static helpers that map column types to their positions
 * and back. SetToDefault builds both visibility maps from scratch, and Clone copies them entry by
 * entry so that the copy owns its own dictionaries. Compatibility_Process moves settings saved by
 * an older version into the enum-keyed maps: it reads the legacy int-keyed lists and then stamps
 * the current version. The stream-grid index map is filled from TxStreamConfig.GetColIndex and can
 * then be edited with AddCol_TxStream and DelCol_TxStream, which keep its positions contiguous.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Configuration
{
    //<summary>
    //blockstreamer config
    //</summary>
    [Serializable]
    public class BSTxStreamConfig
    {
        /// <summary>
        /// Together with MINOR_VERSION, this is the version Compatibility_Process writes into the
        /// version field once it has migrated the data.
        /// </summary>
        private const int MAJOR_VERSION = 5;
        private const int MINOR_VERSION = 0;
        /// <summary>
        /// Starts at 5.0, the same as the constants, so a new object is already current;
        /// Compatibility_Process compares its string form ("1.0" through "5.0") to pick a
        /// migration.
        /// </summary>
        private System.Version version = new Version(5, 0); 

        /// <summary>
        /// Legacy visibility list keyed by int column position; it is read only while migrating
        /// 1.0–4.0 data, where each key is cast to TxStreamConfig.ColType.
        /// </summary>
        public SortedList<int, bool> ColShow = new SortedList<int, bool>(); //列是否显示

        /// <summary>
        /// Legacy int-keyed visibility list for the control grid; the 2.0–4.0 migrations cast each
        /// key to TxCtrl_ColType.
        /// </summary>
        public SortedList<int, bool> TxCtrlColShow = new SortedList<int, bool>(); //发送控制列是否显示

        /// <summary>
        /// Current visibility map for the control grid, keyed by column type; true means the column
        /// is shown.
        /// </summary>
        public Dictionary<TxCtrl_ColType, bool> TxCtrl_ColShow = new Dictionary<TxCtrl_ColType, bool>(); //发送控制列是否显示
        /// <summary>
        /// Current visibility map for the stream grid; InitColShow_TxStream fills it with one entry
        /// per column that TxStreamConfig.GetColIndex reports.
        /// </summary>
        public Dictionary<TxStreamConfig.ColType, bool> TxStream_ColShow = new Dictionary<TxStreamConfig.ColType, bool>();

        /// <summary>
        /// Until SetToDefault or a migration assigns it, this holds the enum default, Sync (0).
        /// </summary>
        public TxMode tx_mode;

        //construction function
        public BSTxStreamConfig()
        {

        }

        //clone
        public BSTxStreamConfig Clone()
        {
            // The copy gets its own new dictionaries, so toggling a column on the clone does not
            // change the source.
            BSTxStreamConfig tx_config = new BSTxStreamConfig();
            tx_config.version = this.version;

            //for legacy
            tx_config.ColShow.Clear();
            // The legacy lists are left empty in the clone, so a clone holds data only in the
            // enum-keyed maps.
            tx_config.TxCtrlColShow.Clear();

            //init
            tx_config.TxCtrl_ColShow.Clear();
            // A null source map is skipped, which leaves the clone's map empty instead of
            // throwing.
            if (TxCtrl_ColShow != null)
            {
                foreach (KeyValuePair<TxCtrl_ColType, bool> q in TxCtrl_ColShow)
                {
                    tx_config.TxCtrl_ColShow.Add(q.Key, q.Value);
                }
            }
            tx_config.TxStream_ColShow.Clear();
            if (TxStream_ColShow != null)
            {
                foreach (KeyValuePair<TxStreamConfig.ColType, bool> q in TxStream_ColShow)
                {
                    tx_config.TxStream_ColShow.Add(q.Key, q.Value);
                }
            }
            // tx_mode is a value type, so plain assignment copies it.
            tx_config.tx_mode = this.tx_mode;

            return tx_config;
        }

        //set to default
        public void SetToDefault()
        {
            // The legacy lists are emptied so that old int-keyed data cannot be migrated again
            // over the defaults.
            ColShow.Clear();
            TxCtrlColShow.Clear();

            //init
            InitColShow_TxCtrl();
            InitColShow_TxStream();
            // Sync is the default mode, the same one the 1.0 and 2.0 migrations set.
            tx_mode = TxMode.Sync;
        }

        /// <summary>
        /// Upgrades data saved by an older version into the current enum-keyed maps; the version is
        /// stamped before the switch, so a second call sees "5.0" and does nothing.
        /// </summary>
        public void Compatibility_Process()
        {
            string ver = this.version.ToString();

            this.version = new Version(MAJOR_VERSION, MINOR_VERSION);

            switch (ver)
            {
                // Version 1.0 has no control-grid data, so that map gets defaults; stream
                // visibility comes from the legacy ColShow, and the Group column, which the old
                // data lacks, is added hidden.
                case "1.0":
                    {
                        TxCtrl_ColShow = new Dictionary<TxCtrl_ColType, bool>();
                        InitColShow_TxCtrl();

                        TxStream_ColShow = new Dictionary<TxStreamConfig.ColType, bool>();
                        foreach (KeyValuePair<int, bool> q in ColShow)
                        {
                            TxStream_ColShow.Add((TxStreamConfig.ColType)q.Key, q.Value);
                        }
                        // Unlike the later cases, this Add is not guarded by ContainsKey.
                        TxStream_ColShow.Add(TxStreamConfig.ColType.Group, false);

                        tx_mode = TxMode.Sync;
                    }
                    break;

                // From 2.0 on, both grids are rebuilt from their legacy lists, and Group is added
                // hidden only when it is missing; for example, ColShow {0:true, 1:false} becomes
                // the ColType values 0 and 1 with the same flags, plus Group=false.
                case "2.0":
                    {
                        TxCtrl_ColShow = new Dictionary<TxCtrl_ColType, bool>();
                        foreach (KeyValuePair<int, bool> q in TxCtrlColShow)
                        {
                            TxCtrl_ColShow.Add((TxCtrl_ColType)q.Key, q.Value);
                        }

                        TxStream_ColShow = new Dictionary<TxStreamConfig.ColType, bool>();
                        foreach (KeyValuePair<int, bool> q in ColShow)
                        {
                            TxStream_ColShow.Add((TxStreamConfig.ColType)q.Key, q.Value);
                        }
                        if (!TxStream_ColShow.ContainsKey(TxStreamConfig.ColType.Group))
                        {
                            TxStream_ColShow.Add(TxStreamConfig.ColType.Group, false);
                        }
                        // Only the 1.0 and 2.0 paths reset the mode; 3.0 and 4.0 keep the stored
                        // tx_mode.
                        tx_mode = TxMode.Sync;
                    }
                    break;

                // Same rebuild as 2.0, but tx_mode is left as stored.
                case "3.0":
                    {
                        TxCtrl_ColShow = new Dictionary<TxCtrl_ColType, bool>();
                        foreach (KeyValuePair<int, bool> q in TxCtrlColShow)
                        {
                            TxCtrl_ColShow.Add((TxCtrl_ColType)q.Key, q.Value);
                        }

                        TxStream_ColShow = new Dictionary<TxStreamConfig.ColType, bool>();
                        foreach (KeyValuePair<int, bool> q in ColShow)
                        {
                            TxStream_ColShow.Add((TxStreamConfig.ColType)q.Key, q.Value);
                        }
                        if (!TxStream_ColShow.ContainsKey(TxStreamConfig.ColType.Group))
                        {
                            TxStream_ColShow.Add(TxStreamConfig.ColType.Group, false);
                        }
                    }
                    break;

                case "4.0":
                    {
                        TxCtrl_ColShow = new Dictionary<TxCtrl_ColType, bool>();
                        foreach (KeyValuePair<int, bool> q in TxCtrlColShow)
                        {
                            TxCtrl_ColShow.Add((TxCtrl_ColType)q.Key, q.Value);
                        }

                        TxStream_ColShow = new Dictionary<TxStreamConfig.ColType, bool>();
                        foreach (KeyValuePair<int, bool> q in ColShow)
                        {
                            TxStream_ColShow.Add((TxStreamConfig.ColType)q.Key, q.Value);
                        }
                        if (!TxStream_ColShow.ContainsKey(TxStreamConfig.ColType.Group))
                        {
                            TxStream_ColShow.Add(TxStreamConfig.ColType.Group, false);
                        }
                    }
                    break;

                // Data already at the current version needs no change, and any unknown version
                // string falls to default and is left as it is.
                case "5.0":
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Makes every TxCtrl_ColType except End visible, 17 entries in all, in the same order as
        /// GetTxCtrlColIndex.
        /// </summary>
        public void InitColShow_TxCtrl()
        {
            TxCtrl_ColShow.Clear();
            TxCtrl_ColShow.Add(TxCtrl_ColType.Port, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.TxRateControl, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.StreamsLoopTime, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.StreamTxMode, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.TxPackets, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.TxTime, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.TotalLineRate, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.TotalUtilization, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.TotalPPS, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step1, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step2, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step3, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step4, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step5, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step6, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step7, true);
            TxCtrl_ColShow.Add(TxCtrl_ColType.Step8, true);
        }

        /// <summary>
        /// First marks every stream column known to TxStreamConfig as visible, then hides 20
        /// specific columns.
        /// </summary>
        public void InitColShow_TxStream()
        {
            Dictionary<TxStreamConfig.ColType, int> cols_index = TxStreamConfig.GetColIndex();

            TxStream_ColShow.Clear();
            foreach (TxStreamConfig.ColType col in cols_index.Keys)
            {
                TxStream_ColShow.Add(col, true);
            }

            // Indexer assignment adds the key if it is absent, so these lines do not throw even
            // when GetColIndex does not list a column.
            TxStream_ColShow[TxStreamConfig.ColType.Group] = false;
            TxStream_ColShow[TxStreamConfig.ColType.NullStream] = false;
            TxStream_ColShow[TxStreamConfig.ColType.Alias] = false;

            TxStream_ColShow[TxStreamConfig.ColType.EnableVLANL2] = false;
            TxStream_ColShow[TxStreamConfig.ColType.VID2] = false;
            TxStream_ColShow[TxStreamConfig.ColType.EnableVLANL3] = false;
            TxStream_ColShow[TxStreamConfig.ColType.VID3] = false;

            TxStream_ColShow[TxStreamConfig.ColType.EnableIPv6] = false;
            TxStream_ColShow[TxStreamConfig.ColType.SIPv6] = false;
            TxStream_ColShow[TxStreamConfig.ColType.DIPv6] = false;

            TxStream_ColShow[TxStreamConfig.ColType.HVMode_DA] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVRange_DA] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVMode_SA] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVRange_SA] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVMode_VID] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVRange_VID] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVMode_DIP] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVRange_DIP] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVMode_SIP] = false;
            TxStream_ColShow[TxStreamConfig.ColType.HVRange_SIP] = false;
        }

        /// <summary>
        /// Column kinds of the control grid; End is never given a position and is returned as the
        /// "not found" result by GetColType_TxCtrl.
        /// </summary>
        public enum TxCtrl_ColType
        {
            Port,
            TxRateControl,
            StreamsLoopTime,
            StreamTxMode,
            TxPackets,
            TxTime,
            TotalLineRate,
            TotalUtilization,
            TotalPPS,
            Step1,
            Step2,
            Step3,
            Step4,
            Step5,
            Step6,
            Step7,
            Step8,

            End
        }

        /// <summary>
        /// Gives each column its position in enum order, 0 to 16; for example, StreamTxMode maps to
        /// 3 and Step8 to 16.
        /// </summary>
        public static Dictionary<TxCtrl_ColType, int> GetTxCtrlColIndex()
        {
            Dictionary<TxCtrl_ColType, int> tx_ctrl_cols_index = new Dictionary<TxCtrl_ColType, int>();
            int index = 0;

            tx_ctrl_cols_index.Add(TxCtrl_ColType.Port, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TxRateControl, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.StreamsLoopTime, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.StreamTxMode, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TxPackets, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TxTime, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TotalLineRate, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TotalUtilization, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TotalPPS, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step1, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step2, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step3, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step4, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step5, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step6, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step7, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step8, index++);

            return tx_ctrl_cols_index;
        }

        /// <summary>
        /// Builds the same 0–16 map as GetTxCtrlColIndex, but assigns a new dictionary to the
        /// caller's variable through ref instead of returning it.
        /// </summary>
        public static void InitColIndex_TxCtrl(ref Dictionary<TxCtrl_ColType, int> tx_ctrl_cols_index)
        {
            int index = 0;

            tx_ctrl_cols_index = new Dictionary<TxCtrl_ColType, int>();
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Port, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TxRateControl, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.StreamsLoopTime, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.StreamTxMode, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TxPackets, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TxTime, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TotalLineRate, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TotalUtilization, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.TotalPPS, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step1, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step2, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step3, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step4, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step5, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step6, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step7, index++);
            tx_ctrl_cols_index.Add(TxCtrl_ColType.Step8, index++);
        }

        /// <summary>
        /// Returns -1 for a column that has no position, so callers must check for it before using
        /// the result as an index.
        /// </summary>
        public static int GetColIndex_TxCtrl(ref Dictionary<TxCtrl_ColType, int> tx_ctrl_cols_index, TxCtrl_ColType col_type)
        {
            if (tx_ctrl_cols_index.ContainsKey(col_type))
            {
                return tx_ctrl_cols_index[col_type];
            }
            return -1;
        }

        /// <summary>
        /// Reverse lookup by scanning the values; with the default map, index 3 gives StreamTxMode,
        /// and an index with no column, such as 17, gives End.
        /// </summary>
        public static TxCtrl_ColType GetColType_TxCtrl(ref Dictionary<TxCtrl_ColType, int> tx_ctrl_cols_index, int col_index)
        {
            if (tx_ctrl_cols_index.ContainsValue(col_index))
            {
                return tx_ctrl_cols_index.First(q => q.Value == col_index).Key;
            }
            return TxCtrl_ColType.End;
        }

        /// <summary>
        /// Replaces the caller's map with the one TxStreamConfig.GetColIndex returns.
        /// </summary>
        public static void InitColIndex_TxStreams(ref Dictionary<TxStreamConfig.ColType, int> tx_streams_cols_index)
        {
            tx_streams_cols_index = TxStreamConfig.GetColIndex();
        }

        /// <summary>
        /// Same contract as GetColIndex_TxCtrl: the stored position, or -1 when the column is
        /// absent.
        /// </summary>
        public static int GetColIndex_TxStreams(ref Dictionary<TxStreamConfig.ColType, int> tx_streams_cols_index, TxStreamConfig.ColType col_type)
        {
            if (tx_streams_cols_index.ContainsKey(col_type))
            {
                return tx_streams_cols_index[col_type];
            }
            return -1;
        }

        /// <summary>
        /// Linear search over the values; if two columns shared a position, the first one the
        /// enumeration finds would win, and a missing index gives ColType.End.
        /// </summary>
        public static TxStreamConfig.ColType GetColType_TxStreams(ref Dictionary<TxStreamConfig.ColType, int> tx_streams_cols_index, int col_index)
        {
            if (tx_streams_cols_index.ContainsValue(col_index))
            {
                return tx_streams_cols_index.First(q => q.Value == col_index).Key;
            }
            return TxStreamConfig.ColType.End;
        }

        /// <summary>
        /// Inserts a column at a position and moves later columns right; a column already present
        /// is ignored.
        /// </summary>
        public static void AddCol_TxStream(ref Dictionary<TxStreamConfig.ColType, int> tx_streams_cols_index, TxStreamConfig.ColType col_type, int index)
        {
            if (tx_streams_cols_index.ContainsKey(col_type))
            {
                return;
            }
            // Valid positions are 0 to Count, where Count appends at the end; any position outside
            // that range adds nothing.
            if ((index < 0) || (index > tx_streams_cols_index.Count))
            {
                return;
            }

            // The matching entries are copied into a list first, so the dictionary is not being
            // enumerated while it is written; for example, {A:0, B:1, C:2} with X at 1 becomes
            // B:2, C:3.
            foreach (var q in tx_streams_cols_index.Where(q => (q.Value >= index)).ToList())
            {
                tx_streams_cols_index[q.Key] = q.Value + 1;
            }

            // The freed position is then taken by the new column, giving {A:0, X:1, B:2, C:3}.
            tx_streams_cols_index.Add(col_type, index);
        }

        /// <summary>
        /// Removes a column and moves the later columns left so that positions stay contiguous from
        /// 0.
        /// </summary>
        public static void DelCol_TxStream(ref Dictionary<TxStreamConfig.ColType, int> tx_streams_cols_index, TxStreamConfig.ColType col_type)
        {
            if (!tx_streams_cols_index.ContainsKey(col_type))
            {
                return;
            }

            int index = tx_streams_cols_index[col_type];
            // The >= test also matches the removed column itself, but its decremented value is
            // thrown away by the Remove below; for example, deleting B from {A:0, B:1, C:2} leaves
            // {A:0, C:1}.
            foreach (var q in tx_streams_cols_index.Where(q => (q.Value >= index)).ToList())
            {
                tx_streams_cols_index[q.Key] = q.Value - 1;
            }

            tx_streams_cols_index.Remove(col_type);
        }

        /// <summary>
        /// Two modes, with aliases: Global and GOLBAL_TX equal Sync (0), and Local and LOCAL_TX
        /// equal Group (1).
        /// </summary>
        public enum TxMode
        {
            Sync,
            Group,
            /// <summary>
            /// Aliases share values, so a comparison or switch on Sync also matches Global and
            /// GOLBAL_TX, and ToString may print either name.
            /// </summary>
            Global = Sync, GOLBAL_TX = Sync, Local = Group, LOCAL_TX = Group,
        };
    }
}
