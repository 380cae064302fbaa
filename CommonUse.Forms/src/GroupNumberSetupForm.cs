/*
 * Modal dialog that fills Count numbers of type T, one per row, from a basic value, a step and a
 * direction. Every change of the basic value, the step or the direction rebuilds the preview list
 * from Numbers, which computes the whole sequence anew on each read, and OK and Cancel close the
 * dialog with the matching DialogResult. Min and Max must be set before BasicValue, because
 * BasicValue is clamped to the range in force at that moment. Count and CursorPos raise no event,
 * so they must be set before showing; the preview run on Load reads them first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// Fills a group of Count numbers (one per row of a grid) from a basic value: the row at
    /// CursorPos gets the basic value, each following row (wrapping round to row 0) the value
    /// stepped up, down or kept. Values that leave Min..Max wrap round inside that range.
    /// </summary>
    public class GroupNumberSetupForm<T> : Form
    {
        readonly GroupBox groupBox_name = new GroupBox();
        readonly Label label_basic = new Label();
        readonly NumericUpDown numericUpDown_basic = new NumericUpDown();
        readonly Label label_step = new Label();
        readonly NumericUpDown numericUpDown_step = new NumericUpDown();
        readonly RadioButton radioButton_up = new RadioButton();
        readonly RadioButton radioButton_down = new RadioButton();
        readonly RadioButton radioButton_fix = new RadioButton();
        readonly ListBox listBox_preview = new ListBox();
        readonly Button button_ok = new Button();
        readonly Button button_cancel = new Button();
        /// <summary>
        /// Never negative; the Count setter clamps it.
        /// </summary>
        int count_ = 0;

        /// <summary>The row that gets the basic value.</summary>
        public int CursorPos = 0;

        public GroupNumberSetupForm()
        {
            label_basic.Text = "Basic";
            label_basic.Location = new Point(10, 24);
            label_basic.AutoSize = true;
            numericUpDown_basic.Name = "numericUpDown_basic";
            numericUpDown_basic.Location = new Point(110, 20);
            numericUpDown_basic.Width = 100;
            label_step.Text = "Step";
            label_step.Location = new Point(10, 54);
            label_step.AutoSize = true;
            numericUpDown_step.Name = "numericUpDown_step";
            numericUpDown_step.Location = new Point(110, 50);
            numericUpDown_step.Width = 100;
            // Raised before Value is set. The minimum stays at its default, so the sign of the
            // step comes only from the radio buttons.
            numericUpDown_step.Maximum = int.MaxValue;
            numericUpDown_step.Value = 1;
            radioButton_up.Text = "Increment";
            radioButton_up.Checked = true;
            radioButton_down.Text = "Decrement";
            radioButton_fix.Text = "Fixed";
            FlowLayoutPanel radios = new FlowLayoutPanel();
            radios.Location = new Point(6, 80);
            radios.Size = new Size(220, 80);
            radios.FlowDirection = FlowDirection.TopDown;
            radios.Controls.AddRange(new Control[] { radioButton_up, radioButton_down, radioButton_fix });
            groupBox_name.Location = new Point(12, 8);
            groupBox_name.Size = new Size(230, 168);
            groupBox_name.Controls.AddRange(new Control[] { label_basic, numericUpDown_basic, label_step, numericUpDown_step, radios });
            listBox_preview.Location = new Point(252, 14);
            listBox_preview.Size = new Size(140, 162);
            listBox_preview.IntegralHeight = false;
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            button_ok.Location = new Point(236, 186);
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Location = new Point(317, 186);
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            Controls.AddRange(new Control[] { groupBox_name, listBox_preview, button_ok, button_cancel });
            ClientSize = new Size(404, 220);

            EventHandler preview = (s, e) => ShowPreview();
            numericUpDown_basic.ValueChanged += preview;
            numericUpDown_step.ValueChanged += preview;
            radioButton_up.CheckedChanged += preview;
            radioButton_down.CheckedChanged += preview;
            // Fixed ignores the step in Numbers, so the step box is disabled while Fixed is
            // checked. Switching buttons raises CheckedChanged on both the old and the new button,
            // so the preview can be rebuilt twice.
            radioButton_fix.CheckedChanged += (s, e) => { numericUpDown_step.Enabled = !radioButton_fix.Checked; ShowPreview(); };
            UIStyle.SetToDialogStyle(this);
            // Count and CursorPos raise no event, so the preview is built here once they are
            // final; the texts are then translated from English to the current language.
            Load += (s, e) =>
            {
                ShowPreview();
                LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            };
        }

        public string Title { set { Text = value; } }

        public string GroupName { set { groupBox_name.Text = value; } }

        public string BasicName { set { label_basic.Text = value; } }

        public int Min
        {
            get { return (int)numericUpDown_basic.Minimum; }
            set { numericUpDown_basic.Minimum = value; }
        }

        public int Max
        {
            get { return (int)numericUpDown_basic.Maximum; }
            set { numericUpDown_basic.Maximum = value; }
        }

        /// <summary>Kept inside Min..Max.</summary>
        public int BasicValue
        {
            get { return (int)numericUpDown_basic.Value; }
            // Clamped: with Min 1 and Max 10, setting 15 stores 10.
            set { numericUpDown_basic.Value = Math.Max(Min, Math.Min(Max, value)); }
        }

        /// <summary>How many numbers the group holds.</summary>
        public int Count
        {
            get { return count_; }
            // Negative counts become 0, which gives an empty Numbers array.
            set { count_ = Math.Max(0, value); }
        }

        /// <summary>The numbers of the group, row by row.</summary>
        public T[] Numbers
        {
            get
            {
                T[] result = new T[count_];
                // Computed as long: for Min int.MinValue and Max int.MaxValue the range is
                // 4294967296, which would overflow int.
                long range = (long)Max - Min + 1;
                int direction = radioButton_fix.Checked ? 0 : (radioButton_down.Checked ? -1 : 1);
                // The step can be as large as int.MaxValue and is multiplied by i below, so the
                // product is kept in long.
                long step = (long)numericUpDown_step.Value * direction;
                // An out-of-range CursorPos falls back to row 0. With Count 0 the loop never runs,
                // so no modulus by zero happens.
                int start = (CursorPos >= 0 && CursorPos < count_) ? CursorPos : 0;
                for (int i = 0; i < count_; i++)
                {
                    // Adding range and taking the remainder again keeps offset in 0..range-1 even
                    // when the step is negative. Worked: Min 1, Max 10, basic 2, decrement 3; for
                    // i = 1, (1 - 3) % 10 = -2, then 8, so the value is 9.
                    long offset = ((BasicValue - Min + step * i) % range + range) % range;
                    // Rows fill from start and wrap round to row 0. Min 1, Max 10, basic 9,
                    // increment 2, Count 4 and CursorPos 2 give rows [3, 5, 9, 1].
                    // Convert.ChangeType throws when T cannot hold the value, such as byte with a
                    // value over 255.
                    result[(start + i) % count_] = (T)Convert.ChangeType(Min + offset, typeof(T));
                }
                return result;
            }
        }

        void ShowPreview()
        {
            // Cleared first so each rebuild shows only the current sequence.
            listBox_preview.Items.Clear();
            foreach (T n in Numbers) listBox_preview.Items.Add(n);
        }
    }
}
