/*
 * Edits a router NAT test setup in two grids and hands the actual work to whoever subscribes to
 * EventHandler. The upper two-row grid shows config_, the shared WAN/LAN settings of the router;
 * the lower grid has one row per selected port and shows that port's PerPortRouterNatConfig. Edits
 * reach the config objects through SaveCellValue_dut/SaveCellValue_ns or through the header
 * context menus. The handler then drops or clears a passing report, raises dirty flags and calls
 * TransferDataToWindow, which repaints only the flagged areas. Toolbar buttons post EventType
 * codes with configs or the report as payload, and results come back through SetReport, whose
 * values ShowReport writes into the gray cells.
 */
namespace TaskForm {
    using Configuration;
    using CommonUse;
    using CommonUse.Language;
    using CommonUse.Forms;
    using CommonUse.Spread9;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Task;
    using CommonUse.APIDeclare;
    using System.Diagnostics;  //for Debug

    public partial class RouterNatForm : Form {
        /// <summary>
        /// A port entry shared by all_ports_ and sel_ports_. SelectPorts inserts the very object
        /// from all_ports_ into sel_ports_, so a config edit made through either list is seen by
        /// both.
        /// </summary>
        public class Port : PortBase {
            /// <summary>
            /// Stays null until SetConfig stores a clone. Most loops in this form skip ports whose
            /// config is still null.
            /// </summary>
            public PerPortRouterNatConfig config = null;
            /// <summary>
            /// ShowConfig_ns rewrites this port's row only while this is true, and then sets it
            /// back to false.
            /// </summary>
            public bool update_config = true;  // update self gui
        }

        /// <summary>
        /// Member order must match the row order of the columns array in InitGrid_DUT, because
        /// GenColumns builds the columns in array order and cells are addressed by casting these
        /// values to int.
        /// </summary>
        public enum ColIndex_DUT {
            Port = 0,
            ConnectionType,
            SkipDHCP,
            DHCPTimeout,
            SA,
            SIP
        }

        /// <summary>
        /// The upper grid always has exactly these two rows. SaveCellValue_dut maps the LAN row to
        /// config_.dut_lan and every other row to config_.dut_wan.
        /// </summary>
        public enum RowIndex_DUT {
            WAN = 0,
            LAN,
        }

        /// <summary>
        /// Must stay in the same order as the columns array in InitGrid_NS, which fixes the column
        /// positions these values index.
        /// </summary>
        public enum ColIndex_NS {
            Port = 0,
            ConnetToRouter,
            SA,
            EnableVLAN,
            VID,
            SIP,
            UDP_SP,
            Mapping
        }

        /// <summary>
        /// Posted as an int code through CommonUseEventArgs.PostEvent. Start carries the selected
        /// configs and config_, SetToDefault carries the selected ports, SetToStream carries
        /// report_, and the rest carry nulls.
        /// </summary>
        public enum EventType {
            Start = 0,
            Stop,
            SetToDefault,
            SetToStream,
            StartKeepAlive,
            StopKeepAlive,
        }

        /// <summary>
        /// Set to null in RouterNatForm_FormClosing, so nothing is posted to subscribers after the
        /// form starts closing.
        /// </summary>
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Null means no result to show. HasSuccessResult is true only for a non-null report whose
        /// result is Pass. Some paths drop the reference, while others call Clear on it and keep
        /// the object.
        /// </summary>
        private Task.RouterNatTask.Report report_ = null;  // per port one report

        /// <summary>
        /// The router-side settings shared by both grids. SetConfig replaces it with a clone, grid
        /// and menu edits change it in place, and Start passes this same object in the Start event.
        /// </summary>
        private RouterNatConfig config_ = new RouterNatConfig();
        /// <summary>
        /// Every known port, keyed by uid. A SortedList iterates in ascending uid order.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// The subset of ports under test, iterated in ascending uid order. That order decides the
        /// row order in the lower grid and how the group-config arrays line up with ports.
        /// </summary>
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Toggled by KeepAlive. ChangeUI_Toolbar forces it back to false when no ports are known.
        /// </summary>
        private bool enable_keep_alive = false;
        /// <summary>
        /// The blink state of the Keep Alive icon. timer1_Tick flips it, and ChangeUI_Toolbar
        /// forces it to grey unless keep alive is on and a passing report exists.
        /// </summary>
        private bool keep_alive_image_is_grey = true;

        // gui update variables
        public bool update_toolbar = true;
        /// <summary>
        /// Dirty flags. Callers set them and then call TransferDataToWindow, which repaints each
        /// flagged area and clears its flag.
        /// </summary>
        public bool update_config_dut = true;
        public bool update_config_ns = true;
        public bool update_report = true;
        public bool update_grid_ui = true;

        // eanble check accordir to table
        bool cur_checkbox_value_dut = false;
        /// <summary>
        /// Holds the checkbox value captured in fpSpread_ns_MouseDown. OnGridValueChanged_ns
        /// compares against it to ignore editor events that did not change the value.
        /// </summary>
        bool cur_checkbox_value_ns = false;

        // for command combox select same value
        private string cur_combox_text_dut = string.Empty;  // for CommandBox
        /// <summary>
        /// Holds the combo text captured at MouseDown. OnGridValueChanged_ns returns early while
        /// the text is unchanged and stores the new text otherwise.
        /// </summary>
        private string cur_combox_text_ns = string.Empty;  // for CommandBox

        /// <summary>
        /// Both grids must be built before TransferDataToWindow, because ShowConfig_dut writes into
        /// the two rows that InitGrid_DUT creates. All dirty flags start true, so this first pass
        /// paints everything.
        /// </summary>
        public RouterNatForm() {
            InitializeComponent();
            label_note_1.Text = CommonUse.Language.LanguageManage.L("1.The gray cells will be filled automatically according to the test results.");
            label_note_2.Text = CommonUse.Language.LanguageManage.L("2.With Keep Alive button activated, the system will transmit low flow data by correct configuration to ensure the smoothness of the link. If the correct configuration is not yet obtained, no actions should be taken.");

            InitGrid_DUT();
            InitGrid_NS();

            // finally update GUI
            TransferDataToWindow();

            // The form-wide switch from English translates the ordinary controls. The form's own
            // ChangeLanguage then handles the sheets and context menus and forces a full repaint.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.ENGLISH, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.ENGLISH, LanguageManage.CurrentLanguageType);
        }

        private void RouterNatForm_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Each columns row gives a numeric code read by GenColumns, a header text, an empty string
        /// and a width in pixels. The Port column is locked and frozen so the WAN/LAN labels stay
        /// visible when scrolling.
        /// </summary>
        private void InitGrid_DUT() {
            object[,] columns = new object[,] {
                { 11, "Port", string.Empty, 90 },
                { 50, "Connection Type", string.Empty, 130 },
                { 16, "Skip DHCP if Valid", string.Empty, 130 },
                { 77, "DHCP Timeout(s)", string.Empty, 100 },
                { 13, "Source MAC", string.Empty, 120 },
                { 5, "Source IP", string.Empty, 100 },
            };

            SpGridHelper.SetGridDefaultProperty(fpSpread_dut);
            SpGridHelper.SetGridSheetDefaultProperty(fpSpread1_Sheet_dut);
            SpGridHelper.GenColumns(fpSpread1_Sheet_dut, columns);
            fpSpread1_Sheet_dut.Columns[(int)ColIndex_DUT.Port].Locked = true;
            fpSpread1_Sheet_dut.FrozenColumnCount = 1;

            // LAN has no Skip DHCP option, so its cell is set to N/A here once. ShowConfig_dut
            // never writes that cell.
            fpSpread1_Sheet_dut.RowCount = 2;
            SpGridHelper.SetCellToNA(fpSpread1_Sheet_dut, (int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SkipDHCP);
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.Port].Value = "WAN";
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.Port].Value = "LAN";

            // Hooks the editor-level events of every combo and checkbox column. Each handler later
            // ignores events whose sender is not the active cell's type.
            for (int i = 0; i < fpSpread1_Sheet_dut.Columns.Count; i++) {
                var combo_type = fpSpread1_Sheet_dut.Columns.Get(i).CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
                if (combo_type != null) {
                    combo_type.EditorValueChanged += OnGridValueChanged_dut;
                    combo_type.EditorValueChanged += OnGridValueChanged_ns;
                }
                var check_type = fpSpread1_Sheet_dut.Columns.Get(i).CellType as FarPoint.Win.Spread.CellType.CheckBoxCellType;
                if (check_type != null) {
                    check_type.EditorValueChanged += OnGridValueChanged_dut;
                    check_type.EditorValueChanged += OnGridValueChanged_ns;
                }
            }
        }

        /// <summary>
        /// No rows are created here. ShowConfig_ns sizes the sheet to the selected ports with
        /// SetRowCount.
        /// </summary>
        private void InitGrid_NS() {
            object[,] columns = new object[,] {
                { 1, "Port", string.Empty, CommonUse.Global_Data.PortColumnWidth},
                { 59, "Connect to Router", string.Empty, 130 },
                { 4, "Source MAC", string.Empty, 120 },
                { 16, "VLAN", string.Empty, 60 },
                { 71, "VID", string.Empty, 96 },
                { 5, "Source IP", string.Empty, 100 },
                { 76, "UDP SPort", string.Empty, 80},
                { 13, "Mapping", string.Empty, 250},
            };

            SpGridHelper.SetGridDefaultProperty(fpSpread_ns);
            SpGridHelper.SetGridSheetDefaultProperty(fpSpread1_Sheet_ns);
            SpGridHelper.GenColumns(fpSpread1_Sheet_ns, columns);
            fpSpread1_Sheet_ns.Columns[(int)ColIndex_NS.Port].Locked = true;
            fpSpread1_Sheet_ns.FrozenColumnCount = 1;

            // Only OnGridValueChanged_ns is attached to this sheet's editors. It identifies the
            // port through the row Tag.
            for (int i = 0; i < fpSpread1_Sheet_ns.Columns.Count; i++) {
                var combo_type = fpSpread1_Sheet_ns.Columns.Get(i).CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
                if (combo_type != null) {
                    combo_type.EditorValueChanged += OnGridValueChanged_ns;
                }
                var check_type = fpSpread1_Sheet_ns.Columns.Get(i).CellType as FarPoint.Win.Spread.CellType.CheckBoxCellType;
                if (check_type != null) {
                    check_type.EditorValueChanged += OnGridValueChanged_ns;
                }
            }
        }

        /// <summary>
        /// A Fail result or any result other than Pass counts as no success. So does a missing
        /// report.
        /// </summary>
        private bool HasSuccessResult() {
            if (report_ == null) {
                return false;
            }

            if (report_.result == RouterNatTask.Result.Pass) {
                return true;
            }
            return false;
        }

        #region UI operation

        /// <summary>
        /// Recomputes button states from the port lists and the report. Start needs at least two
        /// selected ports, because CheckInput requires one WAN port plus at least one LAN port.
        /// </summary>
        private void ChangeUI_Toolbar() {
            bool has_succ_result = HasSuccessResult();
            bool has_all_ports = (all_ports_.Count != 0);
            bool has_sel_ports = (sel_ports_.Count != 0);
            bool pass = (sel_ports_.Count >= 2);

            toolStripButton_default.Enabled = has_sel_ports;

            // Tag caches the last state applied, so Enabled is written only on the first run (Tag
            // null) or when the state changes. For example, Start with Tag true and a selection
            // that drops to one port gives pass false, so the button is disabled and Tag becomes
            // false.
            if ((toolStripButton_clear.Tag == null) || ((toolStripButton_clear.Tag != null) && (Convert.ToBoolean(toolStripButton_clear.Tag) != has_succ_result))) {
                toolStripButton_clear.Enabled = has_succ_result;
                toolStripButton_clear.Tag = has_succ_result;
            }
            if ((toolStripButton_start.Tag == null) || ((toolStripButton_start.Tag != null) && (Convert.ToBoolean(toolStripButton_start.Tag) != pass))) {
                toolStripButton_start.Enabled = pass;
                toolStripButton_start.Tag = pass;
            }
            // Stop and Keep Alive depend on whether any port is known at all, not on the
            // selection.
            if ((toolStripButton_stop.Tag == null) || ((toolStripButton_stop.Tag != null) && (Convert.ToBoolean(toolStripButton_stop.Tag) != has_all_ports))) {
                toolStripButton_stop.Enabled = has_all_ports;
                toolStripButton_stop.Tag = has_all_ports;
            }
            if ((toolStripButton_set.Tag == null) || ((toolStripButton_set.Tag != null) && (Convert.ToBoolean(toolStripButton_set.Tag) != has_succ_result))) {
                toolStripButton_set.Enabled = has_succ_result;
                toolStripButton_set.Tag = has_succ_result;
            }
            if ((toolStripButton_keep_alive.Tag == null) || ((toolStripButton_keep_alive.Tag != null) && (Convert.ToBoolean(toolStripButton_keep_alive.Tag) != has_all_ports))) {
                toolStripButton_keep_alive.Enabled = has_all_ports;
                toolStripButton_keep_alive.Tag = has_all_ports;
            }

            // These two are set on every call, without the Tag cache.
            toolStripButton_port_map.Enabled = has_all_ports;
            toolStripButton_port_reset.Enabled = has_sel_ports;

            // With no ports, keep alive is switched off. Without keep alive on plus a passing
            // report, the icon is held grey; otherwise it shows the blink state set by
            // timer1_Tick.
            if (!has_all_ports) {
                enable_keep_alive = false;
            }
            if (!has_all_ports || !enable_keep_alive || !has_succ_result) {
                keep_alive_image_is_grey = true;
            }
            if (keep_alive_image_is_grey) {
                toolStripButton_keep_alive.Image = Properties.Resources.keep_alive_grey;
            }
            else {
                toolStripButton_keep_alive.Image = Properties.Resources.keep_alive;
            }
            // Shows the button pressed while keep alive is on, independent of the icon image.
            toolStripButton_keep_alive.Checked = enable_keep_alive;
        }

        #endregion UI operation

        /// <summary>
        /// A uid that is already known is ignored. The new Port copies the identity fields through
        /// Init, gets no config and is not selected, so only the toolbar needs a repaint.
        /// </summary>
        public void AddPort(PortBase pt) {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid)) {
                return;
            }

            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, port);

            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Unknown ports are ignored. Removing a selected port also drops it from the selection and
        /// clears a passing report, and the port rows and report cells are repainted.
        /// </summary>
        public void DelPort(UInt16 cid, Byte bid, Byte pid, string card_name) {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid)) {
                return;
            }

            all_ports_.Remove(uid);
            if (sel_ports_.ContainsKey(uid)) {
                if (HasSuccessResult()) {
                    report_.Clear();
                }
                sel_ports_.Remove(uid);
            }

            update_toolbar = true;
            update_config_ns = true;
            update_report = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Ports that are not known are ignored. The config is cloned, so later edits here do not
        /// touch the caller's object. It is stored even when the port is not selected.
        /// </summary>
        public void SetConfig(UInt16 cid, Byte bid, Byte pid, PerPortRouterNatConfig config) {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid)) {
                return;
            }

            if (sel_ports_.ContainsKey(uid) && HasSuccessResult()) {
                // Drops the whole report, not just this port's part, when the report covers this
                // port.
                ClearReport(cid, bid, pid);
                update_report = true;
            }

            all_ports_[uid].config = config.Clone();
            all_ports_[uid].update_config = true;

            update_grid_ui = true;
            update_config_ns = true;
            update_report = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Replaces the shared router config with a clone. Every selected row is marked so the SIP
        /// and Mapping cells follow the new DHCP types.
        /// </summary>
        public void SetConfig(RouterNatConfig config) {
            if (config_ == null) {
                return;
            }

            if (HasSuccessResult()) {
                ClearReport();
            }

            foreach (Port pt in sel_ports_.Values) {
                pt.update_config = true;
            }

            // Done after the report check, so a passing report is cleared before the new settings
            // take effect.
            config_ = config.Clone();

            update_grid_ui = true;
            update_config_dut = true;
            update_config_ns = true;
            update_report = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Stores the caller's report object as is. A failure with a reason other than "n/a" is
        /// shown in a message box before the grids are refilled.
        /// </summary>
        public void SetReport(Task.RouterNatTask.Report report) {
            report_ = report;

            update_report = true;
            update_toolbar = true;
            if (report_.result == RouterNatTask.Result.Fail && report_.fail_reason != "n/a") {
                MessageBoxForm.Show(LanguageManage.L(report_.fail_reason), LanguageManage.L("Message"));
            }
            TransferDataToWindow();
        }

        /// <summary>
        /// Dispatches on the item Name, so these strings must match the control names set in
        /// InitializeComponent.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            string strClickedItemName = e.ClickedItem.Name;
            switch (strClickedItemName) {
            case "toolStripButton_default":
                SettoDefault();
                break;
            case "toolStripButton_clear":
                ClearReport();
                break;
            case "toolStripButton_port_map":
                SelectPorts();
                break;
            case "toolStripButton_port_reset":
                ResetPorts();
                break;
            case "toolStripButton_start":
                Start();
                break;
            case "toolStripButton_stop":
                Stop();
                break;
            case "toolStripButton_set":
                SetToStream();
                break;
            case "toolStripButton_keep_alive":
                KeepAlive();
                break;
            }
        }

        /// <summary>
        /// Counts selected ports with a config whose conn_to_router is 0. Ports without a config
        /// are not counted.
        /// </summary>
        private int GetWANPortNumber() {
            int num = 0;

            foreach (Port pt in sel_ports_.Values) {
                if (pt.config != null) {
                    if (pt.config.conn_to_router == 0) {
                        num++;
                    }
                }
            }

            return num;
        }

        /// <summary>
        /// Counts selected ports set to the LAN side. As in GetWANPortNumber, ports without a
        /// config are skipped.
        /// </summary>
        private int GetLANPortNumber() {
            int num = 0;

            foreach (Port pt in sel_ports_.Values) {
                if (pt.config != null) {
                    if (pt.config.conn_to_router == RouterNatConfig.ConnToRouter_LAN) {
                        num++;
                    }
                }
            }

            return num;
        }

        /// <summary>
        /// Requires exactly one WAN port and at least one LAN port. For example, one WAN and two
        /// LAN ports pass, while two WAN ports fail at the first check. Each failure shows a
        /// message and returns false.
        /// </summary>
        private bool CheckInput() {
            if (GetWANPortNumber() != 1) {
                MessageBoxForm.Show(string.Format(LanguageManage.L("Please select ONLY ONE instrument port to connect to Router WAN port.")), LanguageManage.L("Message"), MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            if (GetLANPortNumber() == 0) {
                MessageBoxForm.Show(string.Format(LanguageManage.L("Please select at least one instrument port to connect to Router LAN port.")), LanguageManage.L("Message"), MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike the parameterless overload, this asks for no confirmation. It drops the report
        /// only when FindPort reports that the report covers the given port.
        /// </summary>
        public void ClearReport(UInt16 cid, Byte bid, Byte pid) {
            if (report_ == null) {
                return;
            }

            if (report_.FindPort(cid, bid, pid)) {
                report_ = null;

                update_report = true;
                update_toolbar = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Each source MAC is cloned, so the group dialog edits copies. The list order follows
        /// sel_ports_ and skips ports without a config.
        /// </summary>
        private List<Byte[]> GetSAList() {
            List<Byte[]> returnVal = new List<Byte[]>();

            foreach (Port pt in sel_ports_.Values) {
                if (pt.config != null) {
                    PerPortRouterNatConfig per_port_config = pt.config;
                    returnVal.Add((Byte[])per_port_config.sa.Clone());
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Writes the edited MACs back in the order GetSAList produced them. i advances only for
        /// ports with a config, matching the skip in GetSAList, so entry i goes back to the port it
        /// came from.
        /// </summary>
        private void GroutSetSA(List<Byte[]> sas) {
            int i = 0;
            foreach (Port pt in sel_ports_.Values) {
                if (pt.config != null) {
                    pt.config.SetSA(sas[i++]);
                }
            }
        }

        /// <summary>
        /// Posts the selected ports with the SetToDefault code. No local state changes here.
        /// </summary>
        private void SettoDefault() {
            CommonUseEventArgs.PostEvent((object)this, EventHandler, (int)EventType.SetToDefault, (PortBase[])sel_ports_.Values.ToArray(), (object[])null, (object[])null, false);
        }

        /// <summary>
        /// Only an explicit Yes discards the report. The report cells then return to their Auto
        /// Detect placeholders.
        /// </summary>
        public void ClearReport() {
            DialogResult ret = CommonUse.Forms.MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("All results will be lost! Click YES to clear all the results or NO to Cancel."), CommonUse.Language.LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None);
            if (ret != DialogResult.Yes) {
                return;
            }

            report_ = null;

            update_report = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// The dialog gets the unselected and selected ports. On OK, the ports the user deselected
        /// are removed first and then the new ones are added, each looked up in all_ports_ so the
        /// same Port object is shared.
        /// </summary>
        private void SelectPorts() {
            SelectPortForm sf = new SelectPortForm();
            PortBase[] unsel_old = Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(), sel_ports_.Values.ToArray());
            sf.SetUnselectedPorts(unsel_old);
            sf.SetSelectedPorts(sel_ports_.Values.ToArray());

            if (sf.ShowDialog() == DialogResult.OK) {
                PortBase[] new_sel_ports = sf.SelNewPorts;

                foreach (var pb in sf.UnselOldPorts) {
                    sel_ports_.Remove(pb.uid);
                }

                foreach (PortBase pb in new_sel_ports) {
                    sel_ports_.Add(pb.uid, all_ports_[pb.uid]);
                    all_ports_[pb.uid].update_config = true;
                }

                // Any change to the selection discards the current report.
                report_ = null;
                update_toolbar = true;
                update_grid_ui = true;
                update_config_ns = true;

                update_toolbar = true;
                update_report = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Empties the report's contents and the whole selection. The Port objects stay in
        /// all_ports_.
        /// </summary>
        private void ResetPorts() {
            if (report_ != null) {
                report_.Clear();
            }
            sel_ports_.Clear();

            update_toolbar = true;
            update_grid_ui = true;
            update_config_ns = true;
            update_report = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Turns off edit mode on both grids before anything else, to end any open cell editor
        /// before configs are collected.
        /// </summary>
        private void Start() {
            fpSpread_dut.EditMode = false;
            fpSpread_ns.EditMode = false;

            if (config_ == null) {
                return;
            }

            if (CheckInput() == false) {
                return;
            }

            // The configs are added by reference in uid order, so the posted array shares objects
            // with this form.
            List<PerPortRouterNatConfig> configs = new List<PerPortRouterNatConfig>();
            foreach (Port pt in sel_ports_.Values) {
                configs.Add(pt.config);
            }

            // The old report is cleared and repainted before posting, so the gray cells show Auto
            // Detect while the task runs.
            if (report_ != null) {
                report_.Clear();
                report_ = null;
            }
            update_report = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent((object)this, EventHandler, (int)EventType.Start, (object)configs.ToArray(), (object)config_, false);
        }

        private void Stop() {
            CommonUseEventArgs.PostEvent((object)this, EventHandler, (int)EventType.Stop, (object)null, (object)null, false);
        }

        /// <summary>
        /// Toggles the state and repaints the toolbar. While keep alive is on, timer1 runs so
        /// timer1_Tick can blink the icon, and the matching start or stop code is posted.
        /// </summary>
        private void KeepAlive() {
            enable_keep_alive = !enable_keep_alive;
            update_toolbar = true;
            TransferDataToWindow();

            timer1.Enabled = enable_keep_alive;
            if (this.enable_keep_alive) {
                CommonUseEventArgs.PostEvent((object)this, EventHandler, (int)EventType.StartKeepAlive, (object)null, (object)null, false);
            }
            else {
                CommonUseEventArgs.PostEvent((object)this, EventHandler, (int)EventType.StopKeepAlive, (object)null, (object)null, false);
            }
        }

        /// <summary>
        /// Needs a report to send; the toolbar enables this button only for a passing one.
        /// </summary>
        private void SetToStream() {
            if (report_ == null) {
                return;
            }

            CommonUseEventArgs.PostEvent((object)this, EventHandler, (int)EventType.SetToStream, (object)report_, (object)null, false);
        }

        /// <summary>
        /// Handles editor-level changes in the router grid. After bounds checks, events whose
        /// sender is not the active cell's column or cell type are ignored.
        /// </summary>
        private void OnGridValueChanged_dut(object sender, EventArgs e) {
            int row = fpSpread1_Sheet_dut.ActiveRowIndex;
            int col = fpSpread1_Sheet_dut.ActiveColumnIndex;

            if ((col < 0) || (col > fpSpread1_Sheet_dut.ColumnCount - 1)) {
                return;
            }
            if ((row < 0) || (row > fpSpread1_Sheet_dut.RowCount - 1)) {
                return;
            }

            if (fpSpread1_Sheet_dut.Columns.Get(col).CellType != sender && fpSpread1_Sheet_dut.Cells[row, col].CellType != sender) {
                return;
            }

            object val = fpSpread1_Sheet_dut.Cells[row, col].Value;
            string text = fpSpread1_Sheet_dut.Cells[row, col].Text;

            // For checkboxes, non-editable cells and unchanged values are dropped. The value is
            // compared with the one captured in fpSpread_dut_MouseDown.
            if (fpSpread1_Sheet_dut.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                if (SpGridHelper.IsCellEditable(fpSpread1_Sheet_dut, row, col) == false) {
                    return;
                }
                if (cur_checkbox_value_dut == Convert.ToBoolean(val)) {
                    return;  // value not changed, ignore, this is just a editor change events
                }
                cur_checkbox_value_dut = Convert.ToBoolean(val);
            }
            if (fpSpread1_Sheet_dut.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType) {
                if (cur_combox_text_dut == text) {
                    return;  // value not changed, ignore, this is just a editor change events
                }
                cur_combox_text_dut = text;
            }

            // A checkbox change affects only the router's own row, so only the upper grid is
            // marked for repaint.
            if (fpSpread1_Sheet_dut.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                SaveCellValue_dut(row, col);
                if (HasSuccessResult()) {
                    report_.Clear();
                }

                update_report = true;
                update_toolbar = true;
                update_config_dut = true;
                TransferDataToWindow();
            }
            // A combo change, such as the connection type, also decides how the port rows show
            // SIP. For example, switching WAN from DHCP to Static IP turns each WAN port's SIP
            // cell from Auto Detect into an editable address.
            if (fpSpread1_Sheet_dut.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType) {
                SaveCellValue_dut(row, col);
                if (HasSuccessResult()) {
                    report_.Clear();
                }

                foreach (Port pt in sel_ports_.Values) {
                    pt.update_config = true;
                }

                update_report = true;
                update_toolbar = true;
                update_config_dut = true;
                update_config_ns = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Same filtering as OnGridValueChanged_dut. After filtering, the change is saved only for
        /// the port named by the row's uid.
        /// </summary>
        private void OnGridValueChanged_ns(object sender, EventArgs e) {
            int row = fpSpread1_Sheet_ns.ActiveRowIndex;
            int col = fpSpread1_Sheet_ns.ActiveColumnIndex;

            if ((col < 0) || (col > fpSpread1_Sheet_ns.ColumnCount - 1)) {
                return;
            }
            if ((row < 0) || (row > fpSpread1_Sheet_ns.RowCount - 1)) {
                return;
            }

            if (fpSpread1_Sheet_ns.Columns.Get(col).CellType != sender && fpSpread1_Sheet_ns.Cells[row, col].CellType != sender) {
                return;
            }

            object val = fpSpread1_Sheet_ns.Cells[row, col].Value;
            string text = fpSpread1_Sheet_ns.Cells[row, col].Text;

            if (fpSpread1_Sheet_ns.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                if (SpGridHelper.IsCellEditable(fpSpread1_Sheet_ns, row, col) == false) {
                    return;
                }
                if (cur_checkbox_value_ns == Convert.ToBoolean(val)) {
                    return;  // value not changed, ignore, this is just a editor change events
                }
                cur_checkbox_value_ns = Convert.ToBoolean(val);
            }
            if (fpSpread1_Sheet_ns.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType) {
                if (cur_combox_text_ns == text) {
                    return;  // value not changed, ignore, this is just a editor change events
                }
                cur_combox_text_ns = text;
            }

            // The row Tag holds the port uid. Rows whose uid is not in the selection are ignored.
            UInt32 uid = Convert.ToUInt32(fpSpread1_Sheet_ns.Rows[row].Tag);
            if (!sel_ports_.ContainsKey(uid)) {
                return;
            }

            // Only the edited port's row is marked for repaint, so a VLAN toggle can switch its
            // VID cell between gray and editable.
            if (fpSpread1_Sheet_ns.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                SaveCellValue_ns(row, col);
                if (HasSuccessResult()) {
                    report_.Clear();
                }

                sel_ports_[uid].update_config = true;
                update_report = true;
                update_toolbar = true;
                update_config_ns = true;
                TransferDataToWindow();
            }
            if (fpSpread1_Sheet_ns.Columns.Get(col).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType) {
                SaveCellValue_ns(row, col);
                if (HasSuccessResult()) {
                    report_.Clear();
                }

                sel_ports_[uid].update_config = true;
                update_report = true;
                update_toolbar = true;
                update_config_ns = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Hides the menu first, so no menu stays open behind a following dialog. A null config_ or
        /// a sender that is not a ContextMenuStrip exits early.
        /// </summary>
        private void contextMenuStrip_dut_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            if (config_ == null) {
                return;
            }

            var sd = sender as System.Windows.Forms.ContextMenuStrip;
            if (sd == null) {
                return;
            }
            sd.Hide();

            string itemtext = e.ClickedItem.Name;
            switch (itemtext) {
            // The connection type is set for WAN and LAN together, so after this item both router
            // rows have the same type.
            case "toolStripMenuItem_dhcp":
                config_.dut_wan.dhcp_type = RouterNatConfig.DhcpType_DHCP;
                config_.dut_lan.dhcp_type = RouterNatConfig.DhcpType_DHCP;
                break;
            case "toolStripMenuItem_static_ip":
                config_.dut_wan.dhcp_type = RouterNatConfig.DhcpType_StaticIP;
                config_.dut_lan.dhcp_type = RouterNatConfig.DhcpType_StaticIP;
                break;
            case "toolStripMenuItem_dhcp_timeout":
                UInt16 group_val = 0;
                // Only a confirmed dialog (true) changes anything. The same timeout then goes to
                // both the WAN and the LAN row.
                bool checkok = CommonUse.Forms.GroupConfig.GroupConfig_UInt16(this.fpSpread1_Sheet_dut, LanguageManage.L("Group DHCP Timeout Configuration"),
                    LanguageManage.L("Input DHCP Timeout"), LanguageManage.L("DHCP Timeout(s)"),
                    3, 200, out group_val, (int)ColIndex_DUT.DHCPTimeout, 0);
                if (checkok == true) {
                    config_.dut_wan.dhcp_timeout = group_val;
                    config_.dut_lan.dhcp_timeout = group_val;
                }
                break;
            case "toolStripMenuItem_wan":
                foreach (Port pt in sel_ports_.Values) {
                    pt.config.conn_to_router = RouterNatConfig.ConnToRouter_WAN;
                }
                break;
            case "toolStripMenuItem_lan":
                foreach (Port pt in sel_ports_.Values) {
                    pt.config.conn_to_router = RouterNatConfig.ConnToRouter_LAN;
                }
                break;
            }

            // Whatever the item, a passing report is cleared and every area is repainted.
            if (HasSuccessResult()) {
                report_.Clear();
            }

            foreach (Port pt in sel_ports_.Values) {
                pt.update_config = true;
            }

            update_config_dut = true;
            update_config_ns = true;
            update_report = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Applies the header menus of the port grid to every selected port. Changes are written to
        /// the port configs, and all rows are then marked for repaint.
        /// </summary>
        private void contextMenuStrip_ns_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            if (config_ == null) {
                return;
            }

            var sd = sender as System.Windows.Forms.ContextMenuStrip;
            if (sd == null) {
                return;
            }
            sd.Hide();

            string itemtext = e.ClickedItem.Name;
            switch (itemtext) {
            case "toolStripMenuItem_wan":
                foreach (Port pt in sel_ports_.Values) {
                    pt.config.conn_to_router = RouterNatConfig.ConnToRouter_WAN;
                }
                break;
            case "toolStripMenuItem_lan":
                foreach (Port pt in sel_ports_.Values) {
                    pt.config.conn_to_router = RouterNatConfig.ConnToRouter_LAN;
                }
                break;
            // Reads the current MACs in selection order and writes them back in the same order
            // only when the dialog confirms.
            case "toolStripMenuItem_sa_config":
                List<Byte[]> group_val = GetSAList();
                bool checkok = CommonUse.Forms.GroupConfig.GroupConfig_MAC(this.fpSpread1_Sheet_ns, LanguageManage.L("Group Source MAC Configuration"), "Source MAC", ref group_val, (int)ColIndex_NS.SA, -1);
                if (checkok == true) {
                    GroutSetSA(group_val);
                }
                break;
            // These three items act on enable_vlan, whatever column was stored in their Tag.
            case "toolStripMenuItem_enable_all":
                foreach (Port pt in sel_ports_.Values) {
                    if (pt.config != null) {
                        pt.config.enable_vlan = true;
                    }
                }
                break;
            case "toolStripMenuItem_disable_all":
                foreach (Port pt in sel_ports_.Values) {
                    if (pt.config != null) {
                        pt.config.enable_vlan = false;
                    }
                }
                break;
            case "toolStripMenuItem_invert_all":
                foreach (Port pt in sel_ports_.Values) {
                    if (pt.config != null) {
                        PerPortRouterNatConfig cfg = pt.config;
                        cfg.enable_vlan = !cfg.enable_vlan;
                    }
                }
                break;
            // VIDs go only to ports with VLAN enabled, and i advances only for those. So the k-th
            // returned VID goes to the k-th VLAN-enabled port in uid order.
            case "toolStripMenuItem_configvid":
                UInt16[] group_val_vid;
                int row = SpGridHelper.GetRowCount(this.fpSpread1_Sheet_ns, (int)ColIndex_NS.VID, true, true);
                bool vid_checkok = CommonUse.Forms.GroupConfig.GroupConfig_VID(this.fpSpread1_Sheet_ns, row, out group_val_vid, (int)ColIndex_NS.VID, -1, "", 0);
                if (vid_checkok) {
                    int i = 0;
                    foreach (Port pt in sel_ports_.Values) {
                        if (pt.config != null) {
                            PerPortRouterNatConfig cfg = pt.config;
                            if (cfg.enable_vlan == true) {
                                cfg.SetVid(group_val_vid[i++]);
                            }
                        }
                    }
                }
                break;

            // Unlike VID, every selected port with a config takes the next returned UDP source
            // port.
            case "toolStripMenuItem_udp_sport":
                UInt16[] group_val_udp_sport;
                int rows_udp_sport = SpGridHelper.GetRowCount(this.fpSpread1_Sheet_ns, (int)ColIndex_NS.UDP_SP, true, true);
                bool checkok_udp_sport = CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(this.fpSpread1_Sheet_ns, LanguageManage.L("Group UDP SPort Configuration"), LanguageManage.L("UDP SPort"), rows_udp_sport, out group_val_udp_sport, (int)ColIndex_NS.UDP_SP, -1, 0);
                if (checkok_udp_sport == true) {
                    int i = 0;
                    foreach (Port pt in sel_ports_.Values) {
                        if (pt.config != null) {
                            pt.config.SetUDPSport(group_val_udp_sport[i++]);
                        }
                    }
                }
                break;

            }

            if (HasSuccessResult()) {
                report_.Clear();
            }

            foreach (Port pt in sel_ports_.Values) {
                pt.update_config = true;
            }

            update_config_ns = true;
            update_report = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Only the ConnectionType and DHCPTimeout headers have menus. The menu is still shown when
        /// the column is not editable, but disabled.
        /// </summary>
        private void ShowContextMenu_ColHead_dut(int col, int head_row) {
            bool col_editable = SpGridHelper.IsColEditable(fpSpread1_Sheet_dut, col);

            switch (col) {
            case (int)ColIndex_DUT.ConnectionType:
                contextMenuStrip_dhcp_type.Enabled = col_editable;
                contextMenuStrip_dhcp_type.Show(Cursor.Position);
                break;
            case (int)ColIndex_DUT.DHCPTimeout:
                contextMenuStrip_dhcp_timeout.Enabled = col_editable;
                contextMenuStrip_dhcp_timeout.Show(Cursor.Position);
                break;
            }
        }

        /// <summary>
        /// A right click on a column header opens the group menu. A right click on a data cell
        /// opens the copy/paste menu, whose callback saves each pasted cell.
        /// </summary>
        private void fpSpread_dut_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
            if (e.ColumnHeader && e.Button == MouseButtons.Right) {
                ShowContextMenu_ColHead_dut(e.Column, e.Row);
            }
            else if (e.ColumnHeader == false && e.RowHeader == false
            && e.Row < fpSpread_dut.ActiveSheet.RowCount && e.Button == MouseButtons.Right) {
                CommonUse.Spread9.SpGridCopyPasteMenu.DoCopyPaste(fpSpread_dut.ActiveSheet, e.Row, e.Column, fpSpread_dut_Sheet_CellChanged);
            }
        }

        /// <summary>
        /// Checkbox columns are checked first and get the Enable/Disable/Invert menu, with the
        /// column stored in each item's Tag. Other headers fall through to the per-column menus.
        /// </summary>
        private void ShowContextMenu_ColHead_ns(int col, int head_row) {
            bool col_editable = SpGridHelper.IsColEditable(fpSpread1_Sheet_ns, col);

            if (SpGridHelper.IsColCheckBoxType(fpSpread1_Sheet_ns, col)) {
                contextMenuStrip_check.Enabled = col_editable;
                this.toolStripMenuItem_enable_all.Tag = col;
                this.toolStripMenuItem_disable_all.Tag = col;
                this.toolStripMenuItem_invert_all.Tag = col;
                contextMenuStrip_check.Show(Cursor.Position);
                return;
            }

            switch (col) {
            case (int)ColIndex_NS.ConnetToRouter:
                contextMenuStrip_conn_to_router.Enabled = col_editable;
                contextMenuStrip_conn_to_router.Show(Cursor.Position);
                break;
            case (int)ColIndex_NS.SA:
                contextMenuStrip_sa.Enabled = col_editable;
                contextMenuStrip_sa.Show(Cursor.Position);
                break;
            case (int)ColIndex_NS.VID:
                contextMenuStrip_vid.Enabled = col_editable;
                contextMenuStrip_vid.Show(Cursor.Position);
                break;
            case (int)ColIndex_NS.UDP_SP:
                contextMenuStrip_udp_sport.Enabled = col_editable;
                contextMenuStrip_udp_sport.Show(Cursor.Position);
                break;
            }
        }

        /// <summary>
        /// Mirrors fpSpread_dut_CellClick for the port grid. Pasted cells are saved through
        /// fpSpread_ns_Sheet_CellChanged.
        /// </summary>
        private void fpSpread_ns_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
            if (e.ColumnHeader && e.Button == MouseButtons.Right) {
                ShowContextMenu_ColHead_ns(e.Column, e.Row);
            }
            else if (e.ColumnHeader == false && e.RowHeader == false
            && e.Row < fpSpread_ns.ActiveSheet.RowCount && e.Button == MouseButtons.Right) {
                CommonUse.Spread9.SpGridCopyPasteMenu.DoCopyPaste(fpSpread_ns.ActiveSheet, e.Row, e.Column, fpSpread_ns_Sheet_CellChanged);
            }
        }

        /// <summary>
        /// Copies one cell of the router grid back into config_ after the row and column bounds
        /// checks. The LAN row selects dut_lan and any other row selects dut_wan.
        /// </summary>
        private void SaveCellValue_dut(int row, int col) {
            if ((col < 0) || (col > this.fpSpread1_Sheet_dut.ColumnCount - 1)) {
                return;
            }
            if ((row < 0) || (row > this.fpSpread1_Sheet_dut.RowCount - 1)) {
                return;
            }

            RouterNatConfig.DUT_Config dutconf;
            if (row == (int)RowIndex_DUT.LAN) {
                dutconf = config_.dut_lan;
            }
            else {
                dutconf = config_.dut_wan;
            }

            object val = this.fpSpread1_Sheet_dut.Cells[row, col].Value;
            string text = this.fpSpread1_Sheet_dut.Cells[row, col].Text;

            // The SA column has no case, because it only shows detected values.
            switch (col) {
            case (int)ColIndex_DUT.ConnectionType:
                dutconf.dhcp_type = Convert.ToByte(val);
                break;
            case (int)ColIndex_DUT.SkipDHCP:
                dutconf.skip_dhcp_if_valid = Convert.ToBoolean(val);
                break;
            case (int)ColIndex_DUT.DHCPTimeout:
                dutconf.SetDhcpTimeout(Convert.ToUInt16(val));
                break;
            case (int)ColIndex_DUT.SIP:
                // The SIP text is parsed only in Static IP mode. In DHCP mode the cell holds the
                // Auto Detect placeholder, not an address.
                if (dutconf.dhcp_type == RouterNatConfig.DhcpType_StaticIP) {
                    Byte[] iptemp = Helper_IP.IPv4StringToByteArray(text);
                    dutconf.SetSIPv4(iptemp);
                }
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Copies one cell of the port grid into the config of the port named by the row uid. Rows
        /// of unselected ports or ports without a config are ignored.
        /// </summary>
        private void SaveCellValue_ns(int row, int col) {
            if ((col < 0) || (col > this.fpSpread1_Sheet_ns.ColumnCount - 1)) {
                return;
            }
            if ((row < 0) || (row > this.fpSpread1_Sheet_ns.RowCount - 1)) {
                return;
            }

            UInt32 uid = Convert.ToUInt32(this.fpSpread1_Sheet_ns.Rows[row].Tag);
            if (!sel_ports_.ContainsKey(uid)) {
                return;
            }

            Port port = sel_ports_[uid];
            if (port.config == null) {
                return;
            }
            PerPortRouterNatConfig portconf = port.config;

            object val = this.fpSpread1_Sheet_ns.Cells[row, col].Value;
            string text = this.fpSpread1_Sheet_ns.Cells[row, col].Text;

            switch (col) {
            case (int)ColIndex_NS.ConnetToRouter:
                portconf.conn_to_router = Convert.ToByte(val);
                break;
            case (int)ColIndex_NS.SA: {
                    Byte[] atemp = Helper_MAC.MACStringToByteArray(text);
                    portconf.SetSA(atemp);
                }
                break;
            case (int)ColIndex_NS.EnableVLAN:
                portconf.SetVlan(Convert.ToBoolean(val));
                break;
            case (int)ColIndex_NS.VID:
                portconf.SetVid(Convert.ToUInt32(val));
                break;
            // The address goes to the WAN or the LAN static-IP field depending on which router
            // side the port connects to. It is stored only when that side uses Static IP.
            case (int)ColIndex_NS.SIP:  // only enabled by ui when ipv4
                if (portconf.conn_to_router == RouterNatConfig.ConnToRouter_WAN) {
                    if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_StaticIP) {
                        Byte[] iptemp = Helper_IP.IPv4StringToByteArray(text);
                        portconf.SetSIPv4_WAN(iptemp);
                    }
                }
                if (portconf.conn_to_router == RouterNatConfig.ConnToRouter_LAN) {
                    if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_StaticIP) {
                        Byte[] iptemp = Helper_IP.IPv4StringToByteArray(text);
                        portconf.SetSIPv4_LAN(iptemp);
                    }
                }
                break;
            case (int)ColIndex_NS.UDP_SP:
                portconf.SetUDPSport(Convert.ToUInt32(val));
                break;
            }

            // Set after every save that reaches this point, including columns that have no case,
            // such as Port and Mapping.
            port.config.dirty = true;
        }

        /// <summary>
        /// Callback from the copy/paste menu for the router grid. It saves the pasted cell, clears
        /// a passing report and repaints the upper grid.
        /// </summary>
        private void fpSpread_dut_Sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e) {
            SaveCellValue_dut(e.Row, e.Column);
            if (HasSuccessResult()) {
                report_.Clear();
            }

            update_report = true;
            update_toolbar = true;
            update_config_dut = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Callback from the copy/paste menu for the port grid. It saves the pasted cell, clears a
        /// passing report and repaints the port rows.
        /// </summary>
        private void fpSpread_ns_Sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e) {
            SaveCellValue_ns(e.Row, e.Column);
            if (HasSuccessResult()) {
                report_.Clear();
            }

            update_report = true;
            update_toolbar = true;
            update_config_ns = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Commit-level change event. Checkbox columns are skipped here because
        /// OnGridValueChanged_dut already handles them, which keeps them from being saved again.
        /// </summary>
        private void fpSpread_dut_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e) {
            if (fpSpread1_Sheet_dut.Columns.Get(e.Column).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                return;
            }

            SaveCellValue_dut(e.Row, e.Column);
            if (HasSuccessResult()) {
                report_.Clear();
            }

            update_report = true;
            update_toolbar = true;
            update_config_dut = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Same as fpSpread_dut_Change for the port grid. Checkbox columns are left to
        /// OnGridValueChanged_ns.
        /// </summary>
        private void fpSpread_ns_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e) {
            if (fpSpread1_Sheet_ns.Columns.Get(e.Column).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                return;
            }

            SaveCellValue_ns(e.Row, e.Column);
            if (HasSuccessResult()) {
                report_.Clear();
            }

            update_report = true;
            update_toolbar = true;
            update_config_ns = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Records the clicked cell's value before its editor opens. The EditorValueChanged handler
        /// compares against it to tell real changes from editor noise. Only viewport hits with a
        /// valid row and column count.
        /// </summary>
        private void fpSpread_dut_MouseDown(object sender, MouseEventArgs e) {
            FarPoint.Win.Spread.HitTestInformation ht = this.fpSpread_dut.HitTest(e.X, e.Y);
            if (ht.Type == FarPoint.Win.Spread.HitTestType.Viewport) {
                if ((ht.ViewportInfo.Row != -1) && (ht.ViewportInfo.Column != -1)) {
                    if (fpSpread1_Sheet_dut.Columns.Get(ht.ViewportInfo.Column).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                        if (SpGridHelper.IsCellEditable(fpSpread1_Sheet_dut, ht.ViewportInfo.Row, ht.ViewportInfo.Column) == false) {
                            return;
                        }
                        object val = fpSpread1_Sheet_dut.Cells[ht.ViewportInfo.Row, ht.ViewportInfo.Column].Value;
                        cur_checkbox_value_dut = Convert.ToBoolean(val);
                    }
                    if (fpSpread1_Sheet_dut.Columns.Get(ht.ViewportInfo.Column).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType) {
                        object val = fpSpread1_Sheet_dut.Cells[ht.ViewportInfo.Row, ht.ViewportInfo.Column].Value;
                        string text = fpSpread1_Sheet_dut.Cells[ht.ViewportInfo.Row, ht.ViewportInfo.Column].Text;
                        cur_combox_text_dut = text;
                    }
                }
            }
        }

        /// <summary>
        /// Same capture as fpSpread_dut_MouseDown, writing into the port-grid fields
        /// cur_checkbox_value_ns and cur_combox_text_ns.
        /// </summary>
        private void fpSpread_ns_MouseDown(object sender, MouseEventArgs e) {
            FarPoint.Win.Spread.HitTestInformation ht = this.fpSpread_ns.HitTest(e.X, e.Y);
            if (ht.Type == FarPoint.Win.Spread.HitTestType.Viewport) {
                if ((ht.ViewportInfo.Row != -1) && (ht.ViewportInfo.Column != -1)) {
                    if (fpSpread1_Sheet_ns.Columns.Get(ht.ViewportInfo.Column).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType) {
                        if (SpGridHelper.IsCellEditable(fpSpread1_Sheet_ns, ht.ViewportInfo.Row, ht.ViewportInfo.Column) == false) {
                            return;
                        }
                        object val = fpSpread1_Sheet_ns.Cells[ht.ViewportInfo.Row, ht.ViewportInfo.Column].Value;
                        cur_checkbox_value_ns = Convert.ToBoolean(val);
                    }
                    if (fpSpread1_Sheet_ns.Columns.Get(ht.ViewportInfo.Column).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType) {
                        object val = fpSpread1_Sheet_ns.Cells[ht.ViewportInfo.Row, ht.ViewportInfo.Column].Value;
                        string text = fpSpread1_Sheet_ns.Cells[ht.ViewportInfo.Row, ht.ViewportInfo.Column].Text;
                        cur_combox_text_ns = text;
                    }
                }
            }
        }

        /// <summary>
        /// Writes straight into config_ without clearing the report or repainting. ShowConfig_dut
        /// also sets Checked, which raises this event with the same value.
        /// </summary>
        private void checkBox_wan_first_CheckedChanged(object sender, EventArgs e) {
            config_.wan_first = checkBox_wan_first.Checked;
        }

        private void RouterNatForm_FormClosing(object sender, FormClosingEventArgs e) {
            EventHandler = null;
        }

        /// <summary>
        /// Returns without blinking when keep alive is on but no passing report exists. Otherwise,
        /// every 1000 ms the blink state flips and the toolbar picks the grey or colored icon.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            if (!HasSuccessResult() && enable_keep_alive) {
                return;
            }

            keep_alive_image_is_grey = !keep_alive_image_is_grey;
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Writes config_ into the two router rows. SA always shows the Auto Detect placeholder
        /// here, and ShowReport replaces it when a result passes.
        /// </summary>
        private void ShowConfig_dut() {
            if (config_ == null) {
                return;
            }

            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.ConnectionType].Value = config_.dut_wan.dhcp_type;
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SkipDHCP].Value = config_.dut_wan.skip_dhcp_if_valid;
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SA].Value = LanguageManage.L("Auto Detect");
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.DHCPTimeout].Value = config_.dut_wan.dhcp_timeout;
            // In DHCP mode Skip DHCP and the timeout are editable, while SIP becomes a read-only
            // gray cell with Auto Detect. In Static IP mode the first two are grayed and SIP turns
            // back into an editable address.
            if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SkipDHCP, false);
                SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.DHCPTimeout, false);
                SpGridHelper.SetCellToGeneralType(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP);
                SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP, true);
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP].Value = LanguageManage.L("Auto Detect");
            }
            if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_StaticIP) {
                SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SkipDHCP, true);
                SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.DHCPTimeout, true);
                SpGridHelper.ResetCellType(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP);
                SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_dut, (int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP, false);
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP].Value = Helper_IP.IPByteArrayToString(config_.dut_wan.static_ip);
            }

            // The LAN row gets the same treatment without Skip DHCP, which keeps the N/A set in
            // InitGrid_DUT.
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.ConnectionType].Value = config_.dut_lan.dhcp_type;
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.DHCPTimeout].Value = config_.dut_lan.dhcp_timeout;
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SA].Value = LanguageManage.L("Auto Detect");
            // The LAN static address is stored in the SIP cell's Tag before the mode-specific
            // branch writes the cell's Value.
            fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP].Tag = Helper_IP.IPByteArrayToString(config_.dut_lan.static_ip);
            if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread1_Sheet_dut, (int)RowIndex_DUT.LAN, (int)ColIndex_DUT.DHCPTimeout, false);
                SpGridHelper.SetCellToGeneralType(fpSpread1_Sheet_dut, (int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP);
                SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_dut, (int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP, true);
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP].Value = LanguageManage.L("Auto Detect");
            }
            if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_StaticIP) {
                SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread1_Sheet_dut, (int)RowIndex_DUT.LAN, (int)ColIndex_DUT.DHCPTimeout, true);
                SpGridHelper.ResetCellType(fpSpread1_Sheet_dut, (int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP);
                SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_dut, (int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP, false);
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP].Value = Helper_IP.IPByteArrayToString(config_.dut_lan.static_ip);
            }

            checkBox_wan_first.Checked = config_.wan_first;
        }

        /// <summary>
        /// Sizes the sheet to the selection, then rewrites only the rows of ports with a config
        /// that are marked for update.
        /// </summary>
        private void ShowConfig_ns() {
            if (config_ == null) {
                return;
            }

            SpGridHelper.SetRowCount(fpSpread1_Sheet_ns, sel_ports_.Values.ToArray());

            // i is incremented for every port, even skipped ones, so row i always belongs to the
            // i-th selected port.
            int i = -1;
            foreach (var pt in sel_ports_.Values) {
                i++;
                if (pt.config != null && pt.update_config == true) {
                    PerPortRouterNatConfig config = pt.config;

                    fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.Port].Tag = pt.uid;
                    fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.Port].Value = LanguageManage.L(pt.PortName);
                    fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.ConnetToRouter].Value = config.conn_to_router;
                    fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.SA].Value = Helper_MAC.MACByteArrayToString(config.sa);
                    fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.EnableVLAN].Value = config.enable_vlan;
                    fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.VID].Value = config.vid;
                    fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.UDP_SP].Value = config.udp_sport;
                    // VID is grayed and read-only while VLAN is off for that port.
                    SpGridHelper.SetCellToReadOnlyWithGrayText(this.fpSpread1_Sheet_ns, i, (int)ColIndex_NS.VID, (config.enable_vlan == false));
                    // For a WAN port, SIP follows the router WAN mode and Mapping is n/a. For a
                    // LAN port, SIP follows the LAN mode and Mapping waits for detection.
                    if (config.conn_to_router == RouterNatConfig.ConnToRouter_WAN) {
                        if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                            SpGridHelper.SetCellToGeneralType(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP);
                            SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP, true);
                            fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.SIP].Value = LanguageManage.L("Auto Detect");
                        }
                        if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_StaticIP) {
                            SpGridHelper.ResetCellType(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP);
                            SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP, false);
                            fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.SIP].Value = Helper_IP.IPByteArrayToString(config.wan_static_ip);
                        }
                        fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.Mapping].Value = LanguageManage.L("n/a");
                    }
                    if (config.conn_to_router == RouterNatConfig.ConnToRouter_LAN) {
                        if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                            SpGridHelper.SetCellToGeneralType(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP);
                            SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP, true);
                            fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.SIP].Value = LanguageManage.L("Auto Detect");
                        }
                        if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_StaticIP) {
                            SpGridHelper.ResetCellType(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP);
                            SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet_ns, i, (int)ColIndex_NS.SIP, false);
                            fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.SIP].Value = Helper_IP.IPByteArrayToString(config.lan_static_ip);
                        }
                        fpSpread1_Sheet_ns.Cells[i, (int)ColIndex_NS.Mapping].Value = LanguageManage.L("Auto Detect");
                    }

                    pt.update_config = false;
                }
            }
        }

        /// <summary>
        /// Without a passing report, the detected cells show placeholders. SIP cells are
        /// overwritten only in DHCP mode, so typed static addresses stay.
        /// </summary>
        private void ShowReport() {
            if ((report_ == null) || (report_ != null && report_.result != RouterNatTask.Result.Pass)) {
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SA].Value = CommonUse.Language.LanguageManage.L("Auto Detect");
                if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                    fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP].Value = CommonUse.Language.LanguageManage.L("Auto Detect");
                }
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SA].Value = CommonUse.Language.LanguageManage.L("Auto Detect");
                if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                    fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP].Value = CommonUse.Language.LanguageManage.L("Auto Detect");
                }
                for (int row = 0; row < fpSpread1_Sheet_ns.RowCount; row++) {
                    // Reads the connection side from the grid cell, not from the config, so
                    // ShowConfig_ns must have filled the rows first.
                    Byte conn_to_router_type = Convert.ToByte(fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.ConnetToRouter].Value);
                    if (conn_to_router_type == RouterNatConfig.ConnToRouter_WAN) {
                        if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                            fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.SIP].Value = CommonUse.Language.LanguageManage.L("Auto Detect");
                        }
                        fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.Mapping].Value = "n/a";
                    }
                    if (conn_to_router_type == RouterNatConfig.ConnToRouter_LAN) {
                        if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                            fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.SIP].Value = CommonUse.Language.LanguageManage.L("Auto Detect");
                        }
                        fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.Mapping].Value = CommonUse.Language.LanguageManage.L("Auto Detect");
                    }
                }
            }
            else if (report_.result == RouterNatTask.Result.Pass) {
                // On Pass, the router MACs come from the report. SIP is taken from the report only
                // on sides in DHCP mode.
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SA].Value = CommonUse.Helper_MAC.MACByteArrayToString(report_.dut_wan.sa);
                if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                    fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.WAN, (int)ColIndex_DUT.SIP].Value = CommonUse.Helper_IP.IPByteArrayToString(report_.dut_wan.sip);
                }
                fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SA].Value = CommonUse.Helper_MAC.MACByteArrayToString(report_.dut_lan.sa);
                if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                    fpSpread1_Sheet_dut.Cells[(int)RowIndex_DUT.LAN, (int)ColIndex_DUT.SIP].Value = CommonUse.Helper_IP.IPByteArrayToString(report_.dut_lan.sip);
                }
                for (int row = 0; row < fpSpread1_Sheet_ns.RowCount; row++) {
                    // Each row's uid finds its port. WAN rows all show the single ns_wan address,
                    // while LAN rows show their own result and mapping from the report.
                    UInt32 uid = Convert.ToUInt32(fpSpread1_Sheet_ns.Rows[row].Tag);
                    Port port = sel_ports_[uid];
                    Byte conn_to_router_type = Convert.ToByte(fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.ConnetToRouter].Value);

                    if (conn_to_router_type == RouterNatConfig.ConnToRouter_WAN) {
                        if (config_.dut_wan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                            fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.SIP].Value = CommonUse.Helper_IP.IPByteArrayToString(report_.ns_wan.sip);
                        }
                        fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.Mapping].Value = "n/a";
                    }
                    if (conn_to_router_type == RouterNatConfig.ConnToRouter_LAN) {
                        NS_LAN_Result ns_result = report_.GetNSResult(port.cid, port.bid, port.pid);
                        if (config_.dut_lan.dhcp_type == RouterNatConfig.DhcpType_DHCP) {
                            fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.SIP].Value = CommonUse.Helper_IP.IPByteArrayToString(ns_result.sip);
                        }
                        fpSpread1_Sheet_ns.Cells[row, (int)ColIndex_NS.Mapping].Value = report_.GetMapping(port.cid, port.bid, port.pid);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the flagged steps in a fixed order: router rows, port rows, report cells, then the
        /// toolbar. ShowReport reads cells written by ShowConfig_ns, and the toolbar reads the
        /// report state. Each flag is cleared after its step, so a call with no flags set does
        /// nothing.
        /// </summary>
        private void TransferDataToWindow() {
            if (update_config_dut == true) {
                ShowConfig_dut();
                update_config_dut = false;
            }
            if (update_config_ns == true) {
                ShowConfig_ns();
                update_config_ns = false;
            }
            if (update_report == true) {
                ShowReport();
                update_report = false;
            }
            if (update_toolbar == true) {
                ChangeUI_Toolbar();
                update_toolbar = false;
            }
        }
    }
}
