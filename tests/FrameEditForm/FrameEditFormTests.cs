/*
 * Edits protocol headers through the editor pages and dialogs, then checks the bytes of the frame
 * that ProtocolHeads generates afterwards. Each test builds an Ethernet II / IPv4 header set and
 * hands it to a form with SetConfig. It then changes a control reached by reflection and collects
 * the result with GetConfig before generating the frame. Offsets such as 14 + 8 are the Ethernet
 * header plus the field's place in the next header.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using config.headers;
using FrameEditForm;
using Xunit;

/// <summary>
/// The frame editor: a protocol page writes its field back into the frame, the layer choice
/// inserts and removes heads, and the frame dialog hands back its edited copy.
/// </summary>
[Collection("WinForms")]
public class FrameEditFormTests
{
    static ProtocolHeads Heads()
    {
        ProtocolHeads h = new ProtocolHeads();
        // Values for all layers are given up front, so a later layer switch has them; UDP source
        // port 1234 is asserted in the dialog test.
        h.SetToDefault(new byte[] { 0, 1, 2, 3, 4, 5 }, new byte[] { 6, 7, 8, 9, 10, 11 },
            new byte[] { 10, 0, 0, 2 }, new byte[] { 10, 0, 0, 1 }, new byte[16], new byte[16], 80, 1000, 53, 1234);
        h.SetLayer2(proto.l2.ETHII);
        h.SetLayer3(proto.l3.IPv4);
        return h;
    }

    static T Ctl<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static byte[] Frame(ProtocolHeads h) { return h.GenFrame(60, false, true, new byte[128], false); }

    /// <summary>One's complement sum of 16-bit words; 0xFFFF when the checksum inside is right.</summary>
    static int Sum(byte[] f, int offset, int length)
    {
        uint s = 0;
        // Byte pairs form big-endian 16-bit words; the loop needs an even length.
        for (int i = offset; i < offset + length; i += 2) s += (uint)((f[i] << 8) | f[i + 1]);
        while ((s >> 16) != 0) s = (s & 0xFFFF) + (s >> 16);
        return (int)s;
    }

    [Fact]
    public void IpPage_EditedTtl_IsInTheFrameWithTheChecksumUpdated()
    {
        ProtocolHeads h = Heads();
        protocol_head_base ip = h.GetLayer3Header();
        // Offset 24 is 14 + 10, the IPv4 header checksum.
        int before = U16(Frame(h), 24);
        using (IpForm page = new IpForm())
        {
            page.SetConfig(h, ip);
            Ctl<NumericUpDown>(page, "numericUpDown_ipv4_ttl").Value = 17;
            page.GetConfig(ref h, ref ip);
        }
        byte[] f = Frame(h);
        // TTL is byte 8 of the IPv4 header.
        Assert.Equal(17, f[14 + 8]);
        Assert.NotEqual(before, U16(f, 24));
        // The 20-byte header summed with its checksum gives 0xFFFF only if the checksum was
        // recomputed for TTL 17.
        Assert.Equal(0xFFFF, Sum(f, 14, 20));
    }

    static int U16(byte[] f, int offset) { return (f[offset] << 8) | f[offset + 1]; }

    [Fact]
    public void RarpPage_ReplyChosen_GivesOperationCode4()
    {
        ProtocolHeads h = Heads();
        h.SetLayer3(proto.l3.RARP);
        protocol_head_base rarp = h.GetLayer3Header();
        using (RarpForm page = new RarpForm())
        {
            page.SetConfig(h, rarp);
            // The operation box starts on its first entry; index 1 should write operation 4 at
            // bytes 6-7 of the header.
            Assert.Equal(0, Ctl<ComboBox>(page, "comboBox_rarp_operation").SelectedIndex);
            Ctl<ComboBox>(page, "comboBox_rarp_operation").SelectedIndex = 1;
            page.GetConfig(ref h, ref rarp);
        }
        Assert.Equal(4, U16(Frame(h), 14 + 6));
    }

    [Fact]
    public void ProtocolsPage_ChoosingALayer_InsertsAndRemovesTheHead_AndPostsAnEvent()
    {
        ProtocolHeads h = Heads();
        int events = 0;
        using (ProtocolsForm page = new ProtocolsForm())
        {
            page.EventHandler += (s, e) => events++;
            page.SetConfig(h, null);
            Ctl<RadioButton>(page, "radioButton_l4_udp").Checked = true;
            // The radio change updates the shared heads at once, without GetConfig; IPv4 protocol
            // byte 9 becomes 17.
            Assert.IsType<Udp>(h.GetLayer4Header());
            Assert.Equal(17, Frame(h)[14 + 9]);

            Ctl<RadioButton>(page, "radioButton_l4_none").Checked = true;
            Assert.Null(h.GetLayer4Header());
            // One event is posted for each of the two changes.
            Assert.Equal(2, events);
        }
    }

    [Fact]
    public void FrameDialog_HandsBackTheEditedCopy_AndLayerChangesRebuildTheChain()
    {
        ProtocolHeads h = Heads();
        h.SetLayer4(proto.l4.UDP);
        ProtocolHeads edited = null;
        using (FrameDataEditForm form = new FrameDataEditForm())
        {
            form.SetConfig(h);
            Ctl<NumericUpDown>(form, "numericUpDown_l4_udp_sp").Value = 4321;
            Ctl<RadioButton>(form, "radioButton_tag_vlan").Checked = true;
            // With a VLAN tag the IPv4 header starts 4 bytes later, so the UDP source port sits at
            // 14 + 4 + 20.
            Assert.Equal(4321, U16(form.GetFrame(), 14 + 4 + 20));

            Ctl<RadioButton>(form, "radioButton_l4_tcp").Checked = true;
            form.GetConfig(ref edited);
        }
        // The caller's heads are untouched, still UDP with source port 1234; only the copy from
        // GetConfig has the VLAN tag and TCP.
        Assert.IsType<Udp>(h.GetLayer4Header());
        Assert.Equal(1234, ((Udp)h.GetLayer4Header()).sp_);
        Assert.Equal(proto.vlan.VLAN, edited.GetVlanProtocol());
        Assert.IsType<Tcp>(edited.GetLayer4Header());
        // The IPv4 protocol byte, shifted by the tag, is 6 for TCP.
        Assert.Equal(6, Frame(edited)[14 + 4 + 9]);
    }

    /// <summary>OspfLruForm keeps the list it hands over, so the dialog must refill that list.</summary>
    [Fact]
    public void RouterMetricDialog_RefillsTheListItWasGiven()
    {
        var metrics = new System.Collections.Generic.List<Ospf.Lsu.Lsuheader.AdditionHeader.Router.Linkinfo.Metric>();
        var kept = metrics;
        metrics.Add(new Ospf.Lsu.Lsuheader.AdditionHeader.Router.Linkinfo.Metric { tos = 2, metric = 300 });
        using (OspfLruRouterMetricForm form = new OspfLruRouterMetricForm())
        {
            form.SetConfig(metrics);
            DataGridView grid = Ctl<DataGridView>(form, "dataGridView_metrics");
            // A new grid row with tos 4 and metric 500 follows the loaded one.
            grid.Rows.Add(4, 500);
            form.GetConfig(ref metrics);
        }
        // The ref parameter still points to the original list object.
        Assert.Same(kept, metrics);
        Assert.Equal(new[] { 300, 500 }, metrics.Select(m => (int)m.metric));
    }

    [Fact]
    public void UdpPage_L2tpv3Payload_IsKeptOnSave()
    {
        ProtocolHeads h = Heads();
        h.SetLayer4(proto.l4.UDP);
        protocol_head_base udp = h.GetLayer4Header();
        ((Udp)udp).SetPayloadType((byte)Udp.PayloadType.L2TPv3, h);
        using (UdpForm page = new UdpForm())
        {
            page.SetConfig(h, udp);
            page.GetConfig(ref h, ref udp);
        }
        Assert.Equal((byte)Udp.PayloadType.L2TPv3, ((Udp)udp).payload_type);
        // Bytes 2-3 of the UDP header, after Ethernet and IPv4, are the destination port, the L2TP
        // port 1701.
        Assert.Equal(1701, U16(Frame(h), 14 + 20 + 2));
    }
}
