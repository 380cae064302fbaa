using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using Configuration;

namespace ConfigurationForm
{
    /// <summary>
    /// A batch ("browse setup") page: one grid row a reserved port (or one row an item of the
    /// port's config, see RowCount), the columns the config holds. The page edits clones of the
    /// configs it is given; "Default" and "Apply" hand the ports (and, for Apply, the changed
    /// configs) to the controller through EventHandler.
    /// </summary>
    public abstract class BSConfigFormBase<T> : Form where T : ConfigBase
    {
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>One reserved port and the page's copy of its config.</summary>
        public class Port : PortBase
        {
            public T config = null;
        }

        /// <summary>A grid column: its header, how a row's value is read and, unless read-only, written.</summary>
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

        public SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();

        protected readonly DataGridView grid = new DataGridView();
        protected readonly ToolStrip toolStrip1 = new ToolStrip();
        protected readonly ToolStripButton toolStripButton_default = new ToolStripButton();
        protected readonly ToolStripButton toolStripButton_apply = new ToolStripButton();
        private readonly List<Column> columns_ = new List<Column>();
        private bool transfering_ = false;

        protected BSConfigFormBase()
        {
            toolStripButton_default.Text = "Default";
            toolStripButton_default.Image = Properties.Resources.LoadDef;
            toolStripButton_default.Click += (s, e) => SetToDefault();
            toolStripButton_apply.Text = "Apply";
            toolStripButton_apply.Image = Properties.Resources.Apply;
            toolStripButton_apply.Click += (s, e) => Apply();
            toolStrip1.Items.Add(toolStripButton_default);
            toolStrip1.Items.Add(toolStripButton_apply);

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.CellValueChanged += grid_CellValueChanged;
            grid.CellDoubleClick += grid_CellDoubleClick;

            Controls.Add(grid);
            Controls.Add(toolStrip1);
            ClientSize = new Size(800, 400);
            FormClosing += BSConfigFormBase_FormClosing;
        }

        /// <summary>Sets the grid's columns; the first column, the port, is added here.</summary>
        protected void InitColumns(params Column[] columns)
        {
            columns_.Clear();
            columns_.Add(new Column("Port", (c, i) => null));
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
            TransferDataToWindow();
        }

        protected abstract T CloneConfig(T config);

        /// <summary>The number of grid rows a port's config takes; one unless the config holds a list.</summary>
        protected virtual int RowCount(T config)
        {
            return 1;
        }

        /// <summary>The e.type of the Default event.</summary>
        protected virtual int DefaultEventType { get { return 0; } }

        /// <summary>The e.type of the Apply event.</summary>
        protected virtual int ApplyEventType { get { return 1; } }

        /// <summary>A double click on a port's row; pages that edit the config in a dialog ask for it here.</summary>
        protected virtual void OnPortDoubleClick(Port pt)
        {
        }

        protected void PostEvent(int type, PortBase[] ports, object[] datas = null)
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, type, ports, datas, null, false);
        }

        protected void PostEvent(int type, ushort cid, byte bid, byte pid, object data = null)
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, type, cid, bid, pid, data);
        }

        public void AddPort(PortBase pb)
        {
            if (all_ports_.ContainsKey(pb.uid))
            {
                return;
            }
            Port pt = new Port();
            pt.Init(pb.cid, pb.bid, pb.pid, pb.CardType, pb.CardName, pb.pidName, pb.PortTag, pb.PortName);
            all_ports_.Add(pt.uid, pt);
            TransferDataToWindow();
        }

        public void DelPort(ushort cid, byte bid, byte pid, string card_name = null)
        {
            if (all_ports_.Remove(PortBase.encodeUid(cid, bid, pid)))
            {
                TransferDataToWindow();
            }
        }

        protected Port FindPort(ushort cid, byte bid, byte pid)
        {
            Port pt;
            all_ports_.TryGetValue(PortBase.encodeUid(cid, bid, pid), out pt);
            return pt;
        }

        /// <summary>The page keeps its own clone; the incoming values count as applied.</summary>
        public void SetConfig(ushort cid, byte bid, byte pid, T config)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt == null || config == null)
            {
                return;
            }
            pt.config = CloneConfig(config);
            pt.config.dirty = false;
            TransferDataToWindow();
        }

        private bool IsConfigDirty()
        {
            return all_ports_.Values.Any(pt => pt.config != null && pt.config.dirty);
        }

        /// <summary>Asks before closing while some port holds unapplied changes.</summary>
        public bool CloseCheck()
        {
            if (!IsConfigDirty())
            {
                return true;
            }
            return MessageBoxForm.Show(LanguageManage.L("The configuration has been changed. Do you want to discard the changes?"),
                LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes;
        }

        public bool TabChangeCheck()
        {
            return CloseCheck();
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage(old_lng, new_lng, this);
            for (int i = 0; i < columns_.Count && i < grid.Columns.Count; i++)
            {
                grid.Columns[i].HeaderText = LanguageManage.L(columns_[i].Header);
            }
            TransferDataToWindow();
        }

        /// <summary>Asks the controller to load the default configs of every port of the page.</summary>
        protected virtual void SetToDefault()
        {
            PostEvent(DefaultEventType, all_ports_.Values.ToArray());
        }

        /// <summary>Hands the controller the ports whose configs changed, with those configs, in port order.</summary>
        protected virtual void Apply()
        {
            grid.EndEdit();
            Port[] ports = all_ports_.Values.Where(pt => pt.config != null && pt.config.dirty).ToArray();
            if (ports.Length == 0)
            {
                return;
            }
            T[] configs = ports.Select(pt => CloneConfig(pt.config)).ToArray();
            PostEvent(ApplyEventType, ports, configs);
            foreach (Port pt in ports)
            {
                pt.config.dirty = false;
            }
            TransferDataToWindow();
        }

        protected void TransferDataToWindow()
        {
            if (transfering_)
            {
                return;
            }
            transfering_ = true;
            try
            {
                grid.Rows.Clear();
                foreach (Port pt in all_ports_.Values)
                {
                    int rows = pt.config == null ? 1 : Math.Max(RowCount(pt.config), 1);
                    for (int i = 0; i < rows; i++)
                    {
                        int row = grid.Rows.Add();
                        grid.Rows[row].Tag = new KeyValuePair<Port, int>(pt, i);
                        grid.Rows[row].Cells[0].Value = LanguageManage.L(pt.PortName);
                        grid.Rows[row].Cells[0].ReadOnly = true;
                        if (pt.config == null || i >= RowCount(pt.config))
                        {
                            grid.Rows[row].ReadOnly = true;
                            continue;
                        }
                        for (int c = 1; c < columns_.Count; c++)
                        {
                            grid.Rows[row].Cells[c].Value = columns_[c].Get(pt.config, i);
                        }
                    }
                }
                toolStripButton_default.Enabled = all_ports_.Count != 0;
                toolStripButton_apply.Enabled = IsConfigDirty();
            }
            finally
            {
                transfering_ = false;
            }
        }

        /// <summary>Writes an edited cell into its port's config; a value that does not parse is dropped.</summary>
        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (transfering_ || e.RowIndex < 0 || e.ColumnIndex < 1 || e.ColumnIndex >= columns_.Count)
            {
                return;
            }
            KeyValuePair<Port, int> tag = (KeyValuePair<Port, int>)grid.Rows[e.RowIndex].Tag;
            Column col = columns_[e.ColumnIndex];
            if (tag.Key.config == null || col.Set == null)
            {
                return;
            }
            try
            {
                col.Set(tag.Key.config, tag.Value, Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                tag.Key.config.dirty = true;
            }
            catch (FormatException) { }
            catch (OverflowException) { }
            catch (ArgumentException) { }
            BeginInvokeRefresh();
        }

        private void BeginInvokeRefresh()
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(TransferDataToWindow));
            }
            else
            {
                TransferDataToWindow();
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                OnPortDoubleClick(((KeyValuePair<Port, int>)grid.Rows[e.RowIndex].Tag).Key);
            }
        }

        private void BSConfigFormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden form closes without asking: the tab page's close has asked already.
            if (e.CloseReason == CloseReason.UserClosing && Visible && !CloseCheck())
            {
                e.Cancel = true;
            }
        }

        protected static string MAC(byte[] mac)
        {
            return Helper_MAC.MACByteArrayToString(mac);
        }

        protected static string IPv4(byte[] ip)
        {
            return Helper_IP.IPByteArrayToString(ip);
        }

        protected static string IPv6(byte[] ip)
        {
            return Helper_IP.IPv6ByteArrayToString(ip);
        }

        protected static TEnum ParseEnum<TEnum>(string s)
        {
            return (TEnum)Enum.Parse(typeof(TEnum), s, true);
        }
    }
}
