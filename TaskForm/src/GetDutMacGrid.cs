using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using Configuration;
using Task;

namespace TaskForm
{
    /// <summary>
    /// The DUT list of one port, shared by BSGetDutMacForm and PerPortGetDutMacForm: a row per DUT
    /// (one per stream of the port), with whether to ask it, the source MAC and IP to ask from, the
    /// DUT's IP and the MAC found for it.
    /// </summary>
    internal class GetDutMacGrid : DataGridView
    {
        private enum ColIndex { Select, SA, SIP, DutIP, DutMac }

        public GetDutMacConfig config_ = new GetDutMacConfig();
        private readonly SortedList<int, GetDutMacTask.Report> reports_ = new SortedList<int, GetDutMacTask.Report>();

        public GetDutMacGrid()
        {
            Dock = DockStyle.Fill;
            AllowUserToAddRows = false;
            Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Select" });
            Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Source MAC" });
            Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Source IP" });
            Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "DUT IP" });
            Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "DUT MAC", ReadOnly = true });
        }

        public void SetConfig(GetDutMacConfig config)
        {
            config_ = config.Clone();
            TransferDataToWindow();
        }

        /// <summary>
        /// Edits of the grid go into config_; an address that does not parse keeps the old one.
        /// </summary>
        public GetDutMacConfig GetConfig()
        {
            EndEdit();
            for (int i = 0; i < config_.dut_ips.Count && i < Rows.Count; i++)
            {
                GetDutMacConfig_PerDut dut = config_.dut_ips[i];
                dut.select = System.Convert.ToBoolean(Rows[i].Cells[(int)ColIndex.Select].Value);
                dut.SetSA(Helper_MAC.MACStringToByteArray(System.Convert.ToString(Rows[i].Cells[(int)ColIndex.SA].Value)));
                dut.SetSIPv4(Helper_IP.IPv4StringToByteArray(System.Convert.ToString(Rows[i].Cells[(int)ColIndex.SIP].Value)));
                dut.SetDIPv4(Helper_IP.IPv4StringToByteArray(System.Convert.ToString(Rows[i].Cells[(int)ColIndex.DutIP].Value)));
            }
            return config_.Clone();
        }

        /// <summary>
        /// The stream addresses go to the DUTs in stream order; missing DUTs are added.
        /// </summary>
        public void SetSAList(List<byte[]> sa_list)
        {
            GetConfig();
            if (config_.Count < sa_list.Count)
            {
                config_.Count = sa_list.Count;
            }
            for (int i = 0; i < sa_list.Count; i++)
            {
                config_.dut_ips[i].SetSA(sa_list[i]);
            }
            TransferDataToWindow();
        }

        public void SetSIPv4List(List<byte[]> sip_list)
        {
            GetConfig();
            if (config_.Count < sip_list.Count)
            {
                config_.Count = sip_list.Count;
            }
            for (int i = 0; i < sip_list.Count; i++)
            {
                config_.dut_ips[i].SetSIPv4(sip_list[i]);
            }
            TransferDataToWindow();
        }

        public void SetReport(GetDutMacTask.Report report)
        {
            if (report == null || report.index < 0)
            {
                return;
            }
            reports_[report.index] = report.Clone();
            TransferDataToWindow();
        }

        public void ClearReport()
        {
            reports_.Clear();
            TransferDataToWindow();
        }

        /// <summary>The DUTs whose MAC was found.</summary>
        public GetDutMacTask.Report[] GetSucceededReports()
        {
            return reports_.Values.Where(r => r.succeed && r.dut_mac != null).Select(r => r.Clone()).ToArray();
        }

        private void TransferDataToWindow()
        {
            Rows.Clear();
            for (int i = 0; i < config_.dut_ips.Count; i++)
            {
                GetDutMacConfig_PerDut dut = config_.dut_ips[i];
                GetDutMacTask.Report report;
                string mac = reports_.TryGetValue(i, out report) && report.succeed && report.dut_mac != null
                    ? Helper_MAC.MACByteArrayToString(report.dut_mac) : "n/a";
                Rows.Add(dut.select, Helper_MAC.MACByteArrayToString(dut.sa), Helper_IP.IPByteArrayToString(dut.sip),
                    Helper_IP.IPByteArrayToString(dut.dip), mac);
            }
        }
    }
}
