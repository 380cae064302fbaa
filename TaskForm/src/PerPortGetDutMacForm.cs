using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using Configuration;
using Task;

namespace TaskForm
{
    /// <summary>
    /// Asks for the MACs of one port's DUTs. Start hands the host the port's DUT list; the two
    /// stream buttons ask the host for the source MACs or IPs of the port's streams; Set DA hands
    /// it the MACs found, to be written into the streams as destinations.
    /// </summary>
    public class PerPortGetDutMacForm : Form
    {
        public enum EventType { Apply = 0, SetSA = 2, SetSIPv4 = 3, SetDA = 4 }

        public event CommonUseEventArgs.EventHandler EventHandler;

        public string PortName = string.Empty;

        private readonly GetDutMacGrid grid = new GetDutMacGrid();

        public PerPortGetDutMacForm()
        {
            Text = "Get DUT MAC";
            Size = new System.Drawing.Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            ToolStrip toolStrip1 = new ToolStrip();
            toolStrip1.Items.Add(new ToolStripButton("Start", Properties.Resources.get_dut_mac, (s, e) => Post(EventType.Apply, grid.GetConfig())));
            toolStrip1.Items.Add(new ToolStripButton("Source MAC from Streams", null, (s, e) => Post(EventType.SetSA, null)));
            toolStrip1.Items.Add(new ToolStripButton("Source IP from Streams", null, (s, e) => Post(EventType.SetSIPv4, null)));
            toolStrip1.Items.Add(new ToolStripButton("Set DA to Streams", Properties.Resources.set_dut_mac, (s, e) => Post(EventType.SetDA, grid.GetSucceededReports())));
            Controls.AddRange(new Control[] { grid, toolStrip1 });
            Shown += (s, e) => Text = LanguageManage.L("Get DUT MAC") + " - " + LanguageManage.L(PortName);
        }

        /// <summary>The port's DUT list as edited.</summary>
        public GetDutMacConfig config_
        {
            get { return grid.GetConfig(); }
        }

        public void SetConfig(GetDutMacConfig config)
        {
            grid.SetConfig(config);
        }

        public void SetSAList(List<byte[]> sa_list)
        {
            grid.SetSAList(sa_list);
        }

        public void SetSIPv4List(List<byte[]> sip_list)
        {
            grid.SetSIPv4List(sip_list);
        }

        public void SetReport(GetDutMacTask.Report report)
        {
            grid.SetReport(report);
        }

        private void Post(EventType type, object data)
        {
            GetDutMacConfig c = grid.config_;
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, c.cid, c.bid, c.pid, data);
        }
    }
}
