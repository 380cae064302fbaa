/*
 * Bound to one port through SetPort, and every posted event carries that port's cid, bid and pid.
 * The host drives the view by calling SetCapState, SetCapBufferSummary, SetCaptureBuffer and
 * SetCapPacketCount. ChangeUI_ToolBar enables the buttons from the capture state and whether a
 * summary has rows. Clicking a packet row posts FetchCapBuffer, and the host answers with
 * SetCaptureBuffer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using CommonUse.Language;

namespace TaskForm
{
    /// <summary>
    /// One port's capture buffer: the list of captured packets (the summary table of the capture
    /// task), the bytes of the packet chosen in it, and buttons that ask the host to start, stop
    /// or clear the capture, save it to a pcap file or open the capture settings. Choosing a packet
    /// asks the host for its bytes (FetchCapBuffer, with the packet's index).
    /// </summary>
    public class PerPortCaptureBufferForm : Form
    {
        public enum EventType { Save, Clear, Start, Stop, Setting, FetchCapBuffer }

        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Lets the host check whether anything has subscribed to EventHandler.
        /// </summary>
        public bool EventIsNull
        {
            get { return EventHandler == null; }
        }

        /// <summary>
        /// Read by SetPort to build the title, so set it before calling SetPort.
        /// </summary>
        public string PortName = string.Empty;
        /// <summary>
        /// Only stored here; nothing in this form reads it.
        /// </summary>
        public bool Enabled_DSCP = false;

        private ushort cid_;
        private byte bid_;
        private byte pid_;
        /// <summary>
        /// Starting as Stop leaves Start enabled and Stop disabled at first.
        /// </summary>
        private NuDevice.Port.CapState cap_state_ = NuDevice.Port.CapState.Stop;
        private DataTable summary_;

        private readonly Label label_title = new Label();
        private readonly ToolStrip toolStrip1 = new ToolStrip();
        private readonly ToolStripButton toolStripButton_start = new ToolStripButton("Start");
        private readonly ToolStripButton toolStripButton_stop = new ToolStripButton("Stop");
        private readonly ToolStripButton toolStripButton_clear = new ToolStripButton("Clear");
        private readonly ToolStripButton toolStripButton_save = new ToolStripButton("Save");
        private readonly ToolStripLabel toolStripLabel_count = new ToolStripLabel();
        private readonly DataGridView dataGridView_packets = new DataGridView();
        private readonly TextBox textBox_buffer = new TextBox();

        public PerPortCaptureBufferForm()
        {
            toolStripButton_start.Image = Properties.Resources.Start;
            toolStripButton_start.Click += (s, e) => Post(EventType.Start, null);
            toolStripButton_stop.Image = Properties.Resources.Stop;
            toolStripButton_stop.Click += (s, e) => Post(EventType.Stop, null);
            toolStripButton_clear.Image = Properties.Resources.clear;
            toolStripButton_clear.Click += (s, e) => Post(EventType.Clear, null);
            toolStripButton_save.Click += (s, e) => Save();
            ToolStripButton setting = new ToolStripButton("Setting", null, (s, e) => Post(EventType.Setting, null));
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton_start, toolStripButton_stop, toolStripButton_clear, toolStripButton_save, setting, toolStripLabel_count });

            label_title.Dock = DockStyle.Top;
            dataGridView_packets.Dock = DockStyle.Fill;
            dataGridView_packets.ReadOnly = true;
            dataGridView_packets.AllowUserToAddRows = false;
            dataGridView_packets.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_packets.MultiSelect = false;
            // RowIndex is -1 for a header click, so nothing is posted then. The posted data is the
            // row index.
            dataGridView_packets.CellClick += (s, e) => { if (e.RowIndex >= 0) Post(EventType.FetchCapBuffer, e.RowIndex); };
            textBox_buffer.Dock = DockStyle.Bottom;
            textBox_buffer.Multiline = true;
            textBox_buffer.ReadOnly = true;
            textBox_buffer.ScrollBars = ScrollBars.Vertical;
            textBox_buffer.Height = 120;
            textBox_buffer.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
            // WinForms docks the last control in the collection first. The title and toolbar take
            // the top, the text box takes the bottom, and the grid fills what is left.
            Controls.AddRange(new Control[] { dataGridView_packets, textBox_buffer, toolStrip1, label_title });
            SetCapPacketCount(0);
            ChangeUI_ToolBar();
        }

        public void SetPort(ushort cid, byte bid, byte pid, string card_name)
        {
            cid_ = cid;
            bid_ = bid;
            pid_ = pid;
            // Sets both the window caption and the label; PortName must already be set.
            Text = label_title.Text = LanguageManage.L(PortName) + " " + card_name;
        }

        public void HideTitle()
        {
            label_title.Visible = false;
        }

        public void SetCapState(NuDevice.Port.CapState state)
        {
            cap_state_ = state;
            ChangeUI_ToolBar();
        }

        public bool IsStart()
        {
            return cap_state_ == NuDevice.Port.CapState.Start;
        }

        public bool HasCapBuffer()
        {
            // A null table and an empty one both count as having no packets.
            return summary_ != null && summary_.Rows.Count != 0;
        }

        /// <summary>
        /// Null clears the list. The bytes shown belong to the old list, so they go too.
        /// </summary>
        public void SetCapBufferSummary(DataTable summary)
        {
            summary_ = summary;
            // A null DataSource empties the grid.
            dataGridView_packets.DataSource = summary;
            textBox_buffer.Text = string.Empty;
            ChangeUI_ToolBar();
        }

        public void SetCaptureBuffer(byte[] buffer)
        {
            // Hex bytes separated by spaces: {0x01, 0xAB} shows as "01 AB".
            textBox_buffer.Text = buffer == null ? string.Empty : BitConverter.ToString(buffer).Replace("-", " ");
        }

        public void SetCapPacketCount(int count)
        {
            toolStripLabel_count.Text = LanguageManage.L("Packets") + ": " + count;
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage(old_lng, new_lng, (Form)this);
        }

        private void ChangeUI_ToolBar()
        {
            toolStripButton_start.Enabled = !IsStart();
            toolStripButton_stop.Enabled = IsStart();
            // Clear and Save work only while stopped with packets present; during a capture only
            // Stop is enabled.
            toolStripButton_clear.Enabled = toolStripButton_save.Enabled = !IsStart() && HasCapBuffer();
        }

        private void Save()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "pcap (*.pcap)|*.pcap";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The form posts only the chosen path; the host writes the file.
                Post(EventType.Save, dialog.FileName);
            }
        }

        private void Post(EventType type, object data)
        {
            // The port fields are 0 until SetPort runs.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, cid_, bid_, pid_, data);
        }
    }
}
