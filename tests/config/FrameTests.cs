/*
 * Builds frames from a chain of heads with ProtocolHeads, checks fixed byte offsets, lengths and
 * checksums in the wire bytes, and decodes frames back into heads. Heads gives a base of Ethernet
 * II with fixed addresses and ports, and each test adds VLAN, MPLS, layer 3 or layer 4 heads
 * before GenFrame. Sum and Pseudo recompute the Internet checksum over byte ranges cut out with
 * Seg. Decode runs SetData on the bytes, and several tests regenerate the decoded heads to prove
 * nothing is lost in the round trip.
 */
using System;
using System.Linq;
using config.headers;
using Xunit;

/// <summary>
/// Frames built from a chain of heads: bytes, lengths and checksums on the wire, and decoding the
/// frame back into heads.
/// </summary>
public class FrameTests
{
    /// <summary>
    /// Each address has distinct bytes so that a field found at the wrong offset shows up in the
    /// byte comparisons.
    /// </summary>
    static readonly byte[] Da = { 0, 1, 2, 3, 4, 5 }, Sa = { 0x10, 0x11, 0x12, 0x13, 0x14, 0x15 };
    static readonly byte[] Dip = { 10, 0, 0, 2 }, Sip = { 10, 0, 0, 1 };
    /// <summary>
    /// The IPv6 destination runs from 0x20 to 0x2F and the source from 0x40 to 0x4F, so the two
    /// never overlap.
    /// </summary>
    static readonly byte[] Dip6 = Enumerable.Range(0, 16).Select(i => (byte)(0x20 + i)).ToArray();
    static readonly byte[] Sip6 = Enumerable.Range(0, 16).Select(i => (byte)(0x40 + i)).ToArray();

    static ProtocolHeads Heads()
    {
        ProtocolHeads h = new ProtocolHeads();
        // The tests below expect TCP ports 1000 to 80 and UDP ports 1234 to 53 from these four
        // numbers.
        h.SetToDefault(Da, Sa, Dip, Sip, Dip6, Sip6, 80, 1000, 53, 1234);
        h.SetLayer2(proto.l2.ETHII);
        return h;
    }

    static ProtocolHeads Decode(byte[] frame)
    {
        ProtocolHeads d = new ProtocolHeads();
        d.SetData(frame);
        return d;
    }

    static byte[] Seg(byte[] f, int offset, int length) { return f.Skip(offset).Take(length).ToArray(); }

    /// <summary>
    /// Reads a big-endian 16 bit field, as network headers store them.
    /// </summary>
    static int U16(byte[] f, int offset) { return (f[offset] << 8) | f[offset + 1]; }

    /// <summary>One's complement sum; 0xFFFF when the checksum inside the bytes is right.</summary>
    static int Sum(params byte[][] parts)
    {
        byte[] d = parts.SelectMany(p => p).ToArray();
        uint s = 0;
        // An odd last byte is padded with a zero low byte. Carries are then folded back in, so
        // 0xFFFF + 0x0002 = 0x10001 becomes 0x0001 + 0x0001 = 0x0002.
        for (int i = 0; i < d.Length; i += 2)
            s += (uint)((d[i] << 8) | (i + 1 < d.Length ? d[i + 1] : 0));
        while ((s >> 16) != 0) s = (s & 0xFFFF) + (s >> 16);
        return (int)s;
    }

    static byte[] Pseudo(byte[] src, byte[] dst, byte protocol, int length)
    {
        // Lays out address, address, zero, protocol and 16 bit length. For IPv6 the one's
        // complement sum matches that of the longer standard pseudo header, so one helper serves
        // both families.
        return src.Concat(dst).Concat(new byte[] { 0, protocol, (byte)(length >> 8), (byte)length }).ToArray();
    }

    [Fact]
    public void EthernetVlanIpv4Udp_HasRightBytesAndDecodesBack()
    {
        ProtocolHeads h = Heads();
        h.SetVlan(proto.vlan.VLAN);
        h.SetVid1(100);
        h.SetLayer3(proto.l3.IPv4);
        h.SetLayer4(proto.l4.UDP);
        ((Udp)h.GetLayer4Header()).err_udpcs_ = (int)Udp.Checksum.Correct;

        // GenFrame is asked for 64 bytes. The IPv4 total length of 46 is 64 minus the 18 bytes of
        // Ethernet and VLAN tag, so the whole buffer after the headers is payload.
        byte[] f = h.GenFrame(64, false, true, new byte[64], true);

        Assert.Equal(64, f.Length);
        Assert.Equal(Da, Seg(f, 0, 6));
        Assert.Equal(Sa, Seg(f, 6, 6));
        // 0x8100 is the VLAN tag type, and the VID sits in the low 12 bits of the next field.
        Assert.Equal(0x8100, U16(f, 12));
        Assert.Equal(100, U16(f, 14) & 0xFFF);
        Assert.Equal(0x0800, U16(f, 16));
        // 0x45 means version 4 with a five-word (20 byte) header. The protocol byte is 9 bytes in,
        // at 27, and 17 is UDP.
        Assert.Equal(0x45, f[18]);
        Assert.Equal(46, U16(f, 20));
        Assert.Equal(17, f[27]);
        Assert.Equal(0xFFFF, Sum(Seg(f, 18, 20)));
        // The UDP header starts at 38: port 1234 (0x04D2) to 53, and a length of 26, which is 64
        // minus 38.
        Assert.Equal(new byte[] { 0x04, 0xD2, 0x00, 0x35, 0x00, 26 }, Seg(f, 38, 6));
        Assert.Equal(0xFFFF, Sum(Pseudo(Sip, Dip, 17, 26), Seg(f, 38, 26)));

        ProtocolHeads d = Decode(f);
        Assert.Equal(proto.vlan.VLAN, d.GetVlanProtocol());
        Assert.Equal(100, ((Vlan)d.GetVlanHeader()).vlan1.vid);
        Ipv42 ip = (Ipv42)d.GetLayer3Header();
        Assert.Equal(Sip, ip.sip_);
        Assert.Equal(Dip, ip.dip_);
        Udp udp = (Udp)d.GetLayer4Header();
        Assert.Equal(1234, udp.sp_);
        Assert.Equal(53, udp.dp_);
    }

    [Fact]
    public void Ipv6Tcp_LengthAndPseudoHeaderChecksum()
    {
        ProtocolHeads h = Heads();
        h.SetLayer3(proto.l3.IPv6);
        h.SetLayer4(proto.l4.TCP);

        byte[] f = h.GenFrame(90, false, true, new byte[90], true);

        Assert.Equal(0x86DD, U16(f, 12));
        Assert.Equal(6, f[14] >> 4);
        // 54 is 14 bytes of Ethernet plus the 40 byte IPv6 header, so the payload length is 36.
        // The next header byte at 20 is 6, for TCP.
        Assert.Equal(90 - 54, U16(f, 18));
        Assert.Equal(6, f[20]);
        Assert.Equal(Sip6, Seg(f, 22, 16));
        Assert.Equal(0xFFFF, Sum(Pseudo(Sip6, Dip6, 6, 36), Seg(f, 54, 36)));

        ProtocolHeads d = Decode(f);
        Assert.Equal(Dip6, ((Ipv62)d.GetLayer3Header()).dest_);
        Tcp tcp = (Tcp)d.GetLayer4Header();
        Assert.Equal(1000, tcp.sp_);
        Assert.Equal(80, tcp.dp_);
    }

    [Fact]
    public void MplsUnicast_CarriesIpv4UnderTheLabel()
    {
        ProtocolHeads h = Heads();
        h.SetTag(proto.tag_v2.MPLS_Unicast);
        h.SetLayer3(proto.l3.IPv4);

        byte[] f = h.GenFrame(64, false, true, new byte[64], true);

        Assert.Equal(0x8847, U16(f, 12));
        // The low bit of the label's third byte is the bottom-of-stack flag, and IPv4 follows the
        // single 4 byte label at 18.
        Assert.Equal(1, f[16] & 1);
        Assert.Equal(0x45, f[18]);
        Assert.Equal(64 - 18, U16(f, 20));

        ProtocolHeads d = Decode(f);
        Assert.Equal(proto.tag_v2.MPLS_Unicast, d.GetTagProtocol());
        Assert.Equal(proto.l3.IPv4, d.GetLayer3Protocol());
    }

    [Fact]
    public void Gre_ChecksumAndKeyCoverTheInnerPacket()
    {
        ProtocolHeads h = Heads();
        h.SetLayer3(proto.l3.IPv4);
        h.SetLayer4(proto.l4.GRE);
        Gre gre = (Gre)h.GetLayer4Header();
        gre.checksum_present = true;
        gre.key_present = true;
        gre.key = new byte[] { 1, 2, 3, 4 };
        // Tells GRE it carries IPv4, which the decoded frame below shows as an inner IPv4 head at
        // the end of the chain.
        gre.SetProtocol(0x0800, h);

        byte[] f = h.GenFrame(80, false, true, new byte[80], true);

        Assert.Equal(47, f[23]);
        // 0xA000 sets the checksum and key flags, and 0x0800 is the inner protocol. The 4 byte
        // checksum field comes next, so the key lands at 42 and the inner IPv4 header at 46.
        Assert.Equal(new byte[] { 0xA0, 0x00, 0x08, 0x00 }, Seg(f, 34, 4));
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, Seg(f, 42, 4));
        // The GRE checksum covers the GRE header and everything after it to the end of the frame.
        Assert.Equal(0xFFFF, Sum(Seg(f, 34, 80 - 34)));
        Assert.Equal(0x45, f[46]);

        ProtocolHeads d = Decode(f);
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, ((Gre)d.GetLayer4Header()).key);
        Assert.IsType<Ipv42>(d.heads.Last());
    }

    [Fact]
    public void Pim_ChecksumCoversTheMessage()
    {
        ProtocolHeads h = Heads();
        h.SetLayer3(proto.l3.IPv4);
        h.SetLayer4(proto.l4.PIM);

        byte[] f = h.GenFrame(64, false, true, new byte[64], true);

        Assert.Equal(103, f[23]);
        // IPv4 protocol 103 is PIM. 0x20 carries version 2 in the high nibble and type 0 in the
        // low one.
        Assert.Equal(0x20, f[34]);
        Assert.Equal(0xFFFF, Sum(Seg(f, 34, 64 - 34)));
        Assert.Equal(proto.l4.PIM, Decode(f).GetLayer4Protocol());
    }

    [Fact]
    public void Ieee8022_WithFcsAndItsControlByte_DecodesBackToTheSameFrame()
    {
        ProtocolHeads h = Heads();
        h.SetLayer2(proto.l2.ETH8022);
        h.SetLayer3(proto.l3.IPv4);
        ((Eth8022)h.GetLayer2Header()).ctrl_field_bytes = new System.Collections.Generic.List<byte> { 0xF3 };
        byte[] f = h.GenFrame(64, false, true, new byte[64], true);

        // Four extra trailing bytes are appended before decoding. Regenerating at 64 bytes must
        // still give the original frame, so the trailing bytes are not carried into it.
        ProtocolHeads d = Decode(f.Concat(new byte[] { 1, 2, 3, 4 }).ToArray());
        Assert.Equal(proto.l2.ETH8022, d.GetLayer2Protocol());
        Assert.Equal(f, d.GenFrame(64, false, true, new byte[64], true));
    }

    [Fact]
    public void Igmpv2Report_DecodesBackAsAVersion2Report()
    {
        ProtocolHeads h = Heads();
        h.SetLayer3(proto.l3.IPv4);
        h.SetLayer4(proto.l4.IGMP);
        Igmp igmp = (Igmp)h.GetLayer4Header();
        igmp.v2_type = (byte)Igmp.V2_TYPE.IGMPv2_Membership_Report;
        igmp.maxRT_ = 0;

        Igmp d = (Igmp)Decode(h.GenFrame(64, false, true, new byte[64], true)).GetLayer4Header();
        Assert.Equal((int)Igmp.Version.Version2, d.versionNo_);
        Assert.Equal(3, d.typeNo_);
    }

    [Fact]
    public void DecodedFrames_RegenerateWithTheirChecksums()
    {
        // IGMP needs IPv4 underneath, and the other three types run over IPv6.
        foreach (proto.l4 l4 in new[] { proto.l4.ICMPV6, proto.l4.TCP, proto.l4.UDP, proto.l4.IGMP })
        {
            ProtocolHeads h = Heads();
            h.SetLayer3(l4 == proto.l4.IGMP ? proto.l3.IPv4 : proto.l3.IPv6);
            h.SetLayer4(l4);
            if (l4 == proto.l4.UDP) ((Udp)h.GetLayer4Header()).err_udpcs_ = (int)Udp.Checksum.Correct;
            byte[] f = h.GenFrame(90, false, true, new byte[90], true);

            ProtocolHeads d = Decode(f);
            // The decoded UDP head is set to the same checksum mode before regenerating, so both
            // frames are built alike.
            if (l4 == proto.l4.UDP) ((Udp)d.GetLayer4Header()).err_udpcs_ = (int)Udp.Checksum.Correct;
            Assert.Equal(f, d.GenFrame(90, false, true, new byte[90], true));
        }
    }

    [Fact]
    public void Icmpv6_DecodedEchoRequestCopiesAsARequest()
    {
        ProtocolHeads h = Heads();
        h.SetLayer3(proto.l3.IPv6);
        h.SetLayer4(proto.l4.ICMPV6);
        Icmpv6 copy = new Icmpv6();
        copy.CopyFrom((Icmpv6)Decode(h.GenFrame(90, false, true, new byte[90], true)).GetLayer4Header());
        Assert.Equal((byte)Icmpv6.V6Type.Echo_Request, copy.type);
    }

    [Fact]
    public void EveryLayer3And4Choice_GoesOnTheWireAndDecodesBack()
    {
        foreach (proto.l3 l3 in Enum.GetValues(typeof(proto.l3)))
        {
            ProtocolHeads h = Heads();
            h.SetLayer3(l3);
            Assert.Equal(l3, h.GetLayer3Protocol());
            Assert.Equal(l3, Decode(h.GenFrame(128, false, true, new byte[128], true)).GetLayer3Protocol());
        }
        foreach (proto.l4 l4 in Enum.GetValues(typeof(proto.l4)))
        {
            // Every layer 3 value and every layer 4 value except Unkown must survive the round
            // from setter to wire and back; layer 4 always runs over IPv4.
            if (l4 == proto.l4.Unkown) continue;
            ProtocolHeads h = Heads();
            h.SetLayer3(proto.l3.IPv4);
            h.SetLayer4(l4);
            Assert.Equal(l4, h.GetLayer4Protocol());
            Assert.Equal(l4, Decode(h.GenFrame(128, false, true, new byte[128], true)).GetLayer4Protocol());
        }
    }
}
