/*
 * Checks the protocol task pools against a demo device. Each test connects with Connect, registers
 * a port on a pool, sets its config, starts it, and then reads the pool's report and state or the
 * events it raised. The asserts read results straight after Start returns, so in demo mode they
 * expect each run to finish or settle inside that call. Every test except the last disconnects at
 * the end, and the last works only on a report file under a switched culture.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using Configuration;
using Task;
using Xunit;

// The protocol tasks on the demo device, as the controller drives them: through their pools.
[Collection("BrineTia demo device")]
public class TaskTests
{
    /// <summary>
    /// Collects the data of every event a pool raises. xUnit builds a new instance of the class for
    /// each test, so the list starts empty each time; the server test depends on that when it
    /// counts exactly one event.
    /// </summary>
    readonly List<CommonUseEventArgs> events_ = new List<CommonUseEventArgs>();

    /// <summary>
    /// Sets two demo boards, connects to the demo server and hands back the first port on board id
    /// 2. The xUnit collection keeps these tests from running in parallel, because the board list
    /// is set through a static call.
    /// </summary>
    static NuDevice Connect(out PortBase port)
    {
        Application.DoEvents();
        RalteNor_Demo.SetDemoBoards(new[] { new Board(1, 18, 0x30, "XM-2S8G", ""), new Board(1, 2, 0xC9, "Viscount x4T", "") });
        var device = new NuDevice();
        Assert.True(device.ConnectNuServer("demo"));
        // First throws if no port has bid 2, so a change to the demo board list fails here rather
        // than later.
        port = device.GetAllPorts().First(p => p.bid == 2);
        return device;
    }

    [Fact]
    public void PingInDemoModeReportsEveryConfiguredReply()
    {
        NuDevice device = Connect(out PortBase port);
        var pool = new PingIPv4TaskPool(device);
        pool.EventHandler += (s, e) => events_.Add(e);
        pool.AddPort(port);
        // The seven requests are expected back as seven ICMP replies in the report.
        var ping = new PingIPv4Config { ping_number = 7 };
        pool.SetConfig(port.cid, port.bid, port.pid, new ArpConfig(), ping);
        pool.Start(new[] { port });

        PingIPv4Task.Report report = pool.GetReport(port.cid, port.bid, port.pid);
        Assert.Equal(PingIPv4Task.Result.Pass, report.result);
        Assert.Equal(7u, report.icmp_reply);
        // The state is already Stop right after Start, so the demo ping must finish within Start.
        Assert.Equal(PingIPv4Task.State.Stop, pool.GetState(port.cid, port.bid, port.pid));
        Assert.Contains(events_, e => (e.data as PingIPv4Task.Report)?.result == PingIPv4Task.Result.Pass);
        device.DisconnectNuServer();
    }

    [Fact]
    public void PingClearReachesAPortThatWasDeletedAndAddedAgain()
    {
        NuDevice device = Connect(out PortBase port);
        var pool = new PingIPv4TaskPool(device);
        // The first round only adds the port; the second deletes it and adds it again, so Clear
        // must reach the entry that was added again, not the deleted one.
        for (int round = 0; round < 2; round++)
        {
            if (round == 1)
                pool.DelPort(port.cid, port.bid, port.pid);
            pool.AddPort(port);
            pool.SetConfig(port.cid, port.bid, port.pid, new ArpConfig(), new PingIPv4Config());
            pool.Start(new[] { port });
        }

        pool.Clear(port.cid, port.bid, port.pid);
        Assert.False(pool.GetReport(port.cid, port.bid, port.pid).HasResult());
        device.DisconnectNuServer();
    }

    [Fact]
    public void Dhcpv4ServerGrantsItsAddressRunsOnceAndRevokes()
    {
        NuDevice device = Connect(out PortBase port);
        var pool = new Dhcpv4ServerTaskPool(device);
        pool.EventHandler += (s, e) => events_.Add(e);
        pool.AddPort(port);
        var config = new Dhcpv4ServerConfig { client_ip = new byte[] { 10, 0, 0, 9 }, lease_time = 600 };
        pool.SetConfig(port.cid, port.bid, port.pid, config);
        pool.Start(new[] { port });
        // This second Start on a running server must be ignored; the count of one event below
        // proves it.
        pool.Start(new[] { port });

        Dhcpv4ServerTask.Report report = pool.GetReport(port.cid, port.bid, port.pid);
        Assert.Equal(1, events_.Count);
        Assert.Equal(Dhcpv4ServerTask.State.Start, pool.GetState(port.cid, port.bid, port.pid));
        Assert.Equal(new byte[] { 10, 0, 0, 9 }, report.Client_IP);
        // Lease_Time should be Start_Time plus lease_time, so 600 configured gives a 600 second
        // gap.
        Assert.Equal(600, (report.Lease_Time - report.Start_Time).TotalSeconds);

        // The report read earlier is asserted on again after Revoke and Stop, so the pool must
        // keep updating that same report object rather than replacing it.
        pool.Revoke_Client_IP(new[] { port });
        Assert.False(report.HasResult());
        Assert.Equal(Dhcpv4ServerTask.State.Start, report.state);
        pool.Stop(port.cid, port.bid, port.pid);
        Assert.Equal(Dhcpv4ServerTask.State.Stop, report.state);
        device.DisconnectNuServer();
    }

    [Fact]
    public void DhcpClientPoolsPassTheirTasksReportsOn()
    {
        NuDevice device = Connect(out PortBase port);
        var v4 = new Dhcpv4ClientTaskPool(device);
        var v6 = new Dhcpv6ClientTaskPool(device);
        v4.EventHandler += (s, e) => events_.Add(e);
        v6.EventHandler += (s, e) => events_.Add(e);
        v4.AddPort(port);
        v6.AddPort(port);
        v4.SetConfig(port.cid, port.bid, port.pid, new Dhcpv4ClientConfig());
        v6.SetConfig(port.cid, port.bid, port.pid, new Dhcpv6ClientConfig());
        v4.Start(new[] { port });
        v6.Start(new[] { port });

        Assert.Contains(events_, e => (e.data as Dhcpv4ClientTask.Report)?.HasResult() == true);
        Assert.Contains(events_, e => (e.data as Dhcpv6ClientTask.Report)?.HasResult() == true);
        // The DHCPv6 client reports a full IPv6 address, which is 16 bytes.
        Assert.Equal(16, v6.GetReport(port.cid, port.bid, port.pid).Client_IP.Length);
        device.DisconnectNuServer();
    }

    [Fact]
    public void ClockPoolFindsAReportHeldByALaterPort()
    {
        NuDevice device = Connect(out PortBase port);
        var pool = new ClockTestTaskPool(device);
        // All ports of board 2 are sorted by uid so that last is the one added last.
        PortBase[] ports = device.GetAllPorts().Where(p => p.bid == 2).OrderBy(p => p.uid).ToArray();
        foreach (PortBase p in ports)
            pool.AddPort(p);
        PortBase last = ports.Last();
        // Only the last port's report gets data, so ExistReport must look past the ports whose
        // reports are empty.
        pool.GetReport(last.cid, last.bid, last.pid).SetData(System.DateTime.Now, 25000062, 25.000062, 2.48);

        Assert.True(pool.ExistReport());
        device.DisconnectNuServer();
    }

    [Fact]
    public void RouterNatStartedAgainWhileItsDemoRunIsBusyIsIgnored()
    {
        NuDevice device = Connect(out PortBase port);
        var task = new RouterNatTask(device);
        task.SetConfig(new[] { new PerPortRouterNatConfig { cid = port.cid, bid = port.bid, pid = port.pid } }, new RouterNatConfig());
        task.Start();
        // The second Start comes while the first demo run is still busy and must leave it running.
        task.Start();

        Assert.True(task.IsRunning());
        task.Stop();
        // Waits for the run to end after Stop before disconnecting the device under it.
        while (task.IsRunning())
            System.Threading.Thread.Sleep(100);
        device.DisconnectNuServer();
    }

    [Fact]
    public void ClockReportSavedWhereCommasMarkDecimalsLoadsItsValuesBack()
    {
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        string file = System.IO.Path.GetTempFileName();
        try
        {
            // The de-DE culture writes the decimal point as a comma, so saving and loading must
            // both cope with it for the values to come back.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var report = new ClockTestTask.Report();
            report.SetData(System.DateTime.Now, 25000062, 25.000062, 2.48);
            report.SaveToFile_Csv(file, "KD", 25000000);
            var loaded = new ClockTestTask.Report();
            Assert.True(loaded.LoadFromFile_Csv(file, "KD"));
            // The values are compared to six decimal places.
            Assert.Equal(25.000062, loaded.cur_frequency, 6);
            Assert.Equal(2.48, loaded.result, 6);
        }
        finally
        {
            // Restores the thread's culture even when an assert fails, so later tests don't run
            // under de-DE.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            System.IO.File.Delete(file);
        }
    }
}
