using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program's own start (Program.Main) in a mono process of its own, run from a fresh copy of the
// program's folder (the test assembly's folder: the program, its assemblies and its data files), so
// that a crash or a hang of one start fails that start's test alone; Mono's Application.StartupPath
// is that copy. The connect stand-in answers Demo, or Normal when KD_CHASSIS_SERVER names a server.
[Collection("BrineTia demo device")]
public class ProgramStartTests
{
    /// <summary>
    /// Starts the program; with a job, once the main window is up, runs Jobs.&lt;job&gt;(main window, log)
    /// on its UI thread, then exits through File → Exit. Returns the log; throws when the program's
    /// process crashes, hangs or ends with another code than 0.
    /// </summary>
    internal static string[] Start(string server, string job = null)
    {
        string bin = Path.GetDirectoryName(typeof(ProgramStartTests).Assembly.Location);
        // The copy sits in a folder of its own, which also takes what the program writes beside it.
        string root = Path.Combine(Path.GetTempPath(), "kd-start-" + Guid.NewGuid().ToString("N"));
        string home = Path.Combine(root, "Knight_Dashboard");
        foreach (string f in Directory.GetFiles(bin).Concat(new[] { "Language", "Icon", "Config" }.SelectMany(d => Directory.GetFiles(Path.Combine(bin, d)))))
        {
            string to = Path.Combine(home, f.Substring(bin.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        // This assembly is the process's entry; its configuration is the program's.
        string host = Path.Combine(home, Path.GetFileName(typeof(ProgramStartTests).Assembly.Location));
        File.Copy(Path.Combine(bin, "Knight_Dashboard.exe.config"), host + ".config", true);
        string file = Path.Combine(root, "log");
        var info = new ProcessStartInfo("mono", "\"" + host + "\" \"" + file + "\" " + job) { WorkingDirectory = home, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        info.EnvironmentVariables.Remove("KD_CHASSIS_SERVER");
        if (server != null) info.EnvironmentVariables["KD_CHASSIS_SERVER"] = server;
        // A home of its own, so that no start meets what another start or the machine left (Mono's file
        // dialog reopens its last folder, kept in $HOME/.mono) and none writes into the machine's home.
        info.EnvironmentVariables["HOME"] = Directory.CreateDirectory(Path.Combine(root, "home")).FullName;
        foreach (string v in new[] { "XDG_CONFIG_HOME", "XDG_DATA_HOME", "XDG_CACHE_HOME" }) info.EnvironmentVariables.Remove(v);
        var output = new StringBuilder();
        try
        {
            using (Process p = Process.Start(info))
            {
                DataReceivedEventHandler keep = (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                p.OutputDataReceived += keep;
                p.ErrorDataReceived += keep;
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                // The driver gives up on the program after 120 s; the rest is mono's start and end.
                bool ended = p.WaitForExit(180000);
                if (ended) p.WaitForExit(); else { p.Kill(); p.WaitForExit(10000); }
                string[] log = File.Exists(file) ? File.ReadAllText(file).Split('\0') : new string[0];
                if (!ended || p.ExitCode != 0)
                    throw new Exception("The program's process " + (ended ? "ended with code " + p.ExitCode : "hung and was killed")
                        + ".\nLog:\n" + string.Join("\n", log) + "\nOutput:\n" + output);
                return log;
            }
        }
        finally { Directory.Delete(root, true); }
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

/// <summary>Runs Main on a UI thread of the program's process and plays the user on a timer.</summary>
public class StartDriver
{
    readonly List<string> log_ = new List<string>();
    bool closing_;
    int[] slots_;

    internal static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    string job_;

    /// <summary>The process of one start: KnightDashboard.Tests.exe &lt;log file&gt; [job], in the program's folder.</summary>
    static int Main(string[] args)
    {
        string[] log = new StartDriver().Run(Path.Combine(Application.StartupPath, "Knight_Dashboard.exe"), args.Length > 1 ? args[1] : null);
        File.WriteAllText(args[0], string.Join("\0", log));
        return log.Contains("timed out") ? 1 : 0;
    }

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
        // A UI thread that hangs does not keep the process.
        ui.IsBackground = true;
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        if (!ui.Join(120000))
            log_.Add("timed out");
        log_.Add("setting.cfg saved=" + (File.GetLastWriteTimeUtc(cfg) > before));
        Configuration.GlobalConfig saved;
        if (Configuration.GlobalConfig.LoadFromFile(out saved, cfg))
            log_.Add("saved custom counter cells=" + saved.custmon_cnt_config.counter_cells.Count);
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
