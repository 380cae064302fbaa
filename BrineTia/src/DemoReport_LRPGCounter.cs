/*
 * Simulates LRPG transmit counters for demo mode. Init builds one TestEntry per supported entry
 * plus a 16-slot report. SetLrpgEntry stores each entry's interval and packet length, and StartTx,
 * StopTx and Clear act on the entries selected by a bitmap. GenTxCounter, called repeatedly,
 * advances running entries and copies each entry's totals into counter. Init must run first, since
 * every other method indexes entries_cfg.
 */
using System;
using System.Runtime.InteropServices;
using CommonUse;

namespace BrineTia
{
    public class DemoReport_LRPGCounter
    {
        public TestEntry[] entries_cfg;
        public RMModule_LRPG_COUNTER_REPORT_T counter;

        public void Init(PortProperty property)
        {
            entries_cfg = new TestEntry[property.Lrpg.MaxEntryNumber];
            counter = new RMModule_LRPG_COUNTER_REPORT_T();
            // The report arrays hold 16 slots whatever MaxEntryNumber is, and GenTxCounter and
            // Clear write them by entry index.
            counter.TxPkt = new ulong[16];
            counter.TxBytes = new ulong[16];
            for (int index = 0; index < property.Lrpg.MaxEntryNumber; index++)
            {
                entries_cfg[index] = new TestEntry();
                entries_cfg[index].index = index;
                entries_cfg[index].tx_state = TxState.Stop;
                entries_cfg[index].tx_pkt = 0;
                entries_cfg[index].tx_bytes = 0;
            }
        }

        public void SetLrpgEntry(RMModule_NICMOD_LRPG_ENTRY_T cfg)
        {
            // stream_id is used directly as the array index, so it must be below MaxEntryNumber.
            entries_cfg[cfg.stream_id].interval = cfg.Interval;
            entries_cfg[cfg.stream_id].pkt_len = cfg.pkt_len;
        }

        public bool SomePortsTxState(TxState tx_state)
        {
            // Returns true at the first entry in the given state; an empty table gives false.
            for (int index = 0; index < entries_cfg.Length; index++)
            {
                if (entries_cfg[index].tx_state == tx_state)
                    return true;
            }
            return false;
        }

        public void StartTx(RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
        {
            DateTime now = DateTime.Now;
            // Walks every bit of EntryMap, which is 32 bits for a four-byte map. A set bit n
            // starts entry n, and resetting last_time makes its first count come one interval
            // later.
            for (int bit = 0; bit < Marshal.SizeOf(cfg.EntryMap) * 8; bit++)
            {
                if (Helper_Bit.FetchBits((uint)cfg.EntryMap, bit, bit) == 1)
                {
                    entries_cfg[bit].tx_state = TxState.Start;
                    entries_cfg[bit].last_time = now;
                }
            }
        }

        public void StopTx(RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
        {
            for (int bit = 0; bit < Marshal.SizeOf(cfg.EntryMap) * 8; bit++)
            {
                if (Helper_Bit.FetchBits((uint)cfg.EntryMap, bit, bit) == 1)
                    entries_cfg[bit].tx_state = TxState.Stop;
            }
        }

        public void Clear(RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
        {
            for (int bit = 0; bit < Marshal.SizeOf(cfg.EntryMap) * 8; bit++)
            {
                if (Helper_Bit.FetchBits((uint)cfg.EntryMap, bit, bit) == 1)
                {
                    entries_cfg[bit].tx_pkt = 0;
                    entries_cfg[bit].tx_bytes = 0;
                    // Clearing the report slots as well keeps counter in step with the zeroed
                    // entry until the next GenTxCounter.
                    counter.TxPkt[bit] = 0;
                    counter.TxBytes[bit] = 0;
                }
            }
        }

        public void GenTxCounter()
        {
            DateTime now = DateTime.Now;
            for (int index = 0; index < entries_cfg.Length; index++)
            {
                TestEntry entry = entries_cfg[index];
                // TestEntry is a class, so changes made through entry update the table. At most
                // one packet is counted per call however late the call runs, because last_time
                // becomes now. For example, interval 1 and pkt_len 64 add 1 packet and 68 bytes
                // once a second has passed.
                if (entry.tx_state == TxState.Start && now >= entry.last_time.AddSeconds(entry.interval))
                {
                    LogFile.WriteLog(string.Format("GenTxCounter index={0}", entry.index));
                    entry.last_time = now;
                    entry.tx_pkt++;
                    entry.tx_bytes += entry.pkt_len + 4UL;
                    // The packet count restarts at 0 when it reaches ulong.MaxValue.
                    if (entry.tx_pkt == ulong.MaxValue)
                        entry.tx_pkt = 0;
                }
                counter.TxPkt[index] = entry.tx_pkt;
                counter.TxBytes[index] = entry.tx_bytes;
            }
        }

        public class TestEntry
        {
            public ushort pkt_len;
            public DateTime last_time;
            public TxState tx_state;
            public ulong tx_pkt;
            public ulong tx_bytes;
            public int index = -1;
            public int interval = 1;
        }

        public enum TxState
        {
            Stop = 0,
            Start = 1,
        }
    }
}
