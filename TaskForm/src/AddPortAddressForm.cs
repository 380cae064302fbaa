/*
 * Collects a count and a target for appending addresses. AddPort registers each port's uid and
 * remaining room, and fills the combo box in the same order. SetMaximum recomputes the count's
 * upper bound whenever the port choice or the mode changes. After OK, the caller reads
 * AddAddressMode, SelectedPortUID and EntryNumber.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse.Language;

namespace TaskForm
{
    /// <summary>
    /// Asks how many addresses to append, and whether to one port or to every port. Each port is
    /// offered with the room it has left; the number is capped by the chosen port's room.
    /// </summary>
    public class AddPortAddressForm : Form
    {
        public enum AddTo { SinglePort, AllPorts }

        /// <summary>
        /// Parallel to comboBox_port.Items: entry i (uid, remaining room) belongs to combo item i,
        /// so a selected index also indexes this list.
        /// </summary>
        private readonly List<KeyValuePair<uint, int>> ports_ = new List<KeyValuePair<uint, int>>();
        private readonly ComboBox comboBox_port = new ComboBox();
        private readonly RadioButton radioButton_single = new RadioButton();
        private readonly RadioButton radioButton_all = new RadioButton();
        private readonly NumericUpDown numericUpDown_number = new NumericUpDown();

        public AddPortAddressForm()
        {
            Text = LanguageManage.L("Add Address");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 150);

            radioButton_single.Text = LanguageManage.L("Port");
            radioButton_single.SetBounds(12, 12, 80, 22);
            radioButton_single.Checked = true;
            comboBox_port.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_port.SetBounds(100, 12, 188, 22);
            comboBox_port.SelectedIndexChanged += (s, e) => SetMaximum();
            radioButton_all.Text = LanguageManage.L("All Ports");
            radioButton_all.SetBounds(12, 42, 200, 22);
            // CheckedChanged fires both when "All Ports" becomes checked and when it is cleared by
            // choosing "Port", so this one handler covers both switches.
            radioButton_all.CheckedChanged += (s, e) => SetMaximum();
            Label label = new Label { Text = LanguageManage.L("Number"), AutoSize = true };
            label.SetBounds(12, 76, 80, 22);
            numericUpDown_number.SetBounds(100, 72, 100, 22);
            numericUpDown_number.Minimum = 1;

            Button ok = new Button { Text = LanguageManage.L("OK"), DialogResult = DialogResult.OK };
            ok.SetBounds(132, 112, 75, 25);
            Button cancel = new Button { Text = LanguageManage.L("Cancel"), DialogResult = DialogResult.Cancel };
            cancel.SetBounds(213, 112, 75, 25);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { radioButton_single, comboBox_port, radioButton_all, label, numericUpDown_number, ok, cancel });
        }

        public void AddPort(uint uid, string port_name, int remind)
        {
            ports_.Add(new KeyValuePair<uint, int>(uid, remind));
            comboBox_port.Items.Add(port_name);
            // The first port added becomes selected, so SelectedPortUID has a port to return as
            // soon as one exists.
            if (comboBox_port.SelectedIndex < 0)
            {
                comboBox_port.SelectedIndex = 0;
            }
            SetMaximum();
        }

        private void SetMaximum()
        {
            // Starting at 1 keeps Maximum at or above Minimum (1), even when the ports counted
            // have no room left.
            int max = 1;
            foreach (KeyValuePair<uint, int> p in ports_)
            {
                // In all-ports mode every port counts; otherwise only the selected one does. For
                // rooms 5 and 12: all ports gives 12, the first port gives 5.
                if (radioButton_all.Checked || ports_.IndexOf(p) == comboBox_port.SelectedIndex)
                {
                    max = Math.Max(max, p.Value);
                }
            }
            // Lowering Maximum below the current Value makes NumericUpDown pull Value down to the
            // new Maximum.
            numericUpDown_number.Maximum = max;
        }

        public AddTo AddAddressMode
        {
            get { return radioButton_all.Checked ? AddTo.AllPorts : AddTo.SinglePort; }
        }

        public uint SelectedPortUID
        {
            // Returns 0 while no port has been added.
            get { return comboBox_port.SelectedIndex < 0 ? 0 : ports_[comboBox_port.SelectedIndex].Key; }
        }

        public int EntryNumber
        {
            get { return (int)numericUpDown_number.Value; }
        }
    }
}
