/*
 * A Windows Forms dialog shows metrics in a two-column grid: SetConfig loads rows from a list
 * before showing, and GetConfig turns the grid rows back into Metric objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Metric = config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Router.Linkinfo.Metric;

namespace FrameEditForm
{
    /// <summary>
    /// Dialog that edits the TOS metrics of one router link: one row per metric (TOS, metric).
    /// GetConfig refills the list it is given, so the owner of the list sees the new metrics.
    /// </summary>
    public class OspfLruRouterMetricForm : Form
    {
        private DataGridView dataGridView_metrics;
        private Button button_ok;
        private Button button_cancel;

        public OspfLruRouterMetricForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridView_metrics = new DataGridView();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();

            this.dataGridView_metrics.Columns.Add("tos", "TOS");
            this.dataGridView_metrics.Columns.Add("metric", "Metric");
            this.dataGridView_metrics.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_metrics.Size = new System.Drawing.Size(300, 200);
            this.dataGridView_metrics.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.button_ok.Location = new System.Drawing.Point(156, 222);
            this.button_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_ok.Text = "OK";
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_cancel.Location = new System.Drawing.Point(237, 222);
            this.button_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(324, 257);
            this.Controls.AddRange(new Control[] { this.dataGridView_metrics, this.button_ok, this.button_cancel });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Router Link Metrics";
            this.ResumeLayout(false);
        }

        public void SetConfig(List<Metric> metrics)
        {
            // Clearing first makes a repeat call replace the rows instead of appending to them.
            dataGridView_metrics.Rows.Clear();
            foreach (Metric m in metrics)
                dataGridView_metrics.Rows.Add(m.tos, m.metric);
        }

        public void GetConfig(ref List<Metric> metrics)
        {
            // The caller's list is emptied in place, and the ref is never reassigned.
            metrics.Clear();
            foreach (DataGridViewRow row in dataGridView_metrics.Rows)
            {
                // Skips the blank entry row the grid keeps for new input, which would otherwise
                // add an all-zero metric.
                if (row.IsNewRow)
                    continue;
                Metric m = new Metric();
                // Empty cells become 0. Non-numeric text or an out-of-range value such as 300
                // makes Convert throw while the list is only partly refilled.
                m.tos = Convert.ToByte(row.Cells[0].Value ?? 0);
                m.metric = Convert.ToUInt16(row.Cells[1].Value ?? 0);
                metrics.Add(m);
            }
        }
    }
}
