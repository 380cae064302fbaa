/*
 * Dialog where the user either picks a length mode or types a packet length, and Apply checks the
 * choice before closing. Callers fill the list through Selections, can preset and read the text
 * through Value, and may change MinPacketLength and MaxPacketLength before showing the form.
 */
using System;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    public partial class GroupFrameLenSettingForm : Form
    {
        /// <summary>
        /// Inclusive limits checked on Apply; they also fill in the error message.
        /// </summary>
        public int MinPacketLength = 48;
        public int MaxPacketLength = 16300;

        public GroupFrameLenSettingForm()
        {
            InitializeComponent();

            UIStyle.SetToDialogStyle(this);
        }

        private void GroupFrameLenSettingForm_Load(object sender, EventArgs e)
        {
            // Translates the form's English designer text into the current language.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Write-only; replaces the designer's default items.
        /// </summary>
        public string[] Selections
        {
            set
            {
                comboBox.Items.Clear();
                comboBox.Items.AddRange(value);
            }
        }

        public string Value
        {
            get
            {
                return comboBox.Text;
            }
            set
            {
                comboBox.Text = value;
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            string message = LanguageManage.L("Message");
            string format = LanguageManage.L("Packet length must in the range of {0} ~ {1} or be one of the selection.");
            string text = string.Format(format, this.MinPacketLength, this.MaxPacketLength);
            string currentEn = this.comboBox.Text;
            // Mode names are compared in English, so the shown text is translated back first.
            currentEn = LanguageManage.ChangeLanguage(LanguageManage.CurrentLanguageType, LanguageManage.LanguageType.English, currentEn);
            // Listed mode names, including Short-Long, close with OK without numeric checks.
            if (currentEn == "Random" || currentEn == "Increase" || currentEn == "Decrease" || currentEn == "Step" || currentEn == "IMIX" || currentEn == "Short-Long")
            {
                base.DialogResult = DialogResult.OK;
                return;
            }
            if (string.IsNullOrWhiteSpace(this.comboBox.Text) || string.IsNullOrEmpty(this.comboBox.Text))
            {
                MessageBoxForm.Show(text, message, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            decimal d;
            if (decimal.TryParse(currentEn, out d))
            {
                // Adding 0.5 and truncating rounds positive halves up: 60.5 becomes 61 and 60.4
                // becomes 60. The rounded text is written back, so Value returns it.
                d = decimal.Truncate(d + 0.5m);
                comboBox.Text = d.ToString();
                currentEn = comboBox.Text;
            }
            int num;
            // Fails for non-numeric text or values outside int range.
            if (!int.TryParse(currentEn, out num))
            {
                MessageBoxForm.Show(text, message, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            // With the defaults, 48 and 16300 pass and 47 fails.
            if (num < this.MinPacketLength || num > this.MaxPacketLength)
            {
                MessageBoxForm.Show(text, message, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            // Every failure path returns without setting DialogResult, so the dialog stays open.
            base.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
