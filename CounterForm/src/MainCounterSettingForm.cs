/*
 * A small dialog that edits two whole numbers, the column width and the decimal places, each in a
 * bounded number box. The caller sets ColumnWidth and DecimalPlaces before showing it and reads
 * them back after OK. Both setters clamp into the box's range, so any int can be handed in without
 * the box throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;

namespace CounterForm
{
    /// <summary>
    /// Main counter setting dialog: the width of the counter columns and the decimal places of
    /// the rate rows. The caller reads both back after OK.
    /// </summary>
    public class MainCounterSettingForm : Form
    {
        private NumericUpDown numericUpDown_col_width = new NumericUpDown();
        private NumericUpDown numericUpDown_decimal_places = new NumericUpDown();

        public MainCounterSettingForm()
        {
            Text = "Main Counter Setting";
            ClientSize = new Size(260, 110);
            numericUpDown_col_width.SetBounds(150, 12, 90, 22);
            // The width box accepts 20 to 500.
            numericUpDown_col_width.Minimum = 20;
            numericUpDown_col_width.Maximum = 500;
            numericUpDown_decimal_places.SetBounds(150, 42, 90, 22);
            numericUpDown_decimal_places.Minimum = 0;
            // The decimal places box accepts 0 to 6.
            numericUpDown_decimal_places.Maximum = 6;
            Label label_col_width = new Label() { Text = "Column Width", AutoSize = true, Location = new Point(12, 15) };
            Label label_decimal_places = new Label() { Text = "Decimal Places", AutoSize = true, Location = new Point(12, 45) };
            // Each button carries its DialogResult, so a click closes a modal dialog with that
            // result without any handler; AcceptButton and CancelButton tie Enter and Esc to the
            // same buttons.
            Button button_ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(84, 76) };
            Button button_cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(165, 76) };
            Controls.AddRange(new Control[] { label_col_width, numericUpDown_col_width, label_decimal_places, numericUpDown_decimal_places, button_ok, button_cancel });
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            UIStyle.SetToDialogStyle(this);
            // Runs after the controls are added so their texts are translated too.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>Values outside the box's range are brought to its nearest end.</summary>
        public int ColumnWidth
        {
            get { return (int)numericUpDown_col_width.Value; }
            // Example: 600 stores 500 and 5 stores 20; the getter casts the box's decimal value
            // back to int.
            set { numericUpDown_col_width.Value = Math.Max(numericUpDown_col_width.Minimum, Math.Min(numericUpDown_col_width.Maximum, value)); }
        }

        public int DecimalPlaces
        {
            get { return (int)numericUpDown_decimal_places.Value; }
            // Example: 8 stores 6 and -1 stores 0.
            set { numericUpDown_decimal_places.Value = Math.Max(numericUpDown_decimal_places.Minimum, Math.Min(numericUpDown_decimal_places.Maximum, value)); }
        }
    }
}
