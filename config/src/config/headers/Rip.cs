/*
 * Builds and parses RIP messages for frame generation. Rip holds the four-byte header (command,
 * version, two zero bytes) and a list of Tlv route entries of a fixed 20 bytes each. The header
 * version drives the entry layout: getData and setData copy it into every Tlv before that entry
 * encodes or decodes itself. Version 2 carries route tag, netmask and next hop, while version 1
 * has zeros in their places. Multi-byte fields pass through Endian swap helpers around
 * BitConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net;
using System.Net.Sockets;
using FrameGenerate;

namespace config.headers
{
    [Serializable]
    public class Rip : protocol_head_base
    {
        public override string ProtocolName()
        {
            return "RIP";
        }
        /// <summary>
        /// The defaults, Request and version 2, are the same values setToDefault restores.
        /// </summary>
        public byte command_type = (byte)Command.Request;
        public byte version = (byte)Version.V2;
        public List<Tlv> tlvs = new List<Tlv>();
        public override protocol_head_base Clone()
        {
            Rip pro = new Rip();
            pro.enable_dscp = enable_dscp;
            pro.gen_error_ipcs = gen_error_ipcs;
            pro.packet_len = packet_len;
            pro.command_type = command_type;
            pro.version = version;
            pro.tlvs.Clear();
            // Each entry's Clone also copies its address arrays, so the clone shares no buffers
            // with this instance.
            foreach (Rip.Tlv tlv in tlvs) pro.tlvs.Add(tlv.Clone());
            return pro;
        }
        public enum Command
        {
            Request = 1,
            Response,
        }
        public enum Version
        {
            V1 = 1,
            V2,
        }
        public Rip()
        {

        }
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null,
            byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, UInt16 tcp_dp = 0, UInt16 tcp_sp = 0, UInt16 udp_dp = 0, UInt16 udp_sp = 0)
        {
            // Every address and port argument is ignored; only the command, version and entry list
            // are reset, and the list is left empty.
            command_type = (byte)Command.Request;
            version = (byte)Version.V2;
            tlvs.Clear();
        }
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            data.Add(command_type);
            data.Add(version);
            // Writes the two zero bytes after command and version; the work happens in the
            // increment clause of the loop.
            for (int i = 0; i < 2; data.Add(0), i++) ;
            foreach (Tlv tlv in tlvs)
            {
                // Overwrites each entry's version with the header's, so every entry in the list is
                // encoded in the header's layout.
                tlv.version = version;
                data.AddRange(tlv.getData());
            }
            return data.ToArray();
        }
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            command_type = data[offset];
            offset += 1;
            version = data[offset];
            offset += 1;
            byte[] value = new byte[2];
            offset += 2;
            Array.Copy(data, offset, value, 0, 2);

            // Version values other than 1 or 2 become 2 before any entry is read, so Tlv.setData
            // only ever receives a layout it handles.
            if (version != (byte)Version.V1 && version != (byte)Version.V2)
                version = (byte)Version.V2;
            // length is an end position in data. Entries of 20 bytes are read while a whole one
            // fits before length, and they are appended to any entries already in tlvs. Example:
            // offset 0 and length 44 give entries at 4 and 24; the next start, 44, fails 44 + 20
            // <= 44.
            while (offset + 20 <= length)
            {
                Tlv tlv = new Tlv();
                tlv.version = version;
                tlv.setData(data, offset, length);
                offset += tlv.getLength();
                tlvs.Add(tlv);
            }
        }
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            // Four header bytes plus 20 per entry, e.g. 3 entries give 64.
            int len = 4;
            foreach (Tlv tlv in tlvs) len += tlv.getLength();
            return len;
        }
        /// <summary>
        /// Removes entries from the end. count must not exceed tlvs.Count: once the list is empty,
        /// the index becomes -1 and List.RemoveAt throws.
        /// </summary>
        public void RemoveTlvs(int count)
        {
            for (int i = 0; i < count; i++)
            {
                int index = tlvs.Count - 1;
                tlvs.RemoveAt(index);
            }
        }
        public void AppendTlvs(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Caps the list at 20 entries; once the cap is reached the method returns without
                // adding more.
                if (tlvs.Count == 20) return;
                tlvs.Add(new Rip.Tlv());
            }
        }
        [Serializable]
        public class Tlv
        {
            public Tlv Clone()
            {
                Tlv pro = new Tlv();
                pro.version = version;
                pro.address_family = address_family;
                pro.route_tag = route_tag;
                // The arrays are cloned, so the copy and the source can change addresses
                // independently.
                pro.ip_address = (byte[])ip_address.Clone();
                pro.netmask = (byte[])netmask.Clone();
                pro.next_hop = (byte[])next_hop.Clone();
                pro.metric = metric;
                return pro;
            }
            public byte version = (byte)Version.V2;       
            /// <summary>
            /// Defaults to the IP family value 2; getData writes zeros instead of the address only
            /// when the family is 0.
            /// </summary>
            public UInt16 address_family = (UInt16)Address_Family.IP;
            public UInt16 route_tag = 0;            
            /// <summary>
            /// Each address field holds four bytes by default, which fits the fixed 20-byte entry
            /// length.
            /// </summary>
            public byte[] ip_address = new byte[4] { 0, 0, 0, 0};        
            public byte[] netmask = new byte[4] { 0, 0, 0, 0 };
            public byte[] next_hop = new byte[4] { 0, 0, 0, 0 };
            public UInt32 metric = 0;

            public enum Address_Family
            {
                None = 0,
                IP = 2,
            }
            public void SetToDefault()
            {
                version = (byte)Version.V2;
                address_family = (UInt16)Address_Family.IP;
                route_tag = 0;
                // Fresh arrays replace the old ones, so anything still holding the previous arrays
                // is not changed by later edits.
                ip_address = new byte[4];
                netmask = new byte[4];
                next_hop = new byte[4];
                metric = 0;
            }
            public void setIPString(string Value)
            {
                IPAddress ip;
                // Text that fails to parse leaves ip_address unchanged; parsed text replaces the
                // array with the address bytes.
                if (!IPAddress.TryParse(Value, out ip)) return;
                ip_address = ip.GetAddressBytes();
            }
            public string getIPValueString()
            {
                IPAddress ip = new IPAddress(ip_address);
                // Rebuilds the text from the stored bytes; ToUpper only changes hex letters, which
                // appear only in an IPv6 form.
                return ip.ToString().ToUpper();
            }
            public void setNetmaskString(string Value)
            {
                IPAddress ip;
                // Text that fails to parse leaves netmask unchanged.
                if (!IPAddress.TryParse(Value, out ip)) return;
                netmask =ip.GetAddressBytes();
            }
            public string getNetmaskValueString()
            {
                IPAddress ip = new IPAddress(netmask);
                return ip.ToString().ToUpper();
            }
            public void setNextHopString(string Value)
            {
                IPAddress ip;
                // Text that fails to parse leaves next_hop unchanged.
                if (!IPAddress.TryParse(Value, out ip)) return;
                next_hop = ip.GetAddressBytes();
            }
            public string getNextHopValueString()
            {
                IPAddress ip = new IPAddress(next_hop);
                return ip.ToString().ToUpper();
            }
            public int getLength()
            {
                // The length is 20 bytes for both versions; Rip.setData and getHeadLength step by
                // this value.
                int len = 20;
                return len;
            }
            /// <summary>
            /// The layout depends on version. Version 2 writes family, route tag, address, netmask,
            /// next hop and metric. Version 1 writes family, two zero bytes, address, eight zero
            /// bytes and metric. Both total 20 bytes, and any other version gives an empty array.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data = new List<byte>();
                UInt32 dwValue;
                UInt16 wValue = 0;
                if (version == (byte)Version.V2)
                {
                    // Multi-byte values pass through the Endian swap helpers before BitConverter
                    // turns them into bytes.
                    wValue = Endian.SwapUInt16(address_family);
                    data.AddRange(BitConverter.GetBytes(wValue));
                    wValue = Endian.SwapUInt16(route_tag);
                    data.AddRange(BitConverter.GetBytes(wValue));
                    // Family 0 writes four zero bytes in place of the address; family 2 and every
                    // other value write ip_address.
                    switch (address_family)
                    {
                        case (byte)Address_Family.None:
                            for (int i = 0; i < 4; data.Add(0), i++) ;
                            break;
                        case (byte)Address_Family.IP:
                            data.AddRange(ip_address);
                            break;
                        default:
                            data.AddRange(ip_address);
                            break;
                    }
                    data.AddRange(netmask);
                    data.AddRange(next_hop);
                    dwValue = Endian.SwapUInt32(metric);
                    data.AddRange(BitConverter.GetBytes(dwValue));
                }
                else if (version == (byte)Version.V1)
                {
                    wValue = Endian.SwapUInt16(address_family);
                    data.AddRange(BitConverter.GetBytes(wValue));
                    for (int i = 0; i < 2; data.Add(0), i++) ;
                    switch (address_family)
                    {
                        case (byte)Address_Family.None:
                            for (int i = 0; i < 4; data.Add(0), i++) ;
                            break;
                        case (byte)Address_Family.IP:
                            data.AddRange(ip_address);
                            break;
                        default:
                            data.AddRange(ip_address);
                            break;
                    }
                    // Eight zero bytes take the place of netmask and next hop, keeping the entry
                    // at 20 bytes.
                    for (int i = 0; i < 8; data.Add(0), i++) ;
                    dwValue = Endian.SwapUInt32(metric);
                    data.AddRange(BitConverter.GetBytes(dwValue));
                }
                
                return data.ToArray();
            }
            /// <summary>
            /// version must be set first, as Rip.setData does, because it chooses the layout.
            /// Reading starts at offset and never consults length, so the caller must check that 20
            /// bytes are available.
            /// </summary>
            public void setData(byte[] data, int offset, int length)
            {
                if (version == (byte)Version.V2)
                {
                    address_family = BitConverter.ToUInt16(data, offset);
                    offset += 2;
                    address_family = Endian.SwapUInt16(address_family);
                    route_tag = BitConverter.ToUInt16(data, offset);
                    offset += 2;
                    route_tag = Endian.SwapUInt16(route_tag);
                    // Family 0 skips the address bytes and leaves ip_address as it was; any other
                    // family copies four bytes into the existing array.
                    switch (address_family)
                    {
                        case (byte)Address_Family.None:
                            offset += 4;
                            break;
                        case (byte)Address_Family.IP:
                        default:
                            Array.Copy(data, offset, ip_address, 0, ip_address.Length);
                            offset += ip_address.Length;
                            break;
                    }
                    Array.Copy(data, offset, netmask, 0, netmask.Length);
                    offset += netmask.Length;
                    Array.Copy(data, offset, next_hop, 0, next_hop.Length);
                    offset += next_hop.Length;
                    metric = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                    metric = Endian.SwapUInt32(metric);
                }
                else if (version == (byte)Version.V1)
                {
                    address_family = BitConverter.ToUInt16(data, offset);
                    offset += 2;
                    address_family = Endian.SwapUInt16(address_family);
                    // Version 1 skips the two bytes where version 2 keeps the route tag, and below
                    // it skips the eight netmask and next-hop bytes, leaving route_tag, netmask
                    // and next_hop unchanged.
                    offset += 2;
                    switch (address_family)
                    {
                        case (byte)Address_Family.None:
                            offset += 4;
                            break;
                        case (byte)Address_Family.IP:
                        default:
                            Array.Copy(data, offset, ip_address, 0, ip_address.Length);
                            offset += ip_address.Length;
                            break;
                    }
                    offset += 8;
                    metric = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                    metric = Endian.SwapUInt32(metric);
                }
            }
        }
    }
}
