/*
 * Shows OSC clock settings as a grid with one row per slot, edits them and reports changes through
 * EventHandler. Ports come in through AddPort, DelPort and SetConfig and are kept in all_ports_ by
 * uid, and show_ports_ is rebuilt from them with one port per slot. Every change sets the
 * update_toolbar and update_grid flags and then calls TransferDataToWindow, which redraws only the
 * flagged parts. A ppm edit changes every port in that slot and marks it dirty. Apply, ApplyAll
 * and the close and tab checks post ConfigChanged with the ports and their configs, clear the
 * dirty flags and then post Apply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using PortBase = CommonUse.PortBase;
using CommonUse;
using CommonUse.Spread9;
using CommonUse.Language;
using CommonUse.Forms;


namespace ConfigurationForm
{
    //-----------------------------------
    //OSC Clock Configuration Form
    public partial class OSCClockConfigForm : Form
    {
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Every known port, keyed by the uid from PortBase.encodeUid, so a cid, bid and pid triple
        /// appears once.
        /// </summary>
        public SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// One port per slot, keyed by bid, that stands for its slot's grid row; rebuilt by
        /// MakeShowPortsList.
        /// </summary>
        public SortedList<byte, Port> show_ports_ = new SortedList<byte, Port>();

        /// <summary>
        /// Dirty flags read and cleared by TransferDataToWindow; both start true so the first call
        /// in the constructor draws the empty grid and disables the toolbar.
        /// </summary>
        public bool update_toolbar = true;
        public bool update_grid = true;

        /// <summary>
        /// Posted as int codes through CommonUseEventArgs.PostEvent.
        /// </summary>
        public enum EventType
        {
            SetToDefault,
            ConfigChanged,
            Apply,
        }

        /// <summary>
        /// Grid column positions, in the same order as the header table in InitGrid.
        /// </summary>
        public enum ColIndex
        {
            Slot = 0,
            Module,
            ppm,
            Apply,
        }

        public class Port : PortBase
        {
            public Configuration.OSCClockConfig config = null;
            /// <summary>
            /// Each port has its own button cell type, so ShowConfig can gray or darken the Apply
            /// button text for each row on its own.
            /// </summary>
            public ButtonCellType cell_type = new ButtonCellType();

            public Port()
            {
                cell_type.Text = LanguageManage.L("Apply");
            }
        }

        public OSCClockConfigForm()
        {
            InitializeComponent();

            // The grid columns must exist before TransferDataToWindow sizes rows and fills cells.
            InitGrid();
            TransferDataToWindow();

            // The window is taken to start in English and is switched to the current language.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType);
        }

        private void InitGrid()
        {
            object[,] column_header_info = new object[,]
			{//Type		Header					Tag Format	Width
				{2,			"Slot",					"",			80},
				{2,			"Module Name",			"",			130},
				{64,		"ppm",					"",			120},
				{11,		"Apply",				"",			80},
			};

            SpGridHelper.SetGridDefaultProperty(fpSpread1);
            SpGridHelper.SetGridSheetDefaultProperty(fpSpread1.Sheets[0]);
            // Builds the columns from the table above, one row of the table per column, in
            // ColIndex order.
            SpGridHelper.GenColumns(fpSpread1.Sheets[0], column_header_info);

            // The ppm column's number cell is bounded to -100..100, the same range the group
            // dialog in contextMenuStrip_ItemClicked uses.
            NumberCellType cell_type = (fpSpread1_Sheet1.Columns.Get(2).CellType) as NumberCellType;
            cell_type.MaximumValue = 100;
            cell_type.MinimumValue = -100;

            fpSpread1.Sheets[0].Columns[0].Locked = true;
            fpSpread1.Sheets[0].Columns[1].Locked = true;

            // Slot and module columns stay in view during horizontal scrolling.
            this.fpSpread1_Sheet1.FrozenColumnCount = 2;
        }

        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;

            // A uid already present is ignored, so adding a port twice keeps its first entry and
            // its config.
            if (all_ports_.ContainsKey(uid))
            {

            }
            else
            {
                Port opt = new Port();
                // The new port starts with a null config, so it has no grid row until SetConfig
                // supplies one.
                opt.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                all_ports_.Add(uid, opt);

                MakeShowPortsList();
                update_toolbar = true;
                update_grid = true;
                TransferDataToWindow();
            }
        }

        public void DelPort(ushort cid, byte bid, byte pid, string port_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (all_ports_.ContainsKey(uid))
            {
                all_ports_.Remove(uid);

                MakeShowPortsList();
                update_toolbar = true;
                update_grid = true;
                TransferDataToWindow();
            }
        }

        public void SetConfig(ushort cid, byte bid, byte pid, Configuration.OSCClockConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (all_ports_.ContainsKey(uid))
            {
                // A clone is stored, so edits in the grid change only this copy, and the stored
                // copy starts clean.
                all_ports_[uid].config = config.Clone();
                all_ports_[uid].config.dirty = false;

                update_toolbar = true;
                update_grid = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// SortedList iterates all_ports_ in ascending uid order and only the first port seen for
        /// each bid is kept. For example, uids for (bid 3, pid 0) and (bid 3, pid 1) give one entry
        /// under key 3, holding the port that comes first in uid order.
        /// </summary>
        private void MakeShowPortsList()
        {
            show_ports_.Clear();
            foreach (Port pt in all_ports_.Values)
            {
                if (!show_ports_.ContainsKey(pt.bid))
                {
                    show_ports_.Add(pt.bid, pt);
                }
            }
        }

        /// <summary>
        /// Returns every port in the given slot, in ascending uid order; empty if none.
        /// </summary>
        private Port[] TakeOutPorts(byte bid)
        {
            List<Port> list = new List<Port>();
            foreach (Port pt in all_ports_.Values)
            {
                if (pt.bid == bid)
                {
                    list.Add(pt);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Same order as TakeOutPorts, so index i of the result belongs to port i; entries can be
        /// null for ports with no config yet.
        /// </summary>
        private Configuration.OSCClockConfig[] TakeOutConfig(byte bid)
        {
            Port[] ports = TakeOutPorts(bid);
            List<Configuration.OSCClockConfig> val_list = new List<Configuration.OSCClockConfig>();
            foreach (Port pt in ports)
            {
                val_list.Add(pt.config);
            }

            return val_list.ToArray();
        }

        private void SetRowCount()
        {
            this.fpSpread1_Sheet1.RowCount = show_ports_.Count;
        }

        /// <summary>
        /// The row index advances only for slot ports that have a config, so rows are filled top
        /// down and a row past the last configured one gets no values.
        /// </summary>
        private void ShowConfig()
        {
            int row = 0;
            foreach (Port pt in show_ports_.Values)
            {
                if (pt.config != null)
                {
                    Configuration.OSCClockConfig val = pt.config;

                    // The uid in the row tag is how the change and button handlers find the port
                    // behind a row.
                    fpSpread1_Sheet1.Rows[row].Tag = pt.uid;
                    fpSpread1_Sheet1.Cells[row, (int)ColIndex.Slot].Value = string.Format("{0} {1}", LanguageManage.L("Slot"), pt.bid);
                    fpSpread1_Sheet1.Cells[row, (int)ColIndex.Module].Value = pt.CardName;
                    fpSpread1_Sheet1.Cells[row, (int)ColIndex.ppm].Value = val.ppm;

                    // The Apply button is locked and grayed while the slot's config is unchanged,
                    // and becomes clickable once it is dirty.
                    fpSpread1_Sheet1.Cells[row, (int)ColIndex.Apply].Locked = !val.dirty;
                    fpSpread1_Sheet1.Cells[row, (int)ColIndex.Apply].CellType = pt.cell_type;
                    if (val.dirty)
                    {
                        pt.cell_type.TextColor = SystemColors.WindowText;
                    }
                    else
                    {
                        pt.cell_type.TextColor = Color.Gray;
                    }

                    row++;
                }
            }

        }

        private void ChangeUI_Toolbar()
        {
            bool have_ports = all_ports_.Count > 0;
            toolStripButton_default.Enabled = have_ports;
            toolStripButton_port_map.Enabled = have_ports;
            toolStripButton_port_reset.Enabled = have_ports;
            // Apply is enabled only when ports exist and a slot's port has a dirty config.
            toolStripButton_apply.Enabled = have_ports && IsConfigDirty();
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // The row tag holds the uid written by ShowConfig; a row with no matching port is
            // skipped.
            uint uid = Convert.ToUInt32(fpSpread1_Sheet1.Rows[e.Row].Tag);

            if (!all_ports_.ContainsKey(uid)) return;

            Port opt = all_ports_[uid];
            Configuration.OSCClockConfig[] vals = TakeOutConfig(opt.bid);

            int col = e.Column;

            if (col == (int)ColIndex.ppm)
            {
                foreach (Configuration.OSCClockConfig val in vals)
                {
                    if (val == null) continue;
                    // The one ppm value is copied to every configured port in the row's slot;
                    // Convert.ToInt32 rounds a fractional cell value to the nearest integer.
                    val.Set_ppm(Convert.ToInt32(fpSpread1_Sheet1.Cells[e.Row, e.Column].Value));
                    val.dirty = true;
                }
            }

            update_toolbar = true;
            update_grid = true;
            TransferDataToWindow();

        }

        private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Only the Apply column has buttons that should act; other button clicks are ignored.
            if (e.Column != (int)ColIndex.Apply) return;

            uint uid = Convert.ToUInt32(fpSpread1_Sheet1.Rows[e.Row].Tag);
            if (all_ports_.ContainsKey(uid))
            {
                Port pt = all_ports_[uid];
                Apply(pt.cid, pt.bid, pt.pid);
            }
        }

        /// <summary>
        /// Redraws only the parts whose flag is set and clears that flag, so repeated calls without
        /// a change do nothing.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_toolbar)
            {
                ChangeUI_Toolbar();
                update_toolbar = false;
            }

            if (update_grid)
            {
                // The row count is set before ShowConfig writes rows, because ShowConfig indexes
                // rows from zero.
                SetRowCount();
                ShowConfig();
                update_grid = false;
            }
        }

        void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_default":
                    SetToDefault();
                    break;
                case "toolStripButton_apply":
                    ApplyAll();
                    break;

                default:
                    {

                    }
                    break;
            }
        }

        private void SetToDefault()
        {
            // Sends every port to the listener, which handles the defaults and can send them back
            // through SetConfig.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SetToDefault, all_ports_.Values.ToArray());
        }

        private bool CheckInput()
        {
            bool pass = true;

            return pass;
        }

        /// <summary>
        /// Posts ConfigChanged for all ports of the slot with their configs, which TakeOutPorts and
        /// TakeOutConfig return in matching order. Only the clicked port's dirty flag is then
        /// cleared, the grid is redrawn and Apply is posted for that port alone.
        /// </summary>
        private void Apply(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid)) return;
            // Ending edit mode commits any value still in the editor before the configs are read.
            fpSpread1.EditMode = false;

            Port cur_port = all_ports_[uid];
            Port[] ports = TakeOutPorts(bid);
            Configuration.OSCClockConfig[] vals = TakeOutConfig(bid);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ConfigChanged, ports, vals);

            ports = new Port[] { cur_port };
            foreach (Port pt in ports)
            {
                if (pt.config != null) pt.config.dirty = false;
            }

            update_toolbar = true;
            update_grid = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Apply, ports);
        }

        private void ApplyAll()
        {
            fpSpread1.EditMode = false;

            if (!CheckInput()) return;

            List<Configuration.OSCClockConfig> vals = new List<Configuration.OSCClockConfig>();
            List<PortBase> ports = new List<PortBase>();
            // Gathers every dirty port across all slots, so ports and vals stay paired by index.
            foreach (Port pt in all_ports_.Values)
            {
                if ((pt.config != null) && (pt.config.dirty))
                {
                    vals.Add(pt.config);
                    ports.Add(pt);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ConfigChanged, ports.ToArray(), vals.ToArray());


            ports.Clear();
            // The dirty flags are cleared for the slot ports in show_ports_, and those ports are
            // the ones reported in the Apply event.
            foreach (Port pt in show_ports_.Values)
            {
                if ((pt.config != null) && (pt.config.dirty))
                {
                    pt.config.dirty = false;
                    ports.Add(pt);
                }
            }

            update_toolbar = true;
            update_grid = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Apply, ports.ToArray());
        }

        private bool IsConfigDirty()
        {
            bool dirty = false;
            // Only the slot ports in show_ports_ are checked, one for each grid row.
            foreach (Port pt in show_ports_.Values)
            {
                if ((pt.config != null) && (pt.config.dirty))
                {
                    dirty = true;
                    break;
                }
            }

            return dirty;
        }

        /// <summary>
        /// Returns false only when the user cancels. Yes applies all changes first and No closes
        /// without applying. In both cases the listener is detached so no further events are
        /// posted.
        /// </summary>
        public bool CloseCheck()
        {
            if (Visible && IsConfigDirty())
            {
                string caption = LanguageManage.L("Message");
                DialogResult result = MessageBoxForm.Show(LanguageManage.L("Configuration has been changed, do you want to apply?"), caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.None);
                if (result == DialogResult.Yes)
                {
                    ApplyAll();
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            EventHandler = null;

            return true;
        }

        /// <summary>
        /// Returns true in every case: the user can only choose to apply or to drop the prompt.
        /// </summary>
        public bool TabChangeCheck()
        {
            if (Visible && IsConfigDirty())
            {
                string caption = LanguageManage.L("Message");
                DialogResult result = MessageBoxForm.Show(LanguageManage.L("Configuration has been changed, do you want to apply?"), caption, MessageBoxButtons.YesNo, MessageBoxIcon.None);
                if (result == DialogResult.Yes)
                {
                    ApplyAll();
                }
            }

            return true;
        }

        private void BSOSCClockConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user prompts; other close reasons go ahead without a
            // check.
            if ((e.CloseReason == CloseReason.UserClosing) && !(CloseCheck()))
            {
                e.Cancel = true;
                return;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // With no rows there is nothing the header menu could change.
            if (fpSpread1_Sheet1.RowCount == 0) return;

            if (e.ColumnHeader && (e.Button == MouseButtons.Right))
            {
                ShowContextMenu_ColHead(e.Column, e.Row);
            }
        }

        private void ShowContextMenu_ColHead(int col, int head_row)
        {
            if (!SpGridHelper.ColumnHeadcontextMenuDispalyable(this.fpSpread1_Sheet1, col, head_row)) return;

            // Makes the clicked column active by selecting its first cell before the menu opens.
            if (this.fpSpread1_Sheet1.ActiveColumnIndex != col)
            {
                this.fpSpread1_Sheet1.SetActiveCell(0, col);
                this.fpSpread1_Sheet1.AddSelection(0, col, 1, 1);
            }
            // The menu opens even for a locked column, but disabled, so Slot and Module cannot be
            // group-edited.
            bool Editable = SpGridHelper.IsColEditable(this.fpSpread1_Sheet1, col);
            this.contextMenuStrip_group_ppm_cfg.Enabled = Editable;
            this.contextMenuStrip_group_ppm_cfg.Show(Cursor.Position);
        }

        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_ppm":
                    {
                        int new_val;
                        int decimal_palces = 2;
                        // The dialog bounds input to -100..100; when it returns true the value is
                        // written to every configured port in all slots, not just the selected
                        // column's rows.
                        if (GroupConfig.GroupConfig_Int32(fpSpread1_Sheet1, LanguageManage.L("Group ppm Configuration"), LanguageManage.L("Input ppm"), LanguageManage.L("ppm"), -100, 100, out new_val, decimal_palces))
                        {
                            foreach (Port pt in this.all_ports_.Values)
                            {
                                if (pt.config == null) continue;
                                pt.config.Set_ppm(new_val);
                                pt.config.dirty = true;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // The grid and toolbar are refreshed even when the dialog was cancelled or another
            // item was clicked.
            this.update_toolbar = true;
            this.update_grid = true;
            TransferDataToWindow();
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, fpSpread1_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHeadType(old_lng, new_lng, fpSpread1_Sheet1);

            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, this.contextMenuStrip_group_ppm_cfg.Items);

            // The button texts live in each port's own cell type, so they are renamed here as well
            // as in the headers.
            foreach(var pt in all_ports_.Values)
            {
                pt.cell_type.Text = LanguageManage.L("Apply");
            }

            update_grid = true;
            TransferDataToWindow();
        }
    }
}
