using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Configuration;
using Xunit;

// The stream jobs as the user reaches them from the main window: tx streams per port and in
// batch, transmit of all ports seen on the main counter, MAC learning, and the View menu's
// column view and DiffServ settings.
public static partial class Jobs
{
    const BindingFlags StreamsAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    static object StreamsGet(object o, string name)
    {
        FieldInfo f = o.GetType().GetField(name, StreamsAny);
        return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, StreamsAny).GetValue(o);
    }

    static object StreamsCall(object o, string method, params object[] args) =>
        o.GetType().GetMethods(StreamsAny).First(m => m.Name == method && m.GetParameters().Length == args.Length
            && m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(b => b)).Invoke(o, args);

    /// <summary>Clicks a tool strip item of a form, as ToolStrip.ItemClicked would.</summary>
    static void StreamsClick(object form, string item)
    {
        StreamsCall(form, "toolStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)StreamsGet(form, item)));
        Pump(300);
    }

    static object StreamsCounter(Form main) => StreamsGet(StreamsGet(main, "controller_"), "main_counter_form_");

    static CommonUse.PortBase[] StreamsPorts(Form main) =>
        ((BrineTia.NuDevice)StreamsGet(StreamsGet(main, "controller_"), "nu_device_")).GetMyLockPorts();

    /// <summary>Tx Packets (row 7) and Rx Packets (row 14) of a port, as the main counter's column shows them.</summary>
    static string StreamsShown(Form main, CommonUse.PortBase p)
    {
        object form = StreamsCounter(main);
        var sheet = (FarPoint.Win.Spread.SheetView)StreamsGet(form, "cFpSpread1_Sheet1");
        int col = (int)form.GetType().GetMethod("PortColIndex", StreamsAny, null, new[] { typeof(uint) }, null).Invoke(form, new object[] { p.uid });
        return sheet.Cells[7, col].Value + "/" + sheet.Cells[14, col].Value;
    }

    /// <summary>Tree port → Stream Generation: the port's stream editor.</summary>
    static Form StreamsOpen(Form main, CommonUse.PortBase tx)
    {
        object controller = StreamsGet(main, "controller_");
        object tree = StreamsGet(controller, "main_tree_");
        TreeNode node = StreamsNodes(((TreeView)StreamsGet(tree, "treeView1")).Nodes).First(n => n.Text == "Stream Generation"
            && StreamsGet(n.Tag, "bid").Equals(tx.bid) && StreamsGet(n.Tag, "pid").Equals(tx.pid));
        StreamsCall(tree, "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        Pump(300);
        return (Form)StreamsGet(StreamsCall(controller, "GetPort", tx.cid, tx.bid, tx.pid), "tx_stream_config_form_");
    }

    /// <summary>
    /// Tree port → Stream Generation: adds a stream, sets its length to 128 in the grid (then the
    /// editor is handed to edited, if given) and applies.
    /// </summary>
    static Form StreamsConfigure(Form main, CommonUse.PortBase tx, List<string> log, Action<Form> edited = null)
    {
        object controller = StreamsGet(main, "controller_");
        Form form = StreamsOpen(main, tx);
        StreamsClick(form, "toolStripButton_add_stream");
        int col = ((Dictionary<TxStreamConfig.ColType, int>)StreamsGet(form, "cols_index_"))[TxStreamConfig.ColType.Length];
        ((FarPoint.Win.Spread.SheetView)StreamsGet(form, "fpSpread1_Sheet1")).Cells[0, col].Value = 128;
        StreamsCall(form, "fpSpread1_Change", null, new FarPoint.Win.Spread.ChangeEventArgs(null, 0, col));
        edited?.Invoke(form);
        StreamsClick(form, "toolStripButton_apply");
        Pump(1000);
        TxStreamConfig stored = ((AllConfig)StreamsGet(controller, "config")).GetPerPortConfig(tx.cid, tx.bid, tx.pid).TxStream;
        log.Add("stored=" + stored.Count + "/" + stored[0].packet_len);
        return form;
    }

    /// <summary>
    /// A stream on the first port, then with the main counter open: toolbar start, pause,
    /// resume and stop of all ports, and the counter's clear (its question answered Yes).
    /// </summary>
    public static void StreamsTransmit(Form main, List<string> log)
    {
        CommonUse.PortBase[] ports = StreamsPorts(main);
        StreamsConfigure(main, ports[0], log);
        StreamsClick(main, "toolStrip_main_counter");
        Action<string> shown = step => { Pump(1500); log.Add(step + "=" + StreamsShown(main, ports[0]) + "|" + StreamsShown(main, ports[1])); };
        // Each step: the toolbar button clicked (none for a wait), then the counters 1.5 s later.
        foreach (string[] step in new[] { new[] { "started", "start_tx_all" }, new[] { "running" }, new[] { "paused", "pause" }, new[] { "still paused" },
            new[] { "resumed", "pause" }, new[] { "stopped", "stop_tx_all" }, new[] { "still stopped" } })
        {
            if (step.Length > 1) StreamsClick(main, "toolStrip_" + step[1]);
            shown(step[0]);
        }
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                StartDriver.AllControls(f).OfType<Button>().First(b => b.Text.StartsWith("Yes")).PerformClick();
        };
        timer.Start();
        StreamsClick(StreamsCounter(main), "toolStripButton_clear");
        timer.Dispose();
        shown("cleared");
    }

    /// <summary>Toolbar Stream Generation: a stream added on every reserved port, apply.</summary>
    public static void StreamsBatch(Form main, List<string> log)
    {
        object controller = StreamsGet(main, "controller_");
        var all = (AllConfig)StreamsGet(controller, "config");
        CommonUse.PortBase[] ports = StreamsPorts(main);
        Func<string> stored = () => string.Join("|", ports.Select(p => all.GetPerPortConfig(p.cid, p.bid, p.pid).TxStream.Count));
        log.Add("batch before=" + stored());
        StreamsClick(main, "toolStripButton_stream_config");
        object form = StreamsGet(controller, "bs_tx_stream_config_form_");
        StreamsClick(form, "toolStripButton_add_stream");
        StreamsClick(form, "toolStripButton_apply");
        Pump(1000);
        log.Add("batch applied=" + stored());
        // The first stream's Frame Data cell, before and after View → DiffServ of IPv4: the
        // controller's flag and the one the frame editor's IPv4 page gets.
        var timer = new Timer { Interval = 200 };
        int opened = 0;
        timer.Tick += (s, e) =>
        {
            foreach (FrameEditForm.FrameDataEditForm f in Application.OpenForms.OfType<FrameEditForm.FrameDataEditForm>().ToArray())
            {
                log.Add("bs dscp" + opened++ + "=" + StreamsGet(controller, "Enabled_DSCP") + "|" + StreamsGet(StreamsGet(f, "heads_"), "enable_dscp"));
                f.DialogResult = DialogResult.Cancel;
            }
        };
        timer.Start();
        int row = Enumerable.Range(0, 99).First(r => StreamsCall(form, "GetConfigEntryByGridRowIndex", r) != null);
        var col = (int)StreamsCall(form, "GetColIndex_TxStream", TxStreamConfig.ColType.FrameData);
        // The stream's TOS cell set to 184; the column's header and value before each toggle.
        var sheet = (FarPoint.Win.Spread.SheetView)StreamsGet(form, "cFpSpread_tx_stream_Sheet1");
        var tos = (int)StreamsCall(form, "GetColIndex_TxStream", TxStreamConfig.ColType.TOS);
        sheet.Cells[row, tos].Value = 184;
        StreamsCall(form, "cFpSpread_tx_stream_Change", null, new FarPoint.Win.Spread.ChangeEventArgs(null, row, tos));
        for (int i = 0; i < 2; i++)
        {
            log.Add("bs tos" + i + "=" + sheet.ColumnHeader.Cells[0, tos].Text + "|" + sheet.Cells[row, tos].Value);
            StreamsCall(form, "cFpSpread_tx_stream_CellClick", null, new FarPoint.Win.Spread.CellClickEventArgs(null, row, col, 0, 0, MouseButtons.Left, false, false));
            StreamsCall(main, "menuStrip1_Item_Click", StreamsGet(main, "ToolStripMenuItem_diffserv_of_ipv4"), EventArgs.Empty);
        }
        timer.Dispose();
        // Export Stream, a TOS of 7, then Import Stream: the exported streams come back.
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bs_" + Guid.NewGuid().ToString("N") + ".sgk");
        Action<string> menu = item => { StatAnswer("DialogForm", f => StatFileDialog(f, file)); StreamsCall(form, "contextMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)StreamsGet(form, item))); Pump(500); };
        try
        {
            menu("toolStripMenuItem_export_stream");
            sheet.Cells[row, tos].Value = 7;
            StreamsCall(form, "cFpSpread_tx_stream_Change", null, new FarPoint.Win.Spread.ChangeEventArgs(null, row, tos));
            log.Add("bs file=" + sheet.Cells[row, tos].Value);
            menu("toolStripMenuItem_import_stream");
            log.Add("bs imported=" + sheet.Cells[row, tos].Value);
        }
        finally { System.IO.File.Delete(file); }
        // A click on the third port's stream, then a right click on the second port's stream and
        // Delete from its menu: the right-clicked stream goes.
        var spread = (FarPoint.Win.Spread.FpSpread)StreamsGet(form, "cFpSpread_tx_stream");
        var length = (int)StreamsCall(form, "GetColIndex_TxStream", TxStreamConfig.ColType.Length);
        Action<CommonUse.PortBase, MouseButtons> click = (p, button) =>
        {
            int r = Enumerable.Range(0, 99).First(i => StreamsCall(form, "GetConfigEntryByGridRowIndex", i) != null
                && StreamsGet(StreamsCall(form, "GetPortByGridRowIndex_TxStream", i), "uid").Equals(p.uid));
            ClickAt(spread, spread.GetRootWorkbook().GetCellRectangle(0, 0, r, length), button);
        };
        click(ports[2], MouseButtons.Left);
        click(ports[1], MouseButtons.Right);
        StreamsCall(form, "contextMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)StreamsGet(form, "toolStripMenuItem_del_stream")));
        ((ContextMenuStrip)StreamsGet(form, "contextMenuStrip_row_tx_stream")).Close();
        log.Add("batch deleted=" + string.Join("|", ports.Select(p => ((ConfigurationForm.BSTxStreamConfigForm)form).sel_ports_[p.uid].config.Count)));
        // A second stream on every port, the first port's first stream made a null stream, then the
        // menu's stream-based DA configuration, OK: the null stream keeps its DA.
        StreamsClick(form, "toolStripButton_add_stream");
        TxStreamConfig first = ((ConfigurationForm.BSTxStreamConfigForm)form).sel_ports_[ports[0].uid].config;
        string da = BitConverter.ToString(first[0].GetDA());
        row = Enumerable.Range(0, 99).First(i => StreamsCall(form, "GetConfigEntryByGridRowIndex", i) == first[0]);
        var nul = (int)StreamsCall(form, "GetColIndex_TxStream", TxStreamConfig.ColType.NullStream);
        sheet.Cells[row, nul].Value = true;
        StreamsCall(form, "cFpSpread_tx_stream_Change", null, new FarPoint.Win.Spread.ChangeEventArgs(null, row, nul));
        StatAnswer("GroupMACSetupForm", f => ((Button)StreamsGet(f, "button_ok")).PerformClick());
        StreamsCall(form, "contextMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)StreamsGet(form, "toolStripMenuItem_stream_da_config")));
        log.Add("bs null da=" + first.Count + "|" + first[0].null_entry + "|" + (BitConverter.ToString(first[0].GetDA()) == da));
    }

    /// <summary>
    /// The stream editor after the length edit: line rate, packets a second and frames of the
    /// one-second loop of the stream; after apply, the page closed and opened again (its first box
    /// holds the focus) and the stream's row header clicked: Apply and the page's changed mark;
    /// then a second stream added: both line rates; 500 typed in Total Line Rate and Enter pressed:
    /// what the page shows; that changed page closed from its tab, answered No, then Yes: the
    /// questions and what stays; then the page opened again: its streams, and a second stream whose
    /// rates are typed in the grid (Auto): 600 and 600, Apply (its message), 300 and 500, Apply and
    /// Start All: the page and Port A's Tx Line Rate on the main counter; then Manual Input Rate and
    /// IFG 10000 typed on stream 0: the page, and after Apply the main counter.
    /// </summary>
    public static void StreamsLengthRate(Form main, List<string> log)
    {
        Func<Form, int, TxStreamConfig.ColType, string> cell = (f, row, c) =>
            ((FarPoint.Win.Spread.SheetView)StreamsGet(f, "fpSpread1_Sheet1")).Cells[row, ((Dictionary<TxStreamConfig.ColType, int>)StreamsGet(f, "cols_index_"))[c]].Text;
        Form form = StreamsConfigure(main, StreamsPorts(main)[0], log, f => log.Add("rate=" + string.Join("/",
            new[] { TxStreamConfig.ColType.LineRate, TxStreamConfig.ColType.PPS, TxStreamConfig.ColType.Frames }.Select(c => cell(f, 0, c)))));
        StreamsCall(form.Parent.Parent, "ClosePage", form.Parent);
        form = StreamsOpen(main, StreamsPorts(main)[0]);
        var spread = (FarPoint.Win.Spread.FpSpread)StreamsGet(form, "fpSpread1");
        ClickAt(spread, spread.GetRootWorkbook().GetRowHeaderCellRectangle(0, 0, 0));
        Pump(300);
        log.Add("header clicked=" + ((ToolStripItem)StreamsGet(form, "toolStripButton_apply")).Enabled + "|" + ((TxStreamConfig)StreamsGet(form, "config_")).dirty);
        StreamsClick(form, "toolStripButton_add_stream");
        log.Add("line rates=" + cell(form, 0, TxStreamConfig.ColType.LineRate) + "|" + cell(form, 1, TxStreamConfig.ColType.LineRate));
        // 500 typed in Total Line Rate and Enter pressed, each key as the message loop hands it to the box.
        TextBox box = ((Control)StreamsGet(form, "numericUpDown_total_line_rate")).Controls.OfType<TextBox>().First();
        box.SelectAll();
        foreach (int[] k in "500".Select(c => new[] { 0x102, c }).Concat(new[] { new[] { 0x100, 13 }, new[] { 0x102, 13 }, new[] { 0x101, 13 } }))
        {
            Message m = Message.Create(box.Handle, k[0], (IntPtr)k[1], IntPtr.Zero);
            if (box.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed) WindowsSend(box, k[0], k[1]);
        }
        log.Add("enter=" + ((Control)StreamsGet(form, "numericUpDown_total_uti")).Text + "|" + ((Control)StreamsGet(form, "numericUpDown_total_pps")).Text + "|" + cell(form, 0, TxStreamConfig.ColType.LineRate));
        Control tab = form.Parent.Parent, page = form.Parent;
        foreach (string answer in new[] { "No", "Yes" })
        {
            int asked = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
                {
                    asked++;
                    StartDriver.AllControls(f).OfType<Button>().First(b => b.Visible && b.Text.StartsWith(answer)).PerformClick();
                }
            };
            timer.Start();
            StreamsCall(tab, "ClosePage", page);
            timer.Dispose();
            log.Add("closed " + answer + "=" + asked + "|" + (page.Parent == tab ? ((TxStreamConfig)StreamsGet(form, "config_")).Count.ToString() : "closed"));
        }
        form = StreamsOpen(main, StreamsPorts(main)[0]);
        log.Add("reopened=" + ((TxStreamConfig)StreamsGet(form, "config_")).Count);
        StreamsClick(form, "toolStripButton_add_stream");
        // Each value typed as a user does: the cell's edit mode (none on a read-only cell), its editor's text, Enter.
        Action<string, TxStreamConfig.ColType, string[]> type = (key, c, values) =>
        {
            spread = (FarPoint.Win.Spread.FpSpread)StreamsGet(form, "fpSpread1");
            for (int row = 0; row < values.Length; row++)
            {
                spread.ActiveSheet.SetActiveCell(row, ((Dictionary<TxStreamConfig.ColType, int>)StreamsGet(form, "cols_index_"))[c]);
                spread.EditMode = true;
                spread.Controls.OfType<TextBox>().Single().Text = values[row];
                spread.EditMode = false;
            }
            log.Add(key + "=" + cell(form, 0, TxStreamConfig.ColType.LineRate) + "|" + cell(form, 1, TxStreamConfig.ColType.LineRate) + "|" + ((Control)StreamsGet(form, "numericUpDown_total_line_rate")).Text);
            if (key == "over") StatAnswer("MessageBoxForm", f => { log.Add("refused=" + string.Join(" ", f.Controls.Cast<Control>().Select(x => x.Text))); StartDriver.AllControls(f).OfType<Button>().First(b => b.Visible).PerformClick(); });
            StreamsClick(form, "toolStripButton_apply");
            Pump(1000);
        };
        Func<string> sent = () =>
        {
            Pump(2500);
            object counter = StreamsCounter(main);
            return ((FarPoint.Win.Spread.SheetView)StreamsGet(counter, "cFpSpread1_Sheet1")).Cells[12, (int)StreamsCall(counter, "PortColIndex", StreamsPorts(main)[0].uid)].Text;
        };
        type("over", TxStreamConfig.ColType.LineRate, new[] { "600", "600" });
        type("auto", TxStreamConfig.ColType.LineRate, new[] { "300", "500" });
        StreamsClick(main, "toolStrip_start_tx_all");
        StreamsClick(main, "toolStrip_main_counter");
        log.Add("auto sent=" + sent());
        ((ComboBox)StreamsGet(form, "comboBox_txrateControl")).SelectedIndex = (int)TxRateControl.ManualMode;
        type("manual", TxStreamConfig.ColType.IFG, new[] { "10000" });
        log.Add("manual sent=" + sent());
    }

    /// <summary>A stream on the first port, then the main counter's learning.</summary>
    public static void StreamsLearning(Form main, List<string> log)
    {
        CommonUse.PortBase[] ports = StreamsPorts(main);
        StreamsConfigure(main, ports[0], log);
        StreamsClick(main, "toolStrip_main_counter");
        StreamsClick(StreamsCounter(main), "toolStripButton_learning");
        Pump(4000);
        log.Add("learned=" + StreamsShown(main, ports[0]) + "|" + StreamsShown(main, ports[1]));
        log.Add("learning task=" + StreamsGet(StreamsGet(main, "controller_"), "learning_task"));
    }

    /// <summary>
    /// With a port's stream editor open: View → Group Column View Setting (SA unchecked in the
    /// dialog, OK), then View → DiffServ of IPv4.
    /// </summary>
    public static void StreamsViewMenu(Form main, List<string> log)
    {
        object controller = StreamsGet(main, "controller_");
        var all = (AllConfig)StreamsGet(controller, "config");
        CommonUse.PortBase[] ports = StreamsPorts(main);
        Form editor = StreamsConfigure(main, ports[0], log);
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (CommonUse.Forms.ViewSettingForm f in Application.OpenForms.OfType<CommonUse.Forms.ViewSettingForm>().ToArray())
            {
                StreamsNodes(f.Tree.Nodes).First(n => n.Nodes.Count == 0 && Convert.ToInt32(n.Tag) == (int)TxStreamConfig.ColType.SA).Checked = false;
                f.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        StreamsCall(main, "menuStrip1_Item_Click", StreamsGet(main, "ToolStripMenuItem_group_txsc_col_view_setting"), EventArgs.Empty);
        timer.Dispose();
        int sa = ((Dictionary<TxStreamConfig.ColType, int>)StreamsGet(editor, "cols_index_"))[TxStreamConfig.ColType.SA];
        log.Add("sa shown=" + ((FarPoint.Win.Spread.SheetView)StreamsGet(editor, "fpSpread1_Sheet1")).Columns[sa].Visible + "|"
            + string.Join("|", ports.Select(p => all.GetPerPortConfig(p.cid, p.bid, p.pid).TxStream.TxStream_ColShow[TxStreamConfig.ColType.SA])));
        // The menu's check, the controller's flag, the saved setting and the open stream editor.
        var item = (ToolStripMenuItem)StreamsGet(main, "ToolStripMenuItem_diffserv_of_ipv4");
        Func<string> dscp = () => item.Checked + "|" + StreamsGet(controller, "Enabled_DSCP") + "|" + all.global_config.protocol_config.ipv4_diffserv + "|" + StreamsGet(editor, "dscp_");
        log.Add("dscp=" + dscp());
        StreamsCall(main, "menuStrip1_Item_Click", item, EventArgs.Empty);
        log.Add("dscp toggled=" + dscp());
    }

    /// <summary>
    /// A stream's Frame Data cell clicked: in the frame editor IPv4 chosen, its destination, TTL and DSCP set, OK;
    /// then the stream's cells; the stream file saved, the grid's TOS set (the frame's TOS byte), the file
    /// loaded back and, after Apply, the frame the demo device holds.
    /// </summary>
    public static void StreamsFrameEdit(Form main, List<string> log)
    {
        CommonUse.PortBase tx = StreamsPorts(main)[0];
        Form form = StreamsConfigure(main, tx, log);
        var cols = (Dictionary<TxStreamConfig.ColType, int>)StreamsGet(form, "cols_index_");
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (FrameEditForm.FrameDataEditForm f in Application.OpenForms.OfType<FrameEditForm.FrameDataEditForm>().ToArray())
            {
                timer.Stop();
                ((RadioButton)StreamsGet(f, "radioButton_l3_ipv4")).Checked = true;
                ((CommonUse.Controls.IPTextBox)StreamsGet(f, "ipTextBox_ipv4_dip")).IP = new byte[] { 10, 9, 8, 7 };
                ((NumericUpDown)StreamsGet(f, "numericUpDown_ipv4_ttl")).Value = 17;
                ((CommonUse.Controls.HexMaskedTextBox)StreamsGet(f, "hexMaskedTextBox_ipv4_dscp")).Value = new byte[] { 0x2E };
                ((Button)StreamsGet(f, "button_ok")).PerformClick();
            }
        };
        timer.Start();
        StreamsCall(form, "fpSpread1_CellClick", null, new FarPoint.Win.Spread.CellClickEventArgs(null, 0, cols[TxStreamConfig.ColType.FrameData], 0, 0, MouseButtons.Left, false, false));
        timer.Dispose();
        var sheet = (FarPoint.Win.Spread.SheetView)StreamsGet(form, "fpSpread1_Sheet1");
        Func<string> cells = () => string.Join("|", new[] { TxStreamConfig.ColType.FrameData, TxStreamConfig.ColType.IPType, TxStreamConfig.ColType.DIPv4, TxStreamConfig.ColType.TOS }.Select(c => sheet.Cells[0, cols[c]].Value));
        log.Add("cells=" + cells());
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "streams_" + Guid.NewGuid().ToString("N") + ".sgk");
        try
        {
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            StreamsClick(form, "toolStripButton_save");
            sheet.Cells[0, cols[TxStreamConfig.ColType.TOS]].Value = 1;
            StreamsCall(form, "fpSpread1_Change", null, new FarPoint.Win.Spread.ChangeEventArgs(null, 0, cols[TxStreamConfig.ColType.TOS]));
            log.Add("tos set=" + ((TxStreamConfig)StreamsGet(form, "config_"))[0].BuildFrame(60, true, out int _)[15]);
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            StreamsClick(form, "toolStripButton_load");
            log.Add("loaded=" + cells());
        }
        finally { System.IO.File.Delete(file); }
        StreamsClick(form, "toolStripButton_apply");
        Pump(1000);
        var demo = (BrineTia.RalteNor_Demo)((BrineTia.NuDevice)StreamsGet(StreamsGet(main, "controller_"), "nu_device_")).raltenor;
        log.Add("sent=" + BitConverter.ToString(demo.GetPort(tx.cid, tx.bid, tx.pid).demo_cnt.entries_cfg.Values[0].user_pad_patn, 0, 34));
    }

    static IEnumerable<TreeNode> StreamsNodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(StreamsNodes(n.Nodes)));
}

[Collection("BrineTia demo device")]
public class StreamsJobTests
{
    static Func<string, string> Run(string job)
    {
        string[] log = ProgramStartTests.Start(null, job);
        Assert.Empty(log.Where(l => l.StartsWith("error=")));
        return key => log.First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
    }

    /// <summary>"tx/rx|tx/rx" of the sending port and its partner → { tx of the sender, rx of the sender, tx of the partner, rx of the partner }.</summary>
    static ulong[] Counts(string shown) => shown.Split('|', '/').Select(ulong.Parse).ToArray();

    [Fact]
    public void StreamSetOnAPortIsSentToItsPartnerFromStartUntilStopAndPauseHoldsIt()
    {
        var get = Run("StreamsTransmit");
        Assert.Equal("1/128", get("stored"));
        ulong[] started = Counts(get("started")), running = Counts(get("running")), paused = Counts(get("still paused")), stopped = Counts(get("stopped"));
        Assert.True(started[0] > 0 && started[3] > 0 && started[1] == 0 && started[2] == 0, get("started"));
        Assert.True(running[0] > started[0] && running[3] > started[3], get("running"));
        Assert.Equal(get("paused"), get("still paused"));
        Assert.True(Counts(get("resumed"))[0] > paused[0], get("resumed"));
        Assert.Equal(stopped[0], stopped[3]);
        Assert.Equal(get("stopped"), get("still stopped"));
        Assert.Equal("0/0|0/0", get("cleared"));
    }

    [Fact]
    public void FrameEditedFromTheFrameDataCellShowsInTheGridSurvivesTheStreamFileAndIsSentOnApply()
    {
        var get = Run("StreamsFrameEdit");
        Assert.Equal("Ethernet II / IPv4|IPv4|10.9.8.7|46", get("cells"));
        Assert.Equal("4", get("tos set"));
        Assert.Equal(get("cells"), get("loaded"));
        byte[] f = get("sent").Split('-').Select(b => Convert.ToByte(b, 16)).ToArray();
        Assert.Equal(new byte[] { 8, 0 }, f.Skip(12).Take(2));
        Assert.Equal(new byte[] { 0x2E << 2, 17 }, new[] { f[15], f[22] });
        Assert.Equal(new byte[] { 10, 9, 8, 7 }, f.Skip(30));
        uint sum = 0;
        for (int i = 14; i < 34; i += 2) sum += (uint)(f[i] << 8 | f[i + 1]);
        Assert.Equal(0xFFFFu, (sum & 0xFFFF) + (sum >> 16));
    }

    [Fact]
    public void BatchStreamGenerationAppliesTheStreamAddedToEveryPortItsFrameEditorAndTOSColumnFollowDiffServAndItsStreamsExportAndImportAndItsMenuDeletesTheRightClickedStream()
    {
        var get = Run("StreamsBatch");
        Assert.Equal(new[] { "0" }, get("batch before").Split('|').Distinct());
        Assert.Equal(new[] { "1" }, get("batch applied").Split('|').Distinct());
        // Browse Setup's frame editor and TOS column follow DiffServ as the per-port ones do:
        // under DiffServ the column shows the code point that the frame carries (184 << 2 leaves 56).
        string before = Assert.Single(get("bs dscp0").Split('|').Distinct());
        Assert.Equal(new[] { (!bool.Parse(before)).ToString() }, get("bs dscp1").Split('|').Distinct());
        Assert.Equal(bool.Parse(before) ? "DSCP|56 TOS|184" : "TOS|184 DSCP|56", get("bs tos0") + " " + get("bs tos1"));
        Assert.Equal("7", get("bs file"));
        Assert.Equal(bool.Parse(before) ? "56" : "184", get("bs imported"));
        string[] deleted = get("batch deleted").Split('|');
        Assert.Equal(new[] { "1", "0", "1" }, deleted.Take(2).Concat(deleted.Skip(2).Distinct()));
        Assert.Equal("2|True|True", get("bs null da"));
    }

    [Fact]
    public void LengthEditedInTheGridWorksTheStreamsRatesOutAgainARowHeaderClickLeavesTheAppliedPageUnchangedRatesTypedInAutoAndAGapTypedInManualAreSentAsThePageShowsAndApplyRefusesATotalOverTheSpeed()
    {
        var get = Run("StreamsLengthRate");
        Assert.Equal("1000/822368/822368", get("rate"));
        Assert.Equal("False|False", get("header clicked"));
        Assert.Equal("1000|0", get("line rates"));
        Assert.Equal("50.00|411184|500", get("enter"));
        Assert.Equal("1|2", get("closed No"));
        Assert.Equal("1|closed", get("closed Yes"));
        Assert.Equal("1", get("reopened"));
        // Rates typed in Auto are kept, an over-speed total too, which Apply refuses; a gap typed in
        // Manual works the rates out as the port sends them.
        Assert.Equal("600|600|1200.00", get("over"));
        Assert.Contains("The total line rate can't over 1000 Mbps.", get("refused"));
        Assert.Equal("300|500|800.00", get("auto"));
        Assert.Equal("800.00", get("auto sent"));
        Assert.Equal("88.39|147.32|235.71", get("manual"));
        Assert.Equal("235.71", get("manual sent"));
    }

    [Fact]
    public void LearningSendsTheStreamsLearningFramesToThePartnerAndEnds()
    {
        var get = Run("StreamsLearning");
        Assert.Equal("10/0|0/10", get("learned"));
        Assert.Equal("", get("learning task"));
    }

    [Fact]
    public void GroupColumnViewHidesTheColumnOnEveryPortAndDiffServReachesTheStreamEditor()
    {
        var get = Run("StreamsViewMenu");
        Assert.Equal(new[] { "False" }, get("sa shown").Split('|').Distinct());
        string before = Assert.Single(get("dscp").Split('|').Distinct());
        Assert.Equal(new[] { (!bool.Parse(before)).ToString() }, get("dscp toggled").Split('|').Distinct());
    }
}
