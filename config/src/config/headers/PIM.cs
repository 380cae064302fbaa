/*
 * Builds the on-wire bytes of a PIM message from editable fields. Pim holds the selected type and
 * one body object for every message type. getData writes a 4-byte common header, appends the body
 * chosen by type, and then stores a checksum in header bytes 2 and 3. getHeadLength follows the
 * same layout to report the size without building bytes. Every body encodes its addresses through
 * the shared nested Address class. The owning body sets each Address's addr_type just before
 * encoding or measuring it, so an address's form comes from its position in the message, not from
 * what a caller stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

using FrameGenerate;

namespace config.headers
{
    /// <summary>
    /// Keeps all ten bodies alive at once, so changing type does not lose what was entered in the
    /// other bodies. Only the body that matches type is serialized or measured.
    /// </summary>
    [Serializable]
    public class Pim : protocol_head_base
    {
        /// <summary>
        /// Values start at 0 and rise by one in declaration order, so Register is 1, Join_Prune is
        /// 3 and State_Refresh is 9. getData writes this value into the low four bits of the first
        /// header byte.
        /// </summary>
        public enum Type
        {
            Hello = 0,
            Register,
            Register_Stop,
            Join_Prune,
            Bootstrap,
            Assert,
            Graft,
            Graft_Ack,
            Candidate_RP_Advertisement,
            State_Refresh,
        }
        
        /// <summary>
        /// Stored as a byte rather than a Type. getData and getHeadLength cast it back, and a value
        /// that matches no member adds no body bytes and no body length.
        /// </summary>
        public byte type = (byte)Type.Hello;
        /// <summary>
        /// Each body is created here and replaced only by Clone, which assigns fresh non-null
        /// copies. The switch cases can therefore call into any body without a null check.
        /// </summary>
        public Hello hello = new Hello();
        public Register register = new Register();
        public Register_Stop register_stop = new Register_Stop();
        public Join_Prune join_prune = new Join_Prune();
        public Bootstrap bootstrap = new Bootstrap();
        public Assert assert = new Assert();
        public Graft graft = new Graft();
        public Graft_Ack graft_ack = new Graft_Ack();
        public Candidate_RP_Advertisement advertisement = new Candidate_RP_Advertisement();
        public State_Refresh state_refresh = new State_Refresh();

        public override string ProtocolName()
        {
            return "PIM";
        }

        /// <summary>
        /// Deep copy. It copies the three base-class settings and the type byte, then gives the
        /// copy each body's own Clone. Editing lists or byte arrays in the copy therefore leaves
        /// this instance untouched.
        /// </summary>
        public override protocol_head_base Clone()
        {
            Pim pim = new Pim();
            pim.enable_dscp      = this.enable_dscp;
            pim.gen_error_ipcs   = this.gen_error_ipcs;
            pim.packet_len       = this.packet_len;
            pim.type             = this.type;
            pim.hello            = this.hello.Clone();
            pim.register         = this.register.Clone();
            pim.register_stop    = this.register_stop.Clone();
            pim.join_prune       = this.join_prune.Clone();
            pim.bootstrap        = this.bootstrap.Clone();
            pim.assert           = this.assert.Clone();
            pim.graft            = this.graft.Clone();
            pim.graft_ack        = this.graft_ack.Clone();
            pim.advertisement    = this.advertisement.Clone();
            pim.state_refresh    = this.state_refresh.Clone();
            return pim;
        }

        /// <summary>
        /// Resets type to Hello and resets every body. Register's reset refills its payload with 20
        /// zero bytes, so a default Pim switched to Register produces a 24-byte body after the
        /// 4-byte header.
        /// </summary>
        public override void setToDefault(
            byte[] da = null, byte[] sa = null, 
            byte[] dipv4 = null, byte[] sipv4 = null, 
            byte[] dipv6 = null, byte[] sipv6 = null,
            ushort tcp_dp = 0x00, ushort tcp_sp = 0x00,
            ushort udp_dp = 0x00, ushort udp_sp = 0x00)
        {
            this.type = (byte)Type.Hello;
            this.hello.setToDefault();
            this.register.setToDefault();
            this.register_stop.setToDefault();
            this.join_prune.setToDefault();
            this.bootstrap.setToDefault();
            this.assert.setToDefault();
            this.graft.setToDefault();
            this.graft_ack.setToDefault();
            this.advertisement.setToDefault();
            this.state_refresh.setToDefault();
        }
        /// <summary>
        /// Serializes the 4-byte common header followed by the selected body. It then computes a
        /// checksum over the buffer while bytes 2 and 3 are still zero and writes the result back
        /// into those two bytes. heads is used only as an argument to the checksum helper.
        /// </summary>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            ushort tmp = 0;
            uint value      = 0;
            // The first header byte gets 2 in bits 4 to 7 and the type in bits 0 to 3. Hello
            // therefore gives 0x20, Register gives 0x21 and Join_Prune gives 0x23. The cast below
            // keeps only these low eight bits.
            value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(2), 4, 7);
            value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.type), 0, 3);
            data.Add((byte)value);
            // Second header byte, always written as zero.
            data.Add(0x0);
            // Checksum placeholder. The word must be zero while the checksum is computed because
            // it is inside the summed buffer; it is overwritten once the sum is known. Swapping
            // zero leaves it zero.
            tmp =  0;
            tmp =  Endian.SwapUInt16(tmp);
            data.AddRange(BitConverter.GetBytes(tmp));
            // There is no default case, so a type outside the enum leaves only the 4 header bytes.
            // This matches getHeadLength, which returns 4 for such a type.
            switch ((Type)this.type)
            {
                case Type.Hello:                        data.AddRange(this.hello                        .getData()); break;
                case Type.Register:                     data.AddRange(this.register                     .getData()); break;
                case Type.Register_Stop:                data.AddRange(this.register_stop                .getData()); break;
                case Type.Join_Prune:                   data.AddRange(this.join_prune                   .getData()); break;
                case Type.Bootstrap:                    data.AddRange(this.bootstrap                    .getData()); break;
                case Type.Assert:                       data.AddRange(this.assert                       .getData()); break;
                case Type.Graft:                        data.AddRange(this.graft                        .getData()); break;
                case Type.Graft_Ack:                    data.AddRange(this.graft_ack                    .getData()); break;
                case Type.Candidate_RP_Advertisement:   data.AddRange(this.advertisement                .getData()); break;
                case Type.State_Refresh:                data.AddRange(this.state_refresh                .getData()); break;
            }
            // For Register the checksum covers only the common header and the 4-byte flags word.
            // The trailing multicast_data is cut off, the sum is taken and written, and the same
            // bytes are then appended again.
            if (this.type == (byte)Type.Register)
            {
                // Removes exactly multicast_data.Count bytes from the end, which are the last
                // bytes Register.getData appended. With the default 20-byte payload, a 28-byte
                // buffer (4 header + 4 flags + 20 payload) shrinks to 8 before summing.
                data.RemoveRange(data.Count - this.register.multicast_data.Count, this.register.multicast_data.Count);
                // On this branch the use_header expression is false; in the else branch it is
                // true. The two helper calls differ only in that argument and in the length of the
                // buffer passed.
                ushort xsum = this.CalChecksum_Layer4(
                    heads:      heads, 
                    data:       data.ToArray(), 
                    use_header: ((Type)this.type != Type.Register));
                // Stores the sum high byte first in place of the zero placeholder. For example,
                // 0xB1C2 becomes B1 at index 2 and C2 at index 3.
                data[2] = (byte)((xsum >> 8) & 0xFF);
                data[3] = (byte)((xsum >> 0) & 0xFF);
                // The payload is appended only after ToArray has been handed to the checksum
                // helper. It is sent without being part of the sum, and the checksum bytes at
                // indexes 2 and 3 are not moved.
                data.AddRange(this.register.multicast_data);
            }
            else
            {
                // All other types sum the complete message, body included, with the checksum word
                // still zero.
                ushort xsum = this.CalChecksum_Layer4(
                    heads:      heads, 
                    data:       data.ToArray(), 
                    use_header: ((Type)this.type != Type.Register));
                data[2] = (byte)((xsum >> 8) & 0xFF);
                data[3] = (byte)((xsum >> 0) & 0xFF);
            }
            return data.ToArray();
        }
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
        }
        /// <summary>
        /// Returns the size getData would produce: 4 header bytes plus the selected body's length,
        /// computed from the same fields. For example, a Hello with one TLV of 2 value bytes gives
        /// 4 + 6 = 10. Like getData, several body length methods overwrite addr_type on their
        /// addresses as a side effect.
        /// </summary>
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            int length = 4;
            switch ((Type)this.type)
            {
                // default is listed first but is taken only for values that match no case. It
                // leaves the length at 4.
                default:
                    break;
                case Type.Hello:                        length += this.hello.getHeadLength();                   break;
                case Type.Register:                     length += this.register.getHeadLength();                break;
                case Type.Register_Stop:                length += this.register_stop.getHeadLength();           break;
                case Type.Join_Prune:                   length += this.join_prune.getHeadLength();              break;
                case Type.Bootstrap:                    length += this.bootstrap.getHeadLength();               break;
                case Type.Assert:                       length += this.assert.getHeadLength();                  break;
                case Type.Graft:                        length += this.graft.getHeadLength();                   break;
                case Type.Graft_Ack:                    length += this.graft_ack.getHeadLength();               break;
                case Type.Candidate_RP_Advertisement:   length += this.advertisement.getHeadLength();           break;
                case Type.State_Refresh:                length += this.state_refresh.getHeadLength();           break;
            }
            return length;
        }

        /// <summary>
        /// Selects the encoded form Address writes. Unicast has no extra bytes, while Group and
        /// Source insert two bytes between the encoding byte and the address. Owners set this
        /// before every encode or length call.
        /// </summary>
        public enum AddressType
        {
            UnicastAddress = 0,
            GroupAddress,
            SourceAddress,
        }
        /// <summary>
        /// The value is written as the first byte of every encoded address. 1 selects 4 address
        /// bytes and 2 selects 16.
        /// </summary>
        public enum AddressFamily
        {
            IPv4 = 1,
            IPv6 = 2,
        }
        /// <summary>
        /// One encoded address. It holds both an IPv4 and an IPv6 array plus a family byte, and
        /// only the array that matches the family is written. The other array keeps its contents,
        /// so switching family back restores the earlier address.
        /// </summary>
        [Serializable]
        public class Address
        {
            /// <summary>
            /// Every owner in this class overwrites this immediately before calling GetData or
            /// getHeadLength. A value a caller assigns directly therefore does not decide the
            /// encoding inside a Pim message.
            /// </summary>
            public AddressType addr_type    = AddressType.UnicastAddress;
            public byte address_family      = (byte)AddressFamily.IPv4;
            /// <summary>
            /// Written verbatim as the second byte; nothing here checks or interprets it.
            /// </summary>
            public byte encoding_type       = 0x00;

            /// <summary>
            /// Used only in SourceAddress form, where they become bits 2, 1 and 0 of the flags
            /// byte. Group and Unicast forms ignore them.
            /// </summary>
            public bool S                   = true;
            public bool W                   = true;
            public bool R                   = true;

            /// <summary>
            /// Written only in Group and Source forms. The field is not adjusted when
            /// address_family changes; only setMaskLen caps it to the family's width.
            /// </summary>
            public byte mask_len            = 24;
            /// <summary>
            /// These array sizes match the 4 and 16 bytes getHeadLength adds for each family.
            /// </summary>
            public byte[] ipv4              = new byte[4];
            public byte[] ipv6              = new byte[16];

            /// <summary>
            /// Copies both arrays with Array.Clone, so the copy's address bytes are independent of
            /// this instance.
            /// </summary>
            public Address Clone()
            {
                Address addr = new Address();
                addr.addr_type          = this.addr_type;
                addr.address_family     = this.address_family;
                addr.encoding_type      = this.encoding_type;

                addr.S                  = this.S;
                addr.W                  = this.W;
                addr.R                  = this.R;

                addr.mask_len           = this.mask_len;
                addr.ipv4     = (byte[])this.ipv4   .Clone();
                addr.ipv6     = (byte[])this.ipv6   .Clone();
                return addr;
            }
            /// <summary>
            /// Replaces both arrays with fresh zeroed ones. Any array a caller obtained earlier
            /// from this instance is no longer the one that gets written.
            /// </summary>
            public void SetToDefault()
            {
                this.addr_type                  = AddressType.UnicastAddress;
                this.address_family             = (byte)AddressFamily.IPv4;
                this.encoding_type              = 0x00;

                this.S                          = true;
                this.W                          = true;
                this.R                          = true;

                this.mask_len                   = 24;
                this.ipv4     = new byte[4];
                this.ipv6     = new byte[16];
            }

            public byte[] GetData()
            {
                List<byte> data     = new List<byte>();
                data.Add(this.address_family);
                data.Add(this.encoding_type);
                uint value          = 0;
                switch ((AddressType)this.addr_type)
                {
                    case AddressType.UnicastAddress:
                        break;
                    case AddressType.GroupAddress:
                        data.Add(0x00);
                        data.Add(this.mask_len);
                        break;
                    case AddressType.SourceAddress:
                        value = 0;
                        // Bits 3 to 7 of the flags byte are set to zero, then S, W and R fill bits
                        // 2, 1 and 0. With all three true (the default) the byte is 0x07; with
                        // only S true it is 0x04.
                        value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(0)    , 3, 7);
                        value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.S), 2, 2);
                        value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.W), 1, 1);
                        value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.R), 0, 0);
                        data.Add((byte)value);
                        data.Add(this.mask_len);
                        break;
                }
                // An address_family other than 1 or 2 writes no address bytes. getHeadLength
                // matches this by adding nothing for such a family.
                switch ((AddressFamily)this.address_family)
                {
                    case AddressFamily.IPv4:    data.AddRange(this.ipv4);   break;
                    case AddressFamily.IPv6:    data.AddRange(this.ipv6);   break;
                }
                return data.ToArray();
            }
            /// <summary>
            /// Mirrors GetData: 2, plus 2 for Group or Source form, plus 4 or 16 by family. Unicast
            /// IPv4 is therefore 6, Group or Source IPv4 is 8, and Source IPv6 is 20.
            /// </summary>
            public int getHeadLength()
            {
                int length = 2;
                switch ((AddressType)this.addr_type)
                {
                    case AddressType.UnicastAddress:                        break;
                    case AddressType.GroupAddress:      length += 2;        break;
                    case AddressType.SourceAddress:     length += 2;        break;
                }
                switch ((AddressFamily)this.address_family)
                {
                    case AddressFamily.IPv4:            length += 4;        break;
                    case AddressFamily.IPv6:            length += 16;       break;
                }
                return length;
            }

            /// <summary>
            /// Caps the value at the family's bit width. For IPv4, 40 becomes 32; for IPv6, 100
            /// stays 100 and 200 becomes 128. For any other family, mask_len is left unchanged.
            /// </summary>
            public void setMaskLen(byte value)
            {
                switch ((AddressFamily)this.address_family)
                {
                    case AddressFamily.IPv4: this.mask_len = Math.Min((byte)32,  value); break;
                    case AddressFamily.IPv6: this.mask_len = Math.Min((byte)128, value); break;
                }
            }
            /// <summary>
            /// Text that IPAddress.TryParse rejects, null included, returns early and leaves ipv4
            /// as it was. Otherwise the parsed address bytes replace the array.
            /// </summary>
            public void setIPv4ValueString(string Value)
            {
                IPAddress IP;
                if (!IPAddress.TryParse(Value, out IP))
                    return;
                this.ipv4 = IP.GetAddressBytes();
            }
            /// <summary>
            /// The IPAddress byte-array constructor throws ArgumentException unless ipv4 holds 4 or
            /// 16 bytes.
            /// </summary>
            public string getIPv4ValueString()
            {
                IPAddress IP = new IPAddress(this.ipv4);
                return (IP.ToString()).ToUpper();
            }
            /// <summary>
            /// Same rule as the IPv4 setter: rejected text leaves ipv6 unchanged, and parsed bytes
            /// replace it.
            /// </summary>
            public void setIPv6ValueString(string Value)
            {
                IPAddress IP;
                if (!IPAddress.TryParse(Value, out IP))
                    return;
                this.ipv6 = IP.GetAddressBytes();
            }
            /// <summary>
            /// Formats every byte as two upper-case hex digits and inserts a colon after each
            /// second byte. The result has eight full groups with no zero compression, so
            /// 2001:db8::1 comes back as 2001:0DB8:0000:0000:0000:0000:0000:0001. Unlike the IPv4
            /// getter, it does not go through IPAddress.
            /// </summary>
            public string getIPv6ValueString()
            {
                StringBuilder sb = new StringBuilder();
                int count = 1;
                foreach (byte value in this.ipv6)
                {
                    sb.Append(String.Format("{0:X2}", value));
                    // count is 1-based, so colons follow bytes 2, 4 and so on up to 14, and no
                    // colon trails the last byte.
                    if ((count % 2 == 0) && (count < ipv6.Length))
                        sb.Append(":");
                    count++;
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// The Hello body is only the TLVs, back to back, with no fixed fields before them.
        /// </summary>
        [Serializable]
        public class Hello
        {
            /// <summary>
            /// Deep-copies each TLV into a fresh list, so the copy's value lists are independent of
            /// this instance.
            /// </summary>
            public Hello Clone()
            {
                Hello hello = new Hello();
                hello.tlvs.Clear();
                foreach (Tlv tlv in this.tlvs)
                    hello.tlvs.Add(tlv.Clone());
                return hello;
            }
            public void setToDefault()
            {
                this.tlvs.Clear();
            }
            public byte[] getData()
            {
                List<byte> data = new List<byte>();
                foreach (Tlv tlv in this.tlvs)
                    data.AddRange(tlv.getData());
                return data.ToArray();
            }
            /// <summary>
            /// Sums each TLV's getLength, which reads the stored length field rather than the size
            /// of the value list.
            /// </summary>
            public int getHeadLength()
            {
                int length = 0;
                foreach (Tlv tlv in this.tlvs)
                    length += tlv.getLength();
                return length;
            }

            /// <summary>
            /// Drops count TLVs from the end, with no lower bound. If count exceeds the list size,
            /// the loop reaches RemoveAt(-1), which throws ArgumentOutOfRangeException after the
            /// earlier removals have already happened.
            /// </summary>
            public void RemoveTlv(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    int index = this.tlvs.Count - 1;
                    this.tlvs.RemoveAt(index);
                }
            }
            /// <summary>
            /// Appends default TLVs (Holdtime type, empty value) but stops silently at 20. Asking
            /// for 5 when 18 exist adds only 2.
            /// </summary>
            public void AppendTlv(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.tlvs.Count == 20)
                        return;
                    this.tlvs.Add(new Tlv());
                }
            }

            /// <summary>
            /// List order is the order in which the TLVs are written.
            /// </summary>
            public List<Tlv> tlvs = new List<Tlv>();

            /// <summary>
            /// Type-length-value entry: a 2-byte type, a 2-byte length, then the value bytes.
            /// </summary>
            [Serializable]
            public class Tlv
            {
                /// <summary>
                /// The explicit numbers are the values written into the type word. type is a
                /// ushort, so numbers outside this list can also be stored and written.
                /// </summary>
                public enum Type
                {
                    Holdtime                    = 1,
                    LAN_Prune_Delay             = 2,
                    Label_Parameters            = 17,
                    DR_Priority                 = 19,
                    Generation_ID               = 20,
                    State_Refresh               = 21,
                    Bidirectional_Capable       = 22,
                    VCI_Capability              = 23,
                    Address_List                = 24,
                    Neighbor_List_TLV           = 25,
                    Join_Attribute              = 26,
                    PIM_over_TCP_Capable        = 27,
                    PIM_over_SCTP_Capable       = 28,
                    Pop_Count_Supported         = 29,
                    PIM_MT_ID                   = 30,
                    Interface_Identifier        = 31,
                    ECMP_Redirect               = 32,
                    vPC_Peer_ID                 = 33,
                    DR_Load_Balancing_Capability    = 34,
                    DR_Load_Balancing_GDR           = 35,
                    Hierarchical_Join_Prune_Attribute = 36,
                }

                public ushort       type    = (ushort)Type.Holdtime;
                /// <summary>
                /// Counts only the value bytes, not the 4-byte header. setValueString keeps it
                /// equal to value.Count; assigning either field directly does not update the other.
                /// </summary>
                public ushort       length  = 0;
                public List<byte>   value   = new List<byte>();
                        
                public Tlv Clone()
                {
                    Tlv tlv = new Tlv();
                    tlv.type    = this.type;
                    tlv.length  = this.length;
                    tlv.value.Clear();
                    tlv.value.AddRange(this.value.ToArray());
                    return tlv;
                }
                public void SetToDefault()
                {
                    this.type   = (ushort)Type.Holdtime;
                    this.length = 0;
                    this.value.Clear();
                }
                /// <summary>
                /// Parses hex text into value. Null or empty text clears value and length.
                /// Otherwise spaces are removed, an odd trailing digit is dropped, and each pair of
                /// digits becomes one byte. Example: "0A 1b3" becomes "0A1b3", is cut to "0A1b",
                /// and yields length 2 with bytes 0x0A and 0x1B.
                /// </summary>
                public void setValueString(string Value)
                {
                    if (Value == null || Value == string.Empty)
                    {
                        this.value.Clear();
                        this.length = 0;
                        return;
                    }
                    Value = Value.Replace(" ", "");
                    if (Value.Length % 2 != 0)
                        Value = Value.Substring(0, Value.Length / 2 * 2);
                    this.value.Clear();
                    // length is set before the bytes are parsed. A pair that is not hex makes
                    // Convert.ToByte throw FormatException.
                    this.length = (ushort)(Value.Length / 2);
                    for (int i = 0; i < this.length; i++)
                        this.value.Add(Convert.ToByte(Value.Substring(i * 2, 2), 16));
                }
                /// <summary>
                /// Reverses setValueString without spaces: the bytes 0x0A, 0x1B give "0A1B", and an
                /// empty value gives an empty string.
                /// </summary>
                public string getValueString()
                {
                    string Value = string.Empty;
                    for (int i = 0; i < this.value.Count; i++)
                    {
                        Value += this.value[i].ToString("X2");
                    }
                    return Value;
                }
                /// <summary>
                /// 4 header bytes plus the length field, for example 6 when length is 2. getData
                /// writes every byte of value, so the two sizes agree only while length equals
                /// value.Count.
                /// </summary>
                public int getLength()
                {
                    int length = 4 + this.length;
                    return length;
                }
                /// <summary>
                /// Each word is swapped before BitConverter so that, on a little-endian host, its
                /// high byte comes first. Type 1 with length 2 therefore starts 00 01 00 02.
                /// </summary>
                public byte[] getData()
                {
                    List<byte> data = new List<byte>();
                    ushort value    = 0;

                    value = Endian.SwapUInt16(this.type);
                    data.AddRange(BitConverter.GetBytes(value));
                    value = Endian.SwapUInt16(this.length);
                    data.AddRange(BitConverter.GetBytes(value));
                    data.AddRange(this.value);

                    return data.ToArray();
                }
            }
        }
        /// <summary>
        /// The Register body is a 4-byte flags word followed by multicast_data, raw bytes carried
        /// after it. Pim.getData leaves those bytes out of the checksum.
        /// </summary>
        [Serializable]
        public class Register
        {
            public bool flag_border = false;
            public bool flag_null_register = false;
            /// <summary>
            /// Raw payload bytes, neither parsed nor sized here. Pim.getData depends on them being
            /// the last bytes of this body.
            /// </summary>
            public List<byte> multicast_data = new List<byte>();

            public Register Clone()
            {
                Register reg = new Register();
                reg.flag_border                 = this.flag_border;
                reg.flag_null_register          = this.flag_null_register;
                reg.multicast_data.Clear();
                reg.multicast_data.AddRange(this.multicast_data.ToArray());
                return reg;
            }
            /// <summary>
            /// Refills the payload with 20 zero bytes rather than leaving it empty, so the default
            /// Register body is 24 bytes long.
            /// </summary>
            public void setToDefault()
            {
                this.flag_border                = false;
                this.flag_null_register         = false;
                this.multicast_data.Clear();
                for (int i = 0; i < 20; i++)
                    this.multicast_data.Add(0);
            }

            /// <summary>
            /// The border flag goes in bit 31 of the word and the null-register flag in bit 30. The
            /// swap then puts both flags in the first written byte: border alone gives 80 00 00 00,
            /// and both flags give C0 00 00 00.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data         = new List<byte>();
                uint value              = 0;

                value                   = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.flag_border        ), 31, 31);
                value                   = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.flag_null_register ), 30, 30);
                value                   = Endian.SwapUInt32(value);
                data.AddRange(BitConverter.GetBytes(value));
                data.AddRange(this.multicast_data.ToArray());

                return data.ToArray();
            }
            /// <summary>
            /// 4 flag bytes plus the payload size, for example 24 after setToDefault.
            /// </summary>
            public int getHeadLength()
            {
                int length              = 4;
                length                  += this.multicast_data.Count;
                return length;
            }
            /// <summary>
            /// Replaces the payload with the given bytes. Passing null makes AddRange throw
            /// ArgumentNullException after the old payload has already been cleared.
            /// </summary>
            public void SetMulticastData(byte[] value)
            {
                this.multicast_data.Clear();
                this.multicast_data.AddRange(value);
            }
        }
        /// <summary>
        /// The Register_Stop body is an encoded group address followed by an encoded unicast
        /// address.
        /// </summary>
        [Serializable]
        public class Register_Stop
        {
            public Address group_addr       = new Address();
            public Address unicast_addr     = new Address();

            public Register_Stop Clone()
            {
                Register_Stop stop = new Register_Stop();
                stop.group_addr     = this.group_addr.Clone();
                stop.unicast_addr   = this.unicast_addr.Clone();
                return stop;
            }
            public void setToDefault()
            {
                this.group_addr.SetToDefault();
                this.group_addr.addr_type           = AddressType.GroupAddress;
                this.unicast_addr.SetToDefault();
                this.unicast_addr.addr_type         = AddressType.UnicastAddress;
            }
            /// <summary>
            /// Forces both address forms first, so the group gets its reserved and mask bytes and
            /// the unicast gets none, whatever was stored. With two IPv4 addresses the body is 8 +
            /// 6 = 14 bytes.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data     = new List<byte>();

                this.group_addr.addr_type   = AddressType.GroupAddress;
                this.unicast_addr.addr_type = AddressType.UnicastAddress;
                
                data.AddRange(this.group_addr.GetData());
                data.AddRange(this.unicast_addr.GetData());

                return data.ToArray();
            }
            /// <summary>
            /// Sets the same forms as getData before measuring, so both report the same size. As a
            /// side effect it also overwrites the stored addr_type values.
            /// </summary>
            public int getHeadLength()
            {
                int length                  = 0;
                this.group_addr.addr_type   = AddressType.GroupAddress;
                this.unicast_addr.addr_type = AddressType.UnicastAddress;
                length                      += this.group_addr.getHeadLength();
                length                      += this.unicast_addr.getHeadLength();
                return length;
            }
        }
        /// <summary>
        /// The Join_Prune body is the upstream neighbor as an encoded unicast address, a reserved
        /// byte, a group-count byte, a 2-byte holdtime, and then each group record.
        /// </summary>
        [Serializable]
        public class Join_Prune
        {
            public Address      upstream_neighbor_addr  = new Address();

            public ushort holdtime = 0;

            /// <summary>
            /// AppendGroup caps this list at 20, but direct list edits are not capped. getData
            /// writes only the low byte of Count.
            /// </summary>
            public List<Group> groups = new List<Group>();

            public Join_Prune Clone()
            {
                Join_Prune jp = new Join_Prune();
                jp.upstream_neighbor_addr   = this.upstream_neighbor_addr.Clone();
                jp.holdtime                 = this.holdtime;
                jp.groups.Clear();
                foreach (Group group in this.groups)
                    jp.groups.Add(group.Clone());
                return jp;
            }
            public void setToDefault()
            {
                this.upstream_neighbor_addr.SetToDefault();
                this.upstream_neighbor_addr.addr_type       = AddressType.UnicastAddress;
                this.holdtime                               = 0;
                this.groups.Clear();
            }
            /// <summary>
            /// Example with an IPv4 upstream address, holdtime 210 and no groups: 6 address bytes,
            /// then 00, 00 and 00 D2, ten bytes in all, matching getHeadLength.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data             = new List<byte>();
                ushort value                = 0;
                
                this.upstream_neighbor_addr.addr_type   = AddressType.UnicastAddress;

                data.AddRange(this.upstream_neighbor_addr   .GetData());
                data.Add(0x00);
                // The count byte is taken from groups.Count, so it matches the records that follow
                // as long as there are fewer than 256.
                data.Add((byte)this.groups.Count);
                value = Endian.SwapUInt16(this.holdtime);
                data.AddRange(BitConverter.GetBytes(value));

                foreach (Group group in this.groups)
                    data.AddRange(group.getData());

                return data.ToArray();
            }
            /// <summary>
            /// 4 covers the reserved, count and holdtime bytes. To that it adds the upstream
            /// address length and every group's getLength.
            /// </summary>
            public int getHeadLength()
            {
                int length                  = 4;
                this.upstream_neighbor_addr.addr_type = AddressType.UnicastAddress;
                length += this.upstream_neighbor_addr.getHeadLength();
                foreach (Group group in this.groups)
                    length += group.getLength();
                return length;
            }

            /// <summary>
            /// Removes groups from the end with no floor. A count above groups.Count reaches
            /// RemoveAt(-1) once the list is empty and throws.
            /// </summary>
            public void RemoveGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    int index = this.groups.Count - 1;
                    this.groups.RemoveAt(index);
                }
            }
            /// <summary>
            /// Adds default groups up to a cap of 20. A new group's address is a default Address,
            /// which getData and getLength later switch to group form.
            /// </summary>
            public void AppendGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.groups.Count == 20)
                        return;
                    this.groups.Add(new Group());
                }
            }

            /// <summary>
            /// One group record: the encoded group address, the joined and pruned source counts as
            /// 16-bit words, then the joined sources followed by the pruned sources, all in source
            /// form.
            /// </summary>
            [Serializable]
            public class Group
            {
                /// <summary>
                /// Columns of a group row in the frame editor's grid: the encoded group address
                /// (family, encoding, S/W/R, mask length, IPv4 or IPv6), then joins and prunes.
                /// </summary>
                public enum ColumnIndex { HeaderRecord = 0, AddressType = 0, Reserved = 1, MaskLen = 5, AddressIpv4 = 6, AddressIpv6 = 7, J = 8, P = 9 }

                public Address group_addr                   = new Address();
                public List<Address> joined_source_addr    = new List<Address>();
                public List<Address> pruned_source_addr    = new List<Address>();

                public Group Clone()
                {
                    Group group = new Group();
                    group.group_addr                        = this.group_addr.Clone();
                    group.joined_source_addr.Clear();
                    group.pruned_source_addr.Clear();
                    foreach (Address address in this.joined_source_addr)
                        group.joined_source_addr.Add(address.Clone());
                    foreach (Address address in this.pruned_source_addr)
                        group.pruned_source_addr.Add(address.Clone());
                    return group;
                }
                public void SetToDefault()
                {
                    this.group_addr.SetToDefault();
                    this.group_addr.addr_type               = AddressType.GroupAddress;
                    this.joined_source_addr.Clear();
                    this.pruned_source_addr.Clear();
                }
                /// <summary>
                /// 4 covers the two count words. Example: an IPv4 group with one IPv4 joined source
                /// and no pruned sources is 4 + 8 + 8 = 20.
                /// </summary>
                public int getLength()
                {
                    int length = 4;
                    // Forces the forms before measuring, as getData does, so each source adds 8
                    // bytes for IPv4 or 20 for IPv6.
                    this.group_addr.addr_type   = AddressType.GroupAddress;
                    length                      += this.group_addr.getHeadLength();
                    foreach (Address address in this.joined_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        length                  += address.getHeadLength();
                    }
                    foreach (Address address in this.pruned_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        length                  += address.getHeadLength();
                    }
                    return length;
                }
                public byte[] getData()
                {
                    List<byte> data             = new List<byte>();
                    ushort value                = 0;
                    
                    this.group_addr.addr_type   = AddressType.GroupAddress;

                    data.AddRange(this.group_addr.GetData());

                    // Both counts are cast to ushort and written high byte first. The Append
                    // methods keep each list at 20 entries or fewer.
                    value = Endian.SwapUInt16((ushort)this.joined_source_addr.Count());
                    data.AddRange(BitConverter.GetBytes(value));

                    value = Endian.SwapUInt16((ushort)this.pruned_source_addr.Count());
                    data.AddRange(BitConverter.GetBytes(value));

                    foreach (Address address in this.joined_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        data.AddRange(address.GetData());
                    }

                    foreach (Address address in this.pruned_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        data.AddRange(address.GetData());
                    }

                    return data.ToArray();
                }

                /// <summary>
                /// Removes addresses from the end but stops once one is left, so a non-empty list
                /// always keeps at least one entry. Called on an empty list, it reaches
                /// RemoveAt(-1) and throws.
                /// </summary>
                public void RemoveJoinedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.joined_source_addr.Count == 1)
                            return;
                        int index = this.joined_source_addr.Count - 1;
                        this.joined_source_addr.RemoveAt(index);
                    }
                }
                /// <summary>
                /// Adds default addresses up to 20. Each one is switched to source form only when
                /// it is serialized or measured.
                /// </summary>
                public void AppendJoinedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.joined_source_addr.Count == 20)
                            return;
                        this.joined_source_addr.Add(new Address());
                    }
                }

                /// <summary>
                /// Same floor of one as RemoveJoinedAddr, applied to the pruned list.
                /// </summary>
                public void RemovePrunedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.pruned_source_addr.Count == 1)
                            return;
                        int index = this.pruned_source_addr.Count - 1;
                        this.pruned_source_addr.RemoveAt(index);
                    }
                }
                /// <summary>
                /// Same cap of 20, applied to the pruned list.
                /// </summary>
                public void AppendPrunedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.pruned_source_addr.Count == 20)
                            return;
                        this.pruned_source_addr.Add(new Address());
                    }
                }
            }
        }
        /// <summary>
        /// The Bootstrap body is the fragment tag, hash mask length, BSR priority, the BSR as an
        /// encoded unicast address, and then each group record.
        /// </summary>
        [Serializable]
        public class Bootstrap
        {
            public ushort fragment_tag      = 0;
            public byte hash_mask_length    = 0;
            public byte bsr_priority        = 0;
            public Address unicast_bsr_addr = new Address();

            public List<Group> groups = new List<Group>();

            public Bootstrap Clone()
            {
                Bootstrap bs = new Bootstrap();
                bs.fragment_tag         = this.fragment_tag;
                bs.hash_mask_length     = this.hash_mask_length;
                bs.bsr_priority         = this.bsr_priority;
                bs.unicast_bsr_addr     = this.unicast_bsr_addr.Clone();
                bs.groups.Clear();
                foreach (Group group in this.groups)
                    bs.groups.Add(group.Clone());
                return bs;
            }
            public void setToDefault()
            {
                this.fragment_tag       = 0;
                this.hash_mask_length   = 0;
                this.bsr_priority       = 0;
                this.unicast_bsr_addr.SetToDefault();
                this.unicast_bsr_addr.addr_type = AddressType.UnicastAddress;
                this.groups.Clear();
            }
            /// <summary>
            /// Example with tag 0x1234, hash mask 30, priority 1, an IPv4 BSR and no groups: 12 34
            /// 1E 01 followed by 6 address bytes, 10 bytes in all, matching getHeadLength's 4 + 6.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data     = new List<byte>();
                ushort  value       = 0;

                value               = Endian.SwapUInt16(this.fragment_tag);
                data.AddRange(BitConverter.GetBytes(value));

                data.Add(this.hash_mask_length);
                data.Add(this.bsr_priority);

                this.unicast_bsr_addr.addr_type = AddressType.UnicastAddress;
                data.AddRange(this.unicast_bsr_addr.GetData());

                foreach (Group group in this.groups)
                    data.AddRange(group.getData());

                return data.ToArray();
            }
            public int getHeadLength()
            {
                // 4 covers the tag, hash mask length and priority bytes that precede the BSR
                // address.
                int length          = 4;

                this.unicast_bsr_addr.addr_type = AddressType.UnicastAddress;
                length              += this.unicast_bsr_addr.getHeadLength();
                foreach (Group group in this.groups)
                    length          += group.getLength();

                return length;
            }

            /// <summary>
            /// Removes groups from the end with no floor; a count larger than the list throws from
            /// RemoveAt(-1).
            /// </summary>
            public void RemoveGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    int index = this.groups.Count - 1;
                    this.groups.RemoveAt(index);
                }
            }
            /// <summary>
            /// Adds default groups up to 20; a new group has no RP entries and rp_count 0.
            /// </summary>
            public void AppendGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.groups.Count == 20)
                        return;
                    this.groups.Add(new Group());
                }
            }
            

            /// <summary>
            /// One group record: the encoded group address, the rp_count byte, a byte holding
            /// rp_addrs.Count, two zero bytes, and then each RP entry.
            /// </summary>
            [Serializable]
            public class Group
            {
                /// <summary>
                /// Columns of a group row in the frame editor's grid: the encoded group address,
                /// then the RP count and the RP addresses.
                /// </summary>
                public enum ColumnIndex { HeaderRecord = 0, Reserved = 1, MaskLen = 5, AddressIpv4 = 6, AddressIpv6 = 7, RPCount = 8, Details = 9 }

                /// <summary>
                /// Written exactly as stored and never derived from rp_addrs. The list size is
                /// written separately in the byte that follows.
                /// </summary>
                public byte rp_count            = 0;

                public Address group_addr       = new Address();

                public List<RPaddr> rp_addrs    = new List<RPaddr>();

                public Group Clone()
                {
                    Group group = new Group();
                    group.group_addr    = this.group_addr.Clone();
                    group.rp_count      = this.rp_count;
                    group.rp_addrs.Clear();
                    foreach (RPaddr rpaddr in this.rp_addrs)
                        group.rp_addrs.Add(rpaddr.Clone());
                    return group;
                }
                public void SetToDefault()
                {
                    this.rp_count                   = 0;
                    this.group_addr.SetToDefault();
                    this.group_addr.addr_type       = AddressType.GroupAddress;
                    this.rp_addrs.Clear();
                }
                /// <summary>
                /// 4 covers rp_count, the list-size byte and the two zero bytes. Example: an IPv4
                /// group with two IPv4 RPs is 4 + 8 + 2 × 10 = 32.
                /// </summary>
                public int getLength()
                {
                    int length = 4;
                    this.group_addr.addr_type   = AddressType.GroupAddress;
                    length += this.group_addr.getHeadLength();
                    foreach (RPaddr rp in this.rp_addrs)
                        length += rp.getHeadLength();
                    return length;
                }
                public byte[] getData()
                {
                    List<byte> data = new List<byte>();
                    this.group_addr.addr_type   = AddressType.GroupAddress;
                    data.AddRange(this.group_addr   .GetData());
                    data.Add(this.rp_count);
                    // The cast keeps only the low eight bits of the list size.
                    data.Add((byte)this.rp_addrs.Count);
                    data.Add(0x00);
                    data.Add(0x00);
                    foreach (RPaddr rp in this.rp_addrs)
                        data.AddRange(rp.getData());
                    return data.ToArray();
                }

                /// <summary>
                /// One RP entry: an encoded unicast address, a 2-byte holdtime, a priority byte and
                /// a zero byte.
                /// </summary>
                [Serializable]
                public class RPaddr
                {
                    public Address unicast_addr = new Address();
                    public ushort holdtime      = 0;
                    public byte priority        = 0;

                    public RPaddr Clone()
                    {
                        RPaddr rpaddr = new RPaddr();
                        rpaddr.unicast_addr = this.unicast_addr.Clone();
                        rpaddr.holdtime     = this.holdtime;
                        rpaddr.priority     = this.priority;
                        return rpaddr;
                    }
                    /// <summary>
                    /// Assigns a new Address instead of resetting the existing one in place. Any
                    /// outside reference to the old instance keeps its values, and the new address
                    /// starts as IPv4 with zeroed bytes.
                    /// </summary>
                    public void setToDefault()
                    {
                        this.unicast_addr               = new Address();
                        this.unicast_addr.addr_type     = AddressType.UnicastAddress;
                        this.holdtime                   = 0;
                        this.priority                   = 0;
                    }
                    /// <summary>
                    /// IPv4 example: 6 address bytes, holdtime 150 as 00 96, the priority byte and
                    /// 00, 10 bytes in all.
                    /// </summary>
                    public byte[] getData()
                    {
                        List<byte> data             = new List<byte>();
                        ushort value                = 0;

                        this.unicast_addr.addr_type = AddressType.UnicastAddress;
                        data.AddRange(this.unicast_addr.GetData());

                        value = Endian.SwapUInt16(this.holdtime);
                        data.AddRange(BitConverter.GetBytes(value));

                        data.Add(this.priority);
                        data.Add(0x00);

                        return data.ToArray();
                    }
                    /// <summary>
                    /// 4 covers the holdtime, priority and zero bytes that follow the address.
                    /// </summary>
                    public int getHeadLength()
                    {
                        int length  = 4;
                        this.unicast_addr.addr_type = AddressType.UnicastAddress;
                        length      += this.unicast_addr.getHeadLength();
                        return length;
                    }
                }
            }
        }
        /// <summary>
        /// The Assert body is an encoded group, an encoded unicast source, a word holding the RPT
        /// bit and the metric preference, and then the metric.
        /// </summary>
        [Serializable]
        public class Assert
        {
            public Address group_addr = new Address();
            public Address unicast_addr = new Address();
            /// <summary>
            /// Written as bit 31, the top bit of the preference word.
            /// </summary>
            public bool rp_tree = false;
            /// <summary>
            /// Placed in bits 0 to 30 of the same word as rp_tree.
            /// </summary>
            public uint metric_preference = 0;
            public uint metric = 0;

            public Assert Clone()
            {
                Assert asserts = new Assert();
                asserts.group_addr              = this.group_addr.Clone();
                asserts.unicast_addr            = this.unicast_addr.Clone();
                asserts.rp_tree                 = this.rp_tree;
                asserts.metric_preference       = this.metric_preference;
                asserts.metric                  = this.metric;
                return asserts;
            }
            public void setToDefault()
            {
                this.group_addr.SetToDefault();
                this.group_addr.addr_type           = AddressType.GroupAddress;
                this.unicast_addr.SetToDefault();
                this.unicast_addr.addr_type         = AddressType.UnicastAddress;
                this.rp_tree                        = false;
                this.metric_preference              = 0;
                this.metric                         = 0;
            }

            /// <summary>
            /// Example: rp_tree true with preference 101 gives 0x80000065, written 80 00 00 65. The
            /// metric follows as its own word, high byte first.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data         = new List<byte>();
                uint value              = 0;
                
                this.group_addr.addr_type       = AddressType.GroupAddress;
                this.unicast_addr.addr_type     = AddressType.UnicastAddress;

                data.AddRange(this.group_addr.GetData());
                data.AddRange(this.unicast_addr.GetData());

                value = 0;
                value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.rp_tree), 31, 31);
                value = BitSetting.SetBits_UInt32(value, Convert.ToUInt32(this.metric_preference), 0, 30);
                value = Endian.SwapUInt32(value);
                data.AddRange(BitConverter.GetBytes(value));
                
                value = Endian.SwapUInt32(this.metric);
                data.AddRange(BitConverter.GetBytes(value));

                return data.ToArray();
            }
            /// <summary>
            /// 8 covers the two 4-byte words. With IPv4 addresses the body is 8 + 8 + 6 = 22.
            /// </summary>
            public int getHeadLength()
            {
                int length          = 8;
                this.group_addr.addr_type       = AddressType.GroupAddress;
                this.unicast_addr.addr_type     = AddressType.UnicastAddress;
                length              += this.group_addr.getHeadLength();
                length              += this.unicast_addr.getHeadLength();
                return length;
            }
        }
        /// <summary>
        /// Same field layout and helper methods as Join_Prune, with its own nested Group type.
        /// </summary>
        [Serializable]
        public class Graft
        {
            public Address      upstream_neighbor_addr  = new Address();

            public ushort holdtime = 0;

            public List<Group> groups = new List<Group>();

            public Graft Clone()
            {
                Graft graft = new Graft();
                graft.upstream_neighbor_addr            = this.upstream_neighbor_addr.Clone();
                graft.holdtime                          = this.holdtime;
                graft.groups.Clear();
                foreach (Group group in this.groups)
                    graft.groups.Add(group.Clone());
                return graft;
            }
            public void setToDefault()
            {
                this.upstream_neighbor_addr.SetToDefault();
                this.upstream_neighbor_addr.addr_type   = AddressType.UnicastAddress;
                this.holdtime                           = 0;
                this.groups.Clear();
            }
            /// <summary>
            /// Writes the upstream address, a zero byte, the group-count byte and the holdtime in
            /// the same order as Join_Prune.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data             = new List<byte>();
                ushort value                = 0;
                
                this.upstream_neighbor_addr.addr_type   = AddressType.UnicastAddress;
                data.AddRange(this.upstream_neighbor_addr   .GetData());
                data.Add(0x00);
                data.Add((byte)this.groups.Count);
                value = Endian.SwapUInt16(this.holdtime);
                data.AddRange(BitConverter.GetBytes(value));

                foreach (Group group in this.groups)
                    data.AddRange(group.getData());

                return data.ToArray();
            }

            /// <summary>
            /// 4 covers the reserved, count and holdtime bytes; then come the upstream address and
            /// every group.
            /// </summary>
            public int getHeadLength()
            {
                int length  = 4;
                this.upstream_neighbor_addr.addr_type   = AddressType.UnicastAddress;
                length      += this.upstream_neighbor_addr.getHeadLength();
                foreach (Group group in this.groups)
                    length  += group.getLength();
                return length;
            }

            /// <summary>
            /// Removes groups from the end with no floor; a count larger than the list throws from
            /// RemoveAt(-1).
            /// </summary>
            public void RemoveGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    int index = this.groups.Count - 1;
                    this.groups.RemoveAt(index);
                }
            }
            /// <summary>
            /// Adds default groups up to a cap of 20 and stops silently there.
            /// </summary>
            public void AppendGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.groups.Count == 20)
                        return;
                    this.groups.Add(new Group());
                }
            }

            /// <summary>
            /// Same record as the Join_Prune group: the group address, two count words, then the
            /// joined sources followed by the pruned sources.
            /// </summary>
            [Serializable]
            public class Group
            {
                public Address group_addr                   = new Address();

                public List<Address> joined_source_addr     = new List<Address>();
                public List<Address> pruned_source_addr     = new List<Address>();

                public Group Clone()
                {
                    Group group = new Group();
                    group.group_addr        = this.group_addr.Clone();
                    group.joined_source_addr.Clear();
                    group.pruned_source_addr.Clear();
                    foreach (Address address in this.joined_source_addr)
                        group.joined_source_addr.Add(address.Clone());
                    foreach (Address address in this.pruned_source_addr)
                        group.pruned_source_addr.Add(address.Clone());
                    return group;
                }
                public void SetToDefault()
                {
                    this.group_addr.SetToDefault();
                    this.group_addr.addr_type       = AddressType.GroupAddress;
                    this.joined_source_addr.Clear();
                    this.pruned_source_addr.Clear();
                }

                /// <summary>
                /// Example: an IPv6 group with one IPv6 joined source and one IPv6 pruned source is
                /// 4 + 20 + 20 + 20 = 64.
                /// </summary>
                public int getLength()
                {
                    int length = 4;
                    this.group_addr.addr_type   = AddressType.GroupAddress;
                    length                      += this.group_addr.getHeadLength();
                    foreach (Address address in this.joined_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        length                  += address.getHeadLength();
                    }
                    foreach (Address address in this.pruned_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        length                  += address.getHeadLength();
                    }
                    return length;
                }
                public byte[] getData()
                {
                    List<byte> data     = new List<byte>();
                    ushort value        = 0;

                    this.group_addr.addr_type   = AddressType.GroupAddress;

                    data.AddRange(this.group_addr   .GetData());

                    // Each count is written high byte first, joined before pruned, so the receiver
                    // can split the address run that follows.
                    value = Endian.SwapUInt16((ushort)this.joined_source_addr.Count());
                    data.AddRange(BitConverter.GetBytes(value));

                    value = Endian.SwapUInt16((ushort)this.pruned_source_addr.Count());
                    data.AddRange(BitConverter.GetBytes(value));

                    foreach (Address address in this.joined_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        data.AddRange(address.GetData());
                    }
                    foreach (Address address in this.pruned_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        data.AddRange(address.GetData());
                    }
                    return data.ToArray();
                }

                /// <summary>
                /// Stops when one joined address remains; on an empty list it reaches RemoveAt(-1)
                /// and throws.
                /// </summary>
                public void RemoveJoinedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.joined_source_addr.Count == 1)
                            return;
                        int index = this.joined_source_addr.Count - 1;
                        this.joined_source_addr.RemoveAt(index);
                    }
                }
                /// <summary>
                /// Adds default addresses up to 20.
                /// </summary>
                public void AppendJoinedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.joined_source_addr.Count == 20)
                            return;
                        this.joined_source_addr.Add(new Address());
                    }
                }

                /// <summary>
                /// Same floor of one, applied to the pruned list.
                /// </summary>
                public void RemovePrunedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.pruned_source_addr.Count == 1)
                            return;
                        int index = this.pruned_source_addr.Count - 1;
                        this.pruned_source_addr.RemoveAt(index);
                    }
                }
                /// <summary>
                /// Same cap of 20, applied to the pruned list.
                /// </summary>
                public void AppendPrunedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.pruned_source_addr.Count == 20)
                            return;
                        this.pruned_source_addr.Add(new Address());
                    }
                }
            }
        }
        /// <summary>
        /// Layout identical to Graft and Join_Prune: the upstream unicast address, a zero byte, the
        /// group count, the holdtime, then the group records.
        /// </summary>
        [Serializable]
        public class Graft_Ack
        {
            public Address      upstream_neighbor_addr  = new Address();

            public ushort holdtime = 0;

            public List<Group> groups = new List<Group>();

            public Graft_Ack Clone()
            {
                Graft_Ack ack = new Graft_Ack();
                ack.upstream_neighbor_addr  = this.upstream_neighbor_addr.Clone();
                ack.holdtime                = this.holdtime;
                ack.groups.Clear();
                foreach (Group group in this.groups)
                    ack.groups.Add(group.Clone());
                return ack;
            }
            public void setToDefault()
            {
                this.upstream_neighbor_addr.SetToDefault();
                this.upstream_neighbor_addr.addr_type   = AddressType.UnicastAddress;
                this.holdtime                           = 0;
                this.groups.Clear();
            }
            
            /// <summary>
            /// Serializes in the same order as Graft.getData; the count byte comes from
            /// groups.Count.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data             = new List<byte>();
                ushort value                = 0;

                this.upstream_neighbor_addr.addr_type   = AddressType.UnicastAddress;
                data.AddRange(this.upstream_neighbor_addr   .GetData());
                data.Add(0x00);
                data.Add((byte)this.groups.Count);
                value = Endian.SwapUInt16(this.holdtime);
                data.AddRange(BitConverter.GetBytes(value));

                foreach (Group group in this.groups)
                    data.AddRange(group.getData());

                return data.ToArray();
            }
            /// <summary>
            /// 4 covers the reserved, count and holdtime bytes; then come the upstream address and
            /// every group.
            /// </summary>
            public int getHeadLength()
            {
                int length  = 4;
                this.upstream_neighbor_addr.addr_type   = AddressType.UnicastAddress;
                length      += this.upstream_neighbor_addr.getHeadLength();
                foreach (Group group in this.groups)
                    length  += group.getLength();
                return length;
            }

            /// <summary>
            /// Removes groups from the end with no floor; a count larger than the list throws from
            /// RemoveAt(-1).
            /// </summary>
            public void RemoveGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    int index = this.groups.Count - 1;
                    this.groups.RemoveAt(index);
                }
            }
            /// <summary>
            /// Adds default groups up to a cap of 20.
            /// </summary>
            public void AppendGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.groups.Count == 20)
                        return;
                    this.groups.Add(new Group());
                }
            }

            /// <summary>
            /// Group record shared in layout with Graft and Join_Prune.
            /// </summary>
            [Serializable]
            public class Group
            {
                public Address group_addr                   = new Address();

                public List<Address> joined_source_addr     = new List<Address>();
                public List<Address> pruned_source_addr     = new List<Address>();

                public Group Clone()
                {
                    Group group = new Group();
                    group.group_addr        = this.group_addr.Clone();
                    group.joined_source_addr.Clear();
                    group.pruned_source_addr.Clear();
                    foreach (Address address in this.joined_source_addr)
                        group.joined_source_addr.Add(address.Clone());
                    foreach (Address address in this.pruned_source_addr)
                        group.pruned_source_addr.Add(address.Clone());
                    return group;
                }
                public void SetToDefault()
                {
                    this.group_addr.SetToDefault();
                    this.group_addr.addr_type       = AddressType.GroupAddress;
                    this.joined_source_addr.Clear();
                    this.pruned_source_addr.Clear();
                }

                /// <summary>
                /// Example: an IPv4 group with two IPv4 joined sources and one IPv4 pruned source
                /// is 4 + 8 + 3 × 8 = 36.
                /// </summary>
                public int getLength()
                {
                    int length      = 4;
                    this.group_addr.addr_type   = AddressType.GroupAddress;
                    length          += this.group_addr.getHeadLength();
                    foreach (Address address in this.joined_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        length      += address.getHeadLength();
                    }
                    foreach (Address address in this.pruned_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        length += address.getHeadLength();
                    }
                    return length;
                }
                public byte[] getData()
                {
                    List<byte> data     = new List<byte>();
                    ushort value        = 0;

                    this.group_addr.addr_type   = AddressType.GroupAddress;
                    
                    data.AddRange(this.group_addr   .GetData());

                    value = Endian.SwapUInt16((ushort)this.joined_source_addr.Count());
                    data.AddRange(BitConverter.GetBytes(value));

                    value = Endian.SwapUInt16((ushort)this.pruned_source_addr.Count());
                    data.AddRange(BitConverter.GetBytes(value));

                    foreach (Address address in this.joined_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        data.AddRange(address.GetData());
                    }
                    foreach (Address address in this.pruned_source_addr)
                    {
                        address.addr_type       = AddressType.SourceAddress;
                        data.AddRange(address.GetData());
                    }

                    return data.ToArray();
                }

                /// <summary>
                /// Stops when one joined address remains; on an empty list it reaches RemoveAt(-1)
                /// and throws.
                /// </summary>
                public void RemoveJoinedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.joined_source_addr.Count == 1)
                            return;
                        int index = this.joined_source_addr.Count - 1;
                        this.joined_source_addr.RemoveAt(index);
                    }
                }
                /// <summary>
                /// Adds default addresses up to 20.
                /// </summary>
                public void AppendJoinedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.joined_source_addr.Count == 20)
                            return;
                        this.joined_source_addr.Add(new Address());
                    }
                }

                /// <summary>
                /// Same floor of one, applied to the pruned list.
                /// </summary>
                public void RemovePrunedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.pruned_source_addr.Count == 1)
                            return;
                        int index = this.pruned_source_addr.Count - 1;
                        this.pruned_source_addr.RemoveAt(index);
                    }
                }
                /// <summary>
                /// Same cap of 20, applied to the pruned list.
                /// </summary>
                public void AppendPrunedAddr(int count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (this.pruned_source_addr.Count == 20)
                            return;
                        this.pruned_source_addr.Add(new Address());
                    }
                }
            }
        }
        /// <summary>
        /// The Candidate_RP_Advertisement body is a prefix count, a priority, a holdtime, the RP as
        /// an encoded unicast address, and then each group prefix as an encoded group address.
        /// </summary>
        [Serializable]
        public class Candidate_RP_Advertisement
        {
            /// <summary>
            /// Written exactly as stored; nothing here ties it to groups.Count.
            /// </summary>
            public byte prefix_count        = 0;
            public byte priority            = 0;
            public ushort holdtime          = 0;
            public Address rp_addr          = new Address();

            /// <summary>
            /// Plain Address entries, each switched to group form when it is serialized or
            /// measured.
            /// </summary>
            public List<Address> groups = new List<Address>();

            public Candidate_RP_Advertisement Clone()
            {
                Candidate_RP_Advertisement cra = new Candidate_RP_Advertisement();
                cra.prefix_count    = this.prefix_count;
                cra.priority        = this.priority;
                cra.holdtime        = this.holdtime;
                cra.rp_addr         = this.rp_addr.Clone();
                cra.groups.Clear();
                foreach (Address group in this.groups)
                    cra.groups.Add(group.Clone());
                return cra;
            }
            public void setToDefault()
            {
                this.prefix_count                   = 0;
                this.priority                       = 0;
                this.holdtime                       = 0;
                this.rp_addr.SetToDefault();
                this.rp_addr.addr_type              = AddressType.UnicastAddress;
                this.groups.Clear();
            }
            /// <summary>
            /// Example with prefix count 1, priority 0, holdtime 150 and an IPv4 RP: 01 00 00 96,
            /// then 6 address bytes. Each IPv4 group adds 8 more.
            /// </summary>
            public byte[] getData()
            {
                List<byte> data             = new List<byte>();
                ushort value                = 0;

                data.Add(this.prefix_count);
                data.Add(this.priority);
                value = Endian.SwapUInt16(this.holdtime);
                data.AddRange(BitConverter.GetBytes(value));

                this.rp_addr.addr_type      = AddressType.UnicastAddress;
                data.AddRange(this.rp_addr.GetData());

                foreach (Address address in this.groups)
                {
                    address.addr_type       = AddressType.GroupAddress;
                    data.AddRange(address.GetData());
                }

                return data.ToArray();
            }
            /// <summary>
            /// Example: an IPv4 RP with two IPv4 groups is 4 + 6 + 2 × 8 = 26.
            /// </summary>
            public int getHeadLength()
            {
                int length = 4;
                this.rp_addr.addr_type      = AddressType.UnicastAddress;
                length += this.rp_addr.getHeadLength();
                foreach (Address address in this.groups)
                {
                    address.addr_type       = AddressType.GroupAddress;
                    length += address.getHeadLength();
                }
                return length;
            }

            /// <summary>
            /// Removes entries from the end with no floor; a count larger than the list throws from
            /// RemoveAt(-1).
            /// </summary>
            public void RemoveGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    int index = this.groups.Count - 1;
                    this.groups.RemoveAt(index);
                }
            }
            /// <summary>
            /// New entries are default Address objects (unicast form, zeroed IPv4 bytes). The group
            /// form is applied only when they are written or measured.
            /// </summary>
            public void AppendGroup(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.groups.Count == 20)
                        return;
                    this.groups.Add(new Address());
                }
            }
        }
        /// <summary>
        /// The body is 20 fixed bytes (4-byte mask, 2-byte interval, option byte, priority byte,
        /// 4-byte dead interval and two 4-byte router addresses), followed by 4 bytes per neighbor.
        /// </summary>
        [Serializable]
        public class State_Refresh
        {
            /// <summary>
            /// Written as is. getHeadLength counts 4 bytes for this array and for each router
            /// array.
            /// </summary>
            public byte[] network_mask      = new byte[4];
            
            public ushort hello_interval    = 0;
            /// <summary>
            /// The options fill one byte from bit 7 (option_dn) down to bit 0 (option_mt).
            /// </summary>
            public bool option_dn           = false;
            public bool option_o            = false;
            public bool option_dc           = false;
            public bool option_l            = false;
            public bool option_np           = false;
            public bool option_mc           = false;
            public bool option_e            = false;
            public bool option_mt           = false;
            public byte router_priority     = 0x00;
            public uint router_dead_interval = 0x00;
            public byte[] designated_router         = new byte[4];
            public byte[] backup_designated_router  = new byte[4];

            public List<Neighbor> neighbors = new List<Neighbor>();

            /// <summary>
            /// Arrays are copied with Array.Clone and neighbors are deep-copied, so the copy shares
            /// no arrays or lists with this instance.
            /// </summary>
            public State_Refresh Clone()
            {
                State_Refresh sr = new State_Refresh();
                sr.network_mask             = (byte[])this.network_mask.Clone();
                sr.hello_interval           = this.hello_interval;
                sr.option_dn                = this.option_dn;
                sr.option_o                 = this.option_o;
                sr.option_dc                = this.option_dc;
                sr.option_l                 = this.option_l;
                sr.option_np                = this.option_np;
                sr.option_mc                = this.option_mc;
                sr.option_e                 = this.option_e;
                sr.option_mt                = this.option_mt;
                sr.router_priority          = this.router_priority;
                sr.router_dead_interval     = this.router_dead_interval;
                sr.designated_router        = (byte[])this.designated_router.Clone();
                sr.backup_designated_router = (byte[])this.backup_designated_router.Clone();
                sr.neighbors.Clear();
                foreach (Neighbor neighbor in this.neighbors)
                    sr.neighbors.Add(neighbor.Clone());
                return sr;
            }
            public void setToDefault()
            {
                this.network_mask               = new byte[4];
                
                this.hello_interval             = 0;
                this.option_dn                  = false;
                this.option_o                   = false;
                this.option_dc                  = false;
                this.option_l                   = false;
                this.option_np                  = false;
                this.option_mc                  = false;
                this.option_e                   = false;
                this.option_mt                  = false;
                this.router_priority            = 0x00;
                this.router_dead_interval       = 0x00;
                this.designated_router          = new byte[4];
                this.backup_designated_router   = new byte[4];
                this.neighbors.Clear();
            }
            public byte[] getData()
            {
                List<byte> data             = new List<byte>();
                ushort value                = 0;
                uint tmp                    = 0;

                data.AddRange(this.network_mask);

                value = Endian.SwapUInt16(this.hello_interval);
                data.AddRange(BitConverter.GetBytes(value));

                tmp = 0;
                // Example: option_o and option_e set give 0x40 | 0x02 = 0x42.
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_dn), 7, 7);
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_o),  6, 6);
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_dc), 5, 5);
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_l),  4, 4);
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_np), 3, 3);
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_mc), 2, 2);
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_e),  1, 1);
                tmp = BitSetting.SetBits_UInt32(tmp, Convert.ToUInt32(this.option_mt), 0, 0);
                data.Add((byte)tmp);
                data.Add(this.router_priority);
                // Written as four bytes, high byte first: a dead interval of 40 becomes 00 00 00
                // 28.
                tmp = Endian.SwapUInt32(this.router_dead_interval);
                data.AddRange(BitConverter.GetBytes(tmp));

                data.AddRange(this.designated_router);
                data.AddRange(this.backup_designated_router);

                foreach (Neighbor neighbor in this.neighbors)
                    data.AddRange(neighbor.getData());

                return data.ToArray();
            }
            /// <summary>
            /// The constant 20 matches the fixed fields getData writes while all three arrays hold
            /// 4 bytes. Two neighbors give 28.
            /// </summary>
            public int getHeadLength()
            {
                int length = 20;
                foreach (Neighbor neighbor in this.neighbors)
                    length += neighbor.getLength();
                return length;
            }

            /// <summary>
            /// Trims the neighbors list from the end but keeps at least one entry. On an empty list
            /// it reaches RemoveAt(-1) and throws.
            /// </summary>
            public void RemoveTlv(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.neighbors.Count == 1)
                        return;
                    int index = this.neighbors.Count - 1;
                    this.neighbors.RemoveAt(index);
                }
            }
            /// <summary>
            /// Adds zeroed neighbors up to a cap of 20.
            /// </summary>
            public void AppendTlv(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (this.neighbors.Count == 20)
                        return;
                    this.neighbors.Add(new Neighbor());
                }
            }

            /// <summary>
            /// One neighbor address, written as its raw bytes.
            /// </summary>
            [Serializable]
            public class Neighbor
            {
                public byte[] ip = new byte[4];

                public Neighbor Clone()
                {
                    Neighbor neighbor = new Neighbor();
                    neighbor.ip             = (byte[])this.ip.Clone();
                    return neighbor;
                }
                public void SetToDefault()
                {
                    this.ip = new byte[4];
                }
                /// <summary>
                /// Ignores text that IPAddress.TryParse rejects; otherwise the parsed bytes replace
                /// ip.
                /// </summary>
                public void setValueString(string Value)
                {
                    IPAddress IP;
                    if (!IPAddress.TryParse(Value, out IP))
                        return;
                    this.ip = IP.GetAddressBytes();
                }
                /// <summary>
                /// The IPAddress byte-array constructor throws ArgumentException unless ip holds 4
                /// or 16 bytes.
                /// </summary>
                public string getValueString()
                {
                    IPAddress IP = new IPAddress(this.ip);
                    return (IP.ToString()).ToUpper();
                }
                /// <summary>
                /// Always 4, the size of a default ip array, whatever ip currently holds.
                /// </summary>
                public int getLength()
                {
                    int length = 4;
                    return length;
                }
                public byte[] getData()
                {
                    List<byte> data = new List<byte>();

                    data.AddRange(this.ip);

                    return data.ToArray();
                }
            }
        }
    }
}
