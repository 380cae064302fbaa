/*
 * Keeps one port's IPv6 ping settings and converts them, in the same way as the IPv4 class, into
 * RMModule_PINGv6_T with the port's ids or Pingv6_Config without them. The string setters accept
 * only a 16-byte parse result and otherwise keep the old address. SetMask allows 0 to 128. All
 * address arrays are cloned on the way out, so the produced structures are independent of this
 * object.
 */
using System;
using CommonUse;
using CommonUse.APIDeclare;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// IPv6 ping parameters of one port; mask is the prefix length.
    /// </summary>
    [Serializable]
    public class PingIPv6Config : ConfigBase
    {
        public byte[] mac = new byte[6];
        public byte[] dip = new byte[16];
        public byte[] sip = new byte[16];
        public byte[] gateway = new byte[16];
        public int mask = 64;
        public int ping_number = 4;
        public int ping_timeout = 1;
        public int ping_delay = 1000;

        public PingIPv6Config Clone()
        {
            // Each array is cloned again, because MemberwiseClone would leave the copy and the
            // original sharing them.
            PingIPv6Config result = (PingIPv6Config)this.MemberwiseClone();
            result.mac = (byte[])mac.Clone();
            result.dip = (byte[])dip.Clone();
            result.sip = (byte[])sip.Clone();
            result.gateway = (byte[])gateway.Clone();
            return result;
        }

        public override void SetToDefault()
        {
            dirty = true;
            // Only the low 8 bits of cid are kept by the cast, for example 300 becomes 44.
            mac = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
            // The source address is computed from the new MAC, so it must be built after mac. The
            // target and gateway start as fresh 16-byte arrays.
            sip = Helper_MAC.Mac_To_Link_Local_Address_EUI_64(mac);
            dip = new byte[16];
            gateway = new byte[16];
            mask = 64;
            ping_number = 4;
            ping_timeout = 1;
            ping_delay = 1000;
        }

        public void SetPintNumber(int value) { ping_number = value; }
        public void SetPintTimeout(int value) { ping_timeout = value; }
        public void SetPintDelay(int value) { ping_delay = value; }
        /// <summary>
        /// A prefix length outside 0 to 128 is ignored, and the old one is kept.
        /// </summary>
        public void SetMask(int value) { if (value >= 0 && value <= 128) mask = value; }

        // Unparsable text leaves the address as it was.
        public void SetSA(string value) { mac = Helper_MAC.MACStringToByteArray(value) ?? mac; }
        public void SetDIP(string value) { dip = ParseIPv6(value) ?? dip; }
        public void SetSIP(string value) { sip = ParseIPv6(value) ?? sip; }
        public void SetGateway(string value) { gateway = ParseIPv6(value) ?? gateway; }

        private static byte[] ParseIPv6(string value)
        {
            byte[] ip = Helper_IP.IPv6StringToByteArray(value);
            // A result of any length but 16 is rejected, so an array of the wrong size never
            // replaces an address.
            return (ip != null && ip.Length == 16) ? ip : null;
        }

        public RMModule_PINGv6_T ToNSConfig()
        {
            RMModule_PINGv6_T result = new RMModule_PINGv6_T();
            result.chasid = cid;
            result.boardid = bid;
            result.portid = pid;
            result.DIP = (byte[])dip.Clone();
            result.SIP = (byte[])sip.Clone();
            result.gateway_IP = (byte[])gateway.Clone();
            result.myMAC = (byte[])mac.Clone();
            // num_of_ndp 1, a length of 64 and configure_only 0 are fixed and cannot be
            // configured.
            result.num_of_ndp = 1;
            // No range checks: a ping_number of 70000 becomes 4464, and a negative timeout or
            // delay wraps to a large unsigned value.
            result.num_of_ping = (ushort)ping_number;
            result.length = 64;
            result.timeout = (uint)ping_timeout;
            result.delay = (uint)ping_delay;
            result.configure_only = 0;
            result.net_mask = (ushort)mask;
            return result;
        }

        public Pingv6_Config ToNSNetworkConfig()
        {
            Pingv6_Config result = new Pingv6_Config();
            result.Ping_Count = ping_number;
            result.Ping_Interval = ping_delay;
            result.Ping_Timeout = ping_timeout;
            result.SA = (byte[])mac.Clone();
            result.DIP = (byte[])dip.Clone();
            result.SIP = (byte[])sip.Clone();
            result.Gateway = (byte[])gateway.Clone();
            // Prefix lengths set through SetMask are at most 128 and fit a byte.
            result.Netmask = (byte)mask;
            return result;
        }
    }
}
