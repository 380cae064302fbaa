using System.Windows.Forms;
using CommonUse;
using config.headers;

namespace FrameEditForm
{
    /// <summary>
    /// Base of the protocol pages: each page shows and edits one header (head_) of a frame (heads_).
    /// A page that changes the frame calls PostEvent, which tells the host through EventHandler.
    /// </summary>
    public class ProtocolPageFormBase : Form
    {
        protected ProtocolHeads heads_;
        protected protocol_head_base head_;

        /// <summary>
        /// Raised after a page has written a change into heads_.
        /// </summary>
        public CommonUseEventArgs.EventHandler EventHandler;

        protected void PostEvent(object data)
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, 0, data);
        }

        public virtual void SetConfig(ProtocolHeads heads, protocol_head_base head)
        {
            heads_ = heads;
            head_ = head;
        }

        public virtual void GetConfig(ref ProtocolHeads heads, ref protocol_head_base head)
        {
        }
    }
}
