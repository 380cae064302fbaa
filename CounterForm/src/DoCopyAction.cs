/*
 * Routes the Ctrl+C binding registered by BackgroudHandler.InitAction to that handler's Copy
 * method.
 */
using System;
using FarPoint.Win.Spread;

namespace CounterForm
{
    /// <summary>
    /// コピー用アクション
    /// </summary>
    public class DoCopyAction : FarPoint.Win.Spread.Action
    {
        private BackgroudHandler back_handler;

        public DoCopyAction(BackgroudHandler back_handler)
        {
            this.back_handler = back_handler;
        }

        /// <summary>
        /// Only a SpreadView source triggers Copy; any other source does nothing.
        /// </summary>
        public override void PerformAction(object source)
        {
            if (source is SpreadView)
            {
                SpreadView spread = (SpreadView)source;
                this.back_handler.Copy();
            }
        }
    }
}
