/*
 * Keeps one Port per port uid in a SortedList and shows each as a grid row of condition check
 * boxes, with the shared mail settings in text boxes below. TransferDataToWindow rebuilds the grid
 * from the stored configs whenever ports or per-port configs change, and TransferDataFromWindow
 * copies check boxes and text back just before Start posts them. Both reach the condition fields
 * by reflection through the names in conditions_, and both match grid row r to the port at
 * position r in the sorted list. SetReport decides whether a send is running, which drives the
 * buttons, grid editing and CloseCheck.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using Configuration;
using Task;

namespace TaskForm
{
    /// <summary>
    /// The send-message window: for each port the error conditions that trigger a mail, the mail
    /// server and addresses, and the state of the send task. Start hands the host every port's
    /// conditions with the mail settings; Stop and Load Default name the ports.
    /// </summary>
    public class SendMessageForm : Form
    {
        /// <summary>
        /// Cast to int and sent as the event code, so the order of the values is the numbering the
        /// host receives.
        /// </summary>
        public enum EventType { LoadDefault, Start, Stop }

        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>The condition fields of PerPortSendMessageConfig, one grid column each.</summary>
        private static readonly string[] conditions_ =
        {
            "Loss_Event", "Dibble_Bits", "Alignment_Error", "CRC_Error", "DI_Error", "IP_Checksum_Error", "BERT_Error", "Oversize_CRC_Error",
        };

        private class Port : PortBase
        {
            public PerPortSendMessageConfig config = new PerPortSendMessageConfig();
            public PortProperty property;
        }

        /// <summary>
        /// Keyed by the uid that PortBase.encodeUid builds from cid, bid and pid; SortedList keeps
        /// keys ascending, so rows appear in uid order and Values[r] is the port of grid row r.
        /// </summary>
        private readonly SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        private SendMessageConfig config_ = new SendMessageConfig();
        /// <summary>
        /// A copy of the latest report; null counts as not running for SetReport and CloseCheck.
        /// </summary>
        private SendMessageTask.Report report_;

        private readonly ToolStripButton toolStripButton_start = new ToolStripButton("Start");
        private readonly ToolStripButton toolStripButton_stop = new ToolStripButton("Stop");
        private readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// Index order is server, user name, password, sender, recipient; SetConfig and
        /// TransferDataFromWindow both rely on it.
        /// </summary>
        private readonly TextBox[] mail_ = new TextBox[5];
        private readonly Label label_report = new Label();

        public SendMessageForm()
        {
            Text = "Send Message";
            ToolStrip toolStrip1 = new ToolStrip();
            toolStripButton_start.Image = Properties.Resources.start_on_enable;
            toolStripButton_start.Click += (s, e) => Start();
            toolStripButton_stop.Image = Properties.Resources.stop_on_enable;
            // Stop and Load Default post only the list of ports, with no configs.
            toolStripButton_stop.Click += (s, e) => PostPorts(EventType.Stop);
            ToolStripButton load = new ToolStripButton("Load Default", Properties.Resources.LoadDef, (s, e) => PostPorts(EventType.LoadDefault));
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton_start, toolStripButton_stop, load });

            grid.Dock = DockStyle.Fill;
            // Without the blank new-row line the grid holds exactly one row per port, which the
            // row-by-position copy in TransferDataFromWindow depends on.
            grid.AllowUserToAddRows = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Port", ReadOnly = true });
            foreach (string c in conditions_)
            {
                // Column i + 1 holds condition i, column 0 the port name; headers show the field
                // names with spaces, e.g. "CRC Error".
                grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = c.Replace('_', ' ') });
            }

            Panel mail = new Panel { Dock = DockStyle.Bottom, Height = 170 };
            string[] names = { "Outgoing Mail Server", "User Name", "Password", "Sender Address", "Recipient Address" };
            for (int i = 0; i < mail_.Length; i++)
            {
                Label label = new Label { Text = names[i], AutoSize = true };
                label.SetBounds(12, 8 + i * 26, 150, 22);
                mail_[i] = new TextBox();
                mail_[i].SetBounds(170, 6 + i * 26, 300, 22);
                mail.Controls.Add(label);
                mail.Controls.Add(mail_[i]);
            }
            // Masks the password box.
            mail_[2].UseSystemPasswordChar = true;
            label_report.SetBounds(12, 140, 600, 22);
            mail.Controls.Add(label_report);
            Controls.AddRange(new Control[] { grid, mail, toolStrip1 });
            // With no report the form starts stopped: Start enabled, Stop disabled, grid editable,
            // status text empty.
            SetReport(null);
        }

        public void AddPort(PortBase pt)
        {
            // A port already listed keeps its existing entry and config.
            if (all_ports_.ContainsKey(pt.uid))
            {
                return;
            }
            Port p = new Port();
            // A new port starts with a default PerPortSendMessageConfig until SetConfig supplies
            // one for it.
            p.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(pt.uid, p);
            // The grid is rebuilt from the stored configs, so check box edits not yet transferred
            // are replaced.
            TransferDataToWindow();
        }

        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            // Removing a uid that is not listed changes nothing, but the grid is still rebuilt.
            all_ports_.Remove(PortBase.encodeUid(cid, bid, pid));
            TransferDataToWindow();
        }

        public void SetProperty(ushort cid, byte bid, byte pid, PortProperty property)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            // Properties for ports not in the list are dropped.
            if (all_ports_.ContainsKey(uid))
            {
                all_ports_[uid].property = property;
            }
        }

        public void SetConfig(ushort cid, byte bid, byte pid, PerPortSendMessageConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            // A null config or an unknown port is ignored and the grid is left as it is.
            if (config == null || !all_ports_.ContainsKey(uid))
            {
                return;
            }
            all_ports_[uid].config = config.Clone();
            TransferDataToWindow();
        }

        public void SetConfig(SendMessageConfig config)
        {
            if (config == null)
            {
                return;
            }
            config_ = config.Clone();
            // Listed in the same order as mail_, so each value lands in its own box.
            string[] values = { config_.Outgoing_Mail_Server, config_.User_Name, config_.Password, config_.Sender_Address, config_.Recipient_Address };
            for (int i = 0; i < mail_.Length; i++)
            {
                mail_[i].Text = values[i];
            }
        }

        public void SetReport(SendMessageTask.Report report)
        {
            // Stores a clone rather than the caller's report object.
            report_ = report == null ? null : report.Clone();
            bool running = report_ != null && report_.state == SendMessageTask.State.Start;
            toolStripButton_start.Enabled = !running;
            toolStripButton_stop.Enabled = running;
            // While a send runs the grid is read-only, so conditions cannot change mid-send.
            grid.ReadOnly = running;
            label_report.Text = report_ == null ? string.Empty : report_.start_time + " " + report_.message;
        }

        /// <summary>
        /// Closing while messages are being sent asks first; yes stops the send.
        /// </summary>
        public bool CloseCheck()
        {
            // Nothing running means closing can go ahead without asking.
            if (report_ == null || report_.state != SendMessageTask.State.Start)
            {
                return true;
            }
            if (MessageBoxForm.Show(LanguageManage.L("Sending message is running. Do you want to stop it?"), LanguageManage.L("Message"),
                MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return false;
            }
            // On yes, Stop is posted for every port and the close goes ahead at once, without
            // waiting for a new report.
            PostPorts(EventType.Stop);
            return true;
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage(old_lng, new_lng, (Form)this);
        }

        private void TransferDataToWindow()
        {
            // The grid is emptied and refilled one row per port in the sorted order of all_ports_.
            grid.Rows.Clear();
            foreach (Port p in all_ports_.Values)
            {
                object[] row = new object[conditions_.Length + 1];
                row[0] = LanguageManage.L(p.PortName);
                for (int i = 0; i < conditions_.Length; i++)
                {
                    // Looks up the field named conditions_[i] by reflection; every name there must
                    // be an exact public field of PerPortSendMessageConfig, because GetField
                    // returns null for a missing name and GetValue would then fail.
                    row[i + 1] = Field(conditions_[i]).GetValue(p.config);
                }
                grid.Rows.Add(row);
            }
        }

        private void TransferDataFromWindow()
        {
            // Commits a check box still being edited, so its new value is counted.
            grid.EndEdit();
            for (int r = 0; r < all_ports_.Count; r++)
            {
                for (int i = 0; i < conditions_.Length; i++)
                {
                    // Convert.ToBoolean turns a null cell into false; row r is written into the
                    // config of the port at position r.
                    Field(conditions_[i]).SetValue(all_ports_.Values[r].config, Convert.ToBoolean(grid.Rows[r].Cells[i + 1].Value));
                }
            }
            config_.Outgoing_Mail_Server = mail_[0].Text;
            config_.User_Name = mail_[1].Text;
            config_.Password = mail_[2].Text;
            config_.Sender_Address = mail_[3].Text;
            config_.Recipient_Address = mail_[4].Text;
        }

        /// <summary>
        /// Finds a public instance field by its exact name, or returns null.
        /// </summary>
        private static FieldInfo Field(string name)
        {
            return typeof(PerPortSendMessageConfig).GetField(name);
        }

        private void Start()
        {
            TransferDataFromWindow();
            // Every port's config is cloned, in uid order, so the host gets copies matching the
            // grid rows.
            PerPortSendMessageConfig[] configs = all_ports_.Values.Select(p => p.config.Clone()).ToArray();
            // The Start event carries the per-port array and a clone of the mail settings.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start, configs, config_.Clone());
        }

        private void PostPorts(EventType type)
        {
            // Sends the ports as a PortBase array, leaving the other two payload slots null.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, all_ports_.Values.ToArray<PortBase>(), null, null);
        }
    }
}
