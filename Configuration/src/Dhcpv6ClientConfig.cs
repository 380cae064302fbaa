/*
 * Holds a DHCPv6 client's source MAC, with a deep copy, a default built from cid, bid and pid, and
 * a setter from text.
 */
using System;
using CommonUse;

namespace Configuration
{
    /// <summary>
    /// DHCPv6 client emulated on one port.
    /// </summary>
    [Serializable]
    public class Dhcpv6ClientConfig : ConfigBase
    {
        public byte[] sa = new byte[6];

        public Dhcpv6ClientConfig Clone()
        {
            Dhcpv6ClientConfig result = (Dhcpv6ClientConfig)this.MemberwiseClone();
            // MemberwiseClone shares the array, so the copy gets its own.
            result.sa = (byte[])sa.Clone();
            return result;
        }

        public override void SetToDefault()
        {
            dirty = true;
            sa = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
        }

        /// <summary>
        /// A null result keeps the current address.
        /// </summary>
        public void SetSA(string value) { sa = Helper_MAC.MACStringToByteArray(value) ?? sa; }
    }
}
