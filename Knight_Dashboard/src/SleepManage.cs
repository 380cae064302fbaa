using System;
using System.Runtime.InteropServices;

namespace Knight_Dashboard
{
    /// <summary>
    /// Keeps Windows from sleeping while the program is connected to a chassis (Start), and lets it
    /// sleep again (Stop). Other systems have no such request, and there both do nothing.
    /// </summary>
    internal class SleepManage
    {
        private const uint ES_CONTINUOUS = 0x80000000, ES_SYSTEM_REQUIRED = 0x00000001;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint flags);

        public void Start()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
        }

        public void Stop()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetThreadExecutionState(ES_CONTINUOUS);
        }
    }
}
