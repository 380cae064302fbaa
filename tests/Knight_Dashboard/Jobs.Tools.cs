/*
 * Drives the program's tool windows the way toolbar clicks would, through reflection, and writes
 * what they show and report into a log of "key=value" lines that the test class below checks. Each
 * job opens a window with ToolsOpen, which clicks the main toolbar and then reads the form from
 * the controller_ object. It presses the window's buttons through ToolsClick or ToolsPress, pumps
 * messages so the device work can finish, and then logs the controller's task pool reports and the
 * window's grid. While a click runs, ToolsClick's timer answers the program's message boxes and
 * hands the first other modal window to a callback, so a job can carry on through dialogs. The
 * tests run each job through ProgramStartTests.Start and fail on any "error=" line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tool jobs: ping, DHCP, get DUT MAC, router NAT, clock measurement, low rate packet
// generation and send message, as the user reaches them from the main window.
public static partial class Jobs
{
    /// <summary>
    /// Covers private and public instance members, because the handlers, grids and task fields read
    /// below are members of the forms and controller, not a public API.
    /// </summary>
    const BindingFlags ToolsAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    /// <summary>
    /// A field of that name is preferred, and a property is the fallback. If the name matches
    /// neither, GetProperty returns null and the GetValue call throws.
    /// </summary>
    static object ToolsGet(object o, string name)
    {
        FieldInfo f = o.GetType().GetField(name, ToolsAny);
        return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, ToolsAny).GetValue(o);
    }

    /// <summary>
    /// Picks the first method that has the given name and the given argument count, so overloads
    /// with the same count are not told apart. First throws when nothing matches. Event handlers
    /// are called with a null sender as their first argument.
    /// </summary>
    static object ToolsCall(object o, string method, params object[] args) =>
        o.GetType().GetMethods(ToolsAny).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);

    /// <summary>Clicks a tool strip item of a form (the main window's toolbar or a tool window's), as
    /// ToolStrip.ItemClicked would; the program's message boxes on the way are logged and answered
    /// Yes/OK, and a modal window is handed to <paramref name="dialog"/>.</summary>
    static void ToolsClick(object form, string item, List<string> log, int ms = 500, Action<Form> dialog = null)
    {
        // This is a Windows Forms timer, so it ticks on the UI thread's message loop. That
        // includes the nested loop of a modal dialog the click opens, which is how a blocking
        // ShowDialog still gets answered.
        var timer = new Timer { Interval = 200 };
        // On every 200 ms tick, each open modal form is handled. A message box is logged and
        // answered. Any other modal form goes to the dialog callback, which is cleared before it
        // runs so it runs only once, even if the callback pumps and further ticks fire inside it.
        timer.Tick += (s, e) =>
        {
            // ToArray takes a copy, because pressing a button closes a form and changes
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // The box's control texts are joined with spaces, and tests find the box by
                    // the "message=" prefix plus its opening words.
                    log.Add("message=" + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    // Presses the first visible button whose text begins with Yes or OK. First
                    // throws on a box that has neither.
                    StartDriver.AllControls(f).OfType<Button>().First(b => b.Visible && (b.Text.StartsWith("Yes") || b.Text.StartsWith("OK"))).PerformClick();
                }
                else if (dialog != null) { var d = dialog; dialog = null; d(f); }
        };
        // The click is posted with BeginInvoke rather than called directly, so a handler that
        // opens a modal window does not block this method. The item is looked up by its field name
        // and passed as ItemClicked arguments with a null sender.
        timer.Start();
        ((Control)form).BeginInvoke((Action)(() => ToolsCall(form, "toolStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)ToolsGet(form, item)))));
        // ms is handed to Pump, and the click, its dialogs and the timer ticks all happen within
        // it. Jobs raise ms for clicks that start device work, for example 8000 for the NAT Start.
        Pump(ms);
        // After this, a callback that has not run yet is dropped, and a message box still open is
        // no longer answered.
        timer.Dispose();
    }

    /// <summary>Opens a tool window from the main toolbar and returns the controller's form.</summary>
    static Form ToolsOpen(Form main, string button, string field, List<string> log)
    {
        // The click handler is what makes the window, so the form is read from the controller only
        // after the click has been pumped.
        ToolsClick(main, button, log);
        return (Form)ToolsGet(ToolsGet(main, "controller_"), field);
    }

    /// <summary>
    /// Lists the public instance fields as "name:value" joined by spaces, with "null" for a null
    /// object. Byte arrays are shown as hyphenated hex, collections other than strings as "#count",
    /// and everything else through Convert.ToString. For example, a ping report gives a line such
    /// as "... state:Stop result:Pass ...", which the tests search for as text.
    /// </summary>
    static string ToolsDump(object o) => o == null ? "null" : string.Join(" ", o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
        .Select(f => f.Name + ":" + (f.GetValue(o) is byte[] b ? BitConverter.ToString(b) : f.GetValue(o) is System.Collections.ICollection c && !(f.GetValue(o) is string) ? "#" + c.Count : Convert.ToString(f.GetValue(o)))));

    /// <summary>
    /// These are the device's locked ports. Every report line and every state list below has one
    /// entry per port, in this order.
    /// </summary>
    static CommonUse.PortBase[] ToolsPorts(Form main) => ((BrineTia.NuDevice)ToolsGet(ToolsGet(main, "controller_"), "nu_device_")).GetMyLockPorts();

    /// <summary>What the tool window's grid shows: the texts of its cells.</summary>
    static string ToolsShown(Form f, string name = "cFpSpread1_Sheet1")
    {
        // The cells are read row by row and left to right, then joined with "|". For a 2×2 sheet
        // holding a, b, c, d this gives "a|b|c|d". A test that searches for "|x|" therefore
        // matches only a whole cell that is not first or last.
        var sheet = (FarPoint.Win.Spread.SheetView)ToolsGet(f, name);
        return string.Join("|", Enumerable.Range(0, sheet.RowCount).SelectMany(r => Enumerable.Range(0, sheet.ColumnCount).Select(c => sheet.Cells[r, c].Text)));
    }

    /// <summary>Logs the report the controller's task pool holds for each locked port.</summary>
    static void ToolsReports(Form main, string pool, List<string> log)
    {
        // task is null when the controller has not made that pool, and then each port logs "none".
        // Each line begins with the pool's name and a space, which is how AllPorts in the tests
        // selects them.
        object task = ToolsGet(ToolsGet(main, "controller_"), pool);
        foreach (var p in ToolsPorts(main))
            log.Add(pool + " " + p.uid + "=" + (task == null ? "none" : ToolsDump(ToolsCall(task, "GetReport", p.cid, p.bid, p.pid))));
    }

    /// <summary>Toolbar Ping IPv4 → the first port's ping count set to 7 → Ping All; the demo answers every port.</summary>
    public static void ToolsPingIPv4(Form main, List<string> log)
    {
        // In the ping sheet, rows are settings and columns are ports, as RowIndex in the form
        // tests shows. Cell [1,0] is row 1 of the first port's column.
        Form f = ToolsOpen(main, "toolStrip_ping_ipv4", "ping_ipv4_form_", log);
        ((FarPoint.Win.Spread.SheetView)ToolsGet(f, "cFpSpread1_Sheet1")).Cells[1, 0].Value = 7;
        // The form reads the edited cell in its Change handler, so the handler is called by hand
        // for row 1, column 0.
        ToolsCall(f, "cFpSpread1_Change", null, new FarPoint.Win.Spread.ChangeEventArgs(null, 1, 0));
        // The ping is given 2000 to finish before the reports are read.
        ToolsClick(f, "toolStripButton_ping", log, 2000);
        ToolsReports(main, "ping_ipv4_task", log);
        log.Add("shown=" + ToolsShown(f));
    }

    /// <summary>Toolbar Ping IPv6 → Ping All.</summary>
    public static void ToolsPingIPv6(Form main, List<string> log)
    {
        // Same as the IPv4 job, but with no edit, so every port keeps its default count.
        Form f = ToolsOpen(main, "toolStrip_ping_ipv6", "ping_ipv6_form_", log);
        ToolsClick(f, "toolStripButton_ping", log, 2000);
        ToolsReports(main, "ping_ipv6_task", log);
        log.Add("shown=" + ToolsShown(f));
    }

    /// <summary>Toolbar DHCPv4 / DHCPv6 Server → Start, Revoke, Stop.</summary>
    public static void ToolsDhcpServer(Form main, List<string> log)
    {
        // Both versions use the same field and button names, which differ only in "4" or "6".
        foreach (string v in new[] { "4", "6" })
        {
            Form f = ToolsOpen(main, "toolStrip_dhcpv" + v + "_server", "dhcpv" + v + "_server_form_", log);
            // Start, then a report line for every port and the grid, then Revoke and Stop, each
            // step logged with the version in its key.
            ToolsClick(f, "toolStripButton_start", log, 2000);
            ToolsReports(main, "dhcpv" + v + "_server_task", log);
            log.Add("shown" + v + "=" + ToolsShown(f));
            ToolsClick(f, "toolStripButton_revoke", log, 1000);
            log.Add("revoked" + v + "=" + ToolsShown(f));
            ToolsClick(f, "toolStripButton_stop", log, 1000);
            // The state after Stop is read straight from the pool for every port and joined with
            // "|". The test expects every entry to be "Stop".
            log.Add("stopped" + v + "=" + string.Join("|", ToolsPorts(main).Select(p => ToolsCall(ToolsGet(ToolsGet(main, "controller_"), "dhcpv" + v + "_server_task"), "GetState", p.cid, p.bid, p.pid))));
        }
    }

    /// <summary>Toolbar DHCPv4 / DHCPv6 Client → Start, Release; then a DHCPv4 server on the same ports runs, and a client start there is refused.</summary>
    public static void ToolsDhcpClient(Form main, List<string> log)
    {
        // Each client window is opened, started, logged, and then released through the same revoke
        // button.
        foreach (string v in new[] { "4", "6" })
        {
            Form f = ToolsOpen(main, "toolStrip_dhcpv" + v + "_client", "dhcpv" + v + "_client_form_", log);
            ToolsClick(f, "toolStripButton_start", log, 2000);
            ToolsReports(main, "dhcpv" + v + "_client_task", log);
            log.Add("shown" + v + "=" + ToolsShown(f));
            ToolsClick(f, "toolStripButton_revoke", log, 1000);
            log.Add("released" + v + "=" + ToolsShown(f));
        }
        // A DHCPv4 server is started on the same locked ports, and then a client start is tried
        // there.
        ToolsClick(ToolsOpen(main, "toolStrip_dhcpv4_server", "dhcpv4_server_form_", log), "toolStripButton_start", log, 1000);
        // This marker lets the test look only at the message boxes logged after the server is
        // running.
        log.Add("server running");
        // The refusal appears as a message box that ToolsClick's timer logs as "message=" and
        // answers.
        ToolsClick(ToolsOpen(main, "toolStrip_dhcpv4_client", "dhcpv4_client_form_", log), "toolStripButton_start", log, 1000);
    }

    /// <summary>
    /// Finds the button by its shown text across every tool strip of the form, for windows whose
    /// buttons are pressed through Click rather than ItemClicked. First throws when no button has
    /// that text.
    /// </summary>
    static void ToolsPress(Form f, string text) =>
        StartDriver.AllControls(f).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).First(b => b.Text == text).PerformClick();

    /// <summary>Tree port → Stream Generation (with one stream) → Get DUT MAC → Start, as the stream editor reaches it.</summary>
    public static void ToolsGetDutMac(Form main, List<string> log)
    {
        // The first locked port is the one whose stream editor is opened.
        object controller = ToolsGet(main, "controller_");
        CommonUse.PortBase tx = ToolsPorts(main)[0];
        object tree = ToolsGet(controller, "main_tree_");
        // The tree is searched depth first for the "Stream Generation" node whose Tag matches the
        // port's bid and pid. The cid is not compared.
        TreeNode node = StartDriverNodes(((TreeView)ToolsGet(tree, "treeView1")).Nodes).First(n => n.Text == "Stream Generation"
            && ToolsGet(n.Tag, "bid").Equals(tx.bid) && ToolsGet(n.Tag, "pid").Equals(tx.pid));
        // A left click on the node is simulated, and Pump(300) gives the editor time to open
        // before its form is read from the controller's port.
        ToolsCall(tree, "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        Pump(300);
        var form = (Form)ToolsGet(ToolsCall(controller, "GetPort", tx.cid, tx.bid, tx.pid), "tx_stream_config_form_");
        // A stream is added first, so Get DUT MAC has a stream to work on.
        ToolsClick(form, "toolStripButton_add_stream", log);
        // The Get DUT MAC window is modal, so all of its work runs in the callback inside
        // ToolsClick's pump. That work is Start, 3000 of pumping, logging every succeeded report,
        // and Close, which ends the dialog so the outer click can return.
        ToolsClick(form, "toolStripButton_get_dut_mac", log, 500, d =>
        {
            log.Add("dialog=" + d.GetType().Name);
            ToolsPress(d, "Start");
            Pump(3000);
            foreach (object r in (Array)ToolsCall(ToolsGet(d, "grid"), "GetSucceededReports"))
                log.Add("dut mac=" + ToolsDump(r));
            d.Close();
        });
    }

    /// <summary>Toolbar Router NAT: one port to the router's WAN, the others to its LAN → Start, then Stop.</summary>
    public static void ToolsRouterNat(Form main, List<string> log)
    {
        // The port map dialog is answered in its callback. Each of the two rounds selects whatever
        // entry is first in the unselected list at that time and presses Select, and then OK is
        // pressed.
        Form f = ToolsOpen(main, "toolStripButton_router_nat", "router_nat_form_", log);
        ToolsClick(f, "toolStripButton_port_map", log, 500, d =>
        {
            var list = (ListBox)ToolsGet(d, "listBox_unselected");
            for (int n = 0; n < 2; n++) { list.SelectedIndex = 0; ((Button)ToolsGet(d, "button_select")).PerformClick(); }
            ((Button)ToolsGet(d, "button_ok")).PerformClick();
        });
        // The first port goes to the router's WAN, the others to its LAN, as the grid's menu sets them.
        int i = 0;
        // conn_to_router is set on each chosen port's config by reflection, in the order the
        // dictionary gives. The first port gets WAN and every other port gets LAN.
        foreach (object p in ((System.Collections.IDictionary)ToolsGet(f, "sel_ports_")).Values)
            ToolsGet(p, "config").GetType().GetField("conn_to_router").SetValue(ToolsGet(p, "config"),
                i++ == 0 ? Configuration.RouterNatConfig.ConnToRouter_WAN : Configuration.RouterNatConfig.ConnToRouter_LAN);
        // NAT Start is given 8000 before its report is read.
        ToolsClick(f, "toolStripButton_start", log, 8000);
        object report = ToolsGet(f, "report_");
        log.Add("nat=" + ToolsDump(report));
        // When the form holds no report, only "nat=null" is logged.
        if (report != null)
            log.Add("nat wan=" + ToolsDump(ToolsGet(report, "dut_wan")) + " lan=" + ToolsDump(ToolsGet(report, "dut_lan")));
        ToolsClick(f, "toolStripButton_stop", log, 1000);
        // The task's state and the NAT status sheet are logged together on one line, and the test
        // checks that the line begins with "Stop shown=".
        log.Add("nat state=" + ToolsCall(ToolsGet(ToolsGet(main, "controller_"), "nat_task"), "GetState") + " shown=" + ToolsShown(f, "fpSpread1_Sheet_ns"));
    }

    /// <summary>Toolbar Clock Measurement: the dialog lists the ports that can measure a clock, and Start measures them.</summary>
    public static void ToolsClock(Form main, List<string> log)
    {
        // The clock dialog is modal, so it is handled in the callback. The nested ToolsClick runs
        // its own timer and pump, so message boxes raised by its Start are answered as well.
        ToolsClick(main, "toolStripButton_dut_clock", log, 1000, d =>
        {
            // all_ports_ counts the ports the dialog offers. The test expects 0 for these demo
            // boards.
            log.Add("dialog=" + d.GetType().Name + " ports=" + ((System.Collections.ICollection)ToolsGet(d, "all_ports_")).Count);
            ToolsClick(d, "toolStripButton_start", log, 3000);
            // The task is logged through string concatenation, which gives an empty value when the
            // task is null.
            log.Add("clock task=" + ToolsGet(ToolsGet(main, "controller_"), "clock_test_task"));
            d.Close();
        });
    }

    /// <summary>Hidden toolbar button Low Rate Packet Generation → Apply, Start, Stop.</summary>
    public static void ToolsLowRate(Form main, List<string> log)
    {
        Form f = ToolsOpen(main, "toolStripButton_low_rate_pg", "low_rate_tx_form_", log);
        var grid = (DataGridView)ToolsGet(f, "grid");
        // The test expects 0 rows. With no rows, the edit is skipped, the buttons are still
        // pressed, and the value lists come out empty.
        log.Add("rows=" + grid.Rows.Count);
        // Column 2 of the first row is set to true before Apply.
        if (grid.Rows.Count > 0) grid.Rows[0].Cells[2].Value = true;
        // Apply and Start are each followed by 1500 of pumping.
        foreach (string b in new[] { "Apply", "Start" }) { ToolsPress(f, b); Pump(1500); }
        // Columns 6 and 7 of up to four rows are logged as "a/b" pairs, before Stop and again
        // after it.
        log.Add("lrpg=" + string.Join("|", grid.Rows.Cast<DataGridViewRow>().Take(4).Select(r => r.Cells[6].Value + "/" + r.Cells[7].Value)));
        ToolsPress(f, "Stop");
        Pump(1500);
        log.Add("lrpg stopped=" + string.Join("|", grid.Rows.Cast<DataGridViewRow>().Take(4).Select(r => r.Cells[6].Value + "/" + r.Cells[7].Value)));
    }

    /// <summary>Toolbar Send Message → Start (no mail server set), then Stop.</summary>
    public static void ToolsSendMessage(Form main, List<string> log)
    {
        // The window is opened, and then its buttons are pressed by their text.
        Form f = ToolsOpen(main, "toolStripButton_send_message", "send_message_form_", log);
        ToolsPress(f, "Start");
        Pump(2000);
        object task = ToolsGet(ToolsGet(main, "controller_"), "send_message_task");
        // task can be null if the pool was never made. The label's text is what the window shows
        // after Start.
        log.Add("send state=" + (task == null ? "none" : ToolsCall(task, "GetState")) + " shown=" + ((Label)ToolsGet(f, "label_report")).Text);
        ToolsPress(f, "Stop");
        Pump(1000);
        // The same task object is read again after Stop.
        log.Add("send stopped=" + (task == null ? "none" : ToolsCall(task, "GetState")));
    }

    /// <summary>
    /// Walks the tree in pre-order, each node before its children, recursing through every level.
    /// </summary>
    static IEnumerable<TreeNode> StartDriverNodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(StartDriverNodes(n.Nodes)));

}

/// <summary>
/// Tests that share this collection name are run one at a time by xUnit, never in parallel on the
/// same demo device.
/// </summary>
[Collection("BrineTia demo device")]
public class ToolsJobTests
{
    /// <summary>
    /// Starts the program with the job's name, fails if any line begins with "error=", and returns
    /// the whole log.
    /// </summary>
    static string[] Run(string job)
    {
        string[] log = ProgramStartTests.Start(null, job);
        Assert.Empty(log.Where(l => l.StartsWith("error=")));
        return log;
    }

    /// <summary>
    /// Returns the text after "key=" on the first line with that key. Because the "=" is required,
    /// "shown" does not match "shown4=". First throws when the key is missing.
    /// </summary>
    static string Get(string[] log, string key) => log.First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);

    /// <summary>
    /// Every line of the pool must hold every expected fragment. NotEmpty stops the test from
    /// passing when there are no lines at all.
    /// </summary>
    static void AllPorts(string[] log, string pool, params string[] expected)
    {
        string[] reports = log.Where(l => l.StartsWith(pool + " ")).ToArray();
        Assert.NotEmpty(reports);
        Assert.All(reports, r => Assert.All(expected, x => Assert.Contains(x, r)));
    }

    [Fact]
    public void PingIPv4ShowsTheDemoPassOnEveryPort()
    {
        string[] log = Run("ToolsPingIPv4");
        AllPorts(log, "ping_ipv4_task", "state:Stop result:Pass");
        // Takes the number after "icmp_reply:" up to the next space for the first two ports. The
        // first port reports 7 from the edited count, and the second port reports 4.
        Assert.Equal(new[] { "7", "4" }, log.Where(l => l.StartsWith("ping_ipv4_task ")).Take(2).Select(l => l.Split(new[] { "icmp_reply:" }, 0)[1].Split(' ')[0]));
        Assert.Contains("00-22-C0-A8-02-FA", Get(log, "shown"));
    }

    [Fact]
    public void PingIPv6ShowsTheDemoPassOnEveryPort()
    {
        string[] log = Run("ToolsPingIPv6");
        // The trailing space makes a count such as 40 fail the match.
        AllPorts(log, "ping_ipv6_task", "state:Stop result:Pass", "icmpv6_reply:4 ");
        Assert.Contains("00-22-C0-A8-02-FA", Get(log, "shown"));
    }

    [Fact]
    public void DhcpServersLeaseOnEveryPortUntilRevokedAndStop()
    {
        string[] log = Run("ToolsDhcpServer");
        AllPorts(log, "dhcpv4_server_task", "state:Start succeed:True");
        AllPorts(log, "dhcpv6_server_task", "state:Start succeed:True");
        // The "|" on both sides makes the MAC match only as a whole grid cell, and after Revoke it
        // must be gone.
        Assert.Contains("|00-E0-C0-A8-02-64|", Get(log, "shown4"));
        Assert.DoesNotContain("|00-E0-C0-A8-02-64|", Get(log, "revoked4"));
        Assert.Contains("|2001:0DB8:0000:0000:0000:0000:0000:0200|", Get(log, "shown6"));
        // Every port of both server pools must be in the Stop state.
        Assert.All(Get(log, "stopped4").Split('|').Concat(Get(log, "stopped6").Split('|')), st => Assert.Equal("Stop", st));
    }

    [Fact]
    public void DhcpClientsGetAnAddressButNotOnAPortWhereAServerRuns()
    {
        string[] log = Run("ToolsDhcpClient");
        AllPorts(log, "dhcpv4_client_task", "succeed:True");
        AllPorts(log, "dhcpv6_client_task", "succeed:True");
        Assert.Contains("|192.168.1.2|", Get(log, "shown4"));
        Assert.DoesNotContain("|192.168.1.2|", Get(log, "released4"));
        Assert.Contains("|2001:0DB8:0000:0000:0000:0000:0000:0002|", Get(log, "shown6"));
        // Only lines from the "server running" marker onward are searched, so the refusal must
        // come from the client start made after the server.
        Assert.Contains(log.SkipWhile(l => l != "server running"), l => l.StartsWith("message=DHCP Client and DHCP Server can not be allowed on one port"));
    }

    [Fact]
    public void GetDutMacFromTheStreamEditorFindsTheDemoDut()
    {
        string[] log = Run("ToolsGetDutMac");
        Assert.Equal("PerPortGetDutMacForm", Get(log, "dialog"));
        Assert.Contains("dut_mac:00-E0-C0-A8-02-01 state:Stop succeed:True", Get(log, "dut mac"));
    }

    [Fact]
    public void RouterNatPassesWithOneWanPort()
    {
        string[] log = Run("ToolsRouterNat");
        Assert.Contains("state:Stop result:Pass", Get(log, "nat"));
        Assert.Contains("sip:AC-A8-02-02", Get(log, "nat wan"));
        // The state is logged first on this line, so the line must begin with Stop.
        Assert.StartsWith("Stop shown=", Get(log, "nat state"));
    }

    [Fact]
    public void ClockMeasurementListsNoDemoPortForTheseBoards()
    {
        string[] log = Run("ToolsClock");
        Assert.Equal("ClockTestForm ports=0", Get(log, "dialog"));
    }

    [Fact]
    public void LowRatePacketGenerationListsNoDemoPortBelowItsFirmware()
    {
        string[] log = Run("ToolsLowRate");
        Assert.Equal("0", Get(log, "rows"));
    }

    [Fact]
    public void SendMessageStartsAndStops()
    {
        string[] log = Run("ToolsSendMessage");
        Assert.StartsWith("Start shown=", Get(log, "send state"));
        Assert.Contains("Turn on Send Message function", Get(log, "send state"));
        Assert.Equal("Stop", Get(log, "send stopped"));
    }
}
