using System;
using System.Collections.Generic;
using System.Linq;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// One entry of the low-rate packet generator: a stream sent once every interval.
    /// </summary>
    [Serializable]
    public class LowRateTxEntry : TxEntry
    {
        public bool enable;
        public ushort interval = 1000;

        public new LowRateTxEntry Clone()
        {
            LowRateTxEntry e = (LowRateTxEntry)this.MemberwiseClone();
            e.CopyArraysFrom(this);
            return e;
        }
    }

    /// <summary>
    /// The low-rate packet generator of a port: a small table of entries (see
    /// Property_Lrpg.MaxEntryNumber), each holding one frame of at most 512 bytes.
    /// </summary>
    [Serializable]
    public class LowRateTxConfig : ConfigBase
    {
        public const int MaxEntryNumber = 16;

        public List<LowRateTxEntry> entries = new List<LowRateTxEntry>();

        public LowRateTxEntry this[int index]
        {
            get { return entries[index]; }
            set { entries[index] = value; }
        }

        public LowRateTxConfig Clone()
        {
            LowRateTxConfig c = (LowRateTxConfig)this.MemberwiseClone();
            c.entries = entries.ConvertAll(e => e.Clone());
            return c;
        }

        /// <summary>Every entry defaulted and disabled.</summary>
        public override void SetToDefault()
        {
            dirty = true;
            entries.Clear();
            for (int i = 0; i < MaxEntryNumber; i++)
            {
                LowRateTxEntry e = new LowRateTxEntry();
                e.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
                e.SetToDefault(i, 0, 0);
                entries.Add(e);
            }
        }

        private IEnumerable<LowRateTxEntry> Chosen(int[] index)
        {
            return index == null ? entries.Where(e => e.enable) : index.Where(i => i >= 0 && i < entries.Count).Select(i => entries[i]);
        }

        /// <summary>The chosen entries (all enabled ones when index is null), each with its frame.</summary>
        public RMModule_NICMOD_LRPG_ENTRY_T[] ToNSConfig(bool dscp, int[] index = null)
        {
            List<RMModule_NICMOD_LRPG_ENTRY_T> list = new List<RMModule_NICMOD_LRPG_ENTRY_T>();
            foreach (LowRateTxEntry e in Chosen(index))
            {
                RMModule_NICMOD_LRPG_ENTRY_T r = new RMModule_NICMOD_LRPG_ENTRY_T();
                r.chasid = cid;
                r.boardid = bid;
                r.portid = pid;
                r.stream_id = e.entry_index;
                r.Interval = e.interval;
                int len = Math.Min(e.packet_len, 512);
                r.pkt_len = (ushort)len;
                int header_len;
                r.fullpkt = new byte[512];
                byte[] frame = e.BuildFrame(len, dscp, out header_len);
                Array.Copy(frame, r.fullpkt, Math.Min(frame.Length, 512));
                list.Add(r);
            }
            return list.ToArray();
        }

        /// <summary>A bit for each chosen entry (all enabled ones when index is null).</summary>
        public RMModule_NICMOD_LRPG_ENTRYMAP_T ToNSConfig_Ctrl(int[] index = null)
        {
            RMModule_NICMOD_LRPG_ENTRYMAP_T r = new RMModule_NICMOD_LRPG_ENTRYMAP_T();
            r.chasid = cid;
            r.boardid = bid;
            r.portid = pid;
            foreach (LowRateTxEntry e in Chosen(index))
                r.EntryMap |= (ushort)(1 << e.entry_index);
            return r;
        }
    }
}
