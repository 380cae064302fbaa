/*
 * Holds the DHCPv4 server settings of one port. Clone makes a deep copy, and SetToDefault rebuilds
 * the addresses from the port's cid, bid and pid. The setters keep the old value whenever the
 * input is rejected.
 */
using System;
using CommonUse;

namespace Configuration
{
    /// <summary>
    /// DHCPv4 server emulated on one port: its MAC and address, the address it hands out, the
    /// mask length and the lease time in seconds.
    /// </summary>
    [Serializable]
    public class Dhcpv4ServerConfig : ConfigBase
    {
        public byte[] sa = new byte[6];
        public byte[] server_ip = new byte[4];
        public byte[] client_ip = new byte[4];
        public int netmask = 24;
        public ulong lease_time = 86400;

        public Dhcpv4ServerConfig Clone()
        {
            // MemberwiseClone copies only the array references, so each array is cloned next;
            // otherwise the copy and this object would share bytes.
            Dhcpv4ServerConfig result = (Dhcpv4ServerConfig)this.MemberwiseClone();
            result.sa = (byte[])sa.Clone();
            result.server_ip = (byte[])server_ip.Clone();
            result.client_ip = (byte[])client_ip.Clone();
            return result;
        }

        public override void SetToDefault()
        {
            dirty = true;
            // (byte)cid keeps only the low 8 bits of the chassis id, so cid 258, bid 3, pid 7
            // gives 00-22-A2-02-03-07.
            sa = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
            server_ip = new byte[] { 192, 168, bid, pid };
            // For bid 3 the client gets 192.168.3.100.
            client_ip = new byte[] { 192, 168, bid, 100 };
            netmask = 24;
            lease_time = 86400;
        }

        // Unparsable text leaves the value as it was.
        public void SetSA(string value) { sa = Helper_MAC.MACStringToByteArray(value) ?? sa; }
        public void SetServerIP(string value) { server_ip = ParseIPv4(value) ?? server_ip; }
        public void SetClientIP(string value) { client_ip = ParseIPv4(value) ?? client_ip; }
        /// <summary>
        /// Values outside 0..32 are ignored.
        /// </summary>
        public void SetNetmask(int value) { if (value >= 0 && value <= 32) netmask = value; }
        public void SetLeaseTime(ulong value) { lease_time = value; }

        private static byte[] ParseIPv4(string value)
        {
            byte[] ip = Helper_IP.IPv4StringToByteArray(value);
            // A result that is not exactly 4 bytes becomes null, so the ?? in the setters keeps
            // the current address.
            return (ip != null && ip.Length == 4) ? ip : null;
        }
    }
}
