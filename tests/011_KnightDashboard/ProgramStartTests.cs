using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program's own start (Program.Main) in an application domain of its own, so that its static
// state is its own; the connect stand-in answers Demo, or Normal when KD_CHASSIS_SERVER names a
// server. Mono's Application.StartupPath is the runner's folder, so the program's data files are
// put there for the run.
[Collection("BrineTia demo device")]
public class ProgramStartTests
{
    /// <summary>
    /// Starts the program; with a job, once the main window is up, runs Jobs.&lt;job&gt;(main window, log)
    /// on its UI thread, then exits through File → Exit. Returns the log.
    /// </summary>
    internal static string[] Start(string server, string job = null)
    {
        string bin = Path.GetDirectoryName(typeof(ProgramStartTests).Assembly.Location);
        string home = Application.StartupPath;
        var before = new HashSet<string>(Directory.GetFileSystemEntries(home, "*", SearchOption.AllDirectories));
        foreach (string dir in new[] { "Language", "Icon", "Config" })
            foreach (string f in Directory.GetFiles(Path.Combine(bin, dir)))
            {
                Directory.CreateDirectory(Path.Combine(home, dir));
                if (!File.Exists(Path.Combine(home, dir, Path.GetFileName(f))))
                    File.Copy(f, Path.Combine(home, dir, Path.GetFileName(f)));
            }
        if (!File.Exists(Path.Combine(home, "FarPoint.Win.Spread.Empty.xml")))
            File.Copy(Path.Combine(bin, "FarPoint.Win.Spread.Empty.xml"), Path.Combine(home, "FarPoint.Win.Spread.Empty.xml"));
        var setup = new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "Knight_Dashboard.exe.config") };
        AppDomain domain = AppDomain.CreateDomain("Knight_Dashboard", null, setup);
        Environment.SetEnvironmentVariable("KD_CHASSIS_SERVER", server);
        try
        {
            var driver = (StartDriver)domain.CreateInstanceAndUnwrap(typeof(StartDriver).Assembly.FullName, typeof(StartDriver).FullName);
            return driver.Run(Path.Combine(bin, "Knight_Dashboard.exe"), job);
        }
        finally
        {
            Environment.SetEnvironmentVariable("KD_CHASSIS_SERVER", null);
            AppDomain.Unload(domain);
            // What the run left beside the runner goes: the data files put there and what the program wrote.
            foreach (string e in Directory.GetFileSystemEntries(home, "*", SearchOption.AllDirectories).Where(e => !before.Contains(e)).OrderByDescending(e => e.Length))
                if (Directory.Exists(e)) Directory.Delete(e, true); else if (File.Exists(e)) File.Delete(e);
        }
    }

    [Fact]
    public void DemoStartShowsTheChosenBoardsPortsInTheTreeAndExitSavesTheSettings()
    {
        string[] log = Start(null);
        string Get(string key) => log.First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
        Assert.Empty(log.Where(l => l.StartsWith("error=")));
        Assert.Equal("True", Get("demo"));
        Assert.Contains("Chassis ID : " + Get("cid"), Get("tree").Split('|'));
        string[] chosen = Get("device ports").Split('|');
        Assert.True(chosen.Length >= 2);
        Assert.Equal(chosen, Get("controller ports").Split('|'));
        Assert.All(Get("port names").Split('|'), name => Assert.Contains(name, Get("tree").Split('|')));
        Assert.Equal("True", Get("setting.cfg saved"));
    }

    [Fact]
    public void NormalConnectWithoutServerEndsWithTheProgramsMessageAndNoMainWindow()
    {
        string[] log = Start("192.0.2.1");
        Assert.Contains(log, l => l.StartsWith("message=") && l.Contains("192.0.2.1"));
        Assert.DoesNotContain(log, l => l.StartsWith("demo="));
        Assert.Contains("ended", log);
    }
}

/// <summary>Runs Main on a UI thread of the program's domain and plays the user on a timer.</summary>
public class StartDriver : MarshalByRefObject
{
    readonly List<string> log_ = new List<string>();
    bool closing_;
    int[] slots_;

    internal static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    string job_;

    public string[] Run(string exe, string job)
    {
        job_ = job;
        string cfg = Path.Combine(Application.StartupPath, "Config", "setting.cfg");
        DateTime before = File.GetLastWriteTimeUtc(cfg);
        var ui = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) => Step();
            timer.Start();
            Application.ThreadException += (s, e) => log_.Add("error=" + e.Exception);
            try { Assembly.LoadFrom(exe).GetType("Knight_Dashboard.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }
            catch (TargetInvocationException e) { log_.Add("error=" + e.InnerException); }
            timer.Dispose();
            log_.Add("ended");
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        if (!ui.Join(120000))
            log_.Add("timed out");
        log_.Add("setting.cfg saved=" + (File.GetLastWriteTimeUtc(cfg) > before));
        return log_.ToArray();
    }

    void Step()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
            switch (f.GetType().Name)
            {
                case "CreateDemoPortsForm":
                    if (slots_ != null) break;
                    // Two boards: the first two free slots keep their module, the others get none.
                    var sheet = (FarPoint.Win.Spread.SheetView)Field(f, "fpSpread1_Sheet1");
                    int[] free = Enumerable.Range(0, sheet.RowCount).Where(r => !sheet.Cells[r, 1].Locked).ToArray();
                    foreach (int r in free.Skip(2)) sheet.Cells[r, 1].Value = "0";
                    slots_ = free.Take(2).Select(r => r + 1).ToArray();
                    f.GetType().GetMethod("TransferDataFromWindow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                    ((Button)Field(f, "button_ok")).PerformClick();
                    return;
                case "MessageBoxForm":
                    log_.Add("message=" + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    foreach (Button b in AllControls(f).OfType<Button>().Where(b => b.Visible && (b.Text.StartsWith("Yes") || b.Text.StartsWith("OK"))).Take(1))
                        b.PerformClick();
                    return;
                case "MainForm":
                    if (!f.Visible || closing_) break;
                    closing_ = true;
                    try
                    {
                        Record(f);
                        if (job_ != null) typeof(Jobs).GetMethod(job_).Invoke(null, new object[] { f, log_ });
                    }
                    catch (TargetInvocationException e) { log_.Add("error=" + e.InnerException); }
                    catch (Exception e) { log_.Add("error=" + e); }
                    // Posted, so that the quit prompt's modal loop runs outside this tick.
                    f.BeginInvoke((Action)((ToolStripMenuItem)Field(f, "ToolStripMenuItem_exit")).PerformClick);
                    return;
            }
        }
    }

    void Record(Form main)
    {
        object controller = Field(main, "controller_");
        var device = (BrineTia.NuDevice)Field(controller, "nu_device_");
        var tree = (TreeView)Field(Field(controller, "main_tree_"), "treeView1");
        var ports = device.GetAllPorts().Where(p => slots_.Contains(p.bid)).OrderBy(p => p.uid).ToArray();
        var held = ((System.Collections.IDictionary)Field(controller, "chassis_")).Values.Cast<object>()
            .SelectMany(c => ((System.Collections.IDictionary)c.GetType().GetField("Ports").GetValue(c)).Keys.Cast<uint>()).OrderBy(u => u);
        log_.Add("demo=" + device.IsDemoMode);
        log_.Add("cid=" + ports.First().cid);
        log_.Add("device ports=" + string.Join("|", ports.Select(p => p.uid)));
        log_.Add("controller ports=" + string.Join("|", held));
        log_.Add("port names=" + string.Join("|", ports.Select(p => p.PortName)));
        log_.Add("tree=" + string.Join("|", Nodes(tree.Nodes).Select(n => n.Text)));
    }

    static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
    internal static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
}
