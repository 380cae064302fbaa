/*
 * Provides small modal dialogs that set how an address or VLAN ID varies between streams: a start
 * value, a mode and a limit. The base form lays out a name label, a value control supplied by the
 * subclass, a mode list and a limit box. Each subclass passes its own value control up through a
 * private constructor and keeps a reference to it to expose the value in its own type. Mode lists
 * are built from enum names, so a combo index equals the enum value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Controls;
using CommonUse.Language;

namespace ConfigurationForm
{
    /// <summary>
    /// The hardware-vary dialog that TxStreamConfigForm opens for an address or VLAN ID column:
    /// how the value varies from stream to stream, the start value and the limit of the variation.
    /// The value control is given by the dialog for its kind of value.
    /// </summary>
    public class HvSettingFormBase : Form
    {
        private Label label_name = new Label();
        protected ComboBox comboBox_mode = new ComboBox();
        protected NumericUpDown numericUpDown_limit = new NumericUpDown();
        private FlowLayoutPanel panel = new FlowLayoutPanel();

        /// <summary>
        /// value_ctrl is placed in the panel as given. max_limit sets the limit box's upper bound,
        /// and modes must be in enum order for the subclasses' HVMode casts to hold.
        /// </summary>
        protected HvSettingFormBase(Control value_ctrl, decimal max_limit, string[] modes)
        {
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.Padding = new Padding(8);
            label_name.AutoSize = true;
            comboBox_mode.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (string mode in modes)
            {
                comboBox_mode.Items.Add(LanguageManage.L(mode));
            }
            // Selects the first mode, so HVMode never reads index -1; modes must not be empty, or
            // this throws.
            comboBox_mode.SelectedIndex = 0;
            numericUpDown_limit.Maximum = max_limit;
            Label label_mode = new Label();
            label_mode.Text = LanguageManage.L("Mode");
            Label label_limit = new Label();
            label_limit.Text = LanguageManage.L("Limit");

            Button button_ok = new Button();
            button_ok.Text = LanguageManage.L("OK");
            button_ok.DialogResult = DialogResult.OK;
            Button button_cancel = new Button();
            button_cancel.Text = LanguageManage.L("Cancel");
            button_cancel.DialogResult = DialogResult.Cancel;

            // The top-down order here is the order on screen: name, value, mode, limit, then the
            // buttons.
            panel.Controls.AddRange(new Control[] { label_name, value_ctrl, label_mode, comboBox_mode, label_limit, numericUpDown_limit, button_ok, button_cancel });
            Controls.Add(panel);
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 300);
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>The name of the value being varied.</summary>
        public string HVName
        {
            get { return label_name.Text; }
            set { label_name.Text = value; }
        }
    }

    public class HvMacSettingForm : HvSettingFormBase
    {
        public enum Mode { Fixed, Increase, Decrease, Random }

        private MACTextBox macTextBox;

        /// <summary>
        /// The public constructor creates the text box and passes it through the private one, so
        /// the same control is shown by the base and read by MAC.
        /// </summary>
        public HvMacSettingForm() : this(new MACTextBox()) { }

        private HvMacSettingForm(MACTextBox box) : base(box, byte.MaxValue, Enum.GetNames(typeof(Mode)))
        {
            macTextBox = box;
        }

        public Mode HVMode
        {
            get { return (Mode)comboBox_mode.SelectedIndex; }
            // Clamps out-of-range values to the list: (Mode)7 selects Random, index 3, and a
            // negative value selects Fixed.
            set { comboBox_mode.SelectedIndex = Math.Min(Math.Max((int)value, 0), comboBox_mode.Items.Count - 1); }
        }

        public byte[] MAC
        {
            get { return macTextBox.MAC; }
            set { macTextBox.MAC = value; }
        }

        /// <summary>
        /// The limit box's maximum is byte.MaxValue, so any byte can be assigned and the cast on
        /// reading cannot overflow.
        /// </summary>
        public byte Limit
        {
            get { return (byte)numericUpDown_limit.Value; }
            set { numericUpDown_limit.Value = value; }
        }
    }

    public class HvIPSettingForm : HvSettingFormBase
    {
        public enum Mode { Fixed, Increase, Decrease, Random }

        private IPTextBox ipTextBox;

        /// <summary>
        /// As with the MAC dialog, the same IPTextBox is shown by the base and read through IP.
        /// </summary>
        public HvIPSettingForm() : this(new IPTextBox()) { }

        private HvIPSettingForm(IPTextBox box) : base(box, byte.MaxValue, Enum.GetNames(typeof(Mode)))
        {
            ipTextBox = box;
        }

        public Mode HVMode
        {
            get { return (Mode)comboBox_mode.SelectedIndex; }
            set { comboBox_mode.SelectedIndex = Math.Min(Math.Max((int)value, 0), comboBox_mode.Items.Count - 1); }
        }

        public byte[] IP
        {
            get { return ipTextBox.IP; }
            set { ipTextBox.IP = value; }
        }

        /// <summary>
        /// Like the MAC dialog, the limit is a byte, bounded by byte.MaxValue in the limit box.
        /// </summary>
        public byte Limit
        {
            get { return (byte)numericUpDown_limit.Value; }
            set { numericUpDown_limit.Value = value; }
        }
    }

    public class HvVidSettingForm : HvSettingFormBase
    {
        public enum Mode { Fixed, Increase, Decrease, Random }

        private NumericUpDown numericUpDown_vid;

        /// <summary>
        /// Both the VLAN ID box and the limit are capped at 4095, the largest 12-bit VLAN ID.
        /// </summary>
        public HvVidSettingForm() : this(new NumericUpDown { Maximum = 4095 }) { }

        private HvVidSettingForm(NumericUpDown box) : base(box, 4095, Enum.GetNames(typeof(Mode)))
        {
            numericUpDown_vid = box;
        }

        public Mode HVMode
        {
            get { return (Mode)comboBox_mode.SelectedIndex; }
            set { comboBox_mode.SelectedIndex = Math.Min(Math.Max((int)value, 0), comboBox_mode.Items.Count - 1); }
        }

        public ushort VID
        {
            get { return (ushort)numericUpDown_vid.Value; }
            // Clamps before assigning, because NumericUpDown rejects values above its Maximum; for
            // example, 5000 becomes 4095.
            set { numericUpDown_vid.Value = Math.Min(value, (ushort)4095); }
        }

        public ushort Limit
        {
            get { return (ushort)numericUpDown_limit.Value; }
            // Clamped to the same 4095 that the base constructor set as the limit box's maximum.
            set { numericUpDown_limit.Value = Math.Min(value, (ushort)4095); }
        }
    }
}
