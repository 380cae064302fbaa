/*
 * Builds task windows on their own, with no device or controller, and drives them as a user would.
 * Private fields are read by reflection, cell edits are passed through the grid's change handler,
 * and clicks are passed through ToolStrip.OnItemClicked or PerformClick. Each test then checks the
 * event the form raises or the config it keeps. events_ holds every event the form raised in one
 * test.
 */
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CommonUse;
using Configuration;
using FarPoint.Win.Spread;
using Task;
using TaskForm;
using Xunit;

public class TaskFormTests
{
    readonly List<CommonUseEventArgs> events_ = new List<CommonUseEventArgs>();

    /// <summary>
    /// Reads only non-public instance fields, and throws when the name is missing.
    /// </summary>
    static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void PingWindowTurnsItsCellsIntoTheConfigItPings()
    {
        var form = new PingIPv4Form();
        form.EventHandler += (s, e) => events_.Add(e);
        var port = new PortBase(1, 2, 3);
        form.AddPort(port);
        form.SetConfig(1, 2, 3, new PingIPv4Config());

        // An edit of the sheet reaches the form as the spread's Change event.
        FpSpread spread = Field<FpSpread>(form, "cFpSpread1");
        SheetView sheet = Field<SheetView>(form, "cFpSpread1_Sheet1");
        MethodInfo change = typeof(PingIPv4Form).GetMethod("cFpSpread1_Change", BindingFlags.NonPublic | BindingFlags.Instance);
        // Column 0 belongs to the only port added, and the row is the ping count setting.
        sheet.Cells[(int)PingIPv4Form.RowIndex.PingCount, 0].Value = 9;
        change.Invoke(form, new object[] { spread, new ChangeEventArgs(spread.GetRootWorkbook(), (int)PingIPv4Form.RowIndex.PingCount, 0) });
        sheet.Cells[(int)PingIPv4Form.RowIndex.DIP, 0].Text = "10.1.2.3";
        // The Change event is raised for each edit, because the form reads the cell only in its
        // handler. The DIP text is parsed into the four bytes checked below.
        change.Invoke(form, new object[] { spread, new ChangeEventArgs(spread.GetRootWorkbook(), (int)PingIPv4Form.RowIndex.DIP, 0) });
        // A click on the toolbar reaches the form as the strip's ItemClicked event.
        typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<ToolStrip>(form, "toolStrip1"),
            new object[] { new ToolStripItemClickedEventArgs(Field<ToolStripButton>(form, "toolStripButton_ping")) });

        // The Ping event carries the port in ports and the built config in datas[0].
        CommonUseEventArgs ping = events_.Find(e => e.type == (int)PingIPv4Form.EventType.Ping);
        var config = (PingIPv4Config)ping.datas[0];
        Assert.Equal(port.uid, ping.ports[0].uid);
        Assert.Equal(9, config.ping_number);
        Assert.Equal(new byte[] { 10, 1, 2, 3 }, config.dip);
    }

    [Fact]
    public void CaptureBufferWindowListsThePacketsAndAsksForTheChosenOne()
    {
        var form = new PerPortCaptureBufferForm();
        form.EventHandler += (s, e) => events_.Add(e);
        form.SetPort(1, 2, 3, "card");
        var summary = new DataTable();
        summary.Columns.Add("summary");
        foreach (string packet in new[] { "ARP", "ICMP", "UDP" })
            summary.Rows.Add(packet);
        form.SetCapBufferSummary(summary);
        // The form's controls are created before the grid's rows are read.
        form.CreateControl();

        DataGridView list = Field<DataGridView>(form, "dataGridView_packets");
        Assert.Equal(3, list.Rows.Count);
        Assert.True(form.HasCapBuffer());
        // The cell at column 0, row 2, which is the third packet, is clicked. The fetch event then
        // carries the row index 2 as data and the pid set earlier.
        list.GetType().GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new DataGridViewCellEventArgs(0, 2) });
        CommonUseEventArgs fetch = events_.Find(e => e.type == (int)PerPortCaptureBufferForm.EventType.FetchCapBuffer);
        Assert.Equal(2, fetch.data);
        Assert.Equal(3, fetch.pid);

        form.SetCapState(BrineTia.NuDevice.Port.CapState.Start);
        Assert.True(form.IsStart());
        // A null summary leaves the form with no capture buffer.
        form.SetCapBufferSummary(null);
        Assert.False(form.HasCapBuffer());
    }

    [Fact]
    public void GetDutMacWindowsHandOnOnlyTheMacsFound()
    {
        var form = new PerPortGetDutMacForm();
        form.EventHandler += (s, e) => events_.Add(e);
        var config = new GetDutMacConfig();
        config.Init(1, 2, 3, 0, "", "", "", "");
        config.Count = 2;
        form.SetConfig(config);
        form.SetSAList(new List<byte[]> { new byte[] { 0, 1, 2, 3, 4, 5 }, new byte[] { 0, 1, 2, 3, 4, 6 }, new byte[] { 0, 1, 2, 3, 4, 7 } });
        // Three source MACs are given although Count was set to 2, and index 2 holds the third
        // one.
        Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 7 }, form.config_.dut_ips[2].sa);

        form.SetReport(new GetDutMacTask.Report { index = 1, succeed = true, dut_mac = new byte[] { 0, 0xE0, 1, 1, 1, 1 } });
        // Index 1 succeeded and index 0 failed, so only one report should be passed on.
        form.SetReport(new GetDutMacTask.Report { index = 0, succeed = false });
        // The tool strip and its button are found by position among the form's controls and items.
        ToolStrip bar = (ToolStrip)form.Controls[1];
        bar.Items[3].PerformClick();
        var found = (GetDutMacTask.Report[])events_.Find(e => e.type == (int)PerPortGetDutMacForm.EventType.SetDA).data;
        // The SetDA event carries only the succeeded report, the one with index 1.
        Assert.Equal(1, Assert.Single(found).index);
    }

    [Fact]
    public void NatStreamEditOnASecondPortsRowChangesThatPortsStream()
    {
        var form = new RouterNatTxStreamForm();
        // Ports 1 and 2 are both added as WAN, each with one stream entry, so the WAN sheet has
        // one row per port in this order.
        foreach (byte pid in new byte[] { 1, 2 })
        {
            form.AddPort_WAN(new PortBase(1, 2, pid));
            form.SetSpeed(1, 2, pid, 1000);
            form.SetPortConfig(1, 2, pid, new PortConfig());
            var entry = new PerPortRouterNatStreamConfig.TxEntry();
            entry.Init(1, 2, pid, 0, "", "", "", "");
            form.SetConfig_WAN(1, 2, pid, new[] { entry });
        }

        // Row 1 of the WAN sheet is port 2's only stream.
        FpSpread spread = Field<FpSpread>(form, "fpSpread_wan");
        SheetView sheet = Field<SheetView>(form, "fpSpread_wan_Sheet1");
        int col = (int)RouterNatTxStreamForm.ColIndex.LineRate;
        // Row 1 is port 2's only stream. The Change handler must map that row back to port 2.
        sheet.Cells[1, col].Value = 50.0;
        typeof(RouterNatTxStreamForm).GetMethod("fpSpread_Change_wan", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { spread, new ChangeEventArgs(spread.GetRootWorkbook(), 1, col) });

        Assert.Equal(50.0, form.GetConfig(1, 2, 2)[0].line_rate);
        // Port 1's stream keeps the line rate its entry had after Init.
        Assert.Equal(10.0, form.GetConfig(1, 2, 1)[0].line_rate);
    }
}
