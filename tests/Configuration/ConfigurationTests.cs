/*
 * Tests the configuration model: per-port configs with their stream tables, saving and loading
 * through a file or BinaryFormatter, and the compatibility step run after loading. It also covers
 * group edits across streams, conversion of streams into device structures, and the stream tables
 * generated for a pair flow. Property gives a port with its Media auto flags set, and Streams
 * makes a stream table with numbered entries; every test builds its own objects from these two
 * helpers, so no state carries between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrineTia;
using Configuration;
using Xunit;

public class ConfigurationTests
{
    static PortProperty Property()
    {
        PortProperty p = new PortProperty();
        // The media test later expects GE media with FE and GE full-duplex abilities from these
        // three flags.
        p.Media.UseAuto = p.Media.UseAuto100MF = p.Media.UseAuto1GF = true;
        return p;
    }

    static TxStreamConfig Streams(int count)
    {
        TxStreamConfig c = new TxStreamConfig();
        c.Init(1, 2, 3, 0, "", "", "", "");
        c.SetToDefault(1000, Property(), new PortConfig());
        // Entry i gets DA 00-01-02-03-04-i and destination IP 10.0.0.i, with ports 5000 and 6000;
        // the device-entry test reads these values back out of the frame.
        for (int i = 0; i < count; i++)
            c.Entries.Add(TxEntry.GenNewTxEntry(i, 1, 2, 3, 0, "", "", "", "", Property(), 1000, 100,
                new byte[] { 0, 1, 2, 3, 4, (byte)i }, null, true, new byte[] { 10, 0, 0, (byte)i }, null,
                false, null, null, false, 0, 0, true, 5000, 6000));
        return c;
    }

    [Fact]
    public void AllConfig_TwoPortsSavedAndLoaded_GiveTheSameConfiguration()
    {
        AllConfig all = new AllConfig();
        all.global_config.SetToDefault();
        all.global_config.protocol_config.ipv4_diffserv = false;
        foreach (byte pid in new byte[] { 1, 2 })
        {
            // Each pid adds a config keyed by its uid; pid 1 gets one stream and pid 2 two, so the
            // loaded stream counts differ per port.
            all.AddPerPortConfig(1, 2, pid, 7, "card", "", "", "");
            PerPortConfig ppc = all.GetPerPortConfig(1, 2, pid);
            ppc.SetToDefault(1000, Property());
            ppc.TxStream.Entries.AddRange(Streams(pid).Entries);
            ppc.MediaType.ForceType = pid;
        }
        // A new GUID name keeps this file apart from any other; the finally block deletes it.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
        try
        {
            AllConfig.SaveToFile(all, file);
            AllConfig back;
            Assert.True(AllConfig.LoadFromFile(out back, file));
            Assert.Equal(all.ports_config.Keys, back.ports_config.Keys);
            foreach (uint uid in all.ports_config.Keys)
            {
                PerPortConfig a = all.ports_config[uid], b = back.ports_config[uid];
                Assert.Equal(a.CardType, b.CardType);
                Assert.Equal(a.MediaType.ForceType, b.MediaType.ForceType);
                Assert.Equal(a.TxStream.Count, b.TxStream.Count);
                // Comparing the last stream's DA checks that entry order survived, since each DA
                // ends with its entry index.
                Assert.Equal(a.TxStream[a.TxStream.Count - 1].GetDA(), b.TxStream[b.TxStream.Count - 1].GetDA());
                Assert.Equal(a.TxStream[0].udp_sport, b.TxStream[0].udp_sport);
            }
            Assert.False(back.global_config.protocol_config.ipv4_diffserv);
            // A missing file makes LoadFromFile return false rather than throw.
            Assert.False(AllConfig.LoadFromFile(out back, file + ".missing"));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void RouterNatStreamSteps_AreKeptByTheLoadUpgrade_AndDataWithoutThemGetsDefaults()
    {
        PerPortConfig ppc = new PerPortConfig();
        ppc.InitConfig(1, 2, 3, 7, "card", "", "", "");
        ppc.SetToDefault(1000, Property());
        ushort[] steps = { 64, 128, 256, 512, 1024, 1280, 1500, 1518 };
        // The first entry carries its own step table and the second has none, which is the case
        // the load upgrade must fill.
        ppc.RouterNatStream.SetTxEntry(new[] {
            new PerPortRouterNatStreamConfig.TxEntry { length_step = 3, lengthStep = steps },
            new PerPortRouterNatStreamConfig.TxEntry { length_step = 3, lengthStep = null } });
        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        formatter.Serialize(ms, ppc);
        ms.Position = 0;
        PerPortConfig back = (PerPortConfig)formatter.Deserialize(ms);

        // Run after deserialization: it keeps the existing table and fills the null one, resetting
        // its step index to 0 and setting the default table.
        back.Compatibility_Process(Property());

        PerPortRouterNatStreamConfig.TxEntry[] e = back.RouterNatStream.GetTxEntry();
        Assert.Equal(3, e[0].length_step);
        Assert.Equal(steps, e[0].lengthStep);
        Assert.Equal(0, e[1].length_step);
        Assert.Equal(new ushort[] { 60, 124, 508, 1020, 60, 124, 508, 1020 }, e[1].lengthStep);
    }

    [Fact]
    public void GroupSet_ChangesOnlyTheStreamsWhereTheColumnCanBeEdited()
    {
        TxStreamConfig c = Streams(3);
        PortProperty p = Property();
        c[1].null_entry = true;   // header fields of a null stream are read-only

        // Only entries 0 and 2 change; entry 1 keeps its All0 payload because the null flag blocks
        // header edits.
        c.GroupSet_Payload(TxEntry.PayloadType.P0x55AA, c, p, new PortConfig());
        Assert.Equal(new[] { TxEntry.PayloadType.P0x55AA, TxEntry.PayloadType.All0, TxEntry.PayloadType.P0x55AA }, c.Entries.Select(e => e.payload).ToArray());

        // Two DA values for three streams: the skipped null stream uses none, so stream 2 receives
        // the second value.
        c.GroupSet_DA(new List<byte[]> { new byte[] { 9, 9, 9, 9, 9, 1 }, new byte[] { 9, 9, 9, 9, 9, 2 } }, c, p, new PortConfig());
        Assert.Equal(new byte[] { 9, 9, 9, 9, 9, 1 }, c[0].GetDA());
        Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 1 }, c[1].GetDA());
        Assert.Equal(new byte[] { 9, 9, 9, 9, 9, 2 }, c[2].GetDA());

        // All three end up false, the null stream included.
        c.GrouSet_boolType(TxStreamConfig.ColType.X_TAG, false, 1000, c, p, new PortConfig(), true);
        Assert.All(c.Entries, e => Assert.False(e.enable_xtag));
        // TCPDP and TCP_DPORT are the same enum value.
        Assert.Equal(TxStreamConfig.ColType.TCP_DPORT, TxStreamConfig.ColType.TCPDP);
    }

    [Fact]
    public void ToNSConfig_AddEntry_CarriesRateLengthAndFrameOfTheSelectedStreams()
    {
        TxStreamConfig c = Streams(2);
        // Only stream 1 stays selected, so exactly one device entry comes out.
        c[0].select = false;
        c[1].SetLengthControl((int)TxEntry.LengthMode.Fix, 128, Property());
        c[1].tos = 10;

        RMModule_FILLTXPKT_ADDENTRY_EX_T[] ns = c.ToNSConfig_AddEntry(new PortConfig(), Property(), true);

        Assert.Single(ns);
        Assert.Equal(100000u, ns[0].rate_ctrl);   // 100 Mbps in kbps
        Assert.Equal(128, ns[0].packet_len);
        byte[] f = ns[0].user_pad_patn;
        Assert.Equal(16000, f.Length);
        // The first 14 bytes are the Ethernet header: stream 1's DA, the port's source MAC and
        // type 0x0800.
        Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 1, 0x00, 0x22, 0xA2, 1, 2, 3, 0x08, 0x00 }, f.Take(14));
        Assert.Equal(40, f[15]);                       // DSCP 10 in the upper six bits of the TOS byte
        Assert.Equal(new byte[] { 0, 114 }, f.Skip(16).Take(2));   // IPv4 total length 128 - 14
        Assert.Equal(new byte[] { 10, 0, 0, 1 }, f.Skip(30).Take(4));
        Assert.Equal(new byte[] { 0x17, 0x70, 0x13, 0x88 }, f.Skip(34).Take(4));   // UDP 6000 -> 5000
        // The header length of 42 is 14 Ethernet + 20 IPv4 + 8 UDP.
        Assert.Equal(42, ns[0].header_len);
    }

    [Fact]
    public void PairFlow_PortsAfterAnUnlockedOneSendToEachOther()
    {
        BSTrafficFlowConfig flow = new BSTrafficFlowConfig();
        flow.network_flow = BSTrafficFlowConfig.TxFlowMode.Pair;
        Dictionary<uint, BSTrafficFlowConfig.PerPortData> locked = new Dictionary<uint, BSTrafficFlowConfig.PerPortData>();
        for (byte pid = 1; pid <= 3; pid++)
        {
            BSTrafficFlowConfig.PerPortData d = new BSTrafficFlowConfig.PerPortData();
            d.Init(1, 2, pid, 0, "", "", "", "Port " + pid);
            // All three ports join the pair list, but only ports 2 and 3 enter the locked map with
            // a property, speed and configs.
            flow.pair_ports.Add(d);
            if (pid == 1)
                continue;   // the first port of the map is not reserved
            d.property = Property();
            d.speed = 1000;
            d.port_cfg = new PortConfig();
            d.port_overview_cfg = new TrafficFlowPortOverViewConfig();
            d.port_overview_cfg.Init(1, 2, pid, 0, "", "", "", "Port " + pid);
            d.port_overview_cfg.SetToDefault(d.property);
            locked.Add(d.uid, d);
        }

        // Only locked ports get a stream table, with one stream each, so ports 2 and 3 send to
        // each other.
        SortedDictionary<uint, TxStreamConfig> streams = flow.GenTxStreamsConfigs(locked, false);

        Assert.Equal(locked.Keys, streams.Keys);
        Assert.All(streams.Values, s => Assert.Equal(1, s.Count));
    }

    [Fact]
    public void NewPerPortConfig_DefaultsFollowThePortSpeedAndKind()
    {
        PerPortConfig ppc = new PerPortConfig();
        ppc.InitConfig(1, 2, 3, 7, "card", "", "", "");
        ppc.SetToDefault(1000, Property());

        Assert.True(ppc.Dirty);
        Assert.Equal(0, ppc.TxStream.Count);
        Assert.Equal(1000, ppc.TxStream.total_line_rate);
        Assert.True(ppc.MediaType.Is_Auto && ppc.MediaType.Enable_Auto1GF && !ppc.MediaType.Enable_Auto10GF);
        RMModule_MEDIATYPE_T media = ppc.MediaType.ToNSConfig(Property().Media);
        Assert.Equal((ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_GE, media.mediatype);
        Assert.Equal((ushort)(RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX | RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX), media.capability);
        // The ping and ARP source MACs end in 1,2,3, the identifiers given to InitConfig.
        Assert.Equal(new byte[] { 0x00, 0x22, 0xA2, 1, 2, 3 }, ppc.PingIpv4.mac);
        Assert.Equal(new byte[] { 0x00, 0x22, 0xA2, 1, 2, 3 }, ppc.ARP.ToNSConfig().node_config[0].SA);
        // Clearing Dirty on the port config clears the dirty flags of its parts as well.
        ppc.Dirty = false;
        Assert.False(ppc.TxStream.dirty || ppc.ARP.dirty);
    }
}
