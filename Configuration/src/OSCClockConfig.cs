/*
 * Holds one port's oscillator offset. Set_ppm stores it, SetToDefault zeroes it and marks the part
 * changed, and ToNSConfig copies the port's ids and the offset into a new RMModule_OSC_CLOCK_T.
 */
using System;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// Per-port oscillator offset in ppm, sent to the device as RMModule_OSC_CLOCK_T.
    /// </summary>
    [Serializable]
    public class OSCClockConfig : ConfigBase
    {
        public int ppm = 0;

        public OSCClockConfig Clone()
        {
            // A member-wise copy is complete here, because the only field this class adds is a
            // value type.
            return (OSCClockConfig)this.MemberwiseClone();
        }

        public override void SetToDefault()
        {
            dirty = true;
            ppm = 0;
        }

        public void Set_ppm(int value)
        {
            ppm = value;
        }

        public RMModule_OSC_CLOCK_T ToNSConfig()
        {
            RMModule_OSC_CLOCK_T result = new RMModule_OSC_CLOCK_T();
            result.chasid = cid;
            result.boardid = bid;
            result.portid = pid;
            result.ppm = ppm;
            return result;
        }
    }
}
