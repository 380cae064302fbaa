/*
 * Routes the Ctrl+X binding registered by BackgroudHandler.InitAction to that handler's Cut
 * method.
 */
using System;
using FarPoint.Win.Spread;

namespace CounterForm
{
    /// <summary>
    /// カット用アクション
    /// </summary>
    public class DoCutAction : FarPoint.Win.Spread.Action
    {
        private BackgroudHandler back_handler;

        public DoCutAction(BackgroudHandler back_handler)
        {
            this.back_handler = back_handler;
        }

        /// <summary>
        /// Only a SpreadView source triggers Cut; any other source does nothing.
        /// </summary>
        public override void PerformAction(object source)
        {
            if (source is SpreadView)
            {
                SpreadView spread = (SpreadView)source;
                this.back_handler.Cut();
            }
        }
    }
}
