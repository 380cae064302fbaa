/*
 * Builds the per-port configuration dialogs as grids driven by column descriptors. Each subclass
 * declares its columns once with InitColumns, each with a header, a getter and an optional string
 * setter, both keyed by row index. SetConfig clones the caller's config and TransferDataToWindow
 * draws one row per item. Every committed cell edit goes through grid_CellValueChanged into that
 * clone and is then redrawn from the getter. GetConfig hands back a further clone, and extra
 * buttons post events carrying the config's cid/bid/pid to whoever subscribes to EventHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using Configuration;
using BrineTia;

namespace ConfigurationForm
{
    /// <summary>
    /// A per-port configuration dialog: one grid row an item of the config (one row unless the
    /// config holds a list), one column a setting. The dialog edits a clone; GetConfig hands it
    /// back, and OK/Cancel close the dialog.
    /// </summary>
    public abstract class ConfigDialogBase<T> : Form where T : ConfigBase
    {
        /// <summary>
        /// Subscribers receive what PostEvent sends; PostEvent sends nothing while no config is
        /// set.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Describes one grid column: Get reads the cell value for a row index, and Set parses the
        /// edited text into the config for that row. A null Set makes the column read-only and
        /// makes grid_CellValueChanged ignore it.
        /// </summary>
        protected class Column
        {
            public string Header;
            public Func<T, int, object> Get;
            public Action<T, int, string> Set;

            public Column(string header, Func<T, int, object> get, Action<T, int, string> set = null)
            {
                Header = header;
                Get = get;
                Set = set;
            }
        }

        /// <summary>
        /// The dialog's own clone, filled by SetConfig; it stays null until a non-null config
        /// arrives, and every method checks for that.
        /// </summary>
        protected T config_ = null;
        protected readonly DataGridView grid = new DataGridView();
        protected readonly FlowLayoutPanel panel_buttons = new FlowLayoutPanel();
        private readonly List<Column> columns_ = new List<Column>();
        /// <summary>
        /// True while code, not the user, writes cells, so grid_CellValueChanged does not feed
        /// those writes back into the config.
        /// </summary>
        private bool transfering_ = false;

        protected ConfigDialogBase()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.CellValueChanged += grid_CellValueChanged;

            Button button_ok = new Button();
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            // Commits a cell still being edited, so its value reaches the config before the dialog
            // closes with OK.
            button_ok.Click += (s, e) => grid.EndEdit();
            Button button_cancel = new Button();
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            // Right-to-left flow puts Cancel, added first, at the far right with OK beside it;
            // buttons that subclasses add later line up further left.
            panel_buttons.Dock = DockStyle.Bottom;
            panel_buttons.FlowDirection = FlowDirection.RightToLeft;
            panel_buttons.Height = 34;
            panel_buttons.Controls.Add(button_cancel);
            panel_buttons.Controls.Add(button_ok);

            // The grid fills the form and the button panel is docked at the bottom, so the grid
            // takes the space left above the panel.
            Controls.Add(grid);
            Controls.Add(panel_buttons);
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 320);
        }

        /// <summary>
        /// Grid column c and columns_[c] must stay at the same index, because the cell handler
        /// looks up the descriptor by the grid's column index. Call this before SetConfig so that
        /// drawn rows have cells.
        /// </summary>
        protected void InitColumns(params Column[] columns)
        {
            columns_.Clear();
            columns_.AddRange(columns);
            grid.Columns.Clear();
            foreach (Column col in columns_)
            {
                DataGridViewTextBoxColumn gc = new DataGridViewTextBoxColumn();
                gc.HeaderText = LanguageManage.L(col.Header);
                gc.ReadOnly = col.Set == null;
                gc.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(gc);
            }
        }

        /// <summary>
        /// Used both on the way in and on the way out, so edits made in the dialog stay off the
        /// caller's object until GetConfig.
        /// </summary>
        protected abstract T CloneConfig(T config);

        /// <summary>
        /// One row by default; dialogs whose config holds a list override this with the list's
        /// length.
        /// </summary>
        protected virtual int RowCount(T config)
        {
            return 1;
        }

        /// <summary>The port's name, shown in the title.</summary>
        public string PortName
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// A null config is ignored, and any config set earlier stays in place.
        /// </summary>
        public void SetConfig(T config)
        {
            if (config == null)
            {
                return;
            }
            config_ = CloneConfig(config);
            TransferDataToWindow();
        }

        /// <summary>Hands back the dialog's config, edits included; nothing when no config was set.</summary>
        public void GetConfig(ref T config)
        {
            // Commits a pending cell edit first, so a value still being typed is included in the
            // copy that is returned.
            grid.EndEdit();
            if (config_ != null)
            {
                config = CloneConfig(config_);
            }
        }

        /// <summary>
        /// Does nothing before a config is set; the ids come from config_, so the receiver can tell
        /// which chassis, board and port sent the event.
        /// </summary>
        protected void PostEvent(int type, object data = null)
        {
            if (config_ != null)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, type, config_.cid, config_.bid, config_.pid, data);
            }
        }

        protected void TransferDataToWindow()
        {
            // The flag is reset in finally, so a getter that throws cannot leave later user edits
            // ignored.
            transfering_ = true;
            try
            {
                grid.Rows.Clear();
                // Row i of the grid is item i of the config; every getter and setter is called
                // with that same index.
                int rows = config_ == null ? 0 : RowCount(config_);
                for (int i = 0; i < rows; i++)
                {
                    int row = grid.Rows.Add();
                    for (int c = 0; c < columns_.Count; c++)
                    {
                        grid.Rows[row].Cells[c].Value = columns_[c].Get(config_, i);
                    }
                }
            }
            finally
            {
                transfering_ = false;
            }
        }

        /// <summary>Writes an edited cell into the config; a value that does not parse is shown back as it was.</summary>
        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips writes made by code, header cells (index -1), the case with no config, and
            // read-only descriptors.
            if (transfering_ || config_ == null || e.RowIndex < 0 || e.ColumnIndex < 0 || columns_[e.ColumnIndex].Set == null)
            {
                return;
            }
            try
            {
                // A setter that rejects the text throws one of the caught exceptions. The config
                // then keeps its old value and dirty is not set.
                columns_[e.ColumnIndex].Set(config_, e.RowIndex, Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                config_.dirty = true;
            }
            catch (FormatException) { }
            catch (OverflowException) { }
            catch (ArgumentException) { }
            // Whether or not the setter succeeded, the cell is redrawn from the config, guarded so
            // this write does not call the handler again. For example, typing "abc" into a Boolean
            // column restores the previous True/False.
            transfering_ = true;
            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = columns_[e.ColumnIndex].Get(config_, e.RowIndex);
            transfering_ = false;
        }

        /// <summary>
        /// Case-insensitive; a name the enum does not define throws ArgumentException, which the
        /// cell handler catches.
        /// </summary>
        protected static TEnum ParseEnum<TEnum>(string s)
        {
            return (TEnum)Enum.Parse(typeof(TEnum), s, true);
        }

        /// <summary>
        /// Turns a helper result of the wrong size into a FormatException, so the cell handler
        /// rejects it. For example, a 5-byte result for a 6-byte MAC is rejected.
        /// </summary>
        protected static byte[] Bytes(byte[] value, int length)
        {
            if (value == null || value.Length != length)
            {
                throw new FormatException();
            }
            return value;
        }
    }

    /// <summary>One port's configuration: flow control, X-Tag offsets, UDF mode, receive bit rate.</summary>
    public class PortConfigForm : ConfigDialogBase<PortConfig>
    {
        private Property_PortConfig property_ = new Property_PortConfig();
        /// <summary>
        /// Caps Max Rx Bit Rate; until SetSpeed is called the cap is uint.MaxValue, which in
        /// practice means no upper limit.
        /// </summary>
        private uint speed_ = uint.MaxValue;

        public PortConfigForm()
        {
            // The bit-rate setter clamps to the range 0 to speed_: with speed_ 1000, "1500" is
            // stored as 1000 and "-5" as 0. The X-Tag offsets are shown and parsed as enum names
            // but stored as ushort.
            InitColumns(
                new Column("Flow Control", (c, i) => c.enable_flow_control, (c, i, s) => c.enable_flow_control = Convert.ToBoolean(s)),
                new Column("Tx X-Tag Offset", (c, i) => ((PortConfig.TxXtagOffset)c.tx_xtag_offset).ToString(), (c, i, s) => c.tx_xtag_offset = (ushort)ParseEnum<PortConfig.TxXtagOffset>(s)),
                new Column("Rx X-Tag Offset", (c, i) => ((PortConfig.RxXtagOffset)c.rx_xtag_offset).ToString(), (c, i, s) => c.rx_xtag_offset = (ushort)ParseEnum<PortConfig.RxXtagOffset>(s)),
                new Column("UDF Mode", (c, i) => c.udf_mode.ToString(), (c, i, s) => c.udf_mode = ParseEnum<PortConfig.UDFModeType>(s)),
                new Column("Rx Bit Rate Limit", (c, i) => c.enable_rx_bitrate, (c, i, s) => c.enable_rx_bitrate = Convert.ToBoolean(s)),
                new Column("Max Rx Bit Rate (Mbps)", (c, i) => c.max_rx_bitrate, (c, i, s) => c.max_rx_bitrate = Math.Min(Math.Max(Convert.ToDouble(s), 0), speed_)));
        }

        protected override PortConfig CloneConfig(PortConfig config) { return config.Clone(); }

        public void SetProperty(Property_PortConfig property)
        {
            // A null property keeps the one already held.
            property_ = property ?? property_;
        }

        public void SetSpeed(uint speed)
        {
            speed_ = speed;
        }
    }

    /// <summary>One port's ARP nodes; the controller generates default SA/SIPv4/SIPv6 lists on request.</summary>
    public class ArpConfigForm : ConfigDialogBase<ArpConfig>
    {
        /// <summary>
        /// The numeric values are the event types that PostEvent sends, and each button is labelled
        /// with its enum name.
        /// </summary>
        public enum EventType { SetSA = 0, SetSIPv4 = 1, SetSIPv6 = 2 }

        private Property_Arp property_ = new Property_Arp();

        public ArpConfigForm()
        {
            foreach (EventType type in Enum.GetValues(typeof(EventType)))
            {
                // Each handler captures its own copy of the type, so each button posts its own
                // event type.
                EventType t = type;
                Button b = new Button();
                b.Text = t.ToString();
                b.Click += (s, e) => PostEvent((int)t);
                panel_buttons.Controls.Add(b);
            }
            InitColumns(
                new Column("Enable", (c, i) => c.nodes[i].enable, (c, i, s) => c.nodes[i].enable = Convert.ToBoolean(s)),
                new Column("MAC", (c, i) => Helper_MAC.MACByteArrayToString(c.nodes[i].mymac), (c, i, s) => c.nodes[i].mymac = Bytes(Helper_MAC.MACStringToByteArray(s), 6)),
                new Column("IPv4", (c, i) => Helper_IP.IPByteArrayToString(c.nodes[i].network_v4), (c, i, s) => c.nodes[i].network_v4 = Bytes(Helper_IP.IPv4StringToByteArray(s), 4)),
                new Column("IPv4 Gateway", (c, i) => Helper_IP.IPByteArrayToString(c.nodes[i].gateway_v4), (c, i, s) => c.nodes[i].gateway_v4 = Bytes(Helper_IP.IPv4StringToByteArray(s), 4)),
                new Column("IPv6", (c, i) => Helper_IP.IPv6ByteArrayToString(c.nodes[i].network_v6), (c, i, s) => c.nodes[i].network_v6 = Bytes(Helper_IP.IPv6StringToByteArray(s), 16)),
                new Column("IPv6 Gateway", (c, i) => Helper_IP.IPv6ByteArrayToString(c.nodes[i].gateway_v6), (c, i, s) => c.nodes[i].gateway_v6 = Bytes(Helper_IP.IPv6StringToByteArray(s), 16)));
        }

        protected override ArpConfig CloneConfig(ArpConfig config) { return config.Clone(); }

        /// <summary>
        /// One grid row per ARP node.
        /// </summary>
        protected override int RowCount(ArpConfig config) { return config.nodes.Count; }

        public void SetProperty(Property_Arp property)
        {
            property_ = property ?? property_;
        }

        /// <summary>
        /// Applies a supplied list to the dialog's clone, marks it dirty and redraws every row. A
        /// list that arrives before any config is set is dropped.
        /// </summary>
        private void SetList(Action<ArpConfig> set)
        {
            if (config_ != null)
            {
                set(config_);
                config_.dirty = true;
                TransferDataToWindow();
            }
        }

        public void SetSAList(List<byte[]> list) { SetList(c => c.SetSAList(list)); }

        public void SetSIPv4List(List<byte[]> list) { SetList(c => c.SetSIPv4List(list)); }

        public void SetSIPv6List(List<byte[]> list) { SetList(c => c.SetSIPv6List(list)); }
    }

    /// <summary>One port's loopback mode.</summary>
    public class LoopbackConfigForm : ConfigDialogBase<LoopbackConfig>
    {
        public LoopbackConfigForm()
        {
            InitColumns(new Column("Loopback Mode", (c, i) => c.mode, (c, i, s) => c.mode = Convert.ToUInt16(s)));
        }

        protected override LoopbackConfig CloneConfig(LoopbackConfig config) { return config.Clone(); }
    }

    /// <summary>
    /// One port's PHY registers: one row a register (address, shadow address, value, in hex).
    /// Read and Write ask the controller to read or write the listed registers on the device;
    /// Default asks it to reset them.
    /// </summary>
    public class PhyConfigForm : ConfigDialogBase<PhyConfig>
    {
        public enum EventType { DefaultSetting = 0, ReadPhy = 1, WritePhy = 2 }

        private PortProperty property_ = new PortProperty();

        public PhyConfigForm()
        {
            // Lets the user add register rows; the blank new row that this adds is skipped by
            // GetRegisters.
            grid.AllowUserToAddRows = true;
            AddButton("Default", () => PostEvent((int)EventType.DefaultSetting));
            // Read sends only the register and shadow addresses that the grid lists.
            AddButton("Read", () => PostEvent((int)EventType.ReadPhy, GetRegisters().Select(r => new RMModule_READPHY_ADDR_T { reg_addr = r.Key, shadow_reg_addr = r.Value.Key }).ToArray()));
            // Write sends each listed register with its value and the port ids. AddButton only
            // runs this when config_ is set, so the ids are never read from null.
            AddButton("Write", () => PostEvent((int)EventType.WritePhy, GetRegisters().Select(r => new RMModule_WRITEPHY_T
            {
                chasid = config_.cid,
                boardid = config_.bid,
                portid = config_.pid,
                reg_addr = r.Key,
                shadow_reg_addr = r.Value.Key,
                phy_data = r.Value.Value,
            }).ToArray()));
            // Each register key packs the shadow address in the high 16 bits and the register
            // address in the low 16 bits. For example, key 0x001C0005 shows as Register 0005 and
            // Shadow Register 001C. Row i pairs the i-th key with the i-th value.
            InitColumns(
                new Column("Register", (c, i) => (c.registers.Keys.ElementAt(i) & 0xFFFF).ToString("X4")),
                new Column("Shadow Register", (c, i) => (c.registers.Keys.ElementAt(i) >> 16).ToString("X4")),
                new Column("Value", (c, i) => c.registers.Values.ElementAt(i).ToString("X4")));
            // These descriptors have no setter, so edits here never reach config_; GetRegisters
            // reads them straight from the grid instead.
            grid.Columns[0].ReadOnly = false;
            grid.Columns[1].ReadOnly = false;
            grid.Columns[2].ReadOnly = false;
        }

        private void AddButton(string text, Action action)
        {
            Button b = new Button();
            b.Text = text;
            // Commits any pending edit first so GetRegisters sees the typed value.
            b.Click += (s, e) => { grid.EndEdit(); if (config_ != null) action(); };
            panel_buttons.Controls.Add(b);
        }

        /// <summary>The registers the grid lists: address, then shadow address and value. Rows that do not parse are left out.</summary>
        private List<KeyValuePair<ushort, KeyValuePair<ushort, ushort>>> GetRegisters()
        {
            List<KeyValuePair<ushort, KeyValuePair<ushort, ushort>>> list = new List<KeyValuePair<ushort, KeyValuePair<ushort, ushort>>>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                ushort reg, shadow, value;
                // A row needs a hex register address to be sent; without one it is skipped.
                // Parsing is hex without a "0x" prefix and limited to 16 bits.
                if (row.IsNewRow ||
                    !ushort.TryParse(Convert.ToString(row.Cells[0].Value), System.Globalization.NumberStyles.HexNumber, null, out reg))
                {
                    continue;
                }
                // A shadow address or value that fails to parse becomes 0. For example, the row
                // "1C", "zz", "FF" yields register 0x1C, shadow 0 and value 0xFF.
                ushort.TryParse(Convert.ToString(row.Cells[1].Value), System.Globalization.NumberStyles.HexNumber, null, out shadow);
                ushort.TryParse(Convert.ToString(row.Cells[2].Value), System.Globalization.NumberStyles.HexNumber, null, out value);
                list.Add(new KeyValuePair<ushort, KeyValuePair<ushort, ushort>>(reg, new KeyValuePair<ushort, ushort>(shadow, value)));
            }
            return list;
        }

        protected override PhyConfig CloneConfig(PhyConfig config) { return config.Clone(); }

        /// <summary>
        /// One grid row per register entry.
        /// </summary>
        protected override int RowCount(PhyConfig config) { return config.registers.Count; }

        public void SetProperty(PortProperty property)
        {
            property_ = property ?? property_;
        }
    }
}
