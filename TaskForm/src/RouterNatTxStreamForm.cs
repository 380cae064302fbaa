/*
 * Keeps per-port stream entries for two traffic directions, shows them in two grids, and lets the
 * user edit packet length and line rate before confirming. The owner registers ports with
 * AddPort_WAN/AddPort_LAN, pushes speed, property, port config and entries through the Set*
 * methods, and reads the edited entries back with the GetConfig* methods. Every redraw goes
 * through TransferDataToWindow, which rebuilds only the grids whose update flag is set and then
 * clears it. Cell edits and group menu actions change the stored entries, set the matching flag,
 * and redraw, so each grid always shows what the entries accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CommonUse.Spread9;
using CommonUse.Language;

namespace TaskForm
{   
    public partial class RouterNatTxStreamForm : Form
    {
        /// <summary>
        /// One registered port: its latest port config, link speed and property, plus the stream
        /// entries that belong to it.
        /// </summary>
        public class Port : CommonUse.PortBase
        {
            public Configuration.PortConfig port_cfg;
            /// <summary>
            /// Starts at 1 until SetSpeed supplies the real value; CheckInput and line rate
            /// conversion both read it.
            /// </summary>
            public uint speed = 1;  // Mbps

            // r8169 need property info to config pkt length
            public BrineTia.PortProperty property;

            /// <summary>
            /// The entries in this list are the ones shown and edited; the setters fill it with
            /// clones of the caller's entries.
            /// </summary>
            public List<Configuration.PerPortRouterNatStreamConfig.TxEntry> config = new List<Configuration.PerPortRouterNatStreamConfig.TxEntry>();
            public void SetSpeed(uint new_speed)
            {
                this.speed = new_speed;
            }

            public void SetProperty(BrineTia.PortProperty new_property)
            {
                this.property = new_property;
            }

            public Configuration.PerPortRouterNatStreamConfig.TxEntry[] GetConfig()
            {
                return this.config.ToArray();
            }
        }

        /// <summary>
        /// Sorted by uid, so GetConfig_WAN/GetConfig_LAN list entries in ascending uid order, and
        /// that order fixes the row order of each grid.
        /// </summary>
        public SortedList<uint, Port> wan_ports_ = new SortedList<uint, Port>();
        public SortedList<uint, Port> lan_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Both flags start true, so the first TransferDataToWindow call draws both grids even
        /// before any entry exists.
        /// </summary>
        public bool update_config_wan = true;
        public bool update_config_lan = true;

        public RouterNatTxStreamForm()
        {
            InitializeComponent();
            
            // Init grid
            InitGrid(fpSpread_wan, fpSpread_wan_Sheet1);
            InitGrid(fpSpread_lan, fpSpread_lan_Sheet1);
        }

        /// <summary>
        /// Column heads and menu texts are authored in En_US and are translated to the current
        /// language when the form loads.
        /// </summary>
        private void RouterNatTxStreamForm_Load(object sender, EventArgs e)
        {
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.En_US, LanguageManage.CurrentLanguageType, this);

            ChangeLanguage(LanguageManage.LanguageType.En_US, LanguageManage.CurrentLanguageType);
        }

        /// <summary>
        /// Column positions in both grids; the order must match the row order of the cols table in
        /// InitGrid, since values are read and written by these indices.
        /// </summary>
        public enum ColIndex : int
        {
            Port,
            DA,
            SA,
            VID,
            DIP,
            SIP,
            DPort,
            SPort,
            PacketLen,
            LineRate,
        }
        private void InitGrid(FpSpread fpSpread, SheetView fpSheet)
        {
            // Each row describes one column as type, header text, tag and width in pixels; only
            // Packet Length (combo) and Line Rate (float) are editable kinds, the rest are labels.
            object[,] cols = new object[,]
            {
                // type , head-text    , tag , width
                {ColType.Label, "Port", string.Empty, 165},
                {ColType.Label, "Destination MAC", string.Empty, 120},
                {ColType.Label, "Source MAC", string.Empty, 120},
                {ColType.Label, "VLAN ID", string.Empty, 100},
                {ColType.Label, "Destination IP", string.Empty, 100},
                {ColType.Label, "Source IP", string.Empty, 100},
                {ColType.Label, "UDP DPort", string.Empty, 80},
                {ColType.Label, "UDP SPort", string.Empty, 80},
                {ColType.Combo, "Packet Length(w/o CRC)", string.Empty, 150},
                {ColType.Float, "Line Rate(Mbps)", string.Empty, 150},
            };

            SpGridHelper.SetGridDefaultProperty(fpSpread);
            SpGridHelper.SetGridSheetDefaultProperty(fpSheet);
            SpGridHelper.GenColumns(fpSheet, cols);
            // Freezes the first column, so the Port name stays in view while the other columns
            // scroll sideways.
            fpSheet.FrozenColumnCount = 1;
        }

        /// <summary>
        /// Registers a WAN-side port once, keyed by its uid; a second call with the same uid
        /// changes nothing.
        /// </summary>
        public void AddPort_WAN(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;

            if (wan_ports_.ContainsKey(uid))
            {
                // Already exists
                return;
            }

            Port p = new Port();
            p.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            wan_ports_.Add(uid, p);

            // After the first redraw has cleared the flags, this call repaints nothing unless a
            // flag was set in between; the new port has no entries yet anyway.
            TransferDataToWindow();
        }
        public void AddPort_LAN(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;

            if (lan_ports_.ContainsKey(uid))
            {
                // Already exists
                return;
            }

            Port p = new Port();
            p.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            lan_ports_.Add(uid, p);
            TransferDataToWindow();
        }
        /// <summary>
        /// Closes the whole form if the removed port is one of its WAN or LAN ports; other ports
        /// are ignored.
        /// </summary>
        public void DelPort(UInt16 cid, byte bid, byte pid, string card_name)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (wan_ports_.ContainsKey(uid))
            {
                Close();
            }
            if (lan_ports_.ContainsKey(uid))
            {
                Close();
            }            
        }

        /// <summary>
        /// Stores a new speed for a known port without redrawing; line rate checks use it from then
        /// on.
        /// </summary>
        public void SetSpeed(UInt16 cid, byte bid, byte pid, uint speed)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            Port port = null;
            if (wan_ports_.ContainsKey(uid))
            {
                port = wan_ports_[uid];
            }
            // A uid present in both lists ends up resolving to the LAN port, because this check
            // runs second and overwrites the WAN match.
            if (lan_ports_.ContainsKey(uid))
            {
                port = lan_ports_[uid];
            }

            if (port == null)
            {
                return;
            }

            // An unchanged speed returns early.
            if (port.speed == speed)
            {
                return;
            }
            port.SetSpeed(speed);
        }
        /// <summary>
        /// Stores the port property that SetLengthControlByString receives when packet lengths are
        /// set; unknown ports are ignored.
        /// </summary>
        public void SetProperty(UInt16 cid, byte bid, byte pid, BrineTia.PortProperty property)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            Port port = null;
            if (wan_ports_.ContainsKey(uid))
            {
                port = wan_ports_[uid];
            }
            if (lan_ports_.ContainsKey(uid))
            {
                port = lan_ports_[uid];
            }

            if (port == null)
            {
                return;
            }

            port.SetProperty(property);
        }
        public void SetPortConfig(UInt16 cid, byte bid, byte pid, Configuration.PortConfig port_cfg)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            Port port = null;
            if (wan_ports_.ContainsKey(uid))
            {
                port = wan_ports_[uid];
            }
            if (lan_ports_.ContainsKey(uid))
            {
                port = lan_ports_[uid];
            }

            if (port == null)
            {
                return;
            }

            // A clone is kept, so later changes to the caller's object do not reach this form.
            port.port_cfg = port_cfg.Clone();
        }

        /// <summary>
        /// Replaces all entries of one WAN port with clones of the given ones, then redraws the WAN
        /// grid; an unknown port leaves everything as it was.
        /// </summary>
        public void SetConfig_WAN(UInt16 cid, byte bid, byte pid, Configuration.PerPortRouterNatStreamConfig.TxEntry[] configs)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (!wan_ports_.ContainsKey(uid))
            {
                return;
            }

            Port p = wan_ports_[uid];
            p.config.Clear();

            foreach (Configuration.PerPortRouterNatStreamConfig.TxEntry c in configs)
            {
                p.config.Add(c.Clone());
            }

            // update data to window, not event 
            this.update_config_wan = true;
            // The flag is set right before the redraw because TransferDataToWindow skips the WAN
            // grid when it is false.
            TransferDataToWindow();
        }
        public void SetConfig_LAN(UInt16 cid, byte bid, byte pid, Configuration.PerPortRouterNatStreamConfig.TxEntry[] configs)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (!this.lan_ports_.ContainsKey(uid))
            {
                return;
            }

            Port p = this.lan_ports_[uid];
            p.config.Clear();

            foreach (Configuration.PerPortRouterNatStreamConfig.TxEntry c in configs)
            {
                p.config.Add(c.Clone());
            }

            // update data to window, not event 
            this.update_config_lan = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Unlike SetSpeed and its siblings, the WAN list wins here when a uid is in both lists;
        /// returns null when neither holds the uid.
        /// </summary>
        private Port FindPort(UInt16 cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (wan_ports_.ContainsKey(uid))
            {
                return wan_ports_[uid];
            }
            if (lan_ports_.ContainsKey(uid))
            {
                return lan_ports_[uid];
            }

            return null;
        }

        /// <summary>
        /// WAN entries come first, followed by LAN entries.
        /// </summary>
        public Configuration.PerPortRouterNatStreamConfig.TxEntry[] GetAllConfig()
        {
            List<Configuration.PerPortRouterNatStreamConfig.TxEntry> list = new List<Configuration.PerPortRouterNatStreamConfig.TxEntry>();

            list.AddRange(GetConfig_WAN());
            list.AddRange(GetConfig_LAN());
            
            return list.ToArray();
        }

        /// <summary>
        /// Concatenates each WAN port's entries in uid order; position i in the result is row i of
        /// the WAN grid, which the Change handler relies on.
        /// </summary>
        public Configuration.PerPortRouterNatStreamConfig.TxEntry[] GetConfig_WAN()
        {
            List<Configuration.PerPortRouterNatStreamConfig.TxEntry> list = new List<Configuration.PerPortRouterNatStreamConfig.TxEntry>();
            
            foreach (var p in wan_ports_.Values)
            {
                list.AddRange(p.config.ToArray());
            }
            
            return list.ToArray();
        }
        public Configuration.PerPortRouterNatStreamConfig.TxEntry[] GetConfig_LAN()
        {
            List<Configuration.PerPortRouterNatStreamConfig.TxEntry> list = new List<Configuration.PerPortRouterNatStreamConfig.TxEntry>();

            foreach (var p in lan_ports_.Values)
            {
                list.AddRange(p.config.ToArray());
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns null, not an empty array, when the port is not registered.
        /// </summary>
        public Configuration.PerPortRouterNatStreamConfig.TxEntry[] GetConfig(UInt16 cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (wan_ports_.ContainsKey(uid))
            {   
                return wan_ports_[uid].GetConfig();
            }
            if (lan_ports_.ContainsKey(uid))
            {
                return lan_ports_[uid].GetConfig();
            }
            return null;
        }

        /// <summary>
        /// Rebuilds a sheet from scratch: one row per entry, with the row Tag holding the entry's
        /// port uid so handlers can find its Port.
        /// </summary>
        private void ShowConfig(FarPoint.Win.Spread.SheetView fpSheet, Configuration.PerPortRouterNatStreamConfig.TxEntry[] config)
        {
            // Setting RowCount trims or extends the sheet; an empty array leaves zero rows.
            fpSheet.RowCount = config.Length;

            for (int i = 0; i < config.Length; i++)
            {
                Configuration.PerPortRouterNatStreamConfig.TxEntry c = config[i];
                fpSheet.Rows[i].Tag = CommonUse.PortBase.encodeUid(c.cid, c.bid, c.pid);

                fpSheet.Cells[i, (int)ColIndex.Port].Value = c.PortName;
                fpSheet.Cells[i, (int)ColIndex.SA].Value = CommonUse.Helper_MAC.MACByteArrayToString(c.sa);
                fpSheet.Cells[i, (int)ColIndex.DA].Value = CommonUse.Helper_MAC.MACByteArrayToString(c.da);
                fpSheet.Cells[i, (int)ColIndex.SIP].Value = CommonUse.Helper_IP.IPByteArrayToString(c.sip);
                fpSheet.Cells[i, (int)ColIndex.DIP].Value = CommonUse.Helper_IP.IPByteArrayToString(c.dip);
                fpSheet.Cells[i, (int)ColIndex.SPort].Value = c.udp_sport;
                fpSheet.Cells[i, (int)ColIndex.DPort].Value = c.udp_dport;

                // Without VLAN tagging the VID cell shows "n/a" instead of a number.
                if (c.enable_vlan)
                {
                    fpSheet.Cells[i, (int)ColIndex.VID].Value = c.vid;
                }
                else
                {
                    fpSheet.Cells[i, (int)ColIndex.VID].Value = "n/a";
                }
                fpSheet.Cells[i, (int)ColIndex.PacketLen].Value = c.GetLengthString();
                fpSheet.Cells[i, (int)ColIndex.LineRate].Value = c.line_rate;
            }
        }

        /// <summary>
        /// The only redraw path; flags are cleared after drawing so repeated calls do not rebuild
        /// grids that nothing has changed.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_config_wan)
            {
                ShowConfig(this.fpSpread_wan_Sheet1, GetConfig_WAN());
                this.update_config_wan = false;
            }
            if (this.update_config_lan)
            {
                ShowConfig(this.fpSpread_lan_Sheet1, GetConfig_LAN());
                this.update_config_lan = false;
            }
        }

        private void TransferDataFromWindow()
        {

        }

        /// <summary>
        /// Handles a committed edit in the WAN grid: the row Tag gives the port, whose speed,
        /// config and property go to the shared handler along with the entry at the same row index.
        /// </summary>
        private void fpSpread_Change_wan(object sender, ChangeEventArgs e)
        {
            // Convert.ToUInt32 turns the uid stored by ShowConfig back into a key; a row whose uid
            // is not a WAN port is ignored.
            uint uid = Convert.ToUInt32(fpSpread_wan_Sheet1.Rows[e.Row].Tag);
            if (!this.wan_ports_.ContainsKey(uid))
            {
                return;
            }

            Port p = this.wan_ports_[uid];
            // Row e.Row matches index e.Row of GetConfig_WAN because ShowConfig wrote the rows
            // from that same ordered concatenation.
            fpSpread_Change(sender, e, fpSpread_wan_Sheet1, GetConfig_WAN()[e.Row], p.speed, p.port_cfg, p.property);
            update_config_wan = true;
            TransferDataToWindow();
        }
        private void fpSpread_Change_lan(object sender, ChangeEventArgs e)
        {
            uint uid = Convert.ToUInt32(fpSpread_lan_Sheet1.Rows[e.Row].Tag);
            if (!this.lan_ports_.ContainsKey(uid))
            {
                return;
            }

            Port p = this.lan_ports_[uid];
            fpSpread_Change(sender, e, fpSpread_lan_Sheet1, GetConfig_LAN()[e.Row], p.speed, p.port_cfg, p.property);
            update_config_lan = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Applies one edited cell to its entry; only the Packet Length and Line Rate columns have
        /// an effect, edits in other columns are ignored.
        /// </summary>
        private void fpSpread_Change(object sender, ChangeEventArgs e, FarPoint.Win.Spread.SheetView fpSheet, 
            Configuration.PerPortRouterNatStreamConfig.TxEntry entry, uint speed, Configuration.PortConfig port_cfg, BrineTia.PortProperty property)
        {
            string str_v = fpSheet.Cells[e.Row, e.Column].Text;
            object obj_v = fpSheet.Cells[e.Row, e.Column].Value;
            switch (e.Column)
            {
                case (int)ColIndex.PacketLen:
                    entry.SetLengthControlByString(str_v, property);
                    break;
                case (int)ColIndex.LineRate:
                    // The entry converts the rate using the port's speed and config; after the
                    // caller redraws, the cell shows the stored line_rate rather than what was
                    // typed.
                    entry.SetLineRate(Convert.ToDouble(obj_v), speed, port_cfg);
                    break;
            }

        }

        /// <summary>
        /// Right-click on a column head opens the group menu for that column; the grid that was
        /// clicked is kept in the menu's Tag for the shared ItemClicked handler.
        /// </summary>
        private void ShowContextMenu_ColHead(object sender, CellClickEventArgs e)
        {
            switch (e.Column)
            {
                case (int)ColIndex.PacketLen:
                    contextMenuStrip_length.Tag = sender;
                    contextMenuStrip_length.Show(Cursor.Position);
                    break;
                case (int)ColIndex.LineRate:
                    contextMenuStrip_line_rate.Tag = sender;
                    contextMenuStrip_line_rate.Show(Cursor.Position);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Only right clicks on a column header do anything; clicks on data cells are ignored here.
        /// </summary>
        private void fpSpread_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ColumnHeader && e.Button == MouseButtons.Right)
            {
                ShowContextMenu_ColHead(sender, e);
                return;
            }
        }

        /// <summary>
        /// Shared by both group menus: finds the grid from the menu's Tag, asks for one value, and
        /// applies it to every entry of that grid's direction.
        /// </summary>
        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (menu == null)
            {
                return;
            }
            menu.Hide();

            FarPoint.Win.Spread.FpSpread fpSpread = menu.Tag as FarPoint.Win.Spread.FpSpread;
            if (fpSpread == null)
            {
                return;
            }

            // The flag is set before the dialog, so the grid is redrawn at the end even when the
            // dialog returns false.
            Configuration.PerPortRouterNatStreamConfig.TxEntry[] config = null;
            if (fpSpread == this.fpSpread_wan)
            {
                config = GetConfig_WAN();
                update_config_wan = true;
            }
            if (fpSpread == this.fpSpread_lan)
            {
                config = GetConfig_LAN();
                update_config_lan = true;
            }

            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_length":
                    string str_len;
                    // On success str_len holds the chosen length text, which is then given to
                    // every entry in the grid with each entry's own port property.
                    if (CommonUse.Forms.GroupConfig.GroupConfig_Length(fpSpread.ActiveSheet, 60, 1514, out str_len, (int)ColIndex.PacketLen, 0))
                    {
                        if (config != null)
                        {
                            // Each entry looks up its own Port, since entries in one grid can
                            // belong to different ports with different properties and speeds.
                            for (int i = 0; i < config.Length; i++)
                            {
                                Configuration.PerPortRouterNatStreamConfig.TxEntry e_cfg = config[i];
                                Port p = FindPort(e_cfg.cid, e_cfg.bid, e_cfg.pid);
                                e_cfg.SetLengthControlByString(str_len, p.property);
                            }
                        }
                    }
                    break;
                case "toolStripMenuItem_line_rate":
                    double lr;
                    if (CommonUse.Forms.GroupConfig.GroupConfig_LineRate(fpSpread.ActiveSheet, LanguageManage.L("Group Line Rate Configuration"), 10000, out lr, (int)ColIndex.LineRate, 0))
                    {
                        if (config != null)
                        {
                            for (int i = 0; i < config.Length; i++)
                            {
                                Configuration.PerPortRouterNatStreamConfig.TxEntry e_cfg = config[i];
                                Port p = FindPort(e_cfg.cid, e_cfg.bid, e_cfg.pid);
                                e_cfg.SetLineRate(lr, p.speed, p.port_cfg);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // Redraws the grid flagged above, showing the values the entries accepted.
            TransferDataToWindow();

        }

        /// <summary>
        /// Sums line_rate over the given entries; an empty array gives 0.
        /// </summary>
        public double GetTotalInputLineRate(Configuration.PerPortRouterNatStreamConfig.TxEntry[] config)
        {
            double total = 0;
            for (int i = 0; i < config.Length; i++)
            {
                Configuration.PerPortRouterNatStreamConfig.TxEntry C = config[i];
                total += C.line_rate;
            }
            return total;
        }

        /// <summary>
        /// Only the WAN-to-LAN entries are summed here and compared with a single port's speed.
        /// </summary>
        private bool CheckInput()
        {
            string title = LanguageManage.L("Message");

            {
                double lr = GetTotalInputLineRate(GetConfig_WAN());
                // First() takes the WAN port with the lowest uid and needs at least one WAN port
                // to be registered.
                double speed = wan_ports_.First().Value.speed;
                // The small margin keeps float rounding from failing the check; for example, 600 +
                // 400.000001 against 1000 exceeds it by only 0.000001 and is accepted.
                if (lr > speed && (lr - speed) > 0.00001)
                {
                    CommonUse.Forms.MessageBoxForm.Show(LanguageManage.L("WAN to LAN") + Environment.NewLine + LanguageManage.L("The total line rate can't over ") + speed.ToString() + " Mbps.", title,
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Closes the dialog with OK only after the line rate check passes and the user confirms
        /// the overwrite; otherwise the form stays open.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Ends any cell edit in progress in both grids so a typed value goes through the
            // Change handlers before the totals are checked.
            fpSpread_wan.EditMode = false;
            fpSpread_lan.EditMode = false;

            if (!CheckInput())
            {
                return;
            }

            if (CommonUse.Forms.MessageBoxForm.Show(LanguageManage.L("Overwrite Stream Generation parameter?"), LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.No)
            {
                return;
            }

            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller, which then reads the entries.
            this.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Translates column heads of both sheets and the texts of both group menus between the two
        /// languages given.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, this.fpSpread_wan_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHeadType(old_lng, new_lng, this.fpSpread_wan_Sheet1);

            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, this.fpSpread_lan_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHeadType(old_lng, new_lng, this.fpSpread_lan_Sheet1);

            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_length.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_line_rate.Items);
        }
    }
}
