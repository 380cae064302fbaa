/*
 * Checks jobs that go through the program's native declarations. A demo connection must yield a
 * readable EEPROM report on the control port. The rate conversion helpers must agree with each
 * other and leave their ref inputs unchanged. A pcap file written record by record must load back
 * both through Helper_WinPcap and through the declared read and seek calls.
 */
using System;
using System.IO;
using BrineTia;
using CommonUse;
using CommonUse.APIDeclare;
using Xunit;

// Jobs that rest on the native stand-ins of stubs/native, run through the program's own code.
public class NativeStandInTests
{
    [Fact]
    public void DemoConnectParsesTheEepromTheDemoWrote()
    {
        var device = new NuDevice(NuDevice.DeviceType.Knight);
        Assert.True(device.ConnectNuServer("demo"));
        NuDevice.Port ctrl = device.GetFirstControlPort();
        HandleReport_EEPROM eeprom = ctrl.eeprom_report;

        Assert.StartsWith("0KNS", eeprom.GetSN());
        // The last three MAC bytes must be the control port's own chassis, board and port ids.
        Assert.Equal(new byte[] { 0x00, 0x22, 0xA2, (byte)ctrl.cid, ctrl.bid, ctrl.pid }, eeprom.GetMAC());
        Assert.Equal("Normal", eeprom.HWLicenseType);
        Assert.Equal("Normal", eeprom.SWLicenseType);
        Assert.True(device.IsThisChassisUseable(ctrl.cid));
    }

    [Fact]
    public void RateConversionsAreEachOthersInverse()
    {
        double utilization = 50, line_rate = 500;
        // Utilization 50 and line rate 500 at speed 1000 with 64-byte packets must give the same
        // packet rate, and utilization must come back unchanged through its ref argument.
        ulong pps = Helper_StreamGapCal.UtilizationToPPS(1000, 64, ref utilization);
        Assert.Equal(pps, Helper_StreamGapCal.LineRateToPPS(1000, 64, ref line_rate));
        Assert.Equal(50, utilization);

        ulong back = pps;
        // The packet rate goes in by ref as a copy so it can be checked afterwards for being left
        // as it was.
        Assert.Equal(Helper_StreamGapCal.LineRateToIFG(1000, 64, ref line_rate), Helper_StreamGapCal.PPSToIFG(1000, 64, ref back));
        Assert.Equal(pps, back);
        Assert.Equal(500, line_rate);
        // A packet rate above what the line carries is capped at the full line rate.
        Assert.Equal(Helper_StreamGapCal.CalMaxPPS(1000, 64), Helper_StreamGapCal.CorrectInputPPS(1000, uint.MaxValue, 64));
    }

    [Fact]
    public void PcapWrittenThroughTheDeclarationsLoadsBack()
    {
        string file = Path.GetTempFileName();
        byte[] small = new byte[60], large = new byte[1514];
        small[59] = 0x5A;
        large[0] = 0xAB;
        // Each record gives data, seconds, microseconds, wire length and captured length; the
        // offset read in between is where the second record starts.
        int fd = RalteNor_libpcapfile.create_pcap_file(file);
        RalteNor_libpcapfile.write_pcap_file(fd, small, 1, 0, 64, small.Length);
        int second = RalteNor_libpcapfile.current_offset(fd);
        RalteNor_libpcapfile.write_pcap_file(fd, large, 2, 0, 1518, large.Length);
        RalteNor_libpcapfile.close_pcap_file(fd);
        try
        {
            Helper_WinPcap.Packet[] packets;
            Assert.True(Helper_WinPcap.LoadFromPcapFile(file, out packets));
            Assert.Equal(new[] { small, large }, Array.ConvertAll(packets, p => p.captured_buff));

            fd = RalteNor_libpcapfile.open_pcap_file(file);
            byte[] buff = new byte[65535];
            uint sec = 0, usec = 0;
            int len = 0, cap_len = 0;
            // Seeking to the saved offset skips the first record, so the next read returns the
            // 1514-byte frame with its wire length of 1518.
            RalteNor_libpcapfile.seek_pcap_file(fd, second);
            Assert.Equal(large.Length, RalteNor_libpcapfile.read_pcap_file(fd, buff, ref sec, ref usec, ref len, ref cap_len));
            Assert.Equal(new[] { 2u, 1518u, 0xABu }, new[] { sec, (uint)len, buff[0] });
            // A read past the last record returns 0.
            Assert.Equal(0, RalteNor_libpcapfile.read_pcap_file(fd, buff, ref sec, ref usec, ref len, ref cap_len));
            RalteNor_libpcapfile.close_pcap_file(fd);
        }
        finally
        {
            // Runs in finally, so the temporary file is removed even when an assertion fails.
            File.Delete(file);
        }
    }
}
