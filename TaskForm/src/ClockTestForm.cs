/*
 * Hosts a clock measurement view made of a report grid on a fixed first tab plus one tab per
 * selected port, each holding an embedded per-port form. Ports registered through AddPort go into
 * all_ports_, and a subset picked in a selection dialog goes into sel_ports_. External setters
 * store config, property, report and test state on a Port record and raise its dirty flags.
 * TransferDataToWindow is the single refresh path: it rebuilds tabs when update_page is set,
 * pushes flagged data into the grid and child forms, and re-evaluates toolbar buttons when
 * update_toolbar is set. Toolbar clicks and child-form events become Start, Stop, Clear, Load or
 * Save events raised through EventHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TaskForm
{
    public class ClockTestForm : Form
    {
        /// <summary>
        /// Raised with an EventType value as its type code; listeners receive either a cid/bid/pid
        /// triple or an array of ports, with configs only for Start.
        /// </summary>
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler = null;
        /// <summary>
        /// Listeners see these as integers, so reordering members changes the meaning of posted
        /// events.
        /// </summary>
        public enum EventType { Start, Stop, Clear, Load, Save }
        /// <summary>
        /// ShowReport converts this to the child form's TestState by numeric cast, so member order
        /// matters.
        /// </summary>
        public enum TestState { Stop, Start }



        /// <summary>
        /// Every registered port, keyed by the uid from encodeUid; SortedList keeps the keys in
        /// ascending order.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Selected subset, holding the same Port objects as all_ports_; a port's sorted index here
        /// is both its grid row and, plus one, its tab position.
        /// </summary>
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// When set, the next refresh resizes the grid and rebuilds tabs; starts true so the first
        /// refresh builds them.
        /// </summary>
        private bool update_page = true;
        /// <summary>
        /// When set, the next refresh recomputes which toolbar buttons are enabled.
        /// </summary>
        private bool update_toolbar = true;

        public ClockTestForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates fpSpread1.
            InitGrid();
            // Translates the form's texts from English into the currently chosen language.
            CommonUse.Language.LanguageManage.ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.English,
    CommonUse.Language.LanguageManage.CurrentLanguageType, (Form)this);
        }

        // Handles the Load event of the DutClockTestForm control.
        private void DutClockTestForm_Load(object sender, EventArgs e)
        {
            // AddPort already refreshes for each port it adds, so this covers only a form shown
            // before any port exists.
            if (all_ports_.Count == 0)
            {
                update_toolbar = true;
                TransferDataToWindow();
            }
        }

        private void InitGrid()
        {
            // One row per ColIndex member before End, in the same order, because cells are later
            // written by ColIndex; each row gives cell type, header text, sub-header text and
            // width.
            object[,] values = 
            {
                {(int)CommonUse.Spread9.SpreadCellType.TextCellType, CommonUse.Language.LanguageManage.L("Port"), string.Empty, CommonUse.Global_Data.PortColumnWidth},
                
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Current Value"), "MHz", 60},
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Current Value"), "ppm", 60},
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Current Value"), CommonUse.Language.LanguageManage.L("Time"),100},
                
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Maximum Value"), "MHz", 60},
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Maximum Value"), "ppm", 60},
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Maximum Value"), CommonUse.Language.LanguageManage.L("Time"), 100},
                
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Minimum Value"), "MHz", 60},
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Minimum Value"), "ppm", 60},
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Minimum Value"), CommonUse.Language.LanguageManage.L("Time"), 100},
                
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Result"), string.Empty, 60},

                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("Start Time"), string.Empty, 100},
                {(int)CommonUse.Spread9.SpreadCellType.IntegerCellType, CommonUse.Language.LanguageManage.L("End Time"), string.Empty, 100},
            };
            CommonUse.Spread9.SpGridHelper.SetGridDefaultProperty(fpSpread1);
            CommonUse.Spread9.SpGridHelper.SetGridSheetDefaultProperty(fpSpread1.Sheets[0]);
            CommonUse.Spread9.SpGridHelper.GenColumns(fpSpread1.Sheets[0], values);
            // Locks every data column from Port up to the End sentinel, so users cannot edit the
            // report.
            for (int i = (int)ColIndex.Port; i < (int)ColIndex.End; i++)
            {
                fpSpread1.Sheets[0].Columns[i].Locked = true;
            }
            // Keeps the port name column in view while scrolling sideways.
            fpSpread1_Sheet1.FrozenColumnCount = 1;
        }

        // public member function,Test
        public void Test()
        {
            // Adds a tab with a child form that has no Tag and no event hookup, so RemovePage
            // skips it and it never raises events here.
            TabPage tp = new TabPage();
            tp.Name = "tabPage";
            tp.TabIndex = tabControl1.Controls.Count;
            tp.Text = "Test";
            tp.UseVisualStyleBackColor = true;
            PertPortClockTestForm dut = new PertPortClockTestForm();
            dut.TopLevel = false;
            dut.FormBorderStyle = FormBorderStyle.None;
            dut.Dock = DockStyle.Fill;
            dut.Show();
            tp.Controls.Add(dut);
            tabControl1.Controls.Add(tp);
        }

        private int GetPageIndex(ushort cid, byte bid, byte pid)
        {
            // Returns 0 for an unselected port, otherwise the sorted index plus one, because tab 0
            // is the Report page. Example: selected uids {5, 9, 12}, uid 9 gives IndexOfKey 1 and
            // returns 2.
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!sel_ports_.ContainsKey(uid))
                return 0;

            int new_index = sel_ports_.IndexOfKey(uid);
            return new_index + 1;
        }

        // Creates the tab page.
        private TabPage CreateTabPage(ushort cid, byte bid, byte pid, string port_name)
        {
            TabPage tp = new TabPage();
            tp.TabIndex = tabControl1.Controls.Count;
            tp.Text = port_name;
            // Commas are stripped from Name only; AddPage finds existing tabs by the same
            // comma-free name, so both must strip alike.
            port_name = port_name.Replace(@",", "");
            tp.Name = port_name;
            // RemovePage reads the uid back from Tag to decide whether the tab still belongs to a
            // selected port.
            tp.Tag = CommonUse.PortBase.encodeUid(cid, bid, pid);
            tp.UseVisualStyleBackColor = true;
            return tp;
        }

        // Creates the dut form
        private PertPortClockTestForm CreateDutForm(ushort cid, byte bid, byte pid, string port_name)
        {
            PertPortClockTestForm dut = new PertPortClockTestForm();
            dut.TopLevel = false;
            dut.FormBorderStyle = FormBorderStyle.None;
            dut.Dock = DockStyle.Fill;
            // Routes the child form's Start, Stop, Clear, Load and Save requests to
            // OnCommonUseEvent.
            dut.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            dut.Show();
            return dut;
        }

        // Adds the port.
        public void AddPort(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;
            // A uid already present is ignored. Adding does not select the port; it only refreshes
            // the toolbar so the port map button can enable.
            if (all_ports_.ContainsKey(uid))
                return;

            Port p = new Port();
            // Copies the identity fields into a new Port instead of keeping the caller's object.
            p.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, p);
            update_toolbar = true;
            TransferDataToWindow();
        }

        // Deletes the port.
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            // The uid is removed from both lists, and update_page makes the refresh drop its tab.
            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);
            update_page = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        public void SetConfig(ushort cid, byte bid, byte pid, Configuration.DutClockTestConfig config)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            // Setters for unselected ports only store data; the flag stays raised until the port
            // is selected, because the Show methods walk sel_ports_ only.
            if (!all_ports_.ContainsKey(uid))
                return;
            // Stores the result of config.Clone() rather than the caller's instance.
            all_ports_[uid].config = config.Clone();
            all_ports_[uid].update_config = true;
            TransferDataToWindow();
        }

        public void SetProperty(ushort cid, byte bid, byte pid, BrineTia.Property_ClockTest property)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            // The property object is stored by reference.
            all_ports_[uid].property = property;
            all_ports_[uid].update_property = true;
            TransferDataToWindow();
        }

        public void SetReport(ushort cid, byte bid, byte pid, Task.ClockTestTask.Report report)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            all_ports_[uid].report = report;
            all_ports_[uid].update_report = true;
            // The toolbar is refreshed too, because Clear's enablement depends on whether stopped
            // ports have reports.
            update_toolbar = true;
            TransferDataToWindow();
        }

        public void SetTestState(ushort cid, byte bid, byte pid, TestState state)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            all_ports_[uid].test_state = state;
            all_ports_[uid].update_test_state = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        // Removes the page.
        private void RemovePage()
        {
            // With only the Report page left, there are no port tabs to remove.
            if (tabControl1.Controls.Count == 1)// Reserve Report page
                return;

            // Tabs are collected first and removed afterwards, so the tab collection is not
            // changed while it is being enumerated.
            List<TabPage> list = new List<TabPage>();
            foreach (TabPage tp in tabControl1.TabPages)
            {
                // Tabs without a Tag, such as Report, are never removed here.
                if (tp.Tag == null)
                    continue;
                uint uid = Convert.ToUInt32(tp.Tag);
                if (sel_ports_.ContainsKey(uid))
                    continue;
                list.Add(tp);
            }

            foreach (TabPage tp in list)
            {
                // Detaches the handler before the tab goes; AddPage attaches again only when the
                // form's EventIsNull is true.
                if ((tp.Controls.Count > 0) && (tp.Controls[0] is PertPortClockTestForm))
                    (tp.Controls[0] as PertPortClockTestForm).EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                tabControl1.TabPages.Remove(tp);
            }
        }

        // Adds the page.
        private void AddPage()
        {
            // Skips work when the tab count already equals the selected ports plus the Report
            // page.
            if (tabControl1.Controls.Count == sel_ports_.Count + 1)
                return;

            foreach (Port p in sel_ports_.Values)
            {
                // Must produce the same comma-free name that CreateTabPage gives Name, or the
                // lookup misses and a duplicate tab is created.
                string page_name = CommonUse.Language.LanguageManage.L(p.PortName).Replace(@",", "");
                if (tabControl1.Controls.ContainsKey(page_name))
                    continue;

                TabPage tp = CreateTabPage(p.cid, p.bid, p.pid, CommonUse.Language.LanguageManage.L(p.PortName));
                // set p.page
                PertPortClockTestForm dut = null;
                // The child form lives on the Port, so a deselected and reselected port keeps its
                // form; a new one is made only if none exists or it was disposed.
                if (p.page == null || p.page.IsDisposed)
                {
                    dut = CreateDutForm(p.cid, p.bid, p.pid, p.PortName);
                    p.page = dut;
                }
                // Forces ShowConfig to push the stored config into the form on this refresh.
                p.update_config = true;
                if (p.page.EventIsNull)
                    p.page.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);

                tp.Controls.Add(p.page);
                int index = GetPageIndex(p.cid, p.bid, p.pid);
                // Ports are visited in uid order, so lower ones are already inserted. Example:
                // with Report present and uids {5, 9}, uid 5 goes to index 1 and uid 9 to index 2.
                tabControl1.TabPages.Insert(index, tp);
            }
        }

        // Shows the report.
        private void ShowReport()
        {
            int index;
            foreach (Port p in sel_ports_.Values)
            {
                // Row index equals the sorted position, matching the row count set from the same
                // list.
                index = sel_ports_.IndexOfKey(p.uid);
                fpSpread1_Sheet1.Cells[index, (int)ColIndex.Port].Value = CommonUse.Language.LanguageManage.L(p.PortName);
                if (p.update_report)
                {
                    if (p.report == null || p.report.Count == 0)// null 
                    {
                        // A missing or empty report fills every data column from CurMHz through
                        // EndTime with "n/a".
                        CommonUse.Spread9.SpGridHelper.SetCellsValue(fpSpread1_Sheet1, index, (int)ColIndex.CurMHz, index, (int)ColIndex.EndTime, "n/a");
                    }
                    else
                    {
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.CurMHz].Value = p.report.cur_frequency;
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.CurPPS].Value = p.report.cur_ppm;
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.CurTime].Value = p.report.cur_time.ToLongTimeString().ToString();
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.MaxMHz].Value = p.report.max_frequency;
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.MaxPPS].Value = p.report.max_ppm;
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.MaxTime].Value = p.report.max_time.ToLongTimeString().ToString();
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.MinMHz].Value = p.report.min_frequency;
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.MinPPS].Value = p.report.min_ppm;
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.MinTime].Value = p.report.min_time.ToLongTimeString().ToString();
                        fpSpread1_Sheet1.Cells[index, (int)ColIndex.Result].Value = p.report.result;
                        // Zero ticks is the default DateTime and is shown as not yet set.
                        if (p.report.begin_time.Ticks == 0)
                            fpSpread1_Sheet1.Cells[index, (int)ColIndex.StartTime].Value = "n/a";
                        else
                            fpSpread1_Sheet1.Cells[index, (int)ColIndex.StartTime].Value = p.report.begin_time.ToLongTimeString().ToString();
                        if (p.report.end_time.Ticks == 0)
                            fpSpread1_Sheet1.Cells[index, (int)ColIndex.EndTime].Value = "n/a";
                        else
                            fpSpread1_Sheet1.Cells[index, (int)ColIndex.EndTime].Value = p.report.end_time.ToLongTimeString().ToString();
                    }
                    // Relies on AddPage having given every selected port a page, which selecting a
                    // port always triggers through update_page.
                    p.page.SetReport(p.report);
                    // The test state is pushed together with the report; the separate branch below
                    // handles state changes without a new report.
                    p.page.SetTestState((PertPortClockTestForm.TestState)p.test_state);
                    p.update_report = false;
                }
                if (p.update_test_state)
                {
                    p.page.SetTestState((PertPortClockTestForm.TestState)p.test_state);
                    p.update_test_state = false;
                }
            }
        }

        // Shows the property.
        private void ShowProperty()
        {
            foreach (Port p in sel_ports_.Values)
            {
                // Only ports whose property was set since the last refresh are pushed.
                if (!p.update_property)
                    continue;

                p.page.SetProperty(p.property);
                p.update_property = false;

            }
        }

        // shows the config.
        private void ShowConfig()
        {
            foreach (Port p in sel_ports_.Values)
            {
                if (p.update_config == false)
                    continue;

                // Pushes the stored config into the child form, then lowers the flag.
                p.page.SetConfig(p.config);
                p.update_config = false;
            }
        }

        private bool AllPortsStart()
        {
            // Returns true for an empty selection; ChangeUI_ToolBar guards this with
            // has_selected_port.
            foreach (Port p in sel_ports_.Values)
            {
                if (!p.page.IsStart())
                    return false;
            }
            return true;
        }

        private bool SomeSelPortsStart()
        {
            foreach (Port p in sel_ports_.Values)
            {
                if (p.page.IsStart())
                    return true;
            }
            return false;
        }

        private bool SomeStopPortsHasReport()
        {
            foreach (Port p in sel_ports_.Values)
            {
                // True when a port has data and is not running, which is what Clear can act on.
                if ((p.report != null) && (p.report.Count != 0) && (p.page.IsStart() == false))
                    return true;
            }
            return false;
        }

        // Change the UI according to the tool bar
        private void ChangeUI_ToolBar()
        {
            bool all_port_start = AllPortsStart();
            bool some_sel_start = SomeSelPortsStart();
            bool some_stop_port_has_report = SomeStopPortsHasReport();
            bool has_selected_port = sel_ports_.Count != 0;
            bool has_port = all_ports_.Count != 0;
            // Start stays enabled while at least one selected port is idle; Stop while at least
            // one is running.
            toolStripButton_clear.Enabled = has_selected_port && some_stop_port_has_report;
            toolStripButton_port_map.Enabled = has_port;
            toolStripButton_port_reset.Enabled = has_selected_port;
            toolStripButton_start.Enabled = has_selected_port && (!all_port_start);
            toolStripButton_stop.Enabled = has_selected_port && some_sel_start;
        }

        /// <summary>
        /// Transfers the data from the class to the windows.
        /// </summary>
        private void TransferDataToWindow()
        {
            // Pages are rebuilt first so every selected port has a page before the Show methods
            // use it.
            if (update_page)
            {
                CommonUse.Spread9.SpGridHelper.SetRowCount(fpSpread1_Sheet1, sel_ports_.Values.ToArray());
                RemovePage();
                AddPage();
                update_page = false;
            }
            // These run on every call, but each acts only on ports with their flag raised.
            ShowReport();
            ShowProperty();
            ShowConfig();
            if (update_toolbar)
            {
                ChangeUI_ToolBar();
                update_toolbar = false;
            }
        }

        /// <summary>
        /// Asks each selected child form to pull its inputs into its own data.
        /// </summary>
        private void TransferDataFromWindow()
        {
            foreach (Port p in sel_ports_.Values)
                p.page.TransferDataFromWindow();
        }

        /// <summary>
        /// Called when [common use event].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CommonUse.CommonUseEventArgs"/> instance containing the event data.</param>
        private void OnCommonUseEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            uint uid = CommonUse.PortBase.encodeUid(e.cid, e.bid, e.pid);
            // Events from ports that are not currently selected are dropped.
            if (!sel_ports_.ContainsKey(uid))
                return;

            // Wraps the single port in an array for the port-array form of PostEvent.
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { sel_ports_[uid] };
            switch ((PertPortClockTestForm.EventType)e.type)
            {
                case PertPortClockTestForm.EventType.Save:
                    // Save and Load are forwarded with the cid/bid/pid triple; Clear, Start and
                    // Stop carry port arrays.
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Save,
                       e.cid, e.bid, e.pid, null, null, false);
                    break;

                case PertPortClockTestForm.EventType.Load:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Load,
                       e.cid, e.bid, e.pid, null, null, false);
                    break;

                case PertPortClockTestForm.EventType.Clear:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear,
                       ports, (object[])null, (object[])null, false);
                    break;

                case PertPortClockTestForm.EventType.Start:
                    // Start is forwarded only when the event carries a config; its clone is stored
                    // on the Port so later refreshes push the same values.
                    if ((e.data != null) && (e.data is Configuration.DutClockTestConfig))
                    {
                        sel_ports_[uid].config = (e.data as Configuration.DutClockTestConfig).Clone();
                        Configuration.DutClockTestConfig[] configs = new Configuration.DutClockTestConfig[] { sel_ports_[uid].config };
                        CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start,
                            ports, configs, (object[])null, false);

                    }
                    break;

                case PertPortClockTestForm.EventType.Stop:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop,
                       ports, (object[])null, (object[])null, false);
                    break;
            }
        }

        // Handles the ItemClicked event of the toolStrip1 control.
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item Name, so these strings must match the designer names.
            string name = e.ClickedItem.Name;
            switch (name)
            {
                case "toolStripButton_clear":
                    Clear();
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
                default:
                    break;
            }
        }

        private void Clear()
        {
            List<Port> ports = new List<Port>();
            foreach (Port p in sel_ports_.Values)
            {
                // Only idle ports are cleared; the Clear event is posted even when the list is
                // empty.
                if (!p.page.IsStart())
                {
                    ports.Add(p);
                    p.page.Clear(false);
                }
            }
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear,
                (CommonUse.PortBase[])ports.ToArray(), (object[])null, (object[])null, false);

            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// The dialog receives the currently unselected and selected ports and returns which to
        /// drop and which to add.
        /// </summary>
        private void SelectPorts()
        {
            CommonUse.Forms.SelectPortForm form = new CommonUse.Forms.SelectPortForm();
            CommonUse.PortBase[] unsel_ports = CommonUse.Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(),sel_ports_.Values.ToArray());
            form.SetUnselectedPorts(unsel_ports);
            form.SetSelectedPorts(sel_ports_.Values.ToArray());
            if (form.ShowDialog() == DialogResult.OK)
            {
                CommonUse.PortBase[] sel_ports = form.SelNewPorts;
                // Removals run before additions.
                foreach (CommonUse.PortBase pt in form.UnselOldPorts)
                {
                    sel_ports_.Remove(pt.uid);
                }
                foreach (CommonUse.PortBase pt in sel_ports)
                {
                    // The Port object comes from all_ports_, so the selection shares its kept page
                    // and data; SortedList.Add throws if the uid is already selected.
                    sel_ports_.Add(pt.uid, all_ports_[pt.uid]);
                    // Both flags are raised so the rebuilt tab shows the port's current config and
                    // report.
                    sel_ports_[pt.uid].update_config = true;
                    sel_ports_[pt.uid].update_report = true;
                }
                update_page = true;
                update_toolbar = true;
                TransferDataToWindow();
            }
        }

        private void ResetPorts()
        {
            // Drops the whole selection; Port objects and their child forms remain in all_ports_
            // for reuse.
            sel_ports_.Clear();
            update_page = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Collects idle selected ports, reads each form's config into p.config, starts the form,
        /// then posts one Start event whose ports and configs arrays line up by index.
        /// </summary>
        private void Start()
        {
            List<Port> ports = new List<Port>();
            List<Configuration.DutClockTestConfig> configs = new List<Configuration.DutClockTestConfig>();
            foreach (Port p in sel_ports_.Values)
            {
                if (!p.page.IsStart())
                {
                    ports.Add(p);
                    p.page.GetConfig(out p.config);
                    configs.Add(p.config);
                    p.page.Start(false);
                }
            }
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start,
                (CommonUse.PortBase[])ports.ToArray(), configs.ToArray(), (object[])null, false);
        }

        /// <summary>
        /// Stops every running selected port's form, then posts one Stop event listing them.
        /// </summary>
        private void Stop()
        {
            List<Port> ports = new List<Port>();
            foreach (Port p in sel_ports_.Values)
            {
                if (p.page.IsStart())
                {
                    ports.Add(p);
                    p.page.Stop(false);
                }
            }
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop,
                (CommonUse.PortBase[])ports.ToArray(), (object[])null, (object[])null, false);
        }

        /// <summary>
        /// Handles the FormClosed event of the DutClockTestForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void DutClockTestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Walks all_ports_, not only the selection, so deselected ports whose forms still run
            // are stopped as well; null or disposed pages are skipped.
            List<Port> ports = new List<Port>();
            foreach (Port p in all_ports_.Values)
            {
                if ((p.page != null) && (p.page.IsDisposed == false) && p.page.IsStart())
                {
                    ports.Add(p);
                    p.page.Stop(false);
                }
            }
            // A Stop event is posted only when at least one port was stopped.
            if (ports.Count != 0)
            {
                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop,
                    (CommonUse.PortBase[])ports.ToArray(), (object[])null, (object[])null, false);
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_map = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.label_titel = new System.Windows.Forms.Label();
            this.tabPage_report = new System.Windows.Forms.TabPage();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel_top.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPage_report.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.toolStrip1);
            this.panel_top.Controls.Add(this.label_titel);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(748, 50);
            this.panel_top.TabIndex = 21;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_clear,
            this.toolStripButton_port_map,
            this.toolStripButton_port_reset,
            this.toolStripButton_start,
            this.toolStripButton_stop});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(748, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_clear
            // 
            this.toolStripButton_clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_clear.Image = global::TaskForm.Properties.Resources.clear;
            this.toolStripButton_clear.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_clear.Name = "toolStripButton_clear";
            this.toolStripButton_clear.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_clear.Text = "Clear All Chart Values";
            // 
            // toolStripButton_port_map
            // 
            this.toolStripButton_port_map.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_map.Image = global::TaskForm.Properties.Resources.selport;
            this.toolStripButton_port_map.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_map.Name = "toolStripButton_port_map";
            this.toolStripButton_port_map.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_map.Text = "Assign Port Map";
            // 
            // toolStripButton_port_reset
            // 
            this.toolStripButton_port_reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_reset.Image = global::TaskForm.Properties.Resources.resetport;
            this.toolStripButton_port_reset.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_reset.Name = "toolStripButton_port_reset";
            this.toolStripButton_port_reset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_reset.Text = "Reset Port Map";
            this.toolStripButton_port_reset.Visible = false;
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = global::TaskForm.Properties.Resources.StartAll;
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_start.Text = "Start Testing All";
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = global::TaskForm.Properties.Resources.StopAll;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stop.Text = "Stop Testing All";
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(748, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Clock Measurement";
            // 
            // tabPage_report
            // 
            this.tabPage_report.Controls.Add(this.fpSpread1);
            this.tabPage_report.Location = new System.Drawing.Point(4, 23);
            this.tabPage_report.Name = "tabPage_report";
            this.tabPage_report.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_report.Size = new System.Drawing.Size(740, 432);
            this.tabPage_report.TabIndex = 0;
            this.tabPage_report.Text = "Report";
            this.tabPage_report.UseVisualStyleBackColor = true;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(3, 3);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(734, 426);
            this.fpSpread1.TabIndex = 24;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_report);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(748, 459);
            this.tabControl1.TabIndex = 22;
            // 
            // ClockTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 509);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(764, 548);
            this.Name = "ClockTestForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clock Measurement";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DutClockTestForm_FormClosed);
            this.Load += new System.EventHandler(this.DutClockTestForm_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage_report.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_map;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_reset;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.TabPage tabPage_report;
        /// <summary>
        /// Column order of the report grid; End is a sentinel equal to the column count and serves
        /// as the bound in InitGrid's locking loop.
        /// </summary>
        public enum ColIndex
        {
            Port,
            CurMHz,
            CurPPS,
            CurTime,
            MaxMHz,
            MaxPPS,
            MaxTime,
            MinMHz,
            MinPPS,
            MinTime,
            Result,
            StartTime,
            EndTime,
            End,
        }

        /// <summary>
        /// A port plus its per-port view state. Every update flag starts true, so the first refresh
        /// after selection pushes all data.
        /// </summary>
        private class Port : CommonUse.PortBase
        {
            public Task.ClockTestTask.Report report;
            /// <summary>
            /// Outlives its tab, because RemovePage removes tabs but leaves this form on the Port.
            /// </summary>
            public PertPortClockTestForm page;

            public Configuration.DutClockTestConfig config;
            public BrineTia.Property_ClockTest property;
            /// <summary>
            /// Stays Stop until SetTestState changes it.
            /// </summary>
            public TestState test_state = ClockTestForm.TestState.Stop;
            public bool update_config = true;
            public bool update_property = true;
            public bool update_report = true;
            public bool update_test_state = true;
        }

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.TabControl tabControl1;
    }

}
