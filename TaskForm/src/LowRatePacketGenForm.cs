/*
 * Keeps every port in uid order with its config, property and per-entry transmit states.
 * TransferDataToWindow rebuilds the grid from scratch, one row per entry, and tags each row with
 * its port. TransferDataFromWindow writes grid edits back into those configs before anything is
 * posted. Each event carries the ports array plus a per-port array in the same order. Counters are
 * pulled through GetCounter when the host signals a change, and StopCounter is posted when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using CommonUse.Language;
using Configuration;

namespace TaskForm
{
    /// <summary>
    /// The low-rate packet generator window: a row per entry of every port (whether it is on, its
    /// interval, its addresses, whether it sends and how many packets it sent). Apply hands the
    /// host the entries edited; Start, Stop and Clear Counter name the chosen entries of each port.
    /// The counts are read through GetCounter when the host says they changed.
    /// </summary>
    public class LowRatePacketGenForm : Form
    {
        public enum EventType { LoadDefault, Apply, Start, Stop, ClearCounter, StopCounter }

        /// <summary>
        /// Returns true when a count was read into tx_pkt; on false the row keeps its shown value.
        /// </summary>
        public delegate bool GetCounterDelegate(ushort cid, byte bid, byte pid, int index, ref ulong tx_pkt);

        public event CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>
        /// Set by the host; while it is null, counter refreshes do nothing.
        /// </summary>
        public GetCounterDelegate GetCounter;

        /// <summary>
        /// The values are column positions and must follow the order of the Columns.Add calls in
        /// the constructor.
        /// </summary>
        private enum ColIndex { Port, Index, Enable, Interval, DA, SA, State, TxPackets }

        private class Port : PortBase
        {
            public LowRateTxConfig config;
            public PortProperty property;
            /// <summary>
            /// Keyed by entry_index; an entry with no recorded state shows the enum's default
            /// value.
            /// </summary>
            public Dictionary<int, NuDevice.Port.LrpgTxState> states = new Dictionary<int, NuDevice.Port.LrpgTxState>();
        }

        private readonly SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        private bool dscp_;
        private readonly DataGridView grid = new DataGridView();

        public LowRatePacketGenForm()
        {
            Text = "Low Rate Packet Generator";
            ToolStrip toolStrip1 = new ToolStrip();
            toolStrip1.Items.Add(new ToolStripButton("Apply", null, (s, e) => Apply()));
            toolStrip1.Items.Add(new ToolStripButton("Start", Properties.Resources.start_on_enable, (s, e) => PostEntries(EventType.Start)));
            toolStrip1.Items.Add(new ToolStripButton("Stop", Properties.Resources.stop_on_enable, (s, e) => PostEntries(EventType.Stop)));
            toolStrip1.Items.Add(new ToolStripButton("Clear Counter", Properties.Resources.clear, (s, e) => PostEntries(EventType.ClearCounter)));
            toolStrip1.Items.Add(new ToolStripButton("Load Default", Properties.Resources.LoadDef,
                (s, e) => CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.LoadDefault, all_ports_.Values.ToArray<PortBase>(), null, null)));

            grid.Dock = DockStyle.Fill;
            // Every row must come from a config entry, because reading back casts each row's Tag
            // to Port and looks up its entry.
            grid.AllowUserToAddRows = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Port", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Index", ReadOnly = true });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Enable" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Interval(ms)" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "DA" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "SA" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Tx State", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Tx Packets", ReadOnly = true });
            Controls.AddRange(new Control[] { grid, toolStrip1 });
            FormClosing += (s, e) => CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.StopCounter, all_ports_.Values.ToArray<PortBase>(), null, null);
        }

        public void AddPort(PortBase pt)
        {
            // A duplicate uid is ignored. A new port has no config, so it shows no rows until
            // SetConfig.
            if (all_ports_.ContainsKey(pt.uid))
            {
                return;
            }
            Port p = new Port();
            p.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(pt.uid, p);
        }

        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            // Removing an unknown key does nothing. The grid is rebuilt so the removed port's rows
            // disappear.
            all_ports_.Remove(PortBase.encodeUid(cid, bid, pid));
            TransferDataToWindow();
        }

        private Port Find(ushort cid, byte bid, byte pid)
        {
            Port p;
            return all_ports_.TryGetValue(PortBase.encodeUid(cid, bid, pid), out p) ? p : null;
        }

        public void SetProperty(ushort cid, byte bid, byte pid, PortProperty property)
        {
            Port p = Find(cid, bid, pid);
            if (p != null)
            {
                // Only stored; the grid is not redrawn.
                p.property = property;
            }
        }

        public void SetConfig(ushort cid, byte bid, byte pid, LowRateTxConfig config)
        {
            Port p = Find(cid, bid, pid);
            if (p == null || config == null)
            {
                return;
            }
            // A null config is ignored and the old one kept. Grid edits are later written into
            // this stored object.
            p.config = config.Clone();
            TransferDataToWindow();
        }

        public void SetTxState(ushort cid, byte bid, byte pid, int index, NuDevice.Port.LrpgTxState state)
        {
            Port p = Find(cid, bid, pid);
            if (p == null)
            {
                return;
            }
            // A state may arrive for an index the config lacks; it is kept and appears once such
            // an entry exists.
            p.states[index] = state;
            // Rebuilding discards grid edits not yet read back and blanks Tx Packets until the
            // next counter read.
            TransferDataToWindow();
        }

        /// <summary>
        /// Whether the entries' IPv4 TOS byte is read as DSCP. This window shows no IP header, so
        /// it only keeps the setting.
        /// </summary>
        public void SetDSCP(bool dscp)
        {
            dscp_ = dscp;
        }

        /// <summary>
        /// New counts wait in the device; they are read for the port's rows now.
        /// </summary>
        public void SetCounterReportChangeFlag(ushort cid, byte bid, byte pid)
        {
            Port p = Find(cid, bid, pid);
            if (p == null || p.config == null || GetCounter == null)
            {
                return;
            }
            // Only rows tagged with this port are refreshed; other ports' counts stay as shown.
            foreach (DataGridViewRow row in grid.Rows)
            {
                if ((Port)row.Tag != p)
                {
                    continue;
                }
                ulong tx_pkt = 0;
                // The row's Index cell gives the entry index passed to GetCounter.
                if (GetCounter(cid, bid, pid, Convert.ToInt32(row.Cells[(int)ColIndex.Index].Value), ref tx_pkt))
                {
                    row.Cells[(int)ColIndex.TxPackets].Value = tx_pkt;
                }
            }
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage(old_lng, new_lng, (Form)this);
        }

        private void TransferDataToWindow()
        {
            grid.Rows.Clear();
            // Ports without a config produce no rows.
            foreach (Port p in all_ports_.Values.Where(p => p.config != null))
            {
                foreach (LowRateTxEntry entry in p.config.entries)
                {
                    NuDevice.Port.LrpgTxState state;
                    // If no state was recorded, TryGetValue leaves the default value, which is
                    // what gets shown.
                    p.states.TryGetValue(entry.entry_index, out state);
                    // Tx Packets starts empty and is filled only by SetCounterReportChangeFlag.
                    int row = grid.Rows.Add(LanguageManage.L(p.PortName), entry.entry_index, entry.enable, entry.interval,
                        Helper_MAC.MACByteArrayToString(entry.da), Helper_MAC.MACByteArrayToString(entry.sa), state.ToString(), string.Empty);
                    // The Tag links the row back to its port for reading back, counting and
                    // selecting entries.
                    grid.Rows[row].Tag = p;
                }
            }
        }

        /// <summary>
        /// Reads the rows back into the entries; a value that does not parse keeps the old one.
        /// Returns the edited entries of each port.
        /// </summary>
        private LowRateTxEntry[][] TransferDataFromWindow()
        {
            // Commits the cell being edited so its typed value is seen below.
            grid.EndEdit();
            foreach (DataGridViewRow row in grid.Rows)
            {
                Port p = (Port)row.Tag;
                // Every row was built from an entry of this config, so a matching index exists
                // while the grid matches the configs.
                LowRateTxEntry entry = p.config.entries.First(e => e.entry_index == Convert.ToInt32(row.Cells[(int)ColIndex.Index].Value));
                // An empty cell converts to false.
                entry.enable = Convert.ToBoolean(row.Cells[(int)ColIndex.Enable].Value);
                ushort interval;
                // Text, empty input or values above 65535 (such as "70000") fail to parse and keep
                // the previous interval.
                if (ushort.TryParse(Convert.ToString(row.Cells[(int)ColIndex.Interval].Value), out interval))
                {
                    entry.interval = interval;
                }
                // A null result from the conversion keeps the previous address.
                entry.da = Helper_MAC.MACStringToByteArray(Convert.ToString(row.Cells[(int)ColIndex.DA].Value)) ?? entry.da;
                entry.sa = Helper_MAC.MACStringToByteArray(Convert.ToString(row.Cells[(int)ColIndex.SA].Value)) ?? entry.sa;
            }
            // One array per port in uid order, empty for a port with no config, filled with Clone
            // results of the entries.
            return all_ports_.Values.Select(p => p.config == null ? new LowRateTxEntry[0] : p.config.entries.Select(e => e.Clone()).ToArray()).ToArray();
        }

        private void Apply()
        {
            // The entry arrays line up with the ports array by position.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Apply, all_ports_.Values.ToArray<PortBase>(), TransferDataFromWindow(), null);
        }

        /// <summary>
        /// The chosen entries are those of the selected rows, or the enabled ones when no row is
        /// selected.
        /// </summary>
        private void PostEntries(EventType type)
        {
            // Reads edits back first, so enable flags match the checkboxes when no row is
            // selected.
            TransferDataFromWindow();
            // Selected cells collapse to distinct rows, so several cells in one row select that
            // entry once.
            List<DataGridViewRow> rows = grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct().ToList();
            // With nothing selected, each port sends its enabled entries; entries 0 (on) and 1
            // (off) give [0]. With the row of port A, index 1, selected, A gets [1] and every
            // other port gets [].
            int[][] entries = all_ports_.Values.Select(p => p.config == null ? new int[0] :
                p.config.entries.Where(e => rows.Count == 0 ? e.enable : rows.Any(r => r.Tag == p && Convert.ToInt32(r.Cells[(int)ColIndex.Index].Value) == e.entry_index))
                    .Select(e => (int)e.entry_index).ToArray()).ToArray();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, all_ports_.Values.ToArray<PortBase>(), entries, null);
        }
    }
}
