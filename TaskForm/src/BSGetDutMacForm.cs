/*
 * Shows several ports together, each as a tab holding a GetDutMacGrid, plus four shared request
 * settings. The host pushes per-port config, source lists and reports by cid/bid/pid, and these
 * are routed to that port's grid. Calls for unknown ports do nothing. The toolbar raises
 * EventHandler with an event type, every port in uid order and a data array in that same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using Configuration;
using Task;

namespace TaskForm
{
    /// <summary>
    /// Asks for the MACs of the DUTs of several ports at once: a page per port with its DUT list,
    /// and the request settings shared by all. The buttons act on every port, as in
    /// PerPortGetDutMacForm.
    /// </summary>
    public class BSGetDutMacForm : Form
    {
        /// <summary>
        /// Sent as the event's int code, so the host distinguishes events by these numeric values.
        /// </summary>
        public enum EventType { Apply = 0, SetSA = 2, SetSIPv4 = 3, SetDA = 4 }

        public event CommonUseEventArgs.EventHandler EventHandler;

        private class Port : PortBase
        {
            public TabPage page;
            public GetDutMacGrid grid;
        }

        /// <summary>
        /// Sorted by uid, so Values gives the same order for tab positions, the posted ports array
        /// and the posted data arrays.
        /// </summary>
        private readonly SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        private GetDutMacConfig_Global global_ = new GetDutMacConfig_Global();

        private readonly TabControl tabControl1 = new TabControl();
        /// <summary>
        /// Index order is Count, Timeout, Interval, Packet Length, matching names and the indexes
        /// used in SetGlobalConfig and GetGlobalConfig.
        /// </summary>
        private readonly NumericUpDown[] global_values_ = new NumericUpDown[4];

        public BSGetDutMacForm()
        {
            Text = "Get DUT MAC";
            Size = new System.Drawing.Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            ToolStrip toolStrip1 = new ToolStrip();
            toolStrip1.Items.Add(new ToolStripButton("Start", Properties.Resources.get_dut_mac, (s, e) => Start()));
            toolStrip1.Items.Add(new ToolStripButton("Source MAC from Streams", null, (s, e) => PostPorts(EventType.SetSA, null)));
            toolStrip1.Items.Add(new ToolStripButton("Source IP from Streams", null, (s, e) => PostPorts(EventType.SetSIPv4, null)));
            // One entry of succeeded reports per port, aligned with the ports array that PostPorts
            // sends.
            toolStrip1.Items.Add(new ToolStripButton("Set DA to Streams", Properties.Resources.set_dut_mac,
                (s, e) => PostPorts(EventType.SetDA, all_ports_.Values.Select(p => p.grid.GetSucceededReports()).ToArray())));

            Panel global = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            string[] names = { "Count", "Timeout(ms)", "Interval(ms)", "Packet Length" };
            for (int i = 0; i < global_values_.Length; i++)
            {
                Label label = new Label { Text = names[i], AutoSize = true };
                label.SetBounds(8 + i * 175, 10, 85, 22);
                // The upper bound allows the uint timeout and interval; count and packet length
                // are clamped to ushort when read back.
                global_values_[i] = new NumericUpDown { Maximum = uint.MaxValue };
                global_values_[i].SetBounds(95 + i * 175, 7, 75, 22);
                global.Controls.Add(label);
                global.Controls.Add(global_values_[i]);
            }
            tabControl1.Dock = DockStyle.Fill;
            Controls.AddRange(new Control[] { tabControl1, global, toolStrip1 });
            // Runs after the loop because SetGlobalConfig writes into the boxes created there.
            SetGlobalConfig(global_);
        }

        public void AddPort(PortBase pt)
        {
            // A port already present is ignored, so its tab and grid are never duplicated.
            if (all_ports_.ContainsKey(pt.uid))
            {
                return;
            }
            Port p = new Port();
            p.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            p.grid = new GetDutMacGrid();
            p.page = new TabPage(LanguageManage.L(pt.PortName));
            p.page.Controls.Add(p.grid);
            all_ports_.Add(pt.uid, p);
            // Inserting at the port's sorted position keeps tab order equal to uid order. With
            // uids 10 and 30 present, adding 20 goes to tab index 1.
            tabControl1.TabPages.Insert(all_ports_.IndexOfKey(pt.uid), p.page);
        }

        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (all_ports_.ContainsKey(uid))
            {
                // The page is taken from the entry before that entry is removed.
                tabControl1.TabPages.Remove(all_ports_[uid].page);
                all_ports_.Remove(uid);
            }
        }

        private GetDutMacGrid Grid(ushort cid, byte bid, byte pid)
        {
            Port p;
            // Null for an unknown port; the callers below use ?. so such calls are skipped, and
            // GetConfig returns null.
            return all_ports_.TryGetValue(PortBase.encodeUid(cid, bid, pid), out p) ? p.grid : null;
        }

        public void SetConfig(ushort cid, byte bid, byte pid, GetDutMacConfig config)
        {
            Grid(cid, bid, pid)?.SetConfig(config);
        }

        public GetDutMacConfig GetConfig(ushort cid, byte bid, byte pid)
        {
            return Grid(cid, bid, pid)?.GetConfig();
        }

        public void SetGlobalConfig(GetDutMacConfig_Global config)
        {
            global_ = config.Clone();
            // Every value is unsigned and within the boxes' 0 to uint.MaxValue range, so setting
            // Value does not throw.
            decimal[] values = { global_.count, global_.timeout, global_.interval, global_.packet_length };
            for (int i = 0; i < values.Length; i++)
            {
                global_values_[i].Value = values[i];
            }
        }

        public GetDutMacConfig_Global GetGlobalConfig()
        {
            // The box allows up to uint.MaxValue, and an explicit decimal-to-ushort cast throws
            // when the value is out of range. Clamping first turns 70000 into 65535.
            global_.count = (ushort)Math.Min(ushort.MaxValue, global_values_[0].Value);
            global_.timeout = (uint)global_values_[1].Value;
            global_.interval = (uint)global_values_[2].Value;
            global_.packet_length = (ushort)Math.Min(ushort.MaxValue, global_values_[3].Value);
            return global_.Clone();
        }

        public void SetSAList(ushort cid, byte bid, byte pid, List<byte[]> sa_list)
        {
            Grid(cid, bid, pid)?.SetSAList(sa_list);
        }

        public void SetSIPv4List(ushort cid, byte bid, byte pid, List<byte[]> sip_list)
        {
            Grid(cid, bid, pid)?.SetSIPv4List(sip_list);
        }

        public void SetReport(ushort cid, byte bid, byte pid, GetDutMacTask.Report report)
        {
            Grid(cid, bid, pid)?.SetReport(report);
        }

        public void ClearReport(ushort cid, byte bid, byte pid)
        {
            Grid(cid, bid, pid)?.ClearReport();
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage(old_lng, new_lng, (Form)this);
        }

        private void Start()
        {
            // Only refreshes global_ from the boxes; the returned copy is discarded.
            GetGlobalConfig();
            // One config per port, in the same uid order as the ports array.
            PostPorts(EventType.Apply, all_ports_.Values.Select(p => p.grid.GetConfig()).ToArray());
        }

        private void PostPorts(EventType type, object[] datas)
        {
            // The ports array and datas are both built from all_ports_.Values, so datas[i] belongs
            // to ports[i]; datas may be null.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, all_ports_.Values.ToArray<PortBase>(), datas, null);
        }
    }
}
