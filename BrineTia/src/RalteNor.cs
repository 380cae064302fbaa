/*
 * Base for command backends: every member is virtual with a default that does nothing. Init and
 * both Send overloads return true, CmdNumberWaitingToBeSend returns 0, and Nu_SYS_GetVerNum leaves
 * the buffer unchanged.
 */
namespace BrineTia
{
    public class RalteNor
    {
        public bool IsDemoMode;

        public virtual bool Init(Nu_SYS_API.usr_rxpkt_handler event_handler)
        {
            return true;
        }

        public virtual void Nu_SYS_GetVerNum(byte[] version)
        {
        }

        public virtual bool Send(CmdID cmd, bool sync_send = true, object config = null)
        {
            return true;
        }

        public virtual bool Send(ushort cid, byte bid, byte pid, int card_type, CmdID cmd, bool sync_send = true, object config = null)
        {
            return true;
        }

        public virtual int CmdNumberWaitingToBeSend()
        {
            return 0;
        }

        public virtual void Release()
        {
        }
    }
}
