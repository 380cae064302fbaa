/*
 * Loads one PPPoE Discovery tag into the dialog through SetConfig and reads the edited type and
 * value back through GetConfig. The type box works in hexadecimal and stops at 65535, so its value
 * always fits the ushort cast.
 */
using System;
using System.Windows.Forms;

namespace FrameEditForm
{
    /// <summary>
    /// Dialog that edits one PPPoE Discovery tag: its type and its value written in hex.
    /// The length follows the value.
    /// </summary>
    public class PppoeDiscoveryTagsForm : Form
    {
        private NumericUpDown numericUpDown_type;
        private TextBox textBox_value;
        private Button button_ok;
        private Button button_cancel;

        public PppoeDiscoveryTagsForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label label_type = new Label();
            Label label_value = new Label();
            this.numericUpDown_type = new NumericUpDown();
            this.textBox_value = new TextBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();

            label_type.AutoSize = true;
            label_type.Location = new System.Drawing.Point(12, 15);
            label_type.Text = "Type";
            label_value.AutoSize = true;
            label_value.Location = new System.Drawing.Point(12, 45);
            label_value.Text = "Value (hex)";

            this.numericUpDown_type.Hexadecimal = true;
            this.numericUpDown_type.Maximum = ushort.MaxValue;
            this.numericUpDown_type.Location = new System.Drawing.Point(100, 12);
            this.numericUpDown_type.Size = new System.Drawing.Size(100, 21);

            this.textBox_value.Location = new System.Drawing.Point(100, 42);
            this.textBox_value.Size = new System.Drawing.Size(280, 21);

            this.button_ok.Location = new System.Drawing.Point(224, 80);
            this.button_ok.Text = "OK";
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_cancel.Location = new System.Drawing.Point(305, 80);
            this.button_cancel.Text = "Cancel";
            this.button_cancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(392, 115);
            this.Controls.AddRange(new Control[] { label_type, label_value, this.numericUpDown_type, this.textBox_value, this.button_ok, this.button_cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PPPoE Discovery Tag";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetConfig(config.headers.Pppoediscovery.Tlv tlv)
        {
            numericUpDown_type.Value = tlv.type;
            textBox_value.Text = tlv.getValueString();
        }

        public void GetConfig(ref config.headers.Pppoediscovery.Tlv tlv)
        {
            tlv.type = (ushort)numericUpDown_type.Value;
            // Space, colon and hyphen separators are removed before the text is parsed, so
            // "01:02-03 04" reaches setValueString as "01020304".
            tlv.setValueString(textBox_value.Text.Replace(" ", "").Replace(":", "").Replace("-", ""));
        }
    }
}
