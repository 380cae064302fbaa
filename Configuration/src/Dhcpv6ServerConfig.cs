/*
 * Holds one port's DHCPv6 server settings as raw byte arrays and fills them with defaults built
 * from cid, bid and pid; the text setters replace a value only when the input parses.
 */
using System;
using CommonUse;

namespace Configuration
{
    /// <summary>
    /// DHCPv6 server emulated on one port: its MAC and address, the address and prefix it hands
    /// out, and the preferred and valid lifetimes in seconds.
    /// </summary>
    [Serializable]
    public class Dhcpv6ServerConfig : ConfigBase
    {
        public byte[] sa = new byte[6];
        public byte[] server_ip = new byte[16];
        public byte[] client_ip = new byte[16];
        public byte[] prefix_address = new byte[16];
        public int prefix_length = 64;
        public ulong preferred_lifetime = 3600;
        public ulong valid_lifetime = 7200;

        public Dhcpv6ServerConfig Clone()
        {
            Dhcpv6ServerConfig result = (Dhcpv6ServerConfig)this.MemberwiseClone();
            // MemberwiseClone shares the arrays with the source, so each one is copied to keep
            // edits to the clone from reaching the original.
            result.sa = (byte[])sa.Clone();
            result.server_ip = (byte[])server_ip.Clone();
            result.client_ip = (byte[])client_ip.Clone();
            result.prefix_address = (byte[])prefix_address.Clone();
            return result;
        }

        public override void SetToDefault()
        {
            dirty = true;
            // The MAC ends with cid, bid and pid, so each port gets its own address; cid is cast
            // down to a byte here.
            sa = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
            server_ip = Helper_IP.IPv6StringToByteArray("2001:db8::1");
            client_ip = Helper_IP.IPv6StringToByteArray("2001:db8::100");
            prefix_address = Helper_IP.IPv6StringToByteArray("2001:db8::");
            // Byte 14 of both the server and the client address is overwritten with bid, so ports
            // on boards 2 and 3 get addresses that differ in that byte.
            server_ip[14] = client_ip[14] = bid;
            prefix_length = 64;
            preferred_lifetime = 3600;
            valid_lifetime = 7200;
        }

        // Unparsable text leaves the value as it was.
        public void SetSA(string value) { sa = Helper_MAC.MACStringToByteArray(value) ?? sa; }
        public void SetServerIP(string value) { server_ip = ParseIPv6(value) ?? server_ip; }
        public void SetClientIP(string value) { client_ip = ParseIPv6(value) ?? client_ip; }
        public void SetPrefixAddress(string value) { prefix_address = ParseIPv6(value) ?? prefix_address; }
        /// <summary>
        /// Lengths outside 0 to 128 are ignored, and the previous value stays.
        /// </summary>
        public void SetPrefixLength(int value) { if (value >= 0 && value <= 128) prefix_length = value; }
        public void SetPreferredLifetime(ulong value) { preferred_lifetime = value; }
        public void SetValid_Lifetimee(ulong value) { valid_lifetime = value; }

        private static byte[] ParseIPv6(string value)
        {
            byte[] ip = Helper_IP.IPv6StringToByteArray(value);
            // A null result, or one that is not exactly 16 bytes, yields null; the setters above
            // then keep their old value.
            return (ip != null && ip.Length == 16) ? ip : null;
        }
    }
}
