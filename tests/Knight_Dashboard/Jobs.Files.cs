/*
 * Jobs that run inside the started program against a demo device. Each job takes the main window
 * and a log list, drives menus, tree nodes and dialogs by invoking private handlers and reading
 * private fields, and logs lines such as "saved=True|..." that FilesJobTests matches. FilesDialog
 * lets a blocking modal dialog be answered: it starts a WinForms timer before the opening call,
 * and the tick runs on the dialog's message loop, finds the visible form by type name and answers
 * it. FilesJobTests starts the program once per job and fails on any "error=" line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The "Files" jobs: reserve/release ports, configuration files, language, IFG converter, help
// items, module information, function view and the last configuration of each port.
public static partial class Jobs
{
    /// <summary>
    /// Handlers are found whether private or public, instance members only.
    /// </summary>
    const BindingFlags FilesAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    /// <summary>
    /// An unknown method name makes GetMethod return null and Invoke throw NullReferenceException.
    /// A name with overloads throws AmbiguousMatchException.
    /// </summary>
    static object FilesCall(object o, string method, params object[] args) => o.GetType().GetMethod(method, FilesAny).Invoke(o, args);

    static object FilesController(Form main) => StartDriver.Field(main, "controller_");

    /// <summary>
    /// The chain goes from the main window to its controller_ and from there to the device in
    /// nu_device_.
    /// </summary>
    static BrineTia.NuDevice FilesDevice(Form main) => (BrineTia.NuDevice)StartDriver.Field(FilesController(main), "nu_device_");

    /// <summary>
    /// The per-port config is looked up by chassis, board and port. The jobs use
    /// PortConfig.tiny_gap_ppm as a marker value that they set and read back.
    /// </summary>
    static Configuration.PerPortConfig FilesPortConfig(Form main, CommonUse.PortBase p) =>
        ((Configuration.AllConfig)StartDriver.Field(FilesController(main), "config")).GetPerPortConfig(p.cid, p.bid, p.pid);

    /// <summary>A click on a menu item of the main window, as menuStrip1_Item_Click takes it.</summary>
    static void FilesMenu(Form main, ToolStripMenuItem item) => FilesCall(main, "menuStrip1_Item_Click", item, EventArgs.Empty);

    static void FilesMenu(Form main, string item) => FilesMenu(main, (ToolStripMenuItem)StartDriver.Field(main, item));

    /// <summary>
    /// A pre-order walk puts each node before its children, so First finds the topmost match in
    /// display order.
    /// </summary>
    static IEnumerable<TreeNode> FilesNodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(FilesNodes(n.Nodes)));

    /// <summary>
    /// The tree is read fresh on every call, because FilesFunctionView closes the form that holds
    /// it and opens it again.
    /// </summary>
    static TreeView FilesTreeView(Form main) => (TreeView)StartDriver.Field(StartDriver.Field(FilesController(main), "main_tree_"), "treeView1");

    /// <summary>Selects the first tree node with this text, as a click does.</summary>
    static void FilesTree(Form main, string text)
    {
        TreeView tv = FilesTreeView(main);
        // The handler lives on the form that holds the tree, and it gets a faked single left
        // click. First throws if no node has that text.
        FilesCall(tv.FindForm(), "treeView1_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(FilesNodes(tv.Nodes).First(n => n.Text == text), MouseButtons.Left, 1, 0, 0));
    }

    /// <summary>Runs open, and answers the modal form of that type once it shows.</summary>
    static void FilesDialog(string type, Action open, Action<Form> answer)
    {
        // A WinForms Timer ticks on the UI thread, so it fires only while a message loop runs,
        // such as the modal loop started inside open.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == type && x.Visible);
            if (f == null) return;
            // The timer is stopped before answering, so a slow answer is not entered again on the
            // next tick.
            timer.Stop();
            answer(f);
        };
        timer.Start();
        // The timer is disposed even if open throws.
        try { open(); } finally { timer.Dispose(); }
    }

    /// <summary>Types a path into the file dialog and presses Open or Save.</summary>
    static Action<Form> FilesFile(string path) => f =>
    {
        var all = StartDriver.AllControls(f).ToList();
        // Only a plain ComboBox in DropDown style matches, not a derived type. Below, the &
        // accelerator marks are removed from button texts before comparing.
        all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        all.OfType<Button>().First(b => new[] { "Open", "Save" }.Contains(b.Text.Replace("&", ""))).PerformClick();
    };

    /// <summary>Moves one port to the other list of the reserve/release dialog, then OK.</summary>
    static Action<Form> FilesMove(uint uid, bool release, bool load_last) => f =>
    {
        var all = StartDriver.AllControls(f).ToList();
        // On release the port moves out of the selected list; on reserve it moves out of the
        // unselected one.
        var from = (ListBox)all.First(c => c.Name == (release ? "listBox_selected" : "listBox_unselected"));
        // The selection is cleared first, so only this port moves. First throws if the uid is not
        // listed.
        from.SelectedItems.Clear();
        from.SelectedItem = from.Items.Cast<CommonUse.PortBase>().First(p => p.uid == uid);
        ((Button)all.First(c => c.Name == (release ? "button_unselect" : "button_select"))).PerformClick();
        ((CheckBox)all.First(c => c.Name == "checkBox_load_last")).Checked = load_last;
        ((Button)all.First(c => c.Name == "button_ok")).PerformClick();
    };

    /// <summary>
    /// Every node's Tag is cast to TreeNodeTag, so a node with another kind of tag would throw. A
    /// port matches on its node type and all three ids.
    /// </summary>
    static bool FilesInTree(TreeView tv, CommonUse.PortBase p) => FilesNodes(tv.Nodes).Select(n => (Knight_Dashboard.MainTreeForm.TreeNodeTag)n.Tag)
        .Any(t => t.nodetype == (int)Knight_Dashboard.MainTreeForm.NodeType.Port && t.cid == p.cid && t.bid == p.bid && t.pid == p.pid);

    /// <summary>Whether the device, the Controller and the tree hold the port.</summary>
    static string FilesHeld(Form main, CommonUse.PortBase p)
    {
        // chassis_ maps a chassis id to an object whose public Ports dictionary is keyed by port
        // uid.
        var chassis = ((System.Collections.IDictionary)StartDriver.Field(FilesController(main), "chassis_"))[p.cid];
        // The three booleans are joined with "|", for example True|True|True when the device lock,
        // the Controller and the tree all hold the port.
        return FilesDevice(main).IsPortMyLock(p.cid, p.bid, p.pid) + "|"
            + ((System.Collections.IDictionary)chassis.GetType().GetField("Ports").GetValue(chassis)).Contains(p.uid) + "|"
            + FilesInTree(FilesTreeView(main), p);
    }

    /// <summary>Releases one port through the "Reserved Ports" node, then reserves it again.</summary>
    public static void FilesReserveRelease(Form main, List<string> log)
    {
        // The last locked port is released and then reserved again. Each pass logs the three-way
        // state after Pump has let the change settle.
        CommonUse.PortBase p = FilesDevice(main).GetMyLockPorts().Last();
        foreach (bool release in new[] { true, false })
        {
            FilesDialog("ReserveReleasePortForm", () => FilesTree(main, "Reserved Ports"), FilesMove(p.uid, release, false));
            Pump(1000);
            log.Add((release ? "released=" : "reserved=") + FilesHeld(main, p));
        }
    }

    /// <summary>Saves a changed configuration to a .kdc file, changes it again, loads the file.</summary>
    public static void FilesSaveLoad(Form main, List<string> log)
    {
        CommonUse.PortBase p = FilesDevice(main).GetMyLockPorts().First();
        // A unique temp name. The test expects the window title to start with it after the save.
        string file = Path.Combine(Path.GetTempPath(), "kd-files-" + Guid.NewGuid().ToString("N") + ".kdc");
        FilesPortConfig(main, p).PortConfig.tiny_gap_ppm = 7;
        FilesDialog("DialogForm", () => FilesMenu(main, "ToolStripMenuItem_saveConfigurations"), FilesFile(file));
        log.Add("saved=" + File.Exists(file) + "|" + main.Text);
        // 7 is saved and 9 is set afterwards, so reading 7 after the load shows the file was read
        // back.
        FilesPortConfig(main, p).PortConfig.tiny_gap_ppm = 9;
        FilesDialog("DialogForm", () => FilesMenu(main, "ToolStripMenuItem_loadConfigurations"), FilesFile(file));
        Pump(500);
        log.Add("loaded=" + FilesPortConfig(main, p).PortConfig.tiny_gap_ppm);
        File.Delete(file);
    }

    /// <summary>File → Load Default Configurations, answered Yes, after a change.</summary>
    public static void FilesLoadDefault(Form main, List<string> log)
    {
        CommonUse.PortBase p = FilesDevice(main).GetMyLockPorts().First();
        int before = FilesPortConfig(main, p).PortConfig.tiny_gap_ppm;
        // After the load, default=True means the value is back to what it was before this change.
        FilesPortConfig(main, p).PortConfig.tiny_gap_ppm = before + 5;
        // The confirmation is answered with the visible button whose text starts with Yes.
        FilesDialog("MessageBoxForm", () => FilesMenu(main, "ToolStripMenuItem_load_default"),
            f => StartDriver.AllControls(f).OfType<Button>().First(b => b.Visible && b.Text.StartsWith("Yes")).PerformClick());
        Pump(500);
        log.Add("default=" + (FilesPortConfig(main, p).PortConfig.tiny_gap_ppm == before));
    }

    /// <summary>Switches to another language column and back, with some windows open.</summary>
    public static void FilesLanguage(Form main, List<string> log)
    {
        var items = ((ToolStripMenuItem)StartDriver.Field(main, "languageToolStripMenuItem")).DropDownItems.Cast<ToolStripMenuItem>().ToList();
        var file_menu = (ToolStripMenuItem)StartDriver.Field(main, "ToolStripMenuItem_saveConfigurations");
        // The Settings type is reached through the program's assembly. Default is a static
        // property, so GetValue takes null.
        PropertyInfo setting = main.GetType().Assembly.GetType("Knight_Dashboard.Properties.Settings").GetProperty("Default");
        Func<string> saved = () => (string)setting.PropertyType.GetProperty("Language").GetValue(setting.GetValue(null));
        log.Add("languages=" + string.Join("|", items.Select(i => i.Text)));
        // Some windows open, so that the switch walks them too.
        FilesMenu(main, "ToolStripMenuItem_ifg_converter");
        FilesMenu(main, "ToolStripMenuItem_main_counter");
        FilesTree(main, "Stream Generation");
        Pump(1000);
        // The starting item is the one whose Tag equals the current language type.
        ToolStripMenuItem first = items.First(i => i.Tag.Equals(CommonUse.Language.LanguageManage.CurrentLanguageType));
        // Switches to the first other language and then back. Each pass logs whether the saved
        // setting and the current type followed, and the Save menu's text.
        foreach (ToolStripMenuItem item in new[] { items.First(i => i != first), first })
        {
            FilesMenu(main, item);
            log.Add("language=" + (saved() == item.Text) + "|" + item.Tag.Equals(CommonUse.Language.LanguageManage.CurrentLanguageType) + "|" + file_menu.Text);
        }
    }

    /// <summary>Tool → IFG Converter: 50% utilization of the first speed, as an IFG in bit times; then the rate box cleared.</summary>
    public static void FilesIFGConverter(Form main, List<string> log)
    {
        FilesMenu(main, "ToolStripMenuItem_ifg_converter");
        Pump(300);
        // The converter is not modal, so it is found among the open forms after the menu click.
        // First throws if it did not open.
        Form f = Application.OpenForms.Cast<Form>().First(x => x.GetType().Name == "IFGConverterForm");
        var rate = (ComboBox)StartDriver.Field(f, "comboBox_rate");
        rate.Text = "50";
        // Setting Text raises no focus events, so Leave is invoked by hand to make the form take
        // the typed rate.
        FilesCall(f, "comboBox_rate_Leave", rate, EventArgs.Empty);
        FilesCall(f, "button_get_ifg_value_Click", null, EventArgs.Empty);
        log.Add("ifg=" + ((TextBox)StartDriver.Field(f, "textBox_result")).Text);
        // An empty box is expected to hold the previous rate again after Leave.
        rate.Text = "";
        FilesCall(f, "comboBox_rate_Leave", rate, EventArgs.Empty);
        log.Add("cleared=" + rate.Text);
        f.Close();
    }

    /// <summary>Help → About, Help → System Requirements and the web site item.</summary>
    public static void FilesHelp(Form main, List<string> log)
    {
        // Each help dialog is read and closed from the timer tick, which lets the menu call
        // return.
        FilesDialog("SimpleAboutForm", () => FilesMenu(main, "ToolStripMenuItem_about"), f =>
        {
            log.Add("about=" + ((Label)StartDriver.Field(f, "label_ap_name")).Text + "|" + ((DataGridView)StartDriver.Field(f, "dataGridView_system")).Rows.Count);
            f.Close();
        });
        FilesDialog("RequirementsForm", () => FilesMenu(main, "ToolStripMenuItem_system_requirments"), f =>
        {
            log.Add("requirements=" + ((Label)StartDriver.Field(f, "label_company")).Text + "|" + ((ListView)StartDriver.Field(f, "listView_versions")).Items.Count);
            f.Close();
        });
        // The web item shows a message box. All its control texts are logged before OK is pressed.
        FilesDialog("MessageBoxForm", () => FilesMenu(main, "ToolStripMenuItem_bririvel_Web"), f =>
        {
            log.Add("web=" + string.Join(" ", StartDriver.AllControls(f).Select(c => c.Text)));
            StartDriver.AllControls(f).OfType<Button>().First(b => b.Visible && b.Text.StartsWith("OK")).PerformClick();
        });
    }

    /// <summary>The chassis' "Module Information" node, then View → System Information.</summary>
    public static void FilesModuleInformation(Form main, List<string> log)
    {
        FilesTree(main, "Module Information");
        Pump(500);
        // Single throws unless each form has exactly one grid. Parent being set means the form
        // sits inside another control rather than standing alone.
        var forms = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "SystemInformationForm").ToList();
        log.Add("module info=" + forms.Count + "|" + forms.All(f => StartDriver.AllControls(f).OfType<DataGridView>().Single().Rows.Count > 0) + "|" + forms.All(f => f.Parent != null));
        FilesMenu(main, "ToolStripMenuItem_module_info");
        Pump(500);
        // Opening it again from the View menu is expected to keep the count at one form.
        log.Add("system info=" + Application.OpenForms.Cast<Form>().Count(f => f.GetType().Name == "SystemInformationForm"));
    }

    /// <summary>View → Function View after the tree was closed.</summary>
    public static void FilesFunctionView(Form main, List<string> log)
    {
        // Closes the form that holds the tree. FilesTreeView then finds whatever tree the menu
        // brings back.
        FilesTreeView(main).FindForm().Close();
        FilesMenu(main, "ToolStripMenuItem_funtion_view");
        Pump(300);
        TreeView tv = FilesTreeView(main);
        log.Add("function view=" + (tv.FindForm().Parent != null) + "|" + FilesDevice(main).GetMyLockPorts().All(p => FilesInTree(tv, p)));
    }

    /// <summary>Changes a port's configuration; the exit saves it as the port's last one, kept here in the temp folder.</summary>
    public static void FilesLastConfigSave(Form main, List<string> log)
    {
        CommonUse.PortBase p = FilesDevice(main).GetMyLockPorts().First();
        // 11 marks the change. After the window closes, the handler copies every Port_*.cfg in the
        // program's Config folder into a temp folder that outlives this run, overwriting older
        // copies.
        FilesPortConfig(main, p).PortConfig.tiny_gap_ppm = 11;
        string keep = Path.Combine(Path.GetTempPath(), "kd-files-last");
        main.FormClosed += (s, e) =>
        {
            Directory.CreateDirectory(keep);
            foreach (string f in Directory.GetFiles(Path.Combine(Application.StartupPath, "Config"), "Port_*.cfg"))
                File.Copy(f, Path.Combine(keep, Path.GetFileName(f)), true);
        };
    }

    /// <summary>Releases a port with "Load Last Configuration" on and reserves it again.</summary>
    public static void FilesLastConfigLoad(Form main, List<string> log)
    {
        CommonUse.PortBase p = FilesDevice(main).GetMyLockPorts().First();
        // Load Last Configuration is on for both passes. After the reserve, the port's value is
        // expected to be the 11 saved by the earlier run.
        foreach (bool release in new[] { true, false })
        {
            FilesDialog("ReserveReleasePortForm", () => FilesTree(main, "Reserved Ports"), FilesMove(p.uid, release, true));
            Pump(500);
        }
        log.Add("last after=" + FilesPortConfig(main, p).PortConfig.tiny_gap_ppm);
    }
}

/// <summary>
/// The tests in this collection never run in parallel with one another.
/// </summary>
[Collection("BrineTia demo device")]
public class FilesJobTests
{
    static string[] Run(string job)
    {
        // Start launches the program with this job, and any line starting with error= fails the
        // test.
        string[] log = ProgramStartTests.Start(null, job);
        Assert.DoesNotContain(log, l => l.StartsWith("error="));
        return log;
    }

    [Fact]
    public void ReleasingAndReservingAPortUpdatesDeviceControllerAndTree()
    {
        string[] log = Run("FilesReserveRelease");
        Assert.Contains("released=False|False|False", log);
        Assert.Contains("reserved=True|True|True", log);
    }

    [Fact]
    public void SavedConfigurationFileLoadsBack()
    {
        string[] log = Run("FilesSaveLoad");
        Assert.Contains(log, l => l.StartsWith("saved=True|kd-files-"));
        Assert.Contains("loaded=7", log);
    }

    [Fact]
    public void LoadDefaultConfigurationsResetsAChangedPort()
    {
        Assert.Contains("default=True", Run("FilesLoadDefault"));
    }

    [Fact]
    public void LanguageMenuSwitchesAndSavesTheLanguage()
    {
        string[] log = Run("FilesLanguage");
        Assert.True(log.Single(l => l.StartsWith("languages=")).Split('|').Length > 1);
        // Both passes must show the saved setting and the current language following the item.
        Assert.Equal(new[] { "language=True|True|Save Configurations", "language=True|True|Save Configurations" }, log.Where(l => l.StartsWith("language=")));
    }

    [Fact]
    public void IFGConverterTurnsUtilizationIntoAnIFG()
    {
        // 50% of 1000 Mbps with 64-byte frames: (64 + 8) * 8 bits each 1344 bit times, so 768 idle.
        string[] log = Run("FilesIFGConverter");
        Assert.Contains("ifg=IFG Value(bit time) = 768", log);
        // A cleared rate box gets the last rate back.
        Assert.Contains("cleared=50", log);
    }

    [Fact]
    public void HelpMenuShowsAboutRequirementsAndTheWebItem()
    {
        string[] log = Run("FilesHelp");
        Assert.Contains(log, l => l.StartsWith("about=Knight-Dashboard ") && !l.EndsWith("|0"));
        Assert.Contains(log, l => l.StartsWith("requirements=Bririvel|") && !l.EndsWith("|0"));
        Assert.Contains(log, l => l.StartsWith("web=Cannot start process"));
    }

    [Fact]
    public void ModuleInformationNodeDocksTheSystemInformation()
    {
        string[] log = Run("FilesModuleInformation");
        Assert.Contains("module info=1|True|True", log);
        Assert.Contains("system info=1", log);
    }

    [Fact]
    public void FunctionViewBringsTheTreeBack()
    {
        Assert.Contains("function view=True|True", Run("FilesFunctionView"));
    }

    [Fact]
    public void LastConfigurationSavedOnExitComesBackWithLoadLast()
    {
        // Two program starts run here. The first saves on exit into keep, the copies go into
        // Config beside the test assembly, and the second start loads them.
        string keep = Path.Combine(Path.GetTempPath(), "kd-files-last");
        Run("FilesLastConfigSave");
        // Beside the test assembly, where each start takes the program's data files from.
        string cfg = Path.Combine(Path.GetDirectoryName(typeof(ProgramStartTests).Assembly.Location), "Config");
        // had records whether Config already existed, so the cleanup deletes the folder only when
        // this test created it.
        bool had = Directory.Exists(cfg);
        Directory.CreateDirectory(cfg);
        // ToList makes the copies now, before the second run. A lazy Select would copy nothing
        // until it was enumerated.
        var copied = Directory.GetFiles(keep).Select(f => { string t = Path.Combine(cfg, Path.GetFileName(f)); File.Copy(f, t, true); return t; }).ToList();
        string[] log;
        try { log = Run("FilesLastConfigLoad"); }
        finally
        {
            // The copies, and keep itself, are removed even when the run throws.
            copied.ForEach(File.Delete);
            if (!had) Directory.Delete(cfg, true);
            Directory.Delete(keep, true);
        }
        // copied still lists the paths after the cleanup, so this checks that the first run saved
        // at least one file.
        Assert.NotEmpty(copied);
        Assert.Contains("last after=11", log);
    }
}
