using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The statistics jobs: the main counter chart, the stream counter windows, the custom counter,
// the main counter's export and the capture buffer, as the user reaches them from the main window.
public static partial class Jobs
{
    const BindingFlags StatAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    static object StatGet(object o, string name)
    {
        FieldInfo field = o.GetType().GetField(name, StatAny);
        return field != null ? field.GetValue(o) : o.GetType().GetProperty(name, StatAny).GetValue(o);
    }

    static object StatCall(object o, string method, params object[] args) =>
        o.GetType().GetMethods(StatAny).Where(m => m.Name == method && m.GetParameters().Length == args.Length
            && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(x => x))
            .OrderByDescending(m => m.GetParameters().Zip(args, (p, a) => a != null && p.ParameterType == a.GetType()).Count(x => x)).First().Invoke(o, args);

    /// <summary>Clicks a tool strip item of a form, as ToolStrip.ItemClicked would.</summary>
    static void StatClick(object form, string item, string handler = "toolStrip1_ItemClicked")
    {
        var strip = (ToolStrip)StatGet(form, "toolStrip1");
        StatCall(form, handler, null, new ToolStripItemClickedEventArgs(strip.Items[item] ?? (ToolStripItem)StatGet(form, item)));
        Pump(500);
    }

    /// <summary>
    /// Answers the next window of the given type with the action, from a timer, as a user would
    /// (the driver's own timer does not tick while a job runs in it).
    /// </summary>
    static void StatAnswer(string type, Action<Form> answer)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == type && x.Visible);
            if (f == null) return;
            timer.Dispose();
            answer(f);
        };
        timer.Start();
    }

    static IEnumerable<Control> StatControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(StatControls(x)));

    /// <summary>Types the file name into Mono's file dialog and presses its Save/Open button.</summary>
    static void StatFileDialog(Form f, string file)
    {
        StatControls(f).OfType<ComboBox>().First(c => c.GetType().Name == "ComboBox" && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
        StatControls(f).OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
    }

    static BrineTia.NuDevice StatDevice(Form main) => (BrineTia.NuDevice)StatGet(StatGet(main, "controller_"), "nu_device_");

    static void StatMenu(Form main, string item)
    {
        StatCall(main, "menuStrip1_Item_Click", StatGet(main, item), EventArgs.Empty);
        Pump(500);
    }

    static void StatTransmit(Form main)
    {
        StatClick(main, "toolStrip_start_tx_all");
        Pump(3000);
        StatClick(main, "toolStrip_stop_tx_all");
        Pump(2000);
    }

    static IEnumerable<TreeNode> StatNodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(StatNodes(n.Nodes)));

    /// <summary>Tree port → Stream Generation: one stream added and applied on the port.</summary>
    static void StatAddStream(Form main, CommonUse.PortBase port)
    {
        object controller = StatGet(main, "controller_");
        object tree = StatGet(controller, "main_tree_");
        TreeNode node = StatNodes(((TreeView)StatGet(tree, "treeView1")).Nodes).First(n => n.Text == "Stream Generation"
            && StatGet(n.Tag, "bid").Equals(port.bid) && StatGet(n.Tag, "pid").Equals(port.pid));
        StatCall(tree, "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        Pump(300);
        var form = (Form)StatGet(StatCall(controller, "GetPort", port.cid, port.bid, port.pid), "tx_stream_config_form_");
        StatClick(form, "toolStripButton_add_stream");
        StatClick(form, "toolStripButton_apply");
    }

    /// <summary>Picks every port of both boards, which repeat their port names, in the port map dialog that the click opens.</summary>
    static void StatSelectPorts(Form form)
    {
        StatAnswer("SelectPortForm", f =>
        {
            var list = (ListBox)StatGet(f, "listBox_unselected");
            for (int i = 0; i < list.Items.Count; i++) list.SetSelected(i, true);
            ((Button)StatGet(f, "button_select")).PerformClick();
            ((Button)StatGet(f, "button_ok")).PerformClick();
        });
        StatClick(form, "toolStripButton_port_map");
    }

    /// <summary>Selects the port's tab of a tabbed counter window, whose page then shows its counters.</summary>
    static TabControl StatShowPage(Form form, CommonUse.PortBase p)
    {
        var tabs = (TabControl)StatGet(form, "tabControl1");
        tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => Convert.ToUInt32(t.Tag) == p.uid);
        Pump(2000);
        return tabs;
    }

    /// <summary>A cell of the sheet on the page that a tabbed counter window shows for the port.</summary>
    static object StatPageCell(Form form, CommonUse.PortBase p, int row, int col)
    {
        object port = ((System.Collections.IDictionary)StatGet(form, "sel_ports_"))[p.uid];
        return ((FarPoint.Win.Spread.FpSpread)StatGet(StatGet(port, "page"), "fpSpread1")).ActiveSheet.Cells[row, col].Value;
    }

    /// <summary>
    /// Toolbar Main Counter Chart, its Start while the ports count: each port's line rates are
    /// recorded; the first line unticked leaves the drawing and its legend, and the host keeps the
    /// port's changed chart config.
    /// </summary>
    public static void StatChart(Form main, List<string> log)
    {
        StatClick(main, "toolStrip_chart");
        Form chart = (Form)StatGet(StatGet(main, "controller_"), "chart_form_");
        StatClick(chart, "toolStripButton_start");
        Pump(3000);
        StatClick(chart, "toolStripButton_stop");
        foreach (object port in ((System.Collections.IDictionary)StatGet(chart, "all_ports_")).Values)
        {
            object data = StatGet(port, "data");
            log.Add("chart " + StatGet(port, "uid") + "=" + (data != null && (bool)StatCall(data, "HasCounterData")));
        }
        var list = (CheckedListBox)StatGet(chart, "checkedListBox_lines");
        var first = (CommonUse.PortBase)StatGet(list.Items[0], "port");
        Color color = ((Configuration.PerPortChartConfig)StatGet(first, "config")).GetLineColor(0);
        var panel = (Panel)StatGet(chart, "panel_chart");
        Func<int> drawn = () =>
        {
            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) StatCall(chart, "panel_chart_Paint", null, new PaintEventArgs(g, panel.ClientRectangle));
                return Enumerable.Range(0, bitmap.Width * bitmap.Height).Count(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).ToArgb() == color.ToArgb());
            }
        };
        log.Add("drawn=" + drawn() + "|" + list.Items[0]);
        list.SetItemChecked(0, false);
        Pump(500);
        object config = StatCall(StatGet(StatGet(main, "controller_"), "config"), "GetPerPortConfig", first.cid, first.bid, first.pid);
        log.Add("unticked=" + drawn() + "|" + ((Configuration.PerPortChartConfig)StatGet(config, "Chart")).IsLineSelect(0));
    }

    /// <summary>
    /// Statistics → Stream Counter Summary, Tx and Rx Stream Counter while the second board's Port A
    /// sends a stream to its partner: each port of both boards has its own page.
    /// </summary>
    public static void StatStreamCounters(Form main, List<string> log)
    {
        object controller = StatGet(main, "controller_");
        BrineTia.NuDevice device = StatDevice(main);
        CommonUse.PortBase[] ports = device.GetMyLockPorts();
        CommonUse.PortBase tx = ports[4], rx = ports[5];
        // The demo device counts a port's rx streams while that port transmits, so both send.
        StatAddStream(main, tx);
        StatAddStream(main, rx);
        StatMenu(main, "ToolStripMenuItem_scnt_summary");
        StatMenu(main, "ToolStripMenuItem_tx_scnt");
        Form txf = (Form)StatGet(controller, "tx_scnt_form_");
        StatSelectPorts(txf);
        TabControl txtabs = StatShowPage(txf, tx);
        StatClick(main, "toolStrip_start_tx_all");
        Pump(3000);
        object summary = StatGet(controller, "scnt_summary_form_");
        int row = ((System.Collections.IEnumerable)StatGet(summary, "rows_")).Cast<object>().TakeWhile(r => ((CommonUse.PortBase)StatGet(r, "Key")).uid != tx.uid).Count();
        log.Add("summary while sending=" + ((FarPoint.Win.Spread.SheetView)StatGet(summary, "fpSpread1_Sheet1")).Cells[row, (int)Configuration.SummaryScntConfig.ColType.TxPkt].Value
            + "|" + device.GetTxStreamCounter(tx.cid, tx.bid, tx.pid, 0).cnt.tx_stream_cnt.TxPkt);
        StatClick(main, "toolStrip_stop_tx_all");
        Pump(2000);
        // Row 0 of a tx page and rows 0-1 of an X-ID rx page are headers; column 2 is Packets.
        log.Add("tx=" + StatPageCell(txf, tx, 1, 2) + "|" + device.GetTxStreamCounter(tx.cid, tx.bid, tx.pid, 0).cnt.tx_stream_cnt.TxPkt);
        StatMenu(main, "ToolStripMenuItem_rx_scnt");
        Form rxf = (Form)StatGet(controller, "rx_scnt_form_");
        StatSelectPorts(rxf);
        log.Add("pages=" + txtabs.TabPages.Count + "|" + StatShowPage(rxf, rx).TabPages.Count + "|" + ports.Length + "|" + txtabs.SelectedTab.Text);
        log.Add("rx=" + StatPageCell(rxf, rx, 2, 2) + "|" + device.GetRxStreamCounter(rx.cid, rx.bid, rx.pid, 0).cnt.rx_general_stream_cnt.RxPkt);
    }

    /// <summary>
    /// Statistics → Custom Counter: a cell bound to a port's Tx Packets shows the count; the layout saved as .cnt and loaded back.
    /// A click on the cell names its binding after that load, after the tab is closed and reopened from the tree and after
    /// File → Load Configurations; clear then drops the binding, and File → Exit saves the cleared layout.
    /// </summary>
    public static void StatCustomCounter(Form main, List<string> log)
    {
        object controller = StatGet(main, "controller_");
        BrineTia.NuDevice device = StatDevice(main);
        CommonUse.PortBase tx = device.GetMyLockPorts()[0];
        StatAddStream(main, tx);
        StatMenu(main, "ToolStripMenuItem_custom_counter");
        Form cc = (Form)StatGet(controller, "custom_counter_form");
        Func<object> cell = () => ((FarPoint.Win.Spread.FpSpread)StatGet(cc, "fpSpread1")).ActiveSheet.Cells[2, 1].Value;
        ((FarPoint.Win.Spread.FpSpread)StatGet(cc, "fpSpread1")).ActiveSheet.SetActiveCell(2, 1);
        StatAnswer("CustomCounterCellSettingForm", f =>
        {
            ((ListBox)StatGet(f, "listBox_counter_item")).SelectedIndex = 1; // Tx Packets of the first port
            ((Button)StatGet(f, "button_ok")).PerformClick();
        });
        StatCall(cc, "button_set_counter_cell_Click", null, EventArgs.Empty);
        // A click on the bound cell names its binding in the Data bar.
        Func<string> shown = () =>
        {
            var spread = (FarPoint.Win.Spread.FpSpread)StatGet(cc, "fpSpread1");
            ClickAt(spread, spread.GetRootWorkbook().GetCellRectangle(0, 0, 2, 1));
            Pump(500);
            return ((TextBox)StatGet(cc, "textBox_counter")).Text;
        };
        string bound = shown();
        StatTransmit(main);
        string sent = device.GetCounter(tx.cid, tx.bid, tx.pid).cnt.TxPkt.ToString();
        log.Add("cell=" + cell() + "|" + sent);
        string file = Path.Combine(Path.GetTempPath(), "stat_" + Guid.NewGuid().ToString("N") + ".cnt");
        try
        {
            // Nothing in the window calls SaveConfig, and its Load button is hidden.
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            StatCall(cc, "SaveConfig");
            StatCall(cc, "button_clear_counter_cell_Click", null, EventArgs.Empty);
            Pump(1500);
            log.Add("cleared=" + cell());
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            StatClick(cc, "toolStripButton_load");
            Pump(1500);
            log.Add("loaded=" + cell() + "|" + sent);
            log.Add("bound=" + bound + "|" + shown());
            // The tab closed and opened again from the tree, then File → Save and Load Configurations.
            StatCall(StatGet(main, "c1DockingTab_right"), "ClosePage", cc.Parent);
            StatCall(StatGet(controller, "main_tree_"), "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(
                StatNodes(((TreeView)StatGet(StatGet(controller, "main_tree_"), "treeView1")).Nodes).First(n => n.Text == "Custom Counter"), MouseButtons.Left, 1, 0, 0));
            Pump(500);
            cc = (Form)StatGet(controller, "custom_counter_form");
            log.Add("reopened=" + bound + "|" + shown());
            file = Path.ChangeExtension(file, ".kdc");
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            StatMenu(main, "ToolStripMenuItem_saveConfigurations");
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            StatMenu(main, "ToolStripMenuItem_loadConfigurations");
            log.Add("configurations loaded=" + bound + "|" + shown());
            StatCall(cc, "button_clear_counter_cell_Click", null, EventArgs.Empty);
            log.Add("unbound=" + ((Configuration.CustomCounterConfig)StatGet(cc, "custom_cnt_config_")).counter_cells.Count);
        }
        finally { File.Delete(file); File.Delete(Path.ChangeExtension(file, ".cnt")); }
    }

    /// <summary>Toolbar Main Counter, its Save: the counters go to an xls file, with the About sheet.</summary>
    public static void StatMainCounterExport(Form main, List<string> log)
    {
        BrineTia.NuDevice device = StatDevice(main);
        CommonUse.PortBase tx = device.GetMyLockPorts()[0];
        StatAddStream(main, tx);
        StatClick(main, "toolStrip_main_counter");
        StatTransmit(main);
        Form counter = (Form)StatGet(StatGet(main, "controller_"), "main_counter_form_");
        string file = Path.Combine(Path.GetTempPath(), "stat_" + Guid.NewGuid().ToString("N") + ".xls");
        try
        {
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            StatClick(counter, "toolStripButton_save");
            using (var stream = File.OpenRead(file))
            {
                var book = new NPOI.HSSF.UserModel.HSSFWorkbook(stream);
                log.Add("sheets=" + string.Join("|", Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetAt(i).SheetName)));
                var sheet = book.GetSheetAt(0);
                var row = Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r)).First(r => r != null && r.GetCell(0)?.ToString() == "Tx Packets");
                log.Add("xls tx=" + sheet.GetRow(0).GetCell(1) + " " + row.GetCell(1).ToString().Replace(",", "") + "|" + device.GetCounter(tx.cid, tx.bid, tx.pid).cnt.TxPkt);
            }
        }
        finally { File.Delete(file); }
    }

    /// <summary>
    /// Toolbar Capture Buffer, port map, Start then Stop on the second board's Port B while its
    /// partner Port A sends a stream: the demo device reports the packets received, which the page
    /// lists and saves as a pcap file.
    /// </summary>
    public static void StatCapture(Form main, List<string> log)
    {
        object controller = StatGet(main, "controller_");
        CommonUse.PortBase port = StatDevice(main).GetMyLockPorts()[5], tx = StatDevice(main).GetMyLockPorts()[4];
        StatAddStream(main, tx);
        StatClick(main, "toolStripButton_capture_buff");
        Form capture = (Form)StatGet(controller, "capture_buffer_form_");
        StatSelectPorts(capture);
        object page = StatGet(((System.Collections.IDictionary)StatGet(capture, "sel_ports_"))[port.uid], "page");
        StatAnswer("MessageBoxForm", f => StatControls(f).OfType<Button>().First(x => x.Visible && x.Text.StartsWith("Yes")).PerformClick());
        StatClick(capture, "toolStripButton_start");
        Pump(1500);
        log.Add("started=" + StatCall(page, "IsStart") + "|" + StatCall(controller, "GetCapState", port.cid, port.bid, port.pid));
        Pump(3000);
        log.Add("before sending=" + ((ToolStripLabel)StatGet(page, "toolStripLabel_count")).Text);
        StatTransmit(main);
        StatClick(capture, "toolStripButton_stop");
        Pump(12000);
        log.Add("stopped=" + StatCall(page, "IsStart") + "|" + StatCall(controller, "GetCapState", port.cid, port.bid, port.pid));
        log.Add("captured=" + ((ToolStripLabel)StatGet(page, "toolStripLabel_count")).Text + "|" + ((System.Data.DataTable)StatGet(page, "summary_")).Rows.Count);
        string file = Path.Combine(Path.GetTempPath(), "stat_" + Guid.NewGuid().ToString("N") + ".pcap");
        try
        {
            StatAnswer("DialogForm", f => StatFileDialog(f, file));
            ((ToolStripButton)StatGet(page, "toolStripButton_save")).PerformClick();
            Pump(1500);
            // A libpcap file: a 24-byte header, then per packet a 16-byte header whose third field is the stored length.
            byte[] pcap = File.ReadAllBytes(file);
            int packets = 0;
            for (int at = 24; at + 16 <= pcap.Length; at += 16 + BitConverter.ToInt32(pcap, at + 8)) packets++;
            log.Add("pcap=" + BitConverter.ToUInt32(pcap, 0).ToString("x") + "|" + packets);
            var entry = ((Configuration.PerPortConfig)StatCall(StatGet(controller, "config"), "GetPerPortConfig", tx.cid, tx.bid, tx.pid)).TxStream.Entries[0];
            int header_len;
            log.Add("frame=" + BitConverter.ToString(pcap, 40, BitConverter.ToInt32(pcap, 32)) + "|"
                + BitConverter.ToString(entry.BuildFrame(entry.packet_len, (bool)StatGet(controller, "Enabled_DSCP"), out header_len)));
        }
        finally { File.Delete(file); }
        // Aborting the buffer read once it is over keeps the stored packets and the port stopped.
        StatCall(controller, "StopReportCaptureBuffer", port.cid, port.bid, port.pid);
        Pump(1500);
        log.Add("aborted=" + StatCall(StatGet(controller, "capture_task"), "GetCapPacketCount", port.cid, port.bid, port.pid)
            + "|" + StatDevice(main).GetCapState(port.cid, port.bid, port.pid));
    }

    /// <summary>
    /// Toolbar Main Counter, the first port's own Start, Pause, Stop Transmit buttons, then its
    /// Start and Stop Capture buttons, clicked as a mouse would: only that port follows them.
    /// </summary>
    public static void StatPortButtons(Form main, List<string> log)
    {
        BrineTia.NuDevice device = StatDevice(main);
        CommonUse.PortBase port = device.GetMyLockPorts()[0], other = device.GetMyLockPorts()[2];
        StatAddStream(main, port);
        StatAddStream(main, other);
        StatClick(main, "toolStrip_main_counter");
        var spread = (FarPoint.Win.Spread.FpSpread)StatGet(StatGet(StatGet(main, "controller_"), "main_counter_form_"), "cFpSpread1");
        // Column 1 is the first port's; row 2 holds the Transmit buttons, row 3 the Capture buttons.
        foreach (int[] click in new[] { new[] { 2, 1 }, new[] { 2, 2 }, new[] { 2, 0 }, new[] { 3, 1 }, new[] { 3, 0 } })
        {
            var cell = (CommonUse.Spread9.MultiButtonCellType)spread.ActiveSheet.Cells[click[0], 1].CellType;
            StatAnswer("MessageBoxForm", f => StatControls(f).OfType<Button>().First(x => x.Visible && x.Text.StartsWith("Yes")).PerformClick());
            ClickAt(spread, cell.GetButtonRect(spread.GetRootWorkbook().GetCellRectangle(0, 0, click[0], 1), click[1]));
            Pump(2000);
            log.Add(cell.GetButtonTooltip(click[1]) + "=" + device.GetTxState(port.cid, port.bid, port.pid) + "|" + device.GetCapState(port.cid, port.bid, port.pid)
                + "|" + device.GetTxState(other.cid, other.bid, other.pid) + "|" + device.GetCapState(other.cid, other.bid, other.pid));
        }
    }
}

[Collection("BrineTia demo device")]
public class StatisticsJobTests
{
    static string[] Run(string job)
    {
        string[] log = ProgramStartTests.Start(null, job);
        Assert.Empty(log.Where(l => l.StartsWith("error=") || l == "timed out"));
        return log;
    }

    static string[] Get(string[] log, string key) => log.First(l => l.StartsWith(key + "=")).Substring(key.Length + 1).Split('|');

    [Fact]
    public void ChartRecordsTheLineRatesOfEveryLockedPortAndDrawsOnlyTheTickedLines()
    {
        string[] log = Run("StatChart");
        string[] charts = log.Where(l => l.StartsWith("chart ")).ToArray();
        Assert.NotEmpty(charts);
        Assert.All(charts, l => Assert.EndsWith("=True", l));
        Assert.NotEqual("0", Get(log, "drawn")[0]);
        Assert.Equal("Slot 2 Port A - Tx Line Rate", Get(log, "drawn")[1]);
        Assert.Equal(new[] { "0", "False" }, Get(log, "unticked"));
    }

    [Fact]
    public void StreamCounterWindowsShowTheDevicesTxAndRxStreamCountsAndTheSummaryFollowsThem()
    {
        string[] log = Run("StatStreamCounters");
        Assert.Equal(Get(log, "pages")[2], Get(log, "pages")[0]);
        Assert.Equal(Get(log, "pages")[2], Get(log, "pages")[1]);
        Assert.Equal("Slot 3 Port A", Get(log, "pages")[3]);
        foreach (string key in new[] { "summary while sending", "tx", "rx" })
        {
            string[] shown = Get(log, key);
            Assert.NotEqual("0", shown[1]);
            Assert.Equal(shown[1], shown[0]);
        }
    }

    [Fact]
    public void CustomCounterCellShowsItsCounterAndTheCntLayoutLoadsBack()
    {
        string[] log = Run("StatCustomCounter");
        Assert.NotEqual("0", Get(log, "cell")[1]);
        Assert.Equal(Get(log, "cell")[1], Get(log, "cell")[0]);
        Assert.Equal("", Get(log, "cleared")[0]);
        Assert.Equal(Get(log, "loaded")[1], Get(log, "loaded")[0]);
        foreach (string key in new[] { "bound", "reopened", "configurations loaded" })
        {
            Assert.StartsWith("Port A - Tx Main Counter - ", Get(log, key)[0]);
            Assert.Equal(Get(log, key)[0], Get(log, key)[1]);
        }
        Assert.Equal("0", Get(log, "unbound")[0]);
        Assert.Equal("0", Get(log, "saved custom counter cells")[0]);
    }

    [Fact]
    public void MainCounterExportsItsCountersAndTheAboutSheetToXls()
    {
        string[] log = Run("StatMainCounterExport");
        Assert.Equal(new[] { "Main Counter", "About" }, Get(log, "sheets"));
        Assert.Equal("Port A " + Get(log, "xls tx")[1], Get(log, "xls tx")[0]);
    }

    [Fact]
    public void CaptureOnTheSecondBoardListsTheDemoDevicesPacketsAndSavesThemAsPcap()
    {
        string[] log = Run("StatCapture");
        Assert.Equal(new[] { "True", "Start" }, Get(log, "started"));
        Assert.Equal(new[] { "False", "Stop" }, Get(log, "stopped"));
        Assert.Equal("Packets: 0", Get(log, "before sending")[0]);
        string count = Get(log, "captured")[1];
        Assert.NotEqual("0", count);
        Assert.Equal("Packets: " + count, Get(log, "captured")[0]);
        Assert.Equal(new[] { "a1b2c3d4", count }, Get(log, "pcap"));
        Assert.Contains(Get(log, "frame")[0].Split('-'), b => b != "00");
        Assert.Equal(Get(log, "frame")[1], Get(log, "frame")[0]);
        Assert.Equal(new[] { count, "Stop" }, Get(log, "aborted"));
    }

    [Fact]
    public void APortsOwnTransmitAndCaptureButtonsActOnThatPortAlone()
    {
        string[] log = Run("StatPortButtons");
        Assert.Equal(new[] { "Start", "Stop", "Stop", "Stop" }, Get(log, "Start Transmit"));
        Assert.Equal(new[] { "Pause", "Stop", "Stop", "Stop" }, Get(log, "Pause or Resume Transmit"));
        Assert.Equal(new[] { "Stop", "Stop", "Stop", "Stop" }, Get(log, "Stop Transmit"));
        Assert.Equal(new[] { "Stop", "Start", "Stop", "Stop" }, Get(log, "Start Capture"));
        Assert.Equal(new[] { "Stop", "Stop", "Stop", "Stop" }, Get(log, "Stop Capture"));
    }
}

// The chart line's backing files: the stream that opened a file is dropped, and its handle stays
// with the line, so a collection in between must not close it.
public class ChartLineFileTests
{
    [Fact]
    public void LineFilesStayOpenAndMappedAfterACollectionUntilDeleted()
    {
        string folder = Path.Combine(Path.GetTempPath(), "chart_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            var line = new CounterForm.PerPortChartData.LineData { line_name = "Tx" };
            line.CreateMapFile(folder, "P");
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(line.hFile_Data.IsClosed);
            Assert.False(line.hFile_Time.IsClosed);
            line.AddData(7, 0.5);
            double[] data, time;
            line.GetValue(0, 1, out data, out time);
            Assert.Equal(7, data[0]);
            line.DeleteMapFile();
            Assert.Empty(Directory.GetFiles(folder));
        }
        finally { Directory.Delete(folder, true); }
    }
}
