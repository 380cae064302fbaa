/*
 * Drives the counter windows without a device: their counter callbacks are replaced with lambdas
 * that return prepared reports. The results are then read from the windows' private sheets through
 * reflection. The main counter needs a timer tick to lay out its columns before UpdateCounter
 * fills them. The custom counter saves its sheet with GetConfig and opens it again with SetConfig.
 * The stream summary is filled between SuspendUpdate and ResumeUpdate, and the chart records only
 * after its start button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using Configuration;
using CounterForm;
using FarPoint.Win.Spread;
using Xunit;

/// <summary>
/// The counter windows: the main counter shows each port's report and the summary of them, the
/// custom counter computes its formula cells from the bound counters, and the stream summary
/// puts each stream's tx and rx counts side by side.
/// </summary>
[Collection("WinForms")]
public class CounterFormTests
{
    static T Field<T>(object form, string name)
    {
        // Reads a non-public instance field by name; a renamed field makes GetField return null
        // and the call fail.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static HandleReport_MainCounter.Report Report(ulong tx_pkt, double tx_line_rate)
    {
        HandleReport_MainCounter.Report r = new HandleReport_MainCounter.Report();
        r.cnt.TxPkt = tx_pkt;
        // Rx good packets are half of tx, so ports with 100 and 300 give a summary of 200.
        r.cnt.RxGoodpkt = tx_pkt / 2;
        r.TxLineRate = tx_line_rate;
        return r;
    }

    static void AddPort(MainCounterForm form, byte pid)
    {
        // Each port is 1000 Mbps with tx and capture stopped; the summary utilization is taken
        // over these speeds.
        form.AddPort(new PortBase(1, 1, pid), 1000, "Link Up", "1G", NuDevice.Port.TxState.Stop,
            NuDevice.Port.CapState.Stop, new Property_Counter());
    }

    [Fact]
    public void MainCounter_TwoPorts_ShowsEachReportAndTheSummary()
    {
        Dictionary<byte, HandleReport_MainCounter.Report> reports = new Dictionary<byte, HandleReport_MainCounter.Report>();
        reports[1] = Report(100, 100);
        reports[2] = Report(300, 300);
        using (MainCounterForm form = new MainCounterForm())
        {
            // The callback ignores cid and bid and looks the report up by pid.
            form.GetCounterFun = (cid, bid, pid) => reports[pid];
            AddPort(form, 1);
            AddPort(form, 2);
            // The first tick lays out the port columns; the counters are then read.
            form.GetType().GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            form.UpdateCounter();

            SheetView sheet = Field<SheetView>(form, "cFpSpread1_Sheet1");
            Assert.Equal(100UL, Convert.ToUInt64(sheet.Cells[7, 1].Value));
            Assert.Equal(300UL, Convert.ToUInt64(sheet.Cells[7, 2].Value));
            // Column 3 is the summary beside the ports in columns 1 and 2; row 7 sums tx packets,
            // 100 + 300.
            Assert.Equal(400m, Convert.ToDecimal(sheet.Cells[7, 3].Value));
            // Row 14 gives 200, the sum of the halves 50 and 150.
            Assert.Equal(200m, Convert.ToDecimal(sheet.Cells[14, 3].Value));
            // Summary utilization: 400 Mbps over 2000 Mbps of line speed.
            Assert.Equal(20.0, Convert.ToDouble(sheet.Cells[13, 3].Value), 6);

            // With port 1 removed, port 2 moves to column 1 and the summary to column 2.
            form.DelPort(1, 1, 1, "");
            form.UpdateCounter();
            // Column 2 now holds the summary, which has only port 2's 300.
            Assert.Equal(300m, Convert.ToDecimal(sheet.Cells[7, 2].Value));
        }
    }

    [Fact]
    public void MainCounter_SummaryKeepsTheSdfrRows_WhenTheLastPortIsRemoved()
    {
        HandleReport_MainCounter.Report report = Report(100, 100);
        // The same report object is returned for every port, so both ports carry the SDFR value.
        report.cnt.SDFR_DA = 7;
        using (MainCounterForm form = new MainCounterForm())
        {
            form.GetCounterFun = (cid, bid, pid) => report;
            AddPort(form, 1);
            AddPort(form, 2);
            form.GetType().GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // Port 1, which uses SDFR, keeps its column; the summary moves to column 2.
            form.DelPort(1, 1, 2, "");
            form.UpdateCounter();

            SheetView sheet = Field<SheetView>(form, "cFpSpread1_Sheet1");
            // Row 62 of the summary shows 7 from the remaining port alone.
            Assert.Equal(7m, Convert.ToDecimal(sheet.Cells[62, 2].Value));
        }
    }

    [Fact]
    public void PerPortTxStreamCounter_Closing_PostsCloseToItsReceiver()
    {
        List<int> types = new List<int>();
        using (PerPortTxSCntForm form = new PerPortTxSCntForm())
        {
            // Every event type posted to the handler is recorded; closing must add Close among
            // them.
            form.EventHandler += (sender, e) => types.Add(e.type);
            form.SetPort(1, 1, 1, "card", "tag", "port");
            form.Show();
            form.Close();
        }
        Assert.Contains((int)PerPortTxSCntForm.EventType.Close, types);
    }

    [Fact]
    public void CustomCounter_FormulaCell_ComputesFromTheBoundCounter_AfterTheSheetRoundTrip()
    {
        using (CustomCounterForm form = new CustomCounterForm())
        {
            form.GetCounterFun = (cid, bid, pid) => Report(21, 0);
            form.AddPort(new PortBase(1, 1, 1), 1000, "Link Up", "1G", NuDevice.Port.TxState.Stop, new Property_Counter());
            form.SetConfig(new CustomCounterConfig { fpspread_file_content = new byte[0] });
            FpSpread spread = Field<FpSpread>(form, "fpSpread1");
            // The formula in B1 doubles A1, the cell that is later bound to the counter.
            spread.Sheets[0].Cells[0, 1].Formula = "A1*2";

            // GetConfig saves the sheet into the config; SetConfig opens it again.
            CustomCounterConfig cfg = null;
            // cfg starts null; GetConfig assigns it through the ref parameter.
            form.GetConfig(ref cfg);
            // This binds cell (0,0) to port 1,1,1; with the callback's report, the bound cell is
            // expected to show 21 and B1 to show 42.
            cfg.SetCounterCell(0, 0, 0, "P1", 1, 1, 1, CustomCounterConfig.CounterType.CNT_TX_PORT, 0, CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_PKT);
            form.SetConfig(cfg);
            form.UpdateCounter();

            SheetView sheet = Field<FpSpread>(form, "fpSpread1").Sheets[0];
            Assert.Equal(21UL, Convert.ToUInt64(sheet.Cells[0, 0].Value));
            Assert.Equal(42m, Convert.ToDecimal(sheet.Cells[0, 1].Value));
        }
    }
    static HandleReport_Scnt.Report Scnt(ulong tx_pkt, ulong rx_pkt)
    {
        HandleReport_Scnt.Report r = new HandleReport_Scnt.Report();
        // Only one of the two counts is set, so a tx report has no rx packets and an rx report no
        // tx packets.
        if (tx_pkt != 0) r.cnt.tx_stream_cnt.TxPkt = tx_pkt; else r.cnt.rx_general_stream_cnt.RxPkt = rx_pkt;
        return r;
    }

    [Fact]
    public void StreamSummary_ShowsEachStreamsTxAndRxCountsOnItsRow()
    {
        using (SCSummaryForm form = new SCSummaryForm())
        {
            // Stream i reports tx 10+i and rx 20+i.
            form.GetTxScntCounterFun = (cid, bid, pid, i) => Scnt((ulong)(10 + i), 0);
            form.GetRxScntCounterFun = (cid, bid, pid, i) => Scnt(0, (ulong)(20 + i));
            form.SuspendUpdate();
            form.AddPort(new PortBase(1, 1, 1));
            Configuration.TxStreamConfig tx = new Configuration.TxStreamConfig();
            tx.Entries.Add(new Configuration.TxEntry { alias = "a" });
            form.SetTxStreamConfig(1, 1, 1, tx);
            // Rx block size 2 gives two rows although only one tx stream exists; row 1 has no tx
            // stream, so its tx cell stays empty while its rx count is 21.
            form.SetRxScConfig(1, 1, 1, new SCntConfig { rx_type = 0, rx_block_size = 2 });
            form.ResumeUpdate();

            SheetView sheet = Field<SheetView>(form, "fpSpread1_Sheet1");
            Assert.Equal(2, sheet.RowCount);
            Assert.Equal("a", sheet.Cells[0, (int)SummaryScntConfig.ColType.StreamAlias].Value);
            Assert.Equal(10UL, sheet.Cells[0, (int)SummaryScntConfig.ColType.TxPkt].Value);
            Assert.Null(sheet.Cells[1, (int)SummaryScntConfig.ColType.TxPkt].Value);
            Assert.Equal(21UL, sheet.Cells[1, (int)SummaryScntConfig.ColType.RxPkt].Value);
        }
    }

    [Fact]
    public void Chart_RecordsTheLineRates_OnlyWhileStarted()
    {
        using (ChartForm form = new ChartForm())
        {
            form.AddPort(new PortBase(1, 1, 1));
            // Data added before the start: its value 6 sits where the later 20 is read as the rx
            // line rate.
            form.AddCntData(1, 1, 1, 5, 6);
            ToolStrip bar = Field<ToolStrip>(form, "toolStrip1");
            // The toolbar handler is invoked directly with the start button as the clicked item.
            form.GetType().GetMethod("toolStrip1_ItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { bar, new ToolStripItemClickedEventArgs(bar.Items["toolStripButton_start"]) });
            Assert.True(form.IsStarted);
            form.AddCntData(1, 1, 1, 10, 20);

            // Ports are kept in a dictionary keyed by the packed uid.
            object port = ((System.Collections.IDictionary)Field<object>(form, "all_ports_"))[PortBase.encodeUid(1, 1, 1)];
            PerPortChartData data = (PerPortChartData)port.GetType().GetField("data").GetValue(port);
            double[] rates, times;
            data.GetAllValue((int)PerPortChartData.LineType.RxLineRate, out rates, out times);
            // The rate given before the start is not among them.
            Assert.Equal(20, rates[0]);
        }
    }
}
