/*
 * Wraps a Windows Forms timer so that TimedOut is raised each time the interval passes while the
 * timer runs. The interval is 3000 ms unless TimeoutTime changes it. Each Tick comes through the
 * message loop on the thread that owns the timer and keeps repeating until Stop. Restart starts
 * the countdown again from zero.
 */
using System;
using System.Windows.Forms;

namespace CommonUse
{
    public class Helper_TimeoutTimer
    {
        Timer time_out_check_t_ = new Timer();

        public Helper_TimeoutTimer()//constructor
        {
            time_out_check_t_.Enabled = false;             //Disable
            time_out_check_t_.Tick += new EventHandler(time_out_check_timer);
            time_out_check_t_.Interval = 3000;  // 依照 Table 3 規格要求 timeout time < 60 second
        }

        // Timeout event
        public event System.EventHandler TimedOut;

        // TimeoutTime property
        public int TimeoutTime
        {
            set
            {
                // The interval is in milliseconds, and Windows Forms rejects values below 1.
                time_out_check_t_.Interval = value;
            }
            get
            {
                return time_out_check_t_.Interval;
            }
        }

        // Start
        public void Start()
        {
            if (time_out_check_t_.Enabled == false)
            {

                // Start does nothing when the timer is already running, so it does not reset the
                // countdown; Restart does.
                time_out_check_t_.Start();
            }
        }

        // Restart
        public void Restart()
        {
            time_out_check_t_.Stop();
            time_out_check_t_.Start();
        }

        // Stop
        public void Stop()
        {
            if (time_out_check_t_.Enabled == true)
            {
                
                time_out_check_t_.Stop();
            }
        }

        private void time_out_check_timer(Object source, System.EventArgs e)
        {
            // Raise an event for TimedOut 
            if (TimedOut != null)
            {
                TimedOut(this, e);
            }

        }


    }
}
