using System;
using System.Collections.Generic;
using System.Linq;

namespace config.headers
{
    /// <summary>
    /// A header sent as its fixed bytes: data starts as the protocol's default header and
    /// setData reads the same number of bytes back from a frame.
    /// </summary>
    [Serializable]
    public abstract class FixedHead : protocol_head_base
    {
        public byte[] data;

        protected FixedHead(params byte[][] parts)
        {
            data = parts.SelectMany(p => p).ToArray();
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return data.Length;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            return (byte[])data.Clone();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            Array.Copy(data, offset, this.data, 0, Math.Max(0, Math.Min(this.data.Length, length - offset)));
        }

        protected static byte[] Z(int n)
        {
            return new byte[n];
        }
    }

    /// <summary>STP configuration BPDU (IEEE 802.1D): max age 20 s, hello 2 s, forward delay 15 s.</summary>
    [Serializable]
    public class Bpdu : FixedHead
    {
        public Bpdu() : base(Z(4), Z(8), Z(4), Z(8), Z(2), Z(2), new byte[] { 0x14, 0, 0x02, 0, 0x0F, 0 }) { }
        public override string ProtocolName() { return "BPDU"; }
    }

    /// <summary>CFM continuity check message (IEEE 802.1ag): level/version, opcode 1, flags, first TLV offset 70, body, End TLV.</summary>
    [Serializable]
    public class Cfm : FixedHead
    {
        public Cfm() : base(new byte[] { 0x00, 0x01, 0x04, 70 }, Z(70), Z(1)) { }
        public override string ProtocolName() { return "CFM"; }
    }

    /// <summary>DHCPDISCOVER (RFC 2131): BOOTP request for Ethernet, magic cookie, option 53 and End.</summary>
    [Serializable]
    public class Dhcp : FixedHead
    {
        public Dhcp() : base(new byte[] { 1, 1, 6, 0 }, Z(232), new byte[] { 0x63, 0x82, 0x53, 0x63, 53, 1, 1, 255 }) { }
        public override string ProtocolName() { return "DHCP"; }
    }

    /// <summary>DHCPv6 Solicit (RFC 8415): message type 1 and a 3-byte transaction id.</summary>
    [Serializable]
    public class Dhcpv6 : FixedHead
    {
        public Dhcpv6() : base(new byte[] { 1 }, Z(3)) { }
        public override string ProtocolName() { return "DHCPv6"; }
    }

    /// <summary>ECP header (IEEE 802.1Qbg): version 1, operation, subtype, sequence number.</summary>
    [Serializable]
    public class Ecp : FixedHead
    {
        public Ecp() : base(new byte[] { 0x10, 0x01 }, Z(2)) { }
        public override string ProtocolName() { return "ECP"; }
    }

    /// <summary>FCoE header (FC-BB-5): version 0, reserved, SOFi3.</summary>
    [Serializable]
    public class Fcoe : FixedHead
    {
        public Fcoe() : base(Z(13), new byte[] { 0x2E }) { }
        public override string ProtocolName() { return "FCoE"; }
    }

    /// <summary>FIP header (FC-BB-5): version 1, operation code, subcode, descriptor list length, flags.</summary>
    [Serializable]
    public class Fip : FixedHead
    {
        public Fip() : base(new byte[] { 0x10, 0, 0, 1, 0, 1, 0, 0, 0, 0 }) { }
        public override string ProtocolName() { return "FIP"; }
    }

    /// <summary>GOOSE header (IEC 61850-8-1): APPID, length, two reserved words.</summary>
    [Serializable]
    public class Goose : FixedHead
    {
        public Goose() : base(new byte[] { 0, 1, 0, 8 }, Z(4)) { }
        public override string ProtocolName() { return "GOOSE"; }
    }

    /// <summary>LISP data header (RFC 6830): flags (N set), nonce, instance id / locator status bits.</summary>
    [Serializable]
    public class Lisp : FixedHead
    {
        public Lisp() : base(new byte[] { 0x80 }, Z(7)) { }
        public override string ProtocolName() { return "LISP"; }
    }

    /// <summary>PTPv2 Sync message (IEEE 1588-2008): 34-byte common header and origin timestamp.</summary>
    [Serializable]
    public class Ptpv2 : FixedHead
    {
        public Ptpv2() : base(new byte[] { 0x00, 0x02, 0, 44 }, Z(28), new byte[] { 0, 0 }, Z(10)) { }
        public override string ProtocolName() { return "PTPv2"; }
    }

    /// <summary>LACPDU (IEEE 802.3 annex 43B): subtype 1, version 1, actor, partner, collector and terminator TLVs.</summary>
    [Serializable]
    public class Slow : FixedHead
    {
        public Slow() : base(new byte[] { 1, 1, 1, 20 }, Z(18), new byte[] { 2, 20 }, Z(18), new byte[] { 3, 16 }, Z(14), Z(52)) { }
        public override string ProtocolName() { return "Slow Protocol"; }
    }

    /// <summary>TRILL header (RFC 6325): version, flags, hop count 63, egress and ingress nicknames.</summary>
    [Serializable]
    public class Trill : FixedHead
    {
        public Trill() : base(new byte[] { 0x00, 0x3F }, Z(4)) { }
        public override string ProtocolName() { return "TRILL"; }
    }

    /// <summary>
    /// L2TPv3 session header (RFC 3931): the session id, after the 4-byte data header
    /// (T bit clear, version 3) when carried in UDP.
    /// </summary>
    [Serializable]
    public class L2tpv3 : protocol_head_base
    {
        public uint session_id = 1;

        public override string ProtocolName() { return "L2TPv3"; }

        bool OverUdp(ProtocolHeads heads)
        {
            return heads != null && heads.GetPreHead(this, true) is Udp;
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return OverUdp(heads) ? 8 : 4;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();
            if (OverUdp(heads)) v.AddRange(new byte[] { 0, 3, 0, 0 });
            v.AddRange(new byte[] { (byte)(session_id >> 24), (byte)(session_id >> 16), (byte)(session_id >> 8), (byte)session_id });
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            if (OverUdp(heads)) offset += 4;
            session_id = (uint)((data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3]);
        }
    }
}
