/*
 * Runs the demo device backend end to end and checks how the report parser handles raw bytes. Each
 * NuDevice test calls Connect, which sets the static demo board list, records every event type in
 * events_ and connects to "demo". The test then locks ports, sets up tx entries or stream
 * counters, and calls Pump so the demo's timer can move the counters on before the asserts.
 * ParserByteOrderTests builds report buffers with Report and copies them into unmanaged memory
 * with Parse. It then calls Parser methods on that pointer. ChassisLinkTests checks that releasing
 * a RalteNor_Normal link a second time returns within a time limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using Xunit;

// The demo device keeps its board list in a static field and pumps window messages: these tests
// run alone.
[CollectionDefinition("BrineTia demo device", DisableParallelization = true)]
public class DemoDeviceCollection { }

[Collection("BrineTia demo device")]
public class DemoDeviceTests
{
    /// <summary>
    /// Chassis id used by every test. Bid matches the slot of the four-port board set in Connect,
    /// so (Cid, Bid, n) addresses that board's port n.
    /// </summary>
    const ushort Cid = 1;
    const byte Bid = 2;
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with an empty event list. The
    /// handler adds to it under a lock.
    /// </summary>
    readonly List<int> events_ = new List<int>();

    // A chassis control card (XM-2S8G, slot 18) and one Viscount x4T (four ports) in slot 2.
    NuDevice Connect()
    {
        // The demo counts on a WinForms timer, which ticks only on a thread with a message queue,
        // as the program's UI thread has.
        Application.DoEvents();
        // The board list is static, so each Connect call replaces what an earlier test left. It
        // must be set before ConnectNuServer runs.
        RalteNor_Demo.SetDemoBoards(new[] { new Board(Cid, 18, 0x30, "XM-2S8G", ""), new Board(Cid, Bid, 0xC9, "Viscount x4T", "") });
        var device = new NuDevice();
        // Only e.type is kept. The tests look for ConnectAck, FetchInfoFinished and MainCounter
        // among the recorded types.
        device.EventHandler += (s, e) => { lock (events_) events_.Add(e.type); };
        Assert.True(device.ConnectNuServer("demo"));
        return device;
    }

    // The timer ticks once a second.
    static void Pump(int ms)
    {
        // Sleeps 20 ms between DoEvents calls so the loop does not spin. The loop runs until the
        // wall-clock deadline, so a 2300 ms wait spans at least two one-second ticks.
        for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(20))
            Application.DoEvents();
    }

    [Fact]
    public void ConnectGivesTheChosenBoardsPorts()
    {
        NuDevice device = Connect();
        var ports = device.GetAllPorts();
        // Ports are filtered to board Bid so the slot-18 control card is left out. The sort makes
        // the check independent of the order GetAllPorts returns.
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, ports.Where(p => p.bid == Bid).Select(p => p.pid).OrderBy(p => p).ToArray());
        Assert.All(ports.Where(p => p.bid == Bid), p => Assert.Equal(0xC9, p.CardType));
        // Both events are asserted right after Connect returns, with no pumping, so they must
        // arrive during the connect itself.
        Assert.Contains((int)NuDevice.EventType.ConnectAck, events_);
        Assert.Contains((int)NuDevice.EventType.FetchInfoFinished, events_);
        device.DisconnectNuServer();
    }

    [Fact]
    public void StreamOnOnePortCountsTxThereAndRxOnItsPartner()
    {
        NuDevice device = Connect();
        PortBase[] pair = { new PortBase(Cid, Bid, 1), new PortBase(Cid, Bid, 2) };
        Assert.True(device.LockPorts(pair));
        Assert.True(device.IsPortMyLock(Cid, Bid, 1) && device.IsPortMyLock(Cid, Bid, 2));
        // Port 3 was not in the locked pair, which shows that IsPortMyLock answers for each port
        // on its own.
        Assert.False(device.IsPortMyLock(Cid, Bid, 3));

        var entry = Utility.InitStructure(new RMModule_FILLTXPKT_ADDENTRY_EX_T());
        entry.chasid = Cid; entry.boardid = Bid; entry.portid = 1;
        // A single entry on port 1: 60-byte packet, CRC added, one loop, frame gap 96.
        entry.packet_len = 60; entry.add_crc = 1; entry.loop_cnt = 1; entry.frame_gap = 96;
        Assert.True(device.SetTxConfig(Cid, Bid, 1, Utility.InitStructure(new RMModule_FILLTXPKT_TXCONFIG_T())));
        Assert.True(device.AddEntryEx(Cid, Bid, 1, entry));
        // Main counters are started on both ports so that port 2's receive count can be read as
        // well.
        foreach (PortBase p in pair)
            Assert.True(device.StartMainCounter(p.cid, p.bid, p.pid));
        var start = new RMModule_STARTTXPKT_T { chasid = Cid, boardid = Bid, portid = 1, start_tx = 1 };
        Assert.True(device.LocalStartTx(Cid, Bid, 1, start));
        // 2300 ms covers at least two timer ticks, so the counters have been refreshed after the
        // start.
        Pump(2300);

        Assert.Equal(NuDevice.Port.TxState.Start, device.GetTxState(Cid, Bid, 1));
        ulong tx = device.GetCounter(Cid, Bid, 1).cnt.TxPkt;
        Assert.True(tx > 0);
        Assert.Equal(0ul, device.GetCounter(Cid, Bid, 2).cnt.TxPkt);
        // Port 2 never sends, yet it counts good received packets. These are the frames from port
        // 1 that the demo delivers to its partner.
        Assert.True(device.GetCounter(Cid, Bid, 2).cnt.RxGoodpkt > 0);
        Assert.Contains((int)NuDevice.EventType.MainCounter, events_);

        Assert.True(device.LocalStopTx(Cid, Bid, 1));
        Assert.Equal(NuDevice.Port.TxState.Stop, device.GetTxState(Cid, Bid, 1));
        ulong stopped = device.GetCounter(Cid, Bid, 1).cnt.TxPkt;
        Pump(1300);
        // The count read right after the stop must hold through one more tick of 1300 ms. This
        // shows the demo adds nothing to a stopped port.
        Assert.Equal(stopped, device.GetCounter(Cid, Bid, 1).cnt.TxPkt);
        device.DisconnectNuServer();
    }

    [Fact]
    public void RxStreamCountsSixtyFourBytesAPacketAndClearsToZero()
    {
        NuDevice device = Connect();
        Assert.True(device.LockPorts(new[] { new PortBase(Cid, Bid, 1) }));
        var sc = Utility.InitStructure(new RMModule_SETSTREAMCOUNTER_T());
        // Bit 0 of the first map byte selects stream 0, the index later read back with
        // GetRxStreamCounter(..., 0).
        sc.chasid = Cid; sc.boardid = Bid; sc.portid = 1; sc.RXUSCReportMap0[0] = 1;
        Assert.True(device.SetStreamCounter(Cid, Bid, 1, sc));
        Assert.True(device.StartStreamCounter(Cid, Bid, 1));
        // Tx starts here without SetTxConfig or AddEntryEx, and the test still expects received
        // stream counts.
        Assert.True(device.LocalStartTx(Cid, Bid, 1, new RMModule_STARTTXPKT_T { chasid = Cid, boardid = Bid, portid = 1, start_tx = 1 }));
        Pump(3300);
        var rx = device.GetRxStreamCounter(Cid, Bid, 1, 0).cnt.rx_general_stream_cnt;
        Assert.True(rx.RxPkt > 0);
        // Every packet counts 64 bytes. For example, 10 packets must show 640 bytes.
        Assert.Equal(rx.RxPkt * 64, rx.RxByte);

        Assert.True(device.LocalStopTx(Cid, Bid, 1));
        Assert.True(device.ClearStreamCounter(Cid, Bid, 1));
        Pump(1300);
        // The zero is read after another tick, so the clear must hold once tx has stopped.
        Assert.Equal(0ul, device.GetRxStreamCounter(Cid, Bid, 1, 0).cnt.rx_general_stream_cnt.RxByte);
        device.DisconnectNuServer();
    }

    [Fact]
    public void RxStreamRowIsKeptAtItsIndexWhenTheIndexesDoNotStartAtZero()
    {
        // HandleReport_Scnt is used directly, with no device or connection.
        var scnt = new HandleReport_Scnt();
        var sc = Utility.InitStructure(new RMModule_SETSTREAMCOUNTER_T());
        sc.RXUSCReportMap0[1] = 0x03;  // streams 8 and 9
        scnt.SetStreamCounter(sc);
        var row = new PORT_STREAM_COUNTERREPORT_T { type = 3, index = 9 };
        row.rx_general_stream_cnt.RxPkt = 5;
        scnt.SetScntReport(new[] { row }, 0, 0, 1);
        // The single row carries index 9 and must be stored at rx_scnt[9]. It must not go to the
        // first slot of the enabled streams, which is stream 8.
        Assert.Equal(5ul, scnt.rx_scnt[9].cnt.rx_general_stream_cnt.RxPkt);
    }

    // Entries 0 to n-1, each pointing to the next and the last back to the first.
    static RMModule_FILLTXPKT_ADDENTRY_EX_T[] Chain(int n)
    {
        var entries = new RMModule_FILLTXPKT_ADDENTRY_EX_T[n];
        for (int i = 0; i < n; i++)
        {
            entries[i] = Utility.InitStructure(new RMModule_FILLTXPKT_ADDENTRY_EX_T());
            entries[i].chasid = Cid; entries[i].boardid = Bid; entries[i].portid = 1;
            // next_index wraps by modulo. For n = 3 the links are 0 to 1, 1 to 2 and 2 to 0.
            entries[i].entry_index = (uint)i; entries[i].next_index = (ushort)((i + 1) % n);
            entries[i].packet_len = 60; entries[i].add_crc = 1; entries[i].loop_cnt = 1; entries[i].frame_gap = 96;
        }
        return entries;
    }

    [Fact]
    public void FewerStreamsAppliedWhileSendingKeepTheTxGoing()
    {
        NuDevice device = Connect();
        Assert.True(device.LockPorts(new[] { new PortBase(Cid, Bid, 1) }));
        Assert.True(device.SetTxConfig(Cid, Bid, 1, Utility.InitStructure(new RMModule_FILLTXPKT_TXCONFIG_T())));
        Assert.True(device.AddEntryEx(Cid, Bid, 1, Chain(3)));
        // end_entry_index 2 is the last entry of the three-entry chain.
        Assert.True(device.LocalStartTx(Cid, Bid, 1, new RMModule_STARTTXPKT_T { chasid = Cid, boardid = Bid, portid = 1, end_entry_index = 2, start_tx = 1 }));
        // As the program applies a stream list while the port sends: entry 2 stays from before, and
        // the start still ends there.
        var apply = System.Threading.Tasks.Task.Run(() => device.AddEntryEx(Cid, Bid, 1, Chain(2)));
        // The apply runs on a pool thread with a 10-second limit. If AddEntryEx hangs while the
        // port sends, the test fails instead of blocking.
        Assert.True(apply.Wait(10000) && apply.Result);
        // After the shorter list is applied, the port must still be sending.
        Assert.Equal(NuDevice.Port.TxState.Start, device.GetTxState(Cid, Bid, 1));
        device.DisconnectNuServer();
    }
}

public class ParserByteOrderTests
{
    static T Parse<T>(byte[] pkt, Func<IntPtr, uint, T> parse)
    {
        // Parser methods take a pointer and a length. The buffer is freed in finally even when the
        // parse throws.
        IntPtr buf = Marshal.AllocHGlobal(pkt.Length);
        try
        {
            Marshal.Copy(pkt, 0, buf, pkt.Length);
            return parse(buf, (uint)pkt.Length);
        }
        finally { Marshal.FreeHGlobal(buf); }
    }

    // Reports come in network byte order: the 16-bit command id at offset 0 and the body at offset 20.
    static byte[] Report(ushort cmdid, params byte[] body)
    {
        // Bytes 2 to 19 stay zero. Only the command id and the body are filled.
        var pkt = new byte[20 + body.Length];
        pkt[0] = (byte)(cmdid >> 8); pkt[1] = (byte)cmdid;
        body.CopyTo(pkt, 20);
        return pkt;
    }

    [Fact]
    public void MultiByteFieldsAreSwappedAndSingleBytesKept()
    {
        // Two-byte fields are read big-endian: 0x01,0x02 gives chasid 0x0102, 0x40,0x0B gives
        // linkstatus 0x400B, and 0x00,0x01 gives force_flag 1. boardid 3 and portid 4 are single
        // bytes.
        var link = Parse(Report(0x80FC, 0x01, 0x02, 3, 4, 0x40, 0x0B, 0x00, 0x01, 0, 0, 0, 0), Parser.Parse_LinkStatus);
        Assert.Equal(0x0102, link.chasid);
        Assert.Equal(3, link.boardid);
        Assert.Equal(4, link.portid);
        Assert.Equal(0x400B, link.linkstatus);
        Assert.Equal(1, link.force_flag);
    }

    [Fact]
    public void FourPortSlotConfigKeepsItsLastTwoPortsOnTheWire()
    {
        var slot = Utility.InitStructure(new Config_Chasid());
        slot.config_4port.begin_entry_index_p2 = 3;
        slot.config_4port.delay_p3 = 4;
        IntPtr buf = Marshal.AllocHGlobal(Marshal.SizeOf(slot));
        try
        {
            Marshal.StructureToPtr(slot, buf, false);
            // The marshalled layout must put begin_entry_index_p2 at byte 20 and delay_p3, as a
            // 16-bit value, at byte 38. A layout change that moves either field fails here.
            Assert.Equal(3, Marshal.ReadByte(buf, 20));
            Assert.Equal(4, Marshal.ReadInt16(buf, 38));
        }
        finally { Marshal.FreeHGlobal(buf); }
    }

    [Fact]
    public void ReportOfAnotherCommandIsNotParsed()
    {
        // 0xFC80 is 0x80FC with its bytes swapped, so this id would match only if it were read
        // little-endian. All-zero fields show the report was rejected.
        var link = Parse(Report(0xFC80, 0x01, 0x02, 3, 4, 0x40, 0x0B, 0x00, 0x01, 0, 0, 0, 0), Parser.Parse_LinkStatus);
        Assert.Equal(0, link.chasid);
        Assert.Equal(0, link.linkstatus);
    }

    [Fact]
    public void QueryReportCountIsBigEndianAndStopsAtTheBufferEnd()
    {
        // Three ports announced, two present: chassis 0x0001, boards 2, ports 1 and 2, card 0xC9.
        byte[] body = { 0x00, 0x03, 0x00, 0x01, 2, 1, 0xC9, 0, 0x00, 0x01, 2, 2, 0xC9, 1 };
        // The count 0x0003 announces three ports, but the body has only 12 bytes after the count.
        // At six bytes a port that is two ports, so two are returned.
        var ports = Parse(Report(0x80FE, body), Parser.Parse_QueryReport);
        Assert.Equal(2, ports.Length);
        Assert.Equal(1, ports[1].chasid);
        Assert.Equal(2, ports[1].portid);
        Assert.Equal(1, ports[1].portstatus);
        // With 65535 ports announced and the same two present, the parse returns no ports at all.
        body[0] = body[1] = 0xFF;
        ports = Parse(Report(0x80FE, body), Parser.Parse_QueryReport);
        Assert.Empty(ports);
    }
}

public class ChassisLinkTests
{
    // Each client query takes a while, so commands are still queued when the link is released.
    class SlowChassis : RalteNor_Normal { public override byte Nu_SYS_QueryNumOfClient() { Thread.Sleep(20); return 0; } }

    [Fact]
    public void ReleasingTheLinkAgainReturnsThoughCommandsWereLeftQueued()
    {
        var link = new SlowChassis();
        // Init gets a send callback that does nothing, so no traffic leaves the test.
        Assert.True(link.Init((buffer, len) => { }));
        for (int i = 0; i < 5; i++)
            link.Send(1, 2, 1, 0xC9, CmdID.GET_CLIENT_NUM, false);
        link.Release();
        // The second Release runs on a task with a 3-second limit. If releasing again blocks, the
        // test fails instead of hanging.
        Assert.True(System.Threading.Tasks.Task.Run(() => link.Release()).Wait(3000));
    }
}
