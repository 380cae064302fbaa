/*
 * A non-modal progress window. Each ShowProgressBar call restarts, extends or replaces the message
 * lines, sets whether Stop shows, shows the window if it is hidden and repaints it at once.
 * HideProgressBar only hides the window, so the text and position carry over to the next call. The
 * bar runs as a marquee with no value. Clicking Stop raises EventHandler through
 * CommonUseEventArgs.PostEvent with ProgressBar.EventType.Stop. SetProgressBarPosition may be
 * called to centre the window over an owner form instead of the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// The window behind ProgressBar: the progress messages over a running bar, and a Stop button
    /// when the message asks for one. Stop posts ProgressBar.EventType.Stop to EventHandler.
    /// </summary>
    public class ProgressForm : Form
    {
        public event CommonUseEventArgs.EventHandler EventHandler;

        readonly TextBox textBox_message = new TextBox();
        readonly System.Windows.Forms.ProgressBar progressBar_run = new System.Windows.Forms.ProgressBar();
        readonly Button button_stop = new Button();

        public ProgressForm()
        {
            textBox_message.Name = "textBox_message";
            textBox_message.Multiline = true;
            textBox_message.ReadOnly = true;
            textBox_message.BorderStyle = BorderStyle.None;
            textBox_message.ScrollBars = ScrollBars.Vertical;
            textBox_message.Dock = DockStyle.Fill;
            progressBar_run.Style = ProgressBarStyle.Marquee;
            progressBar_run.Dock = DockStyle.Bottom;
            progressBar_run.Height = 16;
            button_stop.Name = "button_stop";
            button_stop.Text = "Stop";
            button_stop.Dock = DockStyle.Bottom;
            button_stop.Visible = false;
            button_stop.Click += (s, e) =>
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)ProgressBar.EventType.Stop);

            // The Fill box is added first so that WinForms docking gives it only the space the
            // bottom-docked bar and button leave.
            Controls.Add(textBox_message);
            Controls.Add(progressBar_run);
            Controls.Add(button_stop);
            Padding = new Padding(8);
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Progress";
            Load += (s, e) => LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>Centres the window over owner.</summary>
        public void SetProgressBarPosition(Form owner)
        {
            StartPosition = FormStartPosition.Manual;
            // Example: with owner Left 100 and Width 800 and this form 376 wide, x = 100 + (800 -
            // 376) / 2 = 312. Manual above keeps the window from being moved back to screen centre
            // when shown.
            Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
        }

        /// <summary>
        /// Shows the message as the show mode says: FirstText starts the text again with it,
        /// AppendText adds it as a new line, ReplaceLastText puts it in place of the last line.
        /// </summary>
        public void ShowProgressBar(ProgressBar.Parameter parameter)
        {
            // A null message becomes an empty line rather than failing.
            string message = parameter.message ?? string.Empty;
            string[] lines = textBox_message.Lines;
            switch (parameter.show_mode)
            {
                case ProgressBar.ShowMode.FirstText:
                    lines = new[] { message };
                    break;
                case ProgressBar.ShowMode.ReplaceLastText:
                    // With no lines yet, replacing the last line behaves like starting a new text.
                    if (lines.Length == 0) lines = new[] { message };
                    else lines[lines.Length - 1] = message;
                    break;
                default:
                    Array.Resize(ref lines, lines.Length + 1);
                    // Example: the lines a and b with AppendText c become a, b, c; with
                    // ReplaceLastText c they become a, c.
                    lines[lines.Length - 1] = message;
                    break;
            }
            textBox_message.Lines = lines;
            // The caret at the end plus ScrollToCaret keep the newest line in view once the text
            // outgrows the box.
            textBox_message.SelectionStart = textBox_message.TextLength;
            textBox_message.ScrollToCaret();
            button_stop.Visible = parameter.show_stop;
            if (!Visible) Show();
            // Refresh paints now instead of waiting for the message loop, so the text appears even
            // while the calling thread keeps working.
            Refresh();
        }

        public void HideProgressBar()
        {
            Hide();
        }
    }
}
