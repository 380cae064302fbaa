/*
 * Keeps one port's IPv4 ping settings and turns them into two structures: RMModule_PING_T, which
 * carries the port's chassis, board and port ids, and Pingv4_Config, which does not. The string
 * setters keep the old value when the text does not parse to an array of the right length, and
 * SetMask accepts only 0 to 32. Both converters clone the address arrays, so the structures never
 * share arrays with this object, and later edits here do not change a structure already built.
 */
using System;
using CommonUse;
using CommonUse.APIDeclare;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// IPv4 ping parameters of one port: the port's own MAC and address, the target, gateway and
    /// mask, and the number, timeout and delay of the pings.
    /// </summary>
    [Serializable]
    public class PingIPv4Config : ConfigBase
    {
        public byte[] mac = new byte[6];
        public byte[] dip = new byte[4];
        public byte[] sip = new byte[4];
        public byte[] gateway = new byte[4];
        public int mask = 24;
        public int ping_number = 4;
        public int ping_timeout = 1;
        public int ping_delay = 1000;

        public PingIPv4Config Clone()
        {
            // MemberwiseClone shares the arrays, so each one is cloned again; otherwise editing
            // the copy's addresses would change this object too.
            PingIPv4Config result = (PingIPv4Config)this.MemberwiseClone();
            result.mac = (byte[])mac.Clone();
            result.dip = (byte[])dip.Clone();
            result.sip = (byte[])sip.Clone();
            result.gateway = (byte[])gateway.Clone();
            return result;
        }

        public override void SetToDefault()
        {
            dirty = true;
            // The cast keeps only the low 8 bits of cid, so cid 300 puts 44 in the fourth byte.
            mac = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
            sip = new byte[] { 192, 168, bid, pid };
            dip = new byte[] { 192, 168, bid, 1 };
            gateway = new byte[] { 192, 168, bid, 254 };
            mask = 24;
            ping_number = 4;
            ping_timeout = 1;
            ping_delay = 1000;
        }

        public void SetPingNumber(int value) { ping_number = value; }
        public void SetPingTimeout(int value) { ping_timeout = value; }
        public void SetPingDelay(int value) { ping_delay = value; }
        /// <summary>
        /// A value outside 0 to 32 is ignored, and the old mask is kept.
        /// </summary>
        public void SetMask(int value) { if (value >= 0 && value <= 32) mask = value; }

        // Unparsable text leaves the address as it was.
        public void SetSA(string value) { mac = Helper_MAC.MACStringToByteArray(value) ?? mac; }
        public void SetDIP(string value) { dip = ParseIPv4(value) ?? dip; }
        public void SetSIP(string value) { sip = ParseIPv4(value) ?? sip; }
        public void SetGateway(string value) { gateway = ParseIPv4(value) ?? gateway; }

        private static byte[] ParseIPv4(string value)
        {
            byte[] ip = Helper_IP.IPv4StringToByteArray(value);
            // A result of any length but 4 is rejected, so an array of the wrong size never
            // replaces an address.
            return (ip != null && ip.Length == 4) ? ip : null;
        }

        public RMModule_PING_T ToNSConfig()
        {
            RMModule_PING_T result = new RMModule_PING_T();
            result.chasid = cid;
            result.boardid = bid;
            result.portid = pid;
            result.DIP = (byte[])dip.Clone();
            result.SIP = (byte[])sip.Clone();
            result.gateway_IP = (byte[])gateway.Clone();
            result.myMAC = (byte[])mac.Clone();
            // One ARP, a length of 64 and configure_only 0 are fixed here and cannot be
            // configured.
            result.num_of_arp = 1;
            // The casts do not check range. A ping_number of 70000 becomes 4464, and a negative
            // timeout or delay wraps to a large unsigned value.
            result.num_of_ping = (ushort)ping_number;
            result.length = 64;
            result.timeout = (uint)ping_timeout;
            result.delay = (uint)ping_delay;
            result.configure_only = 0;
            result.net_mask = (ushort)mask;
            return result;
        }

        public Pingv4_Config ToNSNetworkConfig()
        {
            Pingv4_Config result = new Pingv4_Config();
            result.Ping_Count = ping_number;
            // ping_delay feeds Ping_Interval here, and ToNSConfig sends the same value as delay.
            result.Ping_Interval = ping_delay;
            result.Ping_Timeout = ping_timeout;
            result.SA = (byte[])mac.Clone();
            result.DIP = (byte[])dip.Clone();
            result.SIP = (byte[])sip.Clone();
            result.Gateway = (byte[])gateway.Clone();
            // SetMask keeps the mask at 32 or below, so the byte cast loses nothing for values set
            // through it.
            result.Netmask = (byte)mask;
            return result;
        }
    }
}
