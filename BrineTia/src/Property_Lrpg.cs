/*
 * Holds Lrpg packet-length and entry limits. IsEnable needs Enable to be true and a firmware
 * version not below Min_FW_Version, which defaults to 0.0.
 */
using System;

namespace BrineTia
{
    public class Property_Lrpg
    {
        public bool Enable = false;

        public Version Min_FW_Version = new Version();
        public bool IsEnable(Version fw_version)
        {
            return (this.Enable && !(fw_version.CompareTo(this.Min_FW_Version) < 0)) ? true : false;
        }

        public int MaxPacketLength = 512;
        public int MinPacketLength = 60;
        public int MaxEntryNumber = 4;
    }
}
