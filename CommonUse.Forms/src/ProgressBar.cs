/*
 * Keeps at most one progress window open through static state shared by all callers. Show creates
 * the ProgressForm on first use or after it has been disposed, attaches Handler, sets the owner
 * and posts a Show event, then passes each message with its display mode to the form. Messages
 * marked auto_hide start a one-second timer and reset the last-show time, and each timer tick
 * calls Hide once two seconds have passed. Hide posts a Hide event, stops the timer, closes the
 * form and clears the reference so that the next Show builds a new one.
 */
using System;
using System.Windows.Forms;

namespace CommonUse.Forms
{
    public class ProgressBar
    {
        /// <summary>
        /// Read only when a new form is created, so it must be set before the Show call that
        /// creates it.
        /// </summary>
        public static Form OwnerForm = null;

        /// <summary>
        /// Attached to the form when it is created, and used as the target of the posted Show and
        /// Hide events.
        /// </summary>
        public static CommonUseEventArgs.EventHandler Handler = null;

        static ProgressForm progress_bar_ = null;
        static Timer auto_hide_progress_t_ = new Timer();

        static DateTime last_auto_hide_time;

        /// <summary>
        /// By default the message is appended, with auto_hide and show_stop both off.
        /// </summary>
        public class Parameter
        {
            public string message;
            public ShowMode show_mode = ShowMode.AppendText;
            public bool auto_hide = false;
            public bool show_stop = false;

            public Parameter()
            { //empty
            }

            public Parameter(string msg)
            {
                this.message = msg;
                this.show_mode = ShowMode.AppendText;
                this.auto_hide = false;
                this.show_stop = false;
            }
        }

        public enum EventType
        {
            Stop,
            Show,
            Hide
        }

        public enum ShowMode
        {
            FirstText,
            AppendText,
            ReplaceLastText
        }



        public static void Show(string msg, ProgressBar.ShowMode show_mode = ShowMode.AppendText,
            bool auto_hide = false, bool show_stop = false)
        {
            ProgressBar.Parameter parameter = new ProgressBar.Parameter();
            parameter.message = msg;
            parameter.show_mode = show_mode;
            parameter.auto_hide = auto_hide;
            parameter.show_stop = show_stop;
            Show(parameter);
        }

        public static void Show(ProgressBar.Parameter parameter)
        {
            LogFile.WriteLog(string.Format("Show progress bar auto_hide = {0} text = {1}", parameter.auto_hide, parameter.message));
            // Reuses the live form, while a form that has been closed elsewhere is disposed and
            // gets replaced here.
            if (progress_bar_ == null || progress_bar_.IsDisposed)
            {
                progress_bar_ = new ProgressForm();
                progress_bar_.EventHandler += Handler;
                if (OwnerForm != null)
                {
                    progress_bar_.Owner = OwnerForm;//必須讓Sub form去控制可否操作
                    progress_bar_.SetProgressBarPosition(OwnerForm);
                }
                progress_bar_.Show();
                // The Show event is posted only when the form is created, not for each later
                // message.
                CommonUseEventArgs.PostEvent(progress_bar_, ProgressBar.Handler, (int)ProgressBar.EventType.Show);
            }

            progress_bar_.ShowProgressBar(parameter);

            if (parameter.auto_hide)
            {
                if (auto_hide_progress_t_.Enabled == false)
                {
                    auto_hide_progress_t_.Enabled = true;
                    auto_hide_progress_t_.Tick += new EventHandler(auto_hide_progress_timer);
                    auto_hide_progress_t_.Interval = 1000;
                }
                // Each auto-hide message restarts the countdown, so a steady stream of them keeps
                // the window up.
                last_auto_hide_time = DateTime.Now;
            }
            else
            {
                // A message without auto_hide stops the timer, so the window stays open until Hide
                // is called.
                if (auto_hide_progress_t_.Enabled == true)
                    auto_hide_progress_t_.Enabled = false;
            }
        }

        public static bool Visible
        {
            get
            {
                if(progress_bar_ != null && !progress_bar_.IsDisposed)
                    return progress_bar_.Visible;
                return false;
            }
        }
        public static void Hide()
        {
            if (progress_bar_ == null || progress_bar_.IsDisposed)
                return;

            CommonUseEventArgs.PostEvent(progress_bar_, ProgressBar.Handler, (int)ProgressBar.EventType.Hide);

            if (auto_hide_progress_t_.Enabled)
            {
                auto_hide_progress_t_.Tick -= new EventHandler(auto_hide_progress_timer);
                auto_hide_progress_t_.Enabled = false;
            }
            if (progress_bar_ == null || progress_bar_.IsDisposed)
                return;

            progress_bar_.EventHandler -= new CommonUseEventArgs.EventHandler(auto_hide_progress_timer);
            progress_bar_.HideProgressBar();
            progress_bar_.Close();
            // Cleared so that Visible reports false and the next Show creates a new form.
            progress_bar_ = null;

            LogFile.WriteLog("Hide progress bar");
        }

        private static void auto_hide_progress_timer(Object source, EventArgs e)
        {
            DateTime dtnow = DateTime.Now;
            // If the last auto-hide Show was 1.5 seconds ago, the window stays open, and a later
            // tick at about 2.5 seconds hides it.
            if ((dtnow - last_auto_hide_time).Seconds >= 2)
            {                
                Hide();
            }
        }
    }
}
