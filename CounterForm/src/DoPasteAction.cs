/*
 * Routes the Ctrl+V binding registered by BackgroudHandler.InitAction to that handler's Paste
 * method.
 */
using System;
using FarPoint.Win.Spread;

namespace CounterForm
{
    /// <summary>
    /// ペースト用アクション
    /// </summary>
    public class DoPasteAction : FarPoint.Win.Spread.Action
    {
        private BackgroudHandler back_handler;

        public DoPasteAction(BackgroudHandler back_handler)
        {
            this.back_handler = back_handler;
        }

        /// <summary>
        /// Only a SpreadView source triggers Paste; any other source does nothing.
        /// </summary>
        public override void PerformAction(object source)
        {
            if (source is SpreadView)
            {
                SpreadView spread = (SpreadView)source;
                this.back_handler.Paste();
            }
        }
    }
}
