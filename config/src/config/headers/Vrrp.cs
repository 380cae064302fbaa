/*
 * Builds and parses VRRP advertisements for a ProtocolHeads chain. The header before this one
 * selects the address list: a version 3 advertisement after an IPv6 header uses address_ipv6, and
 * every other case uses address_ipv4. The same choice drives getHeadLength, getData and setData.
 * getData writes the fixed fields, the addresses and, for version 2, 8 authentication bytes. It
 * then fills in a checksum over the message and the frame bytes after it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace config.headers
{
    /// <summary>
    /// VRRP advertisement: version 2 (RFC 3768, IPv4 addresses, authentication) or version 3
    /// (RFC 5798, centiseconds interval, addresses of the IP version beneath it).
    /// </summary>
    [Serializable]
    public class Vrrp : protocol_head_base
    {
        [Serializable]
        public class Addr
        {
            /// <summary>
            /// Each entry holds both address forms; OverIpv6 decides which one is written.
            /// </summary>
            public byte[] ipv4 = new byte[4];
            public byte[] ipv6 = new byte[16];

            public string getIPv4ValueString() { return new IPAddress(ipv4).ToString(); }
            public string getIPv6ValueString() { return new IPAddress(ipv6).ToString(); }

            public void setIPv4ValueString(string s)
            {
                IPAddress a;
                // A string that does not parse, or parses to the other address family, leaves the
                // bytes as they were.
                if (IPAddress.TryParse(s, out a) && a.GetAddressBytes().Length == 4) ipv4 = a.GetAddressBytes();
            }

            public void setIPv6ValueString(string s)
            {
                IPAddress a;
                if (IPAddress.TryParse(s, out a) && a.GetAddressBytes().Length == 16) ipv6 = a.GetAddressBytes();
            }
        }

        public byte version = 2;
        public byte virtual_rtr_id = 1;
        public byte priority = 100;
        public byte auth_type = 0;
        /// <summary>
        /// Seconds; version 3 writes it in centiseconds.
        /// </summary>
        public byte adver_int = 1;
        public string auth_data = "";
        public List<Addr> address_ipv4 = new List<Addr>();
        public List<Addr> address_ipv6 = new List<Addr>();

        public override string ProtocolName()
        {
            return "VRRP";
        }

        bool OverIpv6(ProtocolHeads heads)
        {
            return version == 3 && heads != null && heads.GetPreHead(this, true) is Ipv6;
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            if (OverIpv6(heads)) return 8 + 16 * address_ipv6.Count;
            // E.g. version 2 with two IPv4 addresses gives 8 + 8 + 8 = 24. Version 3 leaves out
            // the 8 authentication bytes.
            return 8 + 4 * address_ipv4.Count + (version == 2 ? 8 : 0);
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            bool v6 = OverIpv6(heads);
            List<Addr> addrs = v6 ? address_ipv6 : address_ipv4;
            List<byte> v = new List<byte>();
            v.Add((byte)((version << 4) | 1));
            v.Add(virtual_rtr_id);
            v.Add(priority);
            // The count is one byte, so more than 255 addresses wrap.
            v.Add((byte)addrs.Count);
            if (version == 2)
            {
                v.Add(auth_type);
                v.Add(adver_int);
            }
            else
            {
                // The interval is 12 bits of centiseconds: adver_int 1 gives 100 (0x00 0x64). From
                // 41 up the high bits are lost; e.g. 41 gives 4100 = 0x1004, which is written as
                // 0x004.
                int interval = adver_int * 100;
                v.Add((byte)((interval >> 8) & 0x0F));
                v.Add((byte)interval);
            }
            // The checksum bytes stay zero while the sum is taken.
            v.Add(0); v.Add(0);
            foreach (Addr a in addrs)
                v.AddRange(v6 ? a.ipv6 : a.ipv4);
            if (version == 2)
            {
                byte[] auth = new byte[8];
                byte[] text = Encoding.ASCII.GetBytes(auth_data ?? "");
                // auth_data is cut to 8 ASCII bytes or padded with zeros.
                Array.Copy(text, auth, Math.Min(8, text.Length));
                v.AddRange(auth);
            }
            if (heads != null)
            {
                // The sum covers this message and the frame bytes after it. Only version 3 adds
                // the IP pseudo header, and without heads the checksum stays zero.
                ushort cs = CalChecksum_Layer3(heads, v.ToArray(), version == 3);
                v[6] = (byte)(cs >> 8);
                v[7] = (byte)cs;
            }
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            version = (byte)(data[offset] >> 4);
            virtual_rtr_id = data[offset + 1];
            priority = data[offset + 2];
            int count = data[offset + 3];
            if (version == 2)
            {
                auth_type = data[offset + 4];
                adver_int = data[offset + 5];
            }
            else
                adver_int = (byte)((((data[offset + 4] & 0x0F) << 8) | data[offset + 5]) / 100);
            bool v6 = OverIpv6(heads);
            List<Addr> addrs = v6 ? address_ipv6 : address_ipv4;
            // Only the list for the selected family is cleared, so the other list keeps its
            // entries.
            addrs.Clear();
            int i = offset + 8;
            for (int n = 0; n < count; n++)
            {
                Addr a = new Addr();
                byte[] b = v6 ? a.ipv6 : a.ipv4;
                Array.Copy(data, i, b, 0, b.Length);
                i += b.Length;
                addrs.Add(a);
            }
            if (version == 2)
                auth_data = Encoding.ASCII.GetString(data, i, 8).TrimEnd('\0');
        }

        public void AppendIPv4(int n) { for (int i = 0; i < n; i++) address_ipv4.Add(new Addr()); }
        /// <summary>
        /// Removes up to n entries from the end; an n above the count empties the list.
        /// </summary>
        public void RemoveIPv4(int n) { address_ipv4.RemoveRange(Math.Max(0, address_ipv4.Count - n), Math.Min(n, address_ipv4.Count)); }
        public void AppendIPv6(int n) { for (int i = 0; i < n; i++) address_ipv6.Add(new Addr()); }
        public void RemoveIPv6(int n) { address_ipv6.RemoveRange(Math.Max(0, address_ipv6.Count - n), Math.Min(n, address_ipv6.Count)); }
    }
}
