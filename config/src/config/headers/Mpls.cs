/*
 * Models MPLS label stacks for frame building. Mpls keeps an ArrayList of Tag_T entries, packs
 * each one into four bytes in getData, and moves the bottom-of-stack flag to the last entry
 * whenever tags are appended or removed. next_protocol_type selects which header CreateNextHead
 * builds after the stack. Mpls2 leaves the two leading bytes out of getData. Its setData parses a
 * stack from received bytes, guesses the payload from the byte that follows, and hands the rest of
 * the buffer to the next head in ProtocolHeads. Mplsunicast, Mplsmulticast and MplsInIp differ
 * from Mpls2 only in display name and in the type their Clone returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace config.headers
{
    [Serializable]
    public class Mpls : protocol_head_base
    {
        /// <summary>
        /// Holds Tag_T objects; members cast each element back with as or a foreach cast. The first
        /// entry is the outermost label, and getData writes entries in list order.
        /// </summary>
        public ArrayList tags_ = new ArrayList();
        /// <summary>
        /// Holds a NextProtocolType value as an int, defaulting to IPv4; CreateNextHead maps it to
        /// a header object.
        /// </summary>
        public int next_protocol_type = (int)NextProtocolType.IPv4;
        public enum NextProtocolType
        {
            Ethernet,
            IPv4,
            IPv6,
        }
        public Mpls()
        {
            // Tag_T(0, 0, 1, 0) gives label 0, exp 0, bottom 1, ttl 0, so a new stack already has
            // exactly one entry and it is marked as bottom of stack.
            tags_.Clear();
            tags_.Add(new Tag_T(0, 0, 1, 0));
        }

        public override string ProtocolName()
        {
            return "MPLS";
        }
        public override protocol_head_base Clone()
        {
            Mpls pro = new Mpls();
            pro.enable_dscp = enable_dscp;
            pro.gen_error_ipcs = gen_error_ipcs;
            pro.packet_len = packet_len;
            pro.next_protocol_type = next_protocol_type;
            // Clear is needed because the constructor already added a default tag; without it the
            // clone would carry one extra entry. Each tag is rebuilt, so edits on the clone do not
            // reach this instance.
            pro.tags_.Clear();
            foreach (Tag_T tag in tags_)
            {
                pro.tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
            return pro;
        }
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            // In this class's output, two fixed bytes come before the tag entries; Mpls2.getData
            // leaves them out.
            data.Add(0x88);
            data.Add(0x48);
            foreach (Tag_T tag in tags_)
            {
                // Packs each tag into four bytes. The 20-bit label spans byte 0, byte 1 and the
                // high nibble of byte 2, followed by 3 bits of exp, 1 bottom bit and the ttl byte.
                // Example: label 16, exp 0, bottom 1, ttl 64 gives 00 01 01 40. The masks and
                // casts drop label bits above bit 19, exp bits above bit 2 and ttl bits above bit
                // 7.
                data.Add((byte)((tag.label >> 12) & 0xFF));
                data.Add((byte)((tag.label >> 4) & 0xFF));
                data.Add((byte)(((tag.label & 0x0F) << 4) | ((tag.exp & 0x07) << 1) | (tag.bottom & 0x1)));
                data.Add((byte)(tag.ttl));
            }

            byte[] dataValue = new byte[data.Count];
            data.CopyTo(dataValue, 0);

            return dataValue;
        }
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
        }
        /// <summary>
        /// One stack entry with plain int fields; nothing range-checks them, and only the masking
        /// in getData limits their widths.
        /// </summary>
        [Serializable]
        public class Tag_T
        {
            public Tag_T Clone()
            {
                Tag_T tag = new Tag_T();
                tag.label = label;
                tag.exp = exp;
                tag.bottom = bottom;
                tag.ttl = ttl;
                return tag;
            }
            public int label = 0;
            public int exp = 0;
            public int bottom = 0;
            public int ttl = 0;
            public Tag_T()
            { }
            /// <summary>
            /// The optional arguments let callers give just a label; bottom then defaults to 0.
            /// </summary>
            public Tag_T(int lb, int ex = 0, int bt = 0, int tl = 0)
            {
                label = lb;
                exp = ex;
                bottom = bt;
                ttl = tl;
            }
        }
        public enum MPLSType
        {
            Unicast = 0,
            Multicast = 1,
        };

        public Tag_T this[int n]
        {
            // Returns null if an element is not a Tag_T; an index outside 0..Count-1 throws from
            // ArrayList.
            get { return tags_[n] as Tag_T; }
        }

        /// <summary>
        /// Adds up to count zeroed tags at the end and stops silently at the 10-entry cap from
        /// canAppend, so extra iterations do nothing. After each add it clears every bottom flag
        /// and sets it on the new last tag, leaving only the innermost entry marked. Example: with
        /// 9 tags, append(3) leaves 10 tags, and the 10th is the bottom.
        /// </summary>
        public void append(int count)
        {
            for (int nIndex = 0; nIndex < count; nIndex++)
            {
                if (canAppend())
                {
                    tags_.Add(new Tag_T(0, 0, 0, 0));
                    foreach (object tag in tags_)
                    {
                        Tag_T mpls_tag = tag as Tag_T;
                        if (mpls_tag != null)
                        {
                            mpls_tag.bottom = 0;
                        }
                    }

                    Tag_T mpls_tagForBottom = tags_[tags_.Count - 1] as Tag_T;
                    if (mpls_tagForBottom != null)
                        mpls_tagForBottom.bottom = 1;
                }
            }
        }

        /// <summary>
        /// Drops tags from the end but never below one entry, then marks the last one as bottom, as
        /// append does. It expects at least one tag to be present: on an empty list the index Count
        /// - 1 is -1 and ArrayList throws. Example: with 4 tags, remove(10) leaves one tag with
        /// bottom 1.
        /// </summary>
        public void remove(int count)
        {
            for (int nIndex = 0; nIndex < count; nIndex++)
            {
                if (tags_.Count == 1)
                    break;
                int m = tags_.Count - 1;
                tags_.RemoveAt(m);
            }

            foreach (object tag in tags_)
            {
                Tag_T mpls_tag = tag as Tag_T;
                if (mpls_tag != null)
                {
                    mpls_tag.bottom = 0;
                }
            }

            Tag_T mpls_tagForBottom = tags_[tags_.Count - 1] as Tag_T;
            if (mpls_tagForBottom != null)
                mpls_tagForBottom.bottom = 1;
        }

        /// <summary>
        /// Leaves no tags at all, unlike the constructor; getHeadLength then returns 0 and getData
        /// emits no tag bytes.
        /// </summary>
        public void removeAll()
        {
            tags_.Clear();
        }
        public bool canAppend()
        {
            // The 10-tag cap; append checks it before every add.
            return tags_.Count < 10;
        }

        public int getCount()
        {
            return tags_.Count;
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            // Counts four bytes per tag, e.g. 3 tags give 12.
            return (tags_.Count * sizeof(UInt32));
        }
        public override protocol_head_base CreateNextHead()
        {
            protocol_head_base nextHead = null;
            // Any value outside the three enum members falls to default and returns null.
            switch (next_protocol_type)
            {
                case (int)NextProtocolType.IPv4:
                    nextHead = new Ip();
                    break;
                case (int)NextProtocolType.IPv6:
                    nextHead = new Ipv6();
                    break;
                case (int)NextProtocolType.Ethernet:
                    nextHead = new EthII();
                    break;
                default:
                    break;
            }
            return nextHead;
        }
        public override void SetProtocolFlagByTypeName(object obj)
        {
            // Resets to IPv4 first, so a null argument or an unmatched type leaves IPv4. Matching
            // uses only the runtime type's short name, so the namespace plays no part.
            next_protocol_type = (int)NextProtocolType.IPv4;
            if (obj == null) return;
            System.Type objtype = obj.GetType();
            switch (objtype.Name)
            {
                case "Ipv42":
                    next_protocol_type = (int)NextProtocolType.IPv4;
                    break;
                case "Ipv62":
                    next_protocol_type = (int)NextProtocolType.IPv6;
                    break;
                case "EthII":
                    next_protocol_type = (int)NextProtocolType.Ethernet;
                    break;
                default:
                    break;
            }
        }
        public override bool IsNextHeadSupportable(object obj)
        {
            // Returns true only for objects whose runtime type name is one of the three listed;
            // null gives false.
            if (obj == null) return false;
            System.Type objtype = obj.GetType();
            switch (objtype.Name)
            {
                case "Ipv42":
                case "Ipv62":
                case "EthII":
                    return true;
                default:
                    break;
            }
            return false;
        }

    }
    [Serializable]
    public class Mpls2 : Mpls
    {
        /// <summary>
        /// Records which payload SetPayloadType last attached, as a byte holding a PayloadType
        /// value.
        /// </summary>
        public byte payload_type = (byte)PayloadType.None;
        public enum PayloadType
        {
            None,
            EthernetII,
            IPv4,
            IPv6,
        }


        public override protocol_head_base Clone()
        {
            Mpls2 pro = new Mpls2();
            pro.enable_dscp = enable_dscp;
            pro.gen_error_ipcs = gen_error_ipcs;
            pro.packet_len = packet_len;
            pro.next_protocol_type = next_protocol_type;
            pro.payload_type = payload_type;
            pro.tags_.Clear();
            foreach (Tag_T tag in tags_)
            {
                pro.tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
            return pro;
        }
        /// <summary>
        /// Uses the same four-byte tag packing as Mpls.getData, without the two leading fixed
        /// bytes.
        /// </summary>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            foreach (Tag_T tag in tags_)
            {
                data.Add((byte)((tag.label >> 12) & 0xFF));
                data.Add((byte)((tag.label >> 4) & 0xFF));
                data.Add((byte)(((tag.label & 0x0F) << 4) | ((tag.exp & 0x07) << 1) | (tag.bottom & 0x1)));
                data.Add((byte)(tag.ttl));
            }

            byte[] dataValue = new byte[data.Count];
            data.CopyTo(dataValue, 0);

            return dataValue;
        }
        /// <summary>
        /// Parses a label stack starting at offset; length is an end position in data, not a count.
        /// Tags are read until one has bottom set or the loop condition fails. A tag is read only
        /// while offset + 4 &lt; length, so whenever at least one tag was read, offset stays below
        /// length for the read after the loop.
        /// </summary>
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            tags_.Clear();
            while (offset + 4 < length)
            {
                byte[] t = new byte[4];
                Array.Copy(data, offset, t, 0, t.Length);
                offset += t.Length;
                Tag_T tag = new Tag_T();
                // Reverses the getData packing, e.g. bytes 00 01 01 40 give label 16, exp 0,
                // bottom 1, ttl 64.
                tag.label = (((t[0]) << 12) | ((t[1]) << 4) | ((t[2] & 0xF0) >> 4));
                tag.exp = ((t[2] & 0xE) >> 1);
                tag.bottom = (t[2] & 0x1);
                tag.ttl = t[3];
                tags_.Add(tag);

                if (tag.bottom == 1) break;
            }

            // The high nibble of the first byte after the stack picks the payload: 4 means IPv4, 6
            // means IPv6, and anything else means None. EthernetII is never chosen here.
            byte firstbyte = (byte)(data[offset] >> 4);
            byte paylType = (int)PayloadType.None;
            switch (firstbyte)
            {
                case 0x4:
                    paylType = (byte)PayloadType.IPv4;
                    break;
                case 0x6:
                    paylType = (byte)PayloadType.IPv6;
                    break;
                default:
                    break;
            }

            // heads is dereferenced below, so it must not be null. SetPayloadType adjusts the
            // chain before GetNextHead asks for the head after this one, which then parses from
            // the same offset up to length.
            SetPayloadType(paylType, heads);

            protocol_head_base ipHead = heads.GetNextHead(this);
            if (ipHead != null)
                ipHead.setData(heads, data, offset, length);
        }

        public override void SetProtocolFlagByTypeName(object obj)
        {
            // Mirrors Mpls.SetProtocolFlagByTypeName but writes payload_type, resetting it to None
            // first; next_protocol_type is left as it was.
            payload_type = (byte)PayloadType.None;
            if (obj == null) return;
            System.Type objtype = obj.GetType();
            switch (objtype.Name)
            {
                case "EthII": payload_type = (byte)PayloadType.EthernetII; break;
                case "Ipv42": payload_type = (byte)PayloadType.IPv4; break;
                case "Ipv62": payload_type = (byte)PayloadType.IPv6; break;
                default:
                    break;
            }
        }
        public override bool IsNextHeadSupportable(object obj)
        {
            if (obj == null) return false;
            System.Type objtype = obj.GetType();
            switch (objtype.Name)
            {
                case "EthII":
                case "Ipv42":
                case "Ipv62":
                    return true;
                default:
                    break;
            }
            return false;
        }
        public void SetPayloadType(byte value, ProtocolHeads heads)
        {
            // None is stored unconditionally and the following heads are removed. The other three
            // values are stored only when InsertNextHead returns true, so a failed insert keeps
            // the previous payload_type. Values outside the enum are ignored.
            switch (value)
            {
                case (byte)PayloadType.None:
                    payload_type = value;
                    RemoveNextHeads(heads);
                    break;
                case (byte)PayloadType.EthernetII:
                    if (InsertNextHead(heads, typeof(EthII))) payload_type = value;
                    break;
                case (byte)PayloadType.IPv4:
                    if (InsertNextHead(heads, typeof(Ipv42))) payload_type = value;
                    break;
                case (byte)PayloadType.IPv6:
                    if (InsertNextHead(heads, typeof(Ipv62))) payload_type = value;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Copies the shared fields and deep-copies the tags from any Mpls. A plain Mpls has no
        /// payload_type, and this method sets IPv4 in every case, even when the source is an Mpls2.
        /// The heads chain is not touched.
        /// </summary>
        public void CopyFrom(Mpls mpls)
        {
            enable_dscp = mpls.enable_dscp;
            gen_error_ipcs = mpls.gen_error_ipcs;
            packet_len = mpls.packet_len;
            next_protocol_type = mpls.next_protocol_type;
            payload_type = (byte)PayloadType.IPv4;
            tags_.Clear();
            foreach (Tag_T tag in mpls.tags_)
            {
                tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
        }
    }
    [Serializable]
    public class Mplsunicast : Mpls2
    {
        public override string ProtocolName()
        {
            return "MPLS Unicast";
        }
        public override protocol_head_base Clone()
        {
            // Constructs an Mplsunicast so the clone keeps its runtime type; the rest matches
            // Mpls2.Clone.
            Mplsunicast pro = new Mplsunicast();
            pro.enable_dscp = enable_dscp;
            pro.gen_error_ipcs = gen_error_ipcs;
            pro.packet_len = packet_len;
            pro.next_protocol_type = next_protocol_type;
            pro.payload_type = payload_type;
            pro.tags_.Clear();
            foreach (Tag_T tag in tags_)
            {
                pro.tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
            return pro;
        }
        /// <summary>
        /// Declared with new, so it hides Mpls2.CopyFrom rather than overriding it: a call through
        /// a variable typed Mpls2 runs the Mpls2 version. The body is the same.
        /// </summary>
        public new void CopyFrom(Mpls mpls)
        {
            enable_dscp = mpls.enable_dscp;
            gen_error_ipcs = mpls.gen_error_ipcs;
            packet_len = mpls.packet_len;
            next_protocol_type = mpls.next_protocol_type;
            payload_type = (byte)PayloadType.IPv4;
            tags_.Clear();
            foreach (Tag_T tag in mpls.tags_)
            {
                tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
        }
    }
    [Serializable]
    public class Mplsmulticast : Mpls2
    {
        public override string ProtocolName()
        {
            return "MPLS Multicast";
        }
        public override protocol_head_base Clone()
        {
            // Constructs an Mplsmulticast so the clone keeps its runtime type; the rest matches
            // Mpls2.Clone.
            Mplsmulticast pro = new Mplsmulticast();
            pro.enable_dscp = enable_dscp;
            pro.gen_error_ipcs = gen_error_ipcs;
            pro.packet_len = packet_len;
            pro.next_protocol_type = next_protocol_type;
            pro.payload_type = payload_type;
            pro.tags_.Clear();
            foreach (Tag_T tag in tags_)
            {
                pro.tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
            return pro;
        }
        /// <summary>
        /// Hides Mpls2.CopyFrom through new, so a call through an Mpls2-typed variable does not
        /// reach this method.
        /// </summary>
        public new void CopyFrom(Mpls mpls)
        {
            enable_dscp = mpls.enable_dscp;
            gen_error_ipcs = mpls.gen_error_ipcs;
            packet_len = mpls.packet_len;
            next_protocol_type = mpls.next_protocol_type;
            payload_type = (byte)PayloadType.IPv4;
            tags_.Clear();
            foreach (Tag_T tag in mpls.tags_)
            {
                tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
        }
    }
    [Serializable]
    public class MplsInIp : Mpls2
    {
        public override string ProtocolName()
        {
            return "MPLS in IP";
        }
        public override protocol_head_base Clone()
        {
            // Constructs an MplsInIp so the clone keeps its runtime type; the rest matches
            // Mpls2.Clone.
            MplsInIp pro = new MplsInIp();
            pro.enable_dscp = enable_dscp;
            pro.gen_error_ipcs = gen_error_ipcs;
            pro.packet_len = packet_len;
            pro.next_protocol_type = next_protocol_type;
            pro.payload_type = payload_type;
            pro.tags_.Clear();
            foreach (Tag_T tag in tags_)
            {
                pro.tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
            return pro;
        }
        /// <summary>
        /// Hides Mpls2.CopyFrom through new, so a call through an Mpls2-typed variable does not
        /// reach this method.
        /// </summary>
        public new void CopyFrom(Mpls mpls)
        {
            enable_dscp = mpls.enable_dscp;
            gen_error_ipcs = mpls.gen_error_ipcs;
            packet_len = mpls.packet_len;
            next_protocol_type = mpls.next_protocol_type;
            payload_type = (byte)PayloadType.IPv4;
            tags_.Clear();
            foreach (Tag_T tag in mpls.tags_)
            {
                tags_.Add(new Tag_T(tag.label, tag.exp, tag.bottom, tag.ttl));
            }
        }
    }
}
