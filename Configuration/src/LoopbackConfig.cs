/*
 * Keeps a port's loopback mode and packs it, with cid, bid and pid, into the structure sent to the
 * device.
 */
using System;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// Per-port loopback mode, sent to the device as RMModule_SETLOOPBACK_T.
    /// </summary>
    [Serializable]
    public class LoopbackConfig : ConfigBase
    {
        public ushort mode = 0;

        public LoopbackConfig Clone()
        {
            LoopbackConfig result = (LoopbackConfig)this.MemberwiseClone();
            return result;
        }

        public override void SetToDefault()
        {
            dirty = true;
            mode = 0;
        }

        public RMModule_SETLOOPBACK_T ToNSConfig()
        {
            RMModule_SETLOOPBACK_T result = new RMModule_SETLOOPBACK_T();
            result.chasid = cid;
            result.boardid = bid;
            result.portid = pid;
            // The mode goes out exactly as stored; nothing here checks its range.
            result.mode = mode;
            return result;
        }
    }
}
