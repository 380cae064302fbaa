/*
 * Describes the addresses a port uses in traffic flows. Each TrafficFlowPortOverViewEntry holds
 * one set of MAC, VLAN, IPv4, IPv6 and TCP/UDP port values, and TrafficFlowPortOverViewConfig
 * keeps the entries in a list where each entry's index equals its position. Entries are created
 * only through Append, which gives each one the port identity and a default address derived from
 * its position. RemoveEntry renumbers what is left to keep that rule. The list getters hand out
 * copies of the address arrays, and GetAddressList turns the enabled entries into PortAddress
 * objects labelled with the chosen kind of address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUse;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// One address of a port in a traffic flow: MAC, VLAN, IPv4 and IPv6 addresses with their
    /// masks and gateways, and the TCP/UDP port.
    /// </summary>
    [Serializable]
    public class TrafficFlowPortOverViewEntry : ConfigBase
    {
        public int index;
        public bool enable = true;
        public string alias = string.Empty;
        public byte[] mac = new byte[6];
        public ushort vid;
        public byte[] ipv4 = new byte[4];
        public byte[] mask_v4 = new byte[] { 255, 255, 255, 0 };
        public byte[] gateway_v4 = new byte[4];
        public byte[] ipv6 = new byte[16];
        public int prefix = 64;
        public byte[] gateway_v6 = new byte[16];
        public ushort udp_port = 8000;
        public ushort tcp_port = 8000;

        public TrafficFlowPortOverViewEntry Clone()
        {
            // Every address array is cloned, because MemberwiseClone would leave them shared with
            // the original entry.
            TrafficFlowPortOverViewEntry e = (TrafficFlowPortOverViewEntry)this.MemberwiseClone();
            e.mac = (byte[])mac.Clone(); e.ipv4 = (byte[])ipv4.Clone(); e.mask_v4 = (byte[])mask_v4.Clone();
            e.gateway_v4 = (byte[])gateway_v4.Clone(); e.ipv6 = (byte[])ipv6.Clone(); e.gateway_v6 = (byte[])gateway_v6.Clone();
            return e;
        }

        /// <summary>
        /// The n-th address of a port: MAC 00-22-A2-bid-pid-n, 192.168.bid.(pid + n) behind the
        /// gateway 192.168.bid.254, and the matching IPv6 address.
        /// </summary>
        public void SetToDefault(int n)
        {
            // index must equal the entry's position in the list; Append and RemoveEntry keep it
            // that way.
            index = n;
            enable = true;
            mac = new byte[] { 0x00, 0x22, 0xA2, bid, pid, (byte)n };
            // The byte cast wraps: pid 250 with n 10 gives a last octet of 4.
            ipv4 = new byte[] { 192, 168, bid, (byte)(pid + n) };
            mask_v4 = new byte[] { 255, 255, 255, 0 };
            gateway_v4 = new byte[] { 192, 168, bid, 254 };
            // The parsed prefix then gets bid, pid and n in bytes 13 to 15, the last three of a
            // 16-byte address; for bid 2, pid 3 and n 1 the result is 2001:db8::2:301.
            ipv6 = Helper_IP.IPv6StringToByteArray("2001:db8::");
            ipv6[13] = bid; ipv6[14] = pid; ipv6[15] = (byte)n;
            gateway_v6 = Helper_IP.IPv6StringToByteArray("2001:db8::");
            // Byte 14 stays 0, so for bid 2 the gateway is 2001:db8::2:fe.
            gateway_v6[13] = bid; gateway_v6[15] = 254;
            prefix = 64;
        }

        /// <summary>This address of its port, labelled with the MAC, IPv4 or IPv6 address as asked.</summary>
        public PortAddress GetAddress(ShowAddress show)
        {
            PortAddress a = new PortAddress();
            // The address takes this entry's port identity and uses the entry index as both its
            // index and its AddressID.
            a.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
            a.index = index;
            a.AddressID = index;
            a.show_address = show;
            // PhysicalAddress shows the MAC and LoginIPv6Address shows the IPv6 address; any other
            // value shows the IPv4 address.
            a.Address = show == ShowAddress.PhysicalAddress ? Helper_MAC.MACByteArrayToString(mac)
                      : show == ShowAddress.LoginIPv6Address ? Helper_IP.IPv6ByteArrayToString(ipv6)
                      : Helper_IP.IPByteArrayToString(ipv4);
            return a;
        }

        // Unparsable text leaves the value as it was.
        public void SetSA(string value) { mac = Helper_MAC.MACStringToByteArray(value) ?? mac; }
        /// <summary>
        /// Clamped to 0 through 4095, so -5 stores 0 and 5000 stores 4095.
        /// </summary>
        public void SetVid(int value) { vid = (ushort)Math.Min(Math.Max(value, 0), 4095); }
        public void SetSIPv4(string value) { ipv4 = IPv4(value) ?? ipv4; }
        public void SetNetmaskv4(string value) { mask_v4 = IPv4(value) ?? mask_v4; }
        public void SetGatewayv4(string value) { gateway_v4 = IPv4(value) ?? gateway_v4; }
        public void SetSIPv6(string value) { ipv6 = IPv6(value) ?? ipv6; }
        public void SetGatewayv6(string value) { gateway_v6 = IPv6(value) ?? gateway_v6; }
        /// <summary>
        /// A prefix outside 0 to 128 is ignored, and the old one is kept.
        /// </summary>
        public void SetPrefix(int value) { if (value >= 0 && value <= 128) prefix = value; }
        public void SetUDPSport(ushort value) { udp_port = value; }

        private static byte[] IPv4(string value)
        {
            byte[] ip = Helper_IP.IPv4StringToByteArray(value);
            // Only a 4-byte result is accepted, so the setters above keep their old value on
            // anything else.
            return ip != null && ip.Length == 4 ? ip : null;
        }

        private static byte[] IPv6(string value)
        {
            byte[] ip = Helper_IP.IPv6StringToByteArray(value);
            // Only a 16-byte result is accepted, so the IPv6 setters keep their old value
            // otherwise.
            return ip != null && ip.Length == 16 ? ip : null;
        }
    }

    /// <summary>
    /// The addresses a port uses in a traffic flow, one TrafficFlowPortOverViewEntry each.
    /// </summary>
    [Serializable]
    public class TrafficFlowPortOverViewConfig : ConfigBase
    {
        public List<TrafficFlowPortOverViewEntry> Entries = new List<TrafficFlowPortOverViewEntry>();

        /// <summary>
        /// An index out of range returns null instead of throwing.
        /// </summary>
        public TrafficFlowPortOverViewEntry this[int index] { get { return index >= 0 && index < Entries.Count ? Entries[index] : null; } }
        public int Count { get { return Entries.Count; } }

        public TrafficFlowPortOverViewConfig Clone()
        {
            TrafficFlowPortOverViewConfig c = (TrafficFlowPortOverViewConfig)this.MemberwiseClone();
            // Each entry is cloned, so the copy's list and addresses are independent of this one.
            c.Entries = Entries.ConvertAll(e => e.Clone());
            return c;
        }

        /// <summary>One default address.</summary>
        public override void SetToDefault(PortProperty property)
        {
            dirty = true;
            // Clearing first gives the single new entry index 0, so its MAC ends in 0 and its IPv4
            // address is 192.168.bid.pid.
            Entries.Clear();
            Append(1);
        }

        private void Append(int number)
        {
            for (int i = 0; i < number; i++)
            {
                TrafficFlowPortOverViewEntry e = new TrafficFlowPortOverViewEntry();
                e.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
                // Entries.Count is read before Add, so entries are numbered by position: with two
                // entries present, the next one gets index 2.
                e.SetToDefault(Entries.Count);
                Entries.Add(e);
            }
        }

        public void AppendDefaultConfigEntry(int number, PortProperty property, PortConfig port_cfg)
        {
            // A negative number appends nothing.
            Append(Math.Max(number, 0));
        }

        /// <summary>Removes count addresses from index on; the rest are numbered again.</summary>
        public void RemoveEntry(int index, int count)
        {
            // An index outside the list removes nothing. A count past the end is cut down, so with
            // 5 entries RemoveEntry(3, 10) removes 2.
            if (index < 0 || index >= Entries.Count)
                return;
            Entries.RemoveRange(index, Math.Min(count, Entries.Count - index));
            // Renumbering restores the rule that each index equals its position, which Append
            // relies on for the next default address.
            for (int i = 0; i < Entries.Count; i++)
                Entries[i].index = i;
        }

        public void GrouSet_Select(bool value, bool invert)
        {
            foreach (TrafficFlowPortOverViewEntry e in Entries)
                e.enable = invert ? !e.enable : value;
        }

        /// <summary>
        /// Select is lazy, so the copies are made when the result is enumerated and come from the
        /// entries present at that time. Callers may change the arrays without affecting the
        /// entries.
        /// </summary>
        public IEnumerable<byte[]> GetSAList() { return Entries.Select(e => (byte[])e.mac.Clone()); }
        public IEnumerable<byte[]> GetSIPv4List() { return Entries.Select(e => (byte[])e.ipv4.Clone()); }
        public IEnumerable<byte[]> GetNetmaskv4List() { return Entries.Select(e => (byte[])e.mask_v4.Clone()); }
        public IEnumerable<byte[]> GetGatewayv4List() { return Entries.Select(e => (byte[])e.gateway_v4.Clone()); }
        public IEnumerable<byte[]> GetSIPv6List() { return Entries.Select(e => (byte[])e.ipv6.Clone()); }

        /// <summary>The enabled addresses, labelled with the MAC, IPv4 or IPv6 address as asked.</summary>
        public List<PortAddress> GetAddressList(ShowAddress show)
        {
            List<PortAddress> list = new List<PortAddress>();
            // Disabled entries are left out, so positions in the returned list can differ from
            // entry indexes; each PortAddress keeps its entry's index.
            foreach (TrafficFlowPortOverViewEntry e in Entries.Where(n => n.enable))
                list.Add(e.GetAddress(show));
            return list;
        }
    }
}
