/*
 * Holds one port's clock-test settings in config_ and mirrors them into the speed list and the
 * test-time spinner. SetConfig and SetProperty push values into the controls, and
 * TransferDataFromWindow pulls them back before GetConfig or Start hands out a copy. SetTestState
 * is the one place that switches between Stop and Start, and it decides which buttons and editors
 * are usable. Toolbar clicks call Start, Stop and Clear with post true, and every action,
 * including save and load, reaches the host through Post, which tags it with the config's cid, bid
 * and pid.
 */
using System;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using CommonUse.Language;
using Configuration;
using Task;

namespace TaskForm
{
    /// <summary>
    /// One port's page of ClockTestForm: the port's test settings (speed and test time), its
    /// current, maximum and minimum readings, and buttons that ask the host to start, stop, clear,
    /// save or load. The port is the one its config names.
    /// </summary>
    public class PertPortClockTestForm : Form
    {
        /// <summary>
        /// Post casts these values to int as the event code, so reordering them changes the numbers
        /// the host receives.
        /// </summary>
        public enum EventType { Start, Stop, Clear, Load, Save }
        public enum TestState { Stop, Start }

        /// <summary>
        /// Post hands this delegate to CommonUseEventArgs.PostEvent; EventIsNull lets the host see
        /// whether any handler is attached yet.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        public bool EventIsNull
        {
            get { return EventHandler == null; }
        }

        /// <summary>
        /// Starts as a fresh config so Post and TransferDataFromWindow have an object to work on
        /// before SetConfig runs; SetConfig replaces it with a clone rather than keeping the
        /// caller's object.
        /// </summary>
        private DutClockTestConfig config_ = new DutClockTestConfig();
        /// <summary>
        /// Written only by SetTestState and read only by IsStart.
        /// </summary>
        private TestState state_ = TestState.Stop;

        private readonly ToolStrip toolStrip1 = new ToolStrip();
        private readonly ToolStripButton toolStripButton_start = new ToolStripButton();
        private readonly ToolStripButton toolStripButton_stop = new ToolStripButton();
        private readonly ToolStripButton toolStripButton_clear = new ToolStripButton();
        private readonly ComboBox comboBox_speed = new ComboBox();
        private readonly NumericUpDown numericUpDown_test_time = new NumericUpDown();
        private readonly Label label_report = new Label();

        public PertPortClockTestForm()
        {
            toolStripButton_start.Text = "Start";
            toolStripButton_start.Image = Properties.Resources.start_on_enable;
            // Each toolbar button passes true, so the action is also posted to the host.
            toolStripButton_start.Click += (s, e) => Start(true);
            toolStripButton_stop.Text = "Stop";
            toolStripButton_stop.Image = Properties.Resources.stop_on_enable;
            toolStripButton_stop.Click += (s, e) => Stop(true);
            toolStripButton_clear.Text = "Clear";
            toolStripButton_clear.Image = Properties.Resources.clear;
            toolStripButton_clear.Click += (s, e) => Clear(true);
            // Save and Load change nothing on the page; they only post their event with no data.
            ToolStripButton save = new ToolStripButton("Save Report", null, (s, e) => Post(EventType.Save, null));
            ToolStripButton load = new ToolStripButton("Load Report", null, (s, e) => Post(EventType.Load, null));
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton_start, toolStripButton_stop, toolStripButton_clear, save, load });

            Label speed = new Label { Text = "Speed", AutoSize = true };
            speed.SetBounds(12, 40, 100, 22);
            comboBox_speed.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are the boxed enum values themselves, so TransferDataFromWindow can cast
            // SelectedItem straight back; SetProperty later narrows this full list to the card's
            // speeds.
            comboBox_speed.Items.AddRange(Array.ConvertAll((DutClockTestConfig.SpeedMode[])Enum.GetValues(typeof(DutClockTestConfig.SpeedMode)), m => (object)m));
            comboBox_speed.SetBounds(120, 36, 140, 22);
            Label time = new Label { Text = "Test Time(s)", AutoSize = true };
            time.SetBounds(12, 70, 100, 22);
            numericUpDown_test_time.Maximum = int.MaxValue;
            numericUpDown_test_time.Minimum = 1;
            numericUpDown_test_time.SetBounds(120, 66, 140, 22);
            label_report.SetBounds(12, 100, 500, 120);
            Controls.AddRange(new Control[] { toolStrip1, speed, comboBox_speed, time, numericUpDown_test_time, label_report });
            // Puts the buttons and editors into the stopped layout before the form is first shown.
            SetTestState(TestState.Stop);
        }

        public void SetConfig(DutClockTestConfig config)
        {
            config_ = config.Clone();
            comboBox_speed.SelectedItem = config_.speed;
            // Setting Value below the spinner's Minimum of 1 would throw, so a stored test_time of
            // 0 or less is shown as 1.
            numericUpDown_test_time.Value = Math.Max(1, config_.test_time);
        }

        public void GetConfig(out DutClockTestConfig config)
        {
            // Reads the controls first, so the copy includes edits not yet transferred.
            TransferDataFromWindow();
            config = config_.Clone();
        }

        public void TransferDataFromWindow()
        {
            // SelectedItem is null when nothing is chosen, for example after SetProperty offers no
            // speed; config_.speed then keeps its previous value.
            if (comboBox_speed.SelectedItem != null)
            {
                config_.speed = (DutClockTestConfig.SpeedMode)comboBox_speed.SelectedItem;
            }
            // The spinner limits Value to 1..int.MaxValue, so the decimal always fits the int
            // cast.
            config_.test_time = (int)numericUpDown_test_time.Value;
        }

        /// <summary>
        /// Offers only the speeds the port's card can be tested at (its Use flags follow the order
        /// of SpeedMode).
        /// </summary>
        public void SetProperty(Property_ClockTest property)
        {
            bool[] use = { property.Use100M, property.Use1G, property.Use2_5G, property.Use5G, property.Use10G, property.Use25G, property.Use40G,
                property.Use50G, property.Use100G, property.Use200G, property.Use400G, property.Use500G, property.Use1000G };
            comboBox_speed.Items.Clear();
            foreach (DutClockTestConfig.SpeedMode mode in Enum.GetValues(typeof(DutClockTestConfig.SpeedMode)))
            {
                // Index i of use answers for the mode whose value is i, e.g. Use1G at index 1; the
                // bound check leaves out any mode numbered 13 or higher instead of reading past
                // the 13 flags.
                if ((int)mode < use.Length && use[(int)mode])
                {
                    comboBox_speed.Items.Add(mode);
                }
            }
            // Clearing the items dropped the selection, so the config's speed is selected again if
            // it is still offered.
            comboBox_speed.SelectedItem = config_.speed;
        }

        public void SetReport(ClockTestTask.Report report)
        {
            // Clear passes null here, so a cleared page and an empty report both show n/a.
            if (report == null || report.Count == 0)
            {
                label_report.Text = "n/a";
                return;
            }
            label_report.Text = string.Format("Current: {0} MHz, {1} ppm\nMaximum: {2} MHz, {3} ppm\nMinimum: {4} MHz, {5} ppm\nResult: {6} ppm",
                report.cur_frequency, report.cur_ppm, report.max_frequency, report.max_ppm, report.min_frequency, report.min_ppm, report.result);
        }

        public void SetTestState(TestState state)
        {
            state_ = state;
            // Start, Clear and both editors are usable only while stopped, so the settings cannot
            // change during a test; Stop is usable only while running.
            toolStripButton_start.Enabled = state == TestState.Stop;
            toolStripButton_stop.Enabled = state == TestState.Start;
            toolStripButton_clear.Enabled = state == TestState.Stop;
            comboBox_speed.Enabled = numericUpDown_test_time.Enabled = state == TestState.Stop;
        }

        public bool IsStart()
        {
            return state_ == TestState.Start;
        }

        /// <summary>
        /// post is false when the host form starts several pages and sends one event for all.
        /// </summary>
        public void Start(bool post)
        {
            // The settings are read before SetTestState disables the editors, and the host
            // receives a clone, not config_ itself.
            TransferDataFromWindow();
            SetTestState(TestState.Start);
            if (post)
            {
                Post(EventType.Start, config_.Clone());
            }
        }

        public void Stop(bool post)
        {
            // Stopping leaves the readings on screen; only Clear removes them.
            SetTestState(TestState.Stop);
            if (post)
            {
                Post(EventType.Stop, null);
            }
        }

        public void Clear(bool post)
        {
            SetReport(null);
            if (post)
            {
                Post(EventType.Clear, null);
            }
        }

        private void Post(EventType type, object data)
        {
            // Every event carries this page's cid, bid and pid from config_, which after SetConfig
            // are those of the config passed in.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, config_.cid, config_.bid, config_.pid, data);
        }
    }
}
