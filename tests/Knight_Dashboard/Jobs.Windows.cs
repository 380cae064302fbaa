using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The "Windows" jobs: clicks on the Function View, floating a counter window and closing the side panel.
public static partial class Jobs
{
    /// <summary>Sends a control the mouse or key message a user's action gives it, through its window procedure.</summary>
    static void WindowsSend(Control c, int msg, int wparam, int x = 0, int y = 0) =>
        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)wparam, (IntPtr)((y << 16) | (x & 0xFFFF))) });

    /// <summary>A left click at a point of the control: button down, then up.</summary>
    static void WindowsClick(Control c, int x, int y)
    {
        WindowsSend(c, 0x201, 1, x, y);
        WindowsSend(c, 0x202, 0, x, y);
    }

    /// <summary>A click on a button of the form's tool bar, as its ItemClicked handler takes it.</summary>
    static void WindowsButton(Form f, string item) => FilesCall(f, "toolStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)StartDriver.Field(f, item)));

    /// <summary>Runs act, cancels each Reserve/Release dialog that shows meanwhile, and counts them.</summary>
    static int WindowsReserveDialogs(Action act)
    {
        var seen = new HashSet<Form>();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "ReserveReleasePortForm" && f.Visible && seen.Add(f)).ToList())
                f.Close();
        };
        timer.Start();
        try { act(); Pump(600); } finally { timer.Dispose(); }
        return seen.Count;
    }

    /// <summary>
    /// Two clicks on the +/- box of the unselected "Reserved Ports" node, which collapse and expand it;
    /// one click on its label; a click on a port, then the tree's Collapse All,
    /// which moves the selection to "Reserved Ports"; then Up and Down keys back onto it, and Right twice
    /// (open it, then step into its first port).
    /// </summary>
    public static void WindowsTreeClicks(Form main, List<string> log)
    {
        TreeView tv = FilesTreeView(main);
        TreeNode reserved = tv.Nodes.Cast<TreeNode>().First(n => n.Text == "Reserved Ports"), port = reserved.Nodes[0];
        bool shut = false;
        log.Add("box=" + WindowsReserveDialogs(() => { WindowsClick(tv, tv.Indent / 2, reserved.Bounds.Y + 8); shut = !reserved.IsExpanded; WindowsClick(tv, tv.Indent / 2, reserved.Bounds.Y + 8); })
            + "|" + (tv.SelectedNode == reserved) + "|" + shut + "|" + reserved.IsExpanded);
        log.Add("click=" + WindowsReserveDialogs(() => WindowsClick(tv, reserved.Bounds.X + 5, reserved.Bounds.Y + 5)));
        log.Add("port=" + WindowsReserveDialogs(() => WindowsClick(tv, port.Bounds.X + 5, port.Bounds.Y + 5)) + "|" + (tv.SelectedNode == port));
        log.Add("collapse=" + WindowsReserveDialogs(() => WindowsButton(tv.FindForm(), "toolStripButton_CollapseAll")) + "|" + (tv.SelectedNode == reserved));
        log.Add("keys=" + WindowsReserveDialogs(() => { WindowsSend(tv, 0x100, (int)Keys.Up); WindowsSend(tv, 0x100, (int)Keys.Down); }));
        // Right opens the node, then steps to its first child: a key press, as the form's message loop hands it on.
        int raised = 0;
        ((Knight_Dashboard.MainTreeForm)tv.FindForm()).TreeSelEventHandler += (s, t) => raised++;
        for (int i = 0; i < 2; i++)
        {
            Message m = Message.Create(tv.Handle, 0x100, (IntPtr)Keys.Right, IntPtr.Zero);
            tv.PreProcessControlMessage(ref m);
            WindowsSend(tv, 0x100, (int)Keys.Right);
        }
        log.Add("right=" + raised + "|" + (tv.SelectedNode == reserved.Nodes[0]));
    }

    /// <summary>Where the form is: the type of its window, whether that window and the form show.</summary>
    static string WindowsWhere(Form f) => f.TopLevelControl.GetType().Name + "|" + f.TopLevelControl.Visible + "|" + f.Visible;

    /// <summary>Statistics → Main Counter, Float This Window, Main Counter again, then Embed This Window.</summary>
    public static void WindowsFloat(Form main, List<string> log)
    {
        FilesMenu(main, "ToolStripMenuItem_main_counter");
        Pump(500);
        var counter = (Form)StartDriver.Field(FilesController(main), "main_counter_form_");
        WindowsButton(counter, "toolStripButton_float_window");
        Pump(500);
        log.Add("floated=" + WindowsWhere(counter));
        FilesMenu(main, "ToolStripMenuItem_main_counter");
        Pump(500);
        log.Add("again=" + WindowsWhere(counter));
        Form host = (Form)counter.TopLevelControl;
        WindowsButton(counter, "toolStripButton_restore_float_window");
        Pump(500);
        log.Add("restored=" + WindowsWhere(counter) + "|" + host.Visible);
    }

    /// <summary>
    /// Drags the Function View's sizing edge to the window's border and shows it with View → Function View;
    /// then closes it with its caption's close box and brings it back the same way.
    /// </summary>
    public static void WindowsFunctionView(Form main, List<string> log)
    {
        var dock = (Control)StartDriver.Field(main, "c1CommandDock_left");
        var tab = (Control)StartDriver.Field(main, "c1DockingTab_left");
        Func<string> state = () => dock.Visible + "|" + dock.Width + "|" + (tab.Parent == dock) + "|" + FilesTreeView(main).IsDisposed;
        WindowsSend(dock, 0x201, 1, dock.Width - 2, 100);
        WindowsSend(dock, 0x200, 1, 0, 100);
        WindowsSend(dock, 0x202, 0, 0, 100);
        log.Add("least=" + state());
        FilesMenu(main, "ToolStripMenuItem_funtion_view");
        Pump(300);
        log.Add("shown=" + state());
        WindowsClick(tab, tab.Width - 10, 8);
        Pump(300);
        log.Add("closed=" + dock.Visible + "|" + (tab.Parent == dock));
        FilesMenu(main, "ToolStripMenuItem_funtion_view");
        Pump(300);
        log.Add("back=" + state());
    }
}

[Collection("BrineTia demo device")]
public class WindowsJobTests
{
    static string[] Run(string job)
    {
        string[] log = ProgramStartTests.Start(null, job);
        Assert.DoesNotContain(log, l => l.StartsWith("error="));
        return log;
    }

    [Fact]
    public void EachClickOrKeyOnTheFunctionViewOpensItsDialogOnceAndTheTreesOwnSelectionNone()
    {
        string[] log = Run("WindowsTreeClicks");
        Assert.Contains("box=0|False|True|True", log);
        Assert.Contains("click=1", log);
        Assert.Contains("port=0|True", log);
        Assert.Contains("collapse=0|True", log);
        Assert.Contains("keys=1", log);
        Assert.Contains("right=1|True", log);
    }

    [Fact]
    public void FloatingShowsTheCounterInAWindowOfItsOwnAndRestoringDocksItBack()
    {
        string[] log = Run("WindowsFloat");
        Assert.Contains("floated=FloatForm|True|True", log);
        Assert.Contains("again=FloatForm|True|True", log);
        Assert.Contains("restored=MainForm|True|True|False", log);
    }

    [Fact]
    public void FunctionViewKeepsAUsableWidthClosesWithItsCloseBoxAndComesBack()
    {
        string[] log = Run("WindowsFunctionView");
        Assert.Contains("least=True|100|True|False", log);
        Assert.Contains("shown=True|300|True|False", log);
        Assert.Contains("closed=False|False", log);
        Assert.Contains("back=True|300|True|False", log);
    }
}
