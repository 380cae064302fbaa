/*
 * Shows a ping status as an animated picture cell by giving the GifPictureCellType base a frame
 * list for each state. SetState keeps the last state applied and returns early on a repeat, so
 * frames are not replaced when nothing changed. Start alternates two frames; Stop, Pass and Fail
 * each set a single frame.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace CommonUse.Spread9
{
    public class PingStateCellType : GifPictureCellType
    {
        public enum State
        {
            NoState,
            Stop,
            Start,
            Pass,
            Fail
        }

        State state_ = State.NoState;
        public PingStateCellType()
        {
        }

        public void SetState(State state)
        {
            // Only changes go through; the state stays recorded even for NoState, which has no
            // case and leaves the current frames in place.
            if (state_ == state)
                return;

            switch (state)
            {
                case State.Start:
                    SetState_Start();
                    break;
                case State.Stop:
                    SetState_Stop();
                    break;
                case State.Pass:
                    SetState_Pass();
                    break;
                case State.Fail:
                    SetState_Fail();
                    break;
            }
            state_ = state;
        }

        /// <summary>
        /// Calling these methods directly swaps the frames without updating state_, so a later
        /// SetState with the old state value is still skipped.
        /// </summary>
        public void SetState_Start()
        {
            List<Image> imgs = new List<Image>();
            imgs.Add(Properties.Resources.ping_bright);
            imgs.Add(Properties.Resources.ping_dark);
            this.SetImages(imgs, 500);
        }

        public void SetState_Stop()
        {
            List<Image> imgs = new List<Image>();
            imgs.Add(Properties.Resources.ping_stop);
            this.SetImages(imgs, 500);
        }

        public void SetState_Pass()
        {
            List<Image> imgs = new List<Image>();
            imgs.Add(Properties.Resources.ping_pass);
            this.SetImages(imgs, 500);
        }

        public void SetState_Fail()
        {
            List<Image> imgs = new List<Image>();
            imgs.Add(Properties.Resources.ping_fail);
            this.SetImages(imgs, 500);
        }
    }
}
