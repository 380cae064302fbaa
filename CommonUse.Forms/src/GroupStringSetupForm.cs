/*
 * A small modal dialog that asks for one line of text. The caller sets the write-only Title, Note
 * and ConfigName texts and may preset Value and MaxLength. It then shows the form and reads Value
 * back once the form closes with OK. Enter presses OK and Escape presses Cancel, and each button's
 * DialogResult closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>Asks for one text: a note above, the name of the setting beside the box.</summary>
    public class GroupStringSetupForm : Form
    {
        readonly Label label_note = new Label();
        readonly Label label_name = new Label();
        readonly TextBox textBox_value = new TextBox();
        readonly Button button_ok = new Button();
        readonly Button button_cancel = new Button();

        public GroupStringSetupForm()
        {
            label_note.AutoSize = true;
            label_note.Location = new Point(12, 12);
            label_name.AutoSize = true;
            label_name.Location = new Point(12, 44);
            textBox_value.Name = "textBox_value";
            // The box starts at x 120, so an auto-sized name label at x 12 that is wider than
            // about 108 pixels runs under it.
            textBox_value.Location = new Point(120, 40);
            textBox_value.Width = 220;
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            button_ok.Location = new Point(184, 76);
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Location = new Point(265, 76);
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            Controls.AddRange(new Control[] { label_note, label_name, textBox_value, button_ok, button_cancel });
            ClientSize = new Size(352, 110);
            UIStyle.SetToDialogStyle(this);
            // On Load the whole form is passed to LanguageManage.ChangeLanguage with English and
            // the current language type, and every text set above is English.
            Load += (s, e) => LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public string Title { set { Text = value; } }

        public string Note { set { label_note.Text = value; } }

        public string ConfigName { set { label_name.Text = value; } }

        public string Value
        {
            get { return textBox_value.Text; }
            set { textBox_value.Text = value; }
        }

        /// <summary>
        /// A TextBox's MaxLength limits what the user types; text given through Value is not cut.
        /// </summary>
        public int MaxLength
        {
            get { return textBox_value.MaxLength; }
            set { textBox_value.MaxLength = value; }
        }
    }
}
