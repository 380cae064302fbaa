/*
 * Keeps a line chart of transmit and receive line rates per port. The host registers ports with
 * AddPort, gives each a chart config through SetPerPortConfig and feeds samples to AddCntData.
 * Samples are recorded only between Start and Stop, and a port's PerPortChartData is created on
 * its first recorded sample. ShowLines rebuilds the check list from the configs, and ticking a
 * line changes the config and posts it back to the host. Every change invalidates the panel, so
 * panel_chart_Paint redraws the ticked lines of all ports on shared axes; closing releases the
 * data and posts GlobalStop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using Configuration;

namespace CounterForm
{
    /// <summary>
    /// Main counter chart: while started, the tx and rx line rates of each port are kept in a
    /// PerPortChartData and drawn as lines over the elapsed time. The lines ticked in the list
    /// (each port's PerPortChartConfig) are drawn in their colours and named in the legend.
    /// </summary>
    public class ChartForm : Form
    {
        /// <summary>
        /// Raised through CommonUseEventArgs.PostEvent with an EventType number, plus the port's
        /// cid, bid, pid and a clone of its config for PerPortConfigChanged.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>The codes posted to the host, which switches on these numbers.</summary>
        public enum EventType
        {
            /// <summary>
            /// Values follow declaration order from 0, so inserting a member shifts the codes of
            /// the members after it.
            /// </summary>
            GroupConfigChanged,
            PerPortConfigChanged,
            GlobalStop,
        }

        /// <summary>
        /// config stays null until SetPerPortConfig, and data stays null until the first sample
        /// arrives while started; Paint skips a port missing either.
        /// </summary>
        private class Port : PortBase
        {
            public PerPortChartConfig config;
            public PerPortChartData data;
        }

        /// <summary>
        /// One chart line of one port; line indexes both the port config's lines and the data's
        /// line arrays. Its text serves both the check list and the legend.
        /// </summary>
        private class LineItem
        {
            public Port port;
            public int line;

            public override string ToString()
            {
                return string.Format("{0} {1} {2} - {3}", LanguageManage.L("Slot"), port.bid, LanguageManage.L(port.PortName), LanguageManage.L(port.config.lines[line].line_name));
            }
        }

        /// <summary>
        /// Keyed by port uid, so ports and their lines are listed and drawn in uid order.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        private bool is_started_;
        private ToolStrip toolStrip1 = new ToolStrip();
        private Panel panel_chart = new Panel();
        private CheckedListBox checkedListBox_lines = new CheckedListBox();
        /// <summary>
        /// True while ShowLines refills the list, so the ItemCheck handler ignores checks raised by
        /// the refill and rebuilding posts no config change.
        /// </summary>
        private bool showing_lines_;

        public ChartForm()
        {
            Text = "Chart";
            toolStrip1.Dock = DockStyle.Top;
            ToolStripButton start = new ToolStripButton("Start");
            start.Name = "toolStripButton_start";
            ToolStripButton stop = new ToolStripButton("Stop");
            stop.Name = "toolStripButton_stop";
            toolStrip1.Items.AddRange(new ToolStripItem[] { start, stop });
            toolStrip1.ItemClicked += toolStrip1_ItemClicked;
            panel_chart.Dock = DockStyle.Fill;
            panel_chart.BackColor = Color.White;
            panel_chart.Paint += panel_chart_Paint;
            checkedListBox_lines.Dock = DockStyle.Left;
            checkedListBox_lines.Width = 230;
            checkedListBox_lines.CheckOnClick = true;
            checkedListBox_lines.ItemCheck += checkedListBox_lines_ItemCheck;
            Controls.Add(panel_chart);
            Controls.Add(checkedListBox_lines);
            Controls.Add(toolStrip1);
            FormClosed += ChartForm_FormClosed;
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public bool IsStarted
        {
            get { return is_started_; }
        }

        public void AddPort(PortBase pt)
        {
            // A port already registered keeps its existing config and data.
            if (all_ports_.ContainsKey(pt.uid))
            {
                return;
            }
            Port port = new Port();
            // The chart keeps its own Port built from the identifiers of pt, not pt itself.
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(port.uid, port);
        }

        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            Port port;
            if (!all_ports_.TryGetValue(uid, out port))
            {
                return;
            }
            // data is still null when no sample arrived while the chart was started.
            if (port.data != null)
            {
                port.data.Release();
            }
            all_ports_.Remove(uid);
            // Rebuilds the list so the removed port's lines disappear and the panel repaints.
            ShowLines();
        }

        public void SetPerPortConfig(ushort cid, byte bid, byte pid, PerPortChartConfig config)
        {
            Port port;
            // A null config or an unknown port is ignored.
            if (config != null && all_ports_.TryGetValue(PortBase.encodeUid(cid, bid, pid), out port))
            {
                port.config = config.Clone();
                ShowLines();
            }
        }

        private void ShowLines()
        {
            showing_lines_ = true;
            checkedListBox_lines.Items.Clear();
            foreach (Port port in all_ports_.Values)
            {
                // A port with no config contributes no lines; the loop condition checks this
                // before each line.
                for (int line = 0; port.config != null && line < (int)PerPortChartConfig.LineType.End; line++)
                {
                    checkedListBox_lines.Items.Add(new LineItem { port = port, line = line }, port.config.IsLineSelect(line));
                }
            }
            showing_lines_ = false;
            panel_chart.Invalidate();
        }

        /// <summary>A line ticked or unticked changes its port's config, which goes to the host.</summary>
        private void checkedListBox_lines_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (showing_lines_)
            {
                return;
            }
            // e.NewValue is the state about to be applied, since ItemCheck runs before the box
            // changes.
            LineItem item = (LineItem)checkedListBox_lines.Items[e.Index];
            item.port.config.SetLineSelect(item.line, e.NewValue == CheckState.Checked);
            // The host is sent config.Clone(), not the object the chart keeps editing.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PerPortConfigChanged, item.port.cid, item.port.bid, item.port.pid, item.port.config.Clone());
            panel_chart.Invalidate();
        }

        /// <summary>Rates that arrive while the chart is stopped are dropped.</summary>
        public void AddCntData(ushort cid, byte bid, byte pid, double tx_line_rate, double rx_line_rate)
        {
            Port port;
            // Samples for ports that were never registered are dropped as well.
            if (!is_started_ || !all_ports_.TryGetValue(PortBase.encodeUid(cid, bid, pid), out port))
            {
                return;
            }
            if (port.data == null)
            {
                port.data = new PerPortChartData();
                port.data.Init(port.cid, port.bid, port.pid);
            }
            port.data.AddCntData(tx_line_rate, rx_line_rate);
            // Every sample repaints the panel.
            panel_chart.Invalidate();
        }

        private bool HasCounterData()
        {
            foreach (Port port in all_ports_.Values)
            {
                if (port.data != null && port.data.HasCounterData())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Closing drops the recorded lines, so the user confirms when there are some.</summary>
        public bool CloseCheck()
        {
            if (!HasCounterData())
            {
                return true;
            }
            // Yes means the chart may close; No asks the caller to keep it open.
            return MessageBoxForm.Show(LanguageManage.L("The chart data will be lost. Close the chart?"),
                LanguageManage.L("Message"), MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_start":
                    // A new start begins new lines.
                    foreach (Port port in all_ports_.Values)
                    {
                        if (port.data != null)
                        {
                            port.data.Clear();
                        }
                    }
                    is_started_ = true;
                    break;
                case "toolStripButton_stop":
                    // Stop only halts recording; the lines recorded so far stay drawn until the
                    // next Start clears them.
                    is_started_ = false;
                    break;
            }
        }

        private void ChartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing is_started_ first stops AddCntData from creating or feeding data after the
            // release.
            is_started_ = false;
            foreach (Port port in all_ports_.Values)
            {
                if (port.data != null)
                {
                    port.data.Release();
                }
            }
            // Tells the host the chart has stopped, whatever the Start/Stop state was.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStop);
        }

        private void panel_chart_Paint(object sender, PaintEventArgs e)
        {
            List<double[]> datas = new List<double[]>();
            List<double[]> times = new List<double[]>();
            List<LineItem> items = new List<LineItem>();
            // Both maxima start at 1, so the axes never scale by zero even when every rate is 0.
            double max_value = 1, max_time = 1;
            foreach (Port port in all_ports_.Values)
            {
                if (port.data == null || port.config == null)
                {
                    continue;
                }
                for (int line = 0; line < (int)PerPortChartData.LineType.End; line++)
                {
                    double[] data, time;
                    port.data.GetAllValue(line, out data, out time);
                    // Unticked lines and lines with fewer than two points are skipped, since
                    // DrawLines needs at least two points.
                    if (!port.config.IsLineSelect(line) || data == null || time == null || data.Length < 2)
                    {
                        continue;
                    }
                    datas.Add(data);
                    times.Add(time);
                    items.Add(new LineItem { port = port, line = line });
                    foreach (double d in data) max_value = Math.Max(max_value, d);
                    foreach (double t in time) max_time = Math.Max(max_time, t);
                }
            }
            // The rate axis on the left (with room above the highest rate) and the time axis
            // below, each in five steps; under them the legend, in as many columns as the width
            // holds, takes its rows from the plot.
            max_value *= 1.1;
            // The 60-pixel left margin holds the rate labels, and each legend column is 230 pixels
            // wide, the same as the check list.
            Rectangle r = panel_chart.ClientRectangle;
            int columns = Math.Max(1, (r.Width - 60) / 230);
            // With a width of 760 there are (760 - 60) / 230 = 3 columns, and 7 legend entries
            // need (7 + 2) / 3 = 3 rows of 16 pixels, so the plot ends 40 + 48 = 88 pixels above
            // the panel's bottom.
            Rectangle plot = Rectangle.FromLTRB(r.Left + 60, r.Top + 25, r.Right - 15, r.Bottom - 40 - 16 * ((items.Count + columns - 1) / columns));
            // A panel too small for the plot and the legend draws nothing.
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            e.Graphics.DrawRectangle(Pens.Black, plot);
            // i from 0 to 5 gives six labels per axis; with max_time 20 the time labels read 0, 4,
            // 8, 12, 16 and 20.
            for (int i = 0; i <= 5; i++)
            {
                e.Graphics.DrawString((max_time * i / 5).ToString("0.#"), Font, Brushes.Black, plot.Left + plot.Width * i / 5 - 10, plot.Bottom + 3);
                e.Graphics.DrawString((max_value * i / 5).ToString("0.##"), Font, Brushes.Black, r.Left + 3, plot.Bottom - plot.Height * i / 5 - 7);
            }
            e.Graphics.DrawString(LanguageManage.L("Time(s)"), Font, Brushes.Black, plot.Left + plot.Width / 2 - 20, plot.Bottom + 20);
            e.Graphics.DrawString(LanguageManage.L("Line Rate(Mbps)"), Font, Brushes.Black, r.Left + 3, r.Top + 5);
            for (int i = 0; i < datas.Count; i++)
            {
                int count = Math.Min(datas[i].Length, times[i].Length);
                PointF[] points = new PointF[count];
                for (int j = 0; j < count; j++)
                {
                    // Samples map linearly into the plot: with max_time 20 and a plot width of
                    // 500, a sample at 10 s lies 250 pixels right of the left edge. Because
                    // max_value was raised by a tenth, the highest rate stays below the top.
                    points[j] = new PointF((float)(plot.Left + plot.Width * times[i][j] / max_time), (float)(plot.Bottom - plot.Height * datas[i][j] / max_value));
                }
                Color color = items[i].port.config.GetLineColor(items[i].line);
                using (Pen pen = new Pen(color, 2))
                using (Brush brush = new SolidBrush(color))
                {
                    e.Graphics.DrawLines(pen, points);
                    // Legend entry i sits in column i % columns and row i / columns, as a 12-pixel
                    // swatch with the line's text 16 pixels to its right.
                    e.Graphics.FillRectangle(brush, plot.Left + 230 * (i % columns), plot.Bottom + 38 + 16 * (i / columns), 12, 12);
                    e.Graphics.DrawString(items[i].ToString(), Font, Brushes.Black, plot.Left + 16 + 230 * (i % columns), plot.Bottom + 36 + 16 * (i / columns));
                }
            }
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // Only the tool strip is translated here; the legend text goes through
            // LanguageManage.L on every paint.
            LanguageManage.ChangeLanguage_ToolStrip(old_lng, new_lng, toolStrip1.Items);
        }
    }
}
