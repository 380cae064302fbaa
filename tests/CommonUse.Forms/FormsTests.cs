/*
 * Drives the shared CommonUse dialogs through their own controls, as a user would. Each test
 * builds a form, finds child controls by designer name with Find, clicks with PerformClick and
 * reads the outcome from the form's properties. Several tests show the form first so its controls
 * are live before they are used. The tests share the WinForms collection.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Forms;
using Xunit;
using ProgressBar = CommonUse.Forms.ProgressBar;

[Collection("WinForms")]
public class CommonFormsTests
{
    static T Find<T>(Control parent, string name) where T : Control
    {
        // Controls.Find searches all nested children. Single makes the lookup throw when the name
        // matches no control or more than one.
        return (T)parent.Controls.Find(name, true).Single();
    }

    [Fact]
    public void ReserveReleasePortFormHandsBackThePortsChosen()
    {
        PortBase a = new PortBase(1, 1, 1, 0, "card", "p1", "", "Port 1");
        PortBase b = new PortBase(1, 1, 2, 0, "card", "p2", "", "Port 2");
        PortBase c = new PortBase(1, 2, 1, 0, "card", "p1", "", "Port 3");
        using (ReserveReleasePortForm form = new ReserveReleasePortForm())
        {
            form.SetUnlockPorts(new[] { a, b });
            form.SetLockPorts(new[] { c });
            form.Show();
            ListBox unlocked = Find<ListBox>(form, "listBox_unselected");
            ListBox locked = Find<ListBox>(form, "listBox_selected");

            unlocked.SelectedItems.Add(b);
            Find<Button>(form, "button_select").PerformClick();
            // The selection is cleared first so that only c is moved back out.
            locked.SelectedItems.Clear();
            locked.SelectedItems.Add(c);
            Find<Button>(form, "button_unselect").PerformClick();

            // b moved into the reserve list and c out of the locked one. The reserve list holds
            // only b, the release list only c, and c is added after a in the unselected list.
            Assert.Equal(new[] { b }, form.GetReservePorts);
            Assert.Equal(new[] { c }, form.GetReleasePorts);
            Assert.Equal(new[] { b }, form.SelectedPorts);
            Assert.Equal(new[] { a, c }, unlocked.Items.Cast<PortBase>());
        }
    }

    [Fact]
    public void GroupNumbersStartAtTheCursorAndWrapInsideTheRange()
    {
        using (GroupNumberSetupForm<ushort> form = new GroupNumberSetupForm<ushort>())
        {
            form.Min = 0;
            form.Max = 4095;
            form.BasicValue = 4094;
            form.Count = 4;
            form.CursorPos = 2;
            // From base 4094 in the range 0 to 4095, four numbers are 4094 and 4095 and then,
            // wrapping past Max, 0 and 1. Numbers lists them as 0, 1, 4094, 4095.
            Assert.Equal(new ushort[] { 0, 1, 4094, 4095 }, form.Numbers);
        }
    }

    [Fact]
    public void GroupAddressFormsOpenWhenNoStreamGivesAnAddress()
    {
        // An empty list is the case where no stream supplies an address. Showing each form must
        // not fail, and the lists stay empty.
        var none = new System.Collections.Generic.List<byte[]>();
        using (GroupIPv6SetupForm v6 = new GroupIPv6SetupForm { IPs = none })
        using (GroupIPv4SetupForm v4 = new GroupIPv4SetupForm { IPs = none })
        using (GroupMACSetupForm mac = new GroupMACSetupForm { MACs = none })
        {
            v6.Show();
            v4.Show();
            mac.Show();
            Assert.Empty(v6.IPs);
            Assert.Empty(v4.IPs);
            Assert.Empty(mac.MACs);
        }
    }

    [Fact]
    public void GroupMacDialogCancelledLeavesTheCallersList()
    {
        var macs = new System.Collections.Generic.List<byte[]> { new byte[] { 0, 1, 2, 3, 4, 5 } };
        var given = macs;
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                // The timer ticks on the message loop that runs while GroupConfig_MAC shows its
                // dialog modally. ToArray copies OpenForms first because pressing Cancel closes a
                // form and changes that collection.
                foreach (GroupMACSetupForm f in Application.OpenForms.OfType<GroupMACSetupForm>().ToArray())
                    Find<Button>(f, "button_cancel").PerformClick();
            };
            timer.Start();
            Assert.False(GroupConfig.GroupConfig_MAC(new FarPoint.Win.Spread.SheetView(), "", "DA", ref macs, 0));
        }
        // Besides the false return, the ref argument must still be the very list the caller passed
        // in.
        Assert.Same(given, macs);
    }

    [Fact]
    public void ProgressFormFollowsTheShowMode()
    {
        using (ProgressForm form = new ProgressForm())
        {
            TextBox text = Find<TextBox>(form, "textBox_message");
            form.ShowProgressBar(new ProgressBar.Parameter("a"));
            form.ShowProgressBar(new ProgressBar.Parameter("b"));
            form.ShowProgressBar(new ProgressBar.Parameter { message = "c", show_mode = ProgressBar.ShowMode.ReplaceLastText });
            // Default mode appends a line, so the text is "a" then "b". ReplaceLastText turns "b"
            // into "c".
            Assert.Equal(new[] { "a", "c" }, text.Lines);
            form.ShowProgressBar(new ProgressBar.Parameter { message = "d", show_mode = ProgressBar.ShowMode.FirstText, show_stop = true });
            // FirstText replaces all lines with the one message.
            Assert.Equal(new[] { "d" }, text.Lines);

            int stops = 0;
            form.EventHandler += (s, e) => { if (e.type == (int)ProgressBar.EventType.Stop) stops++; };
            Find<Button>(form, "button_stop").PerformClick();
            // The handler is attached after show_stop was set. One click on button_stop raises
            // exactly one Stop event.
            Assert.Equal(1, stops);
        }
    }

    [Fact]
    public void PortPairUpAndDownLeaveASplitSelectionInPlace()
    {
        PortBase[] ports = Enumerable.Range(1, 4).Select(i => new PortBase(1, 1, (byte)i, 0, "card", "p" + i, "", "Port " + i)).ToArray();
        using (PortMapPairForm form = new PortMapPairForm())
        {
            form.Show();
            foreach (PortBase p in ports)
                form.AddPort(p);
            form.SetConfig(ports);
            ListBox right = Find<ListBox>(form, "listBox_right");
            right.SetSelected(1, true);
            // Rows 1 and 3 are selected, which are not next to each other.
            right.SetSelected(3, true);

            Find<Button>(form, "button_down").PerformClick();
            Find<Button>(form, "button_up").PerformClick();

            var chosen = new System.Collections.Generic.List<PortBase>();
            form.GetConfig(ref chosen);
            // Down followed by Up must put every port back, so GetConfig returns the original
            // order.
            Assert.Equal(ports, chosen);
        }
    }

    [Fact]
    public void ModuleInfoFormMarksCardsThatCannotBeUsed()
    {
        DataTable dt = new DataTable();
        foreach (string col in new[] { "Slot", "Operable", "VersionValid", "ModuleName", "FWVersion", "FPGAVersion",
                                       "PROMVersion", "PCBVersion", "LockStatus", "SN", "MAC", "PHYVersion" })
            dt.Columns.Add(col);
        // Card A has Operable "False" and Card B "True". All other columns are left empty.
        dt.Rows.Add("1", "False", "True", "Card A", "", "", "", "", "", "", "", "");
        dt.Rows.Add("2", "True", "True", "Card B", "", "", "", "", "", "", "", "");
        using (ModuleInfoForm form = new ModuleInfoForm())
        {
            form.SetSysInfoTable(dt);
            DataTable shown = (DataTable)Find<DataGridView>(form, "dataGridView_info").DataSource;
            // ModuleName cells come back as TextAndImageCellValue objects.
            var unusable = (CommonUse.Controls.TextAndImageCellValue)shown.Rows[0]["ModuleName"];
            var usable = (CommonUse.Controls.TextAndImageCellValue)shown.Rows[1]["ModuleName"];
            Assert.Equal("Card A", unusable.Text);
            Assert.NotNull(unusable.image);
            // The unusable card keeps its text and gets an image. The usable card gets no image.
            Assert.Null(usable.image);
        }
    }
}
