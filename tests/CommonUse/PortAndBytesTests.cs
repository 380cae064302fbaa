/*
 * Checks the byte-level helpers that the port and capture code build on: port and board
 * identifiers packed into integers, endian swaps and bit inversion, pcap files written whole or
 * appended through a memory-mapped file, and marshalling of structures with fixed-size arrays. It
 * also covers byte-array arithmetic on addresses and clipboard payload conversion. The tests share
 * no state. Each file test creates its own temporary file and deletes it in a finally block, so a
 * failing assertion still removes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CommonUse;
using CommonUse.APIDeclare;
using Xunit;

public class PortAndBytesTests
{
    [Fact]
    public void PortUid_RoundTripsThroughOutFields_AndSortsByChassisBoardPort()
    {
        PortBase p = new PortBase(0x0102, 3, 4);
        // The uid packs cid into the upper 16 bits, bid into the next byte and pid into the low
        // byte: 0x0102, 3, 4 gives 0x01020304.
        Assert.Equal(0x01020304u, p.uid);
        PortBase q = new PortBase();
        // The decoded parts go straight into the fields of a separate instance through out
        // parameters.
        PortBase.decodeUid(p.uid, out q.cid, out q.bid, out q.pid);
        Assert.Equal((0x0102, 3, 4), (q.cid, q.bid, q.pid));

        ushort cid; byte bid;
        Board.decodeMid(Board.encodeMid(7, 9), out cid, out bid);
        Assert.Equal((7, 9), (cid, bid));

        List<PortBase> ports = new List<PortBase> { new PortBase(2, 0, 0), new PortBase(1, 1, 0), new PortBase(1, 0, 9) };
        // Sorting by the packed uid orders by cid, then bid, then pid: (1,0,9)=0x00010009 <
        // (1,1,0)=0x00010100 < (2,0,0)=0x00020000.
        ports.Sort(new PortUIDSorter());
        Assert.Equal(new uint[] { 0x00010009, 0x00010100, 0x00020000 }, ports.Select(n => n.uid));
    }

    [Fact]
    public void GetUnselectPorts_MatchesByUidNotByInstance()
    {
        PortBase[] all = { new PortBase(1, 1, 1) { PortName = "A" }, new PortBase(1, 1, 2) { PortName = "B" } };
        // The excluded port is a new instance that only shares its uid with "A", so only a uid
        // comparison removes "A" and leaves "B".
        PortBase[] unsel = Helper_Port.GetUnselectPorts(all, new[] { new PortBase(1, 1, 1) });
        Assert.Equal("B", Helper_Port.PortsArrayToString(unsel));
    }

    [Fact]
    public void PairClone_CopiesBothEndpointsWithTheirAddress()
    {
        PortAddressPair a = new PortAddressPair(true, new PortAddress { index = 1, Address = "10.0.0.1" }, new PortAddress());
        // Changing the clone's left index leaves the original at 1, so the endpoint is copied, not
        // shared, and its address string comes across.
        PortAddressPair b = a.Clone();
        b.left_port.index = 5;
        Assert.Equal(1, a.left_port.index);
        Assert.Equal("10.0.0.1", b.left_port.Address);
    }

    [Fact]
    public void EndianSwaps_ReverseByteOrder()
    {
        Assert.Equal((ushort)0x3412, Helper_Endian.SwapUInt16(0x1234));
        Assert.Equal(0x78563412u, Helper_Endian.SwapUInt32(0x12345678));
        Assert.Equal(0xEFCDAB8967452301ul, Helper_Endian.SwapUInt64(0x0123456789ABCDEF));
    }

    [Fact]
    public void InvertingEveryBit_GivesTheComplementInTheSameByteOrder()
    {
        // With the range 0..15 every bit is flipped, so 0x1234 becomes its complement 0xEDCB with
        // no byte reordering.
        Assert.Equal((ushort)0xEDCB, Helper_Bit.InvertBits_UInt16(0x1234, 0, 15));
        Assert.Equal(0xEDCBA987u, Helper_Bit.InvertBits_UInt32(0x12345678, 0, 31));
        Assert.Equal(0xFEDCBA9876543210ul, Helper_Bit.InvertBits_UInt64(0x0123456789ABCDEF, 0, 63));
    }

    [Fact]
    public void PcapFile_SavedAndLoadedBack_ThroughStructMarshallingAndSwaps()
    {
        string file = Path.GetTempFileName();
        try
        {
            byte[] frame = Enumerable.Range(0, 60).Select(n => (byte)n).ToArray();
            // A 60-byte frame holding 0..59 is written as one record; reading it back must give
            // exactly one packet with the same bytes.
            Helper_WinPcap.SaveCapbufferToFile(frame, file);
            Assert.True(Helper_WinPcap.CheckPcapFileAvailable(file));
            Assert.Equal((uint)Helper_WinPcap.LinkType.Ethernet, Helper_WinPcap.GetPcapFileLinkType(file));
            Helper_WinPcap.Packet[] pkts;
            Assert.True(Helper_WinPcap.LoadFromPcapFile(file, out pkts));
            Assert.Equal(frame, Assert.Single(pkts).captured_buff);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void PcapMemoryMappedFile_OpenedAgain_AppendsAfterItsRecords()
    {
        string file = Path.GetTempFileName();
        // Only the unique name is kept, so Create starts with no file on disk.
        File.Delete(file);
        try
        {
            Helper_PcapMemoryMapedFile first = new Helper_PcapMemoryMapedFile();
            Assert.True(first.Create(file, 4, 8));
            // The first record carries the seconds value 10 and the appended one 20, so the read
            // order shows where the second write landed.
            first.Write(new byte[8], 10, 0, 8, 8);
            first.Close();

            Helper_PcapMemoryMapedFile again = new Helper_PcapMemoryMapedFile();
            Assert.True(again.Open(file));
            // SeekToEnd moves past the existing record so that the second write follows it instead
            // of overwriting it.
            again.SeekToEnd();
            again.Write(new byte[8], 20, 0, 8, 8);
            // Offset 24 is the size of the pcap global header, so reading starts at the first
            // record.
            again.Offset = 24;
            uint sec = 0, usec = 0, len = 0, cap = 0;
            List<uint> seconds = new List<uint>();
            for (int i = 0; i < 2; i++)
            {
                again.Read(new byte[8], ref sec, ref usec, ref len, ref cap);
                seconds.Add(sec);
            }
            again.Close();
            Assert.Equal(new uint[] { 10, 20 }, seconds);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct Inner { [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] b; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct Outer { public ushort id; public Inner inner; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct Flat { public byte lo, hi, b0, b1, b2; }

    [Fact]
    public void InitStructure_SizesNestedArrays_SoStructuresConvertByLayout()
    {
        // InitStructure allocates the nested fixed-size arrays, so marshalling gives exactly
        // Marshal.SizeOf bytes and IPV6 gets the length that Default gives it.
        RalteNor_LicenseCheck.EEPROM_Info_T e = Utility.InitStructure(new RalteNor_LicenseCheck.EEPROM_Info_T());
        Assert.Equal(Marshal.SizeOf(typeof(RalteNor_LicenseCheck.EEPROM_Info_T)), Utility.StructureToByte(e).Length);
        Assert.Equal(RalteNor_LicenseCheck.Default(new RalteNor_LicenseCheck.EEPROM_Info_T()).IPV6.Length, e.IPV6.Length);

        Outer o = Utility.InitStructure(new Outer { id = 0x0201 });
        o.inner.b[2] = 7;
        // With Pack=1 the two layouts line up byte for byte: id 0x0201 stored little-endian gives
        // lo=1 and hi=2, then the three inner bytes, of which b[2]=7.
        Flat f = Utility.StructureToStructure<Outer, Flat>(o);
        Assert.Equal((1, 2, 0, 7), (f.lo, f.hi, f.b0, f.b2));

        IntPtr p = Marshal.AllocHGlobal(5);
        try
        {
            Marshal.Copy(new byte[5], 0, p, 5);
            // The expected buffer shows the structure's first two bytes, 01 and 02, landing at
            // positions 1 and 2 of the zeroed block.
            Utility.StructureToIntPtr(o, p, 1, 2);
            Assert.Equal(new byte[] { 0, 1, 2, 0, 0 }, Utility.ReadBytesFromPtr(p, 5));
        }
        finally
        {
            Marshal.FreeHGlobal(p);
        }
    }

    [Fact]
    public void ByteArrayArithmetic_CarriesOrWrapsAsItsCallersNeed()
    {
        byte[] ip = { 10, 0, 1, 255 };
        Assert.Equal(new byte[] { 10, 0, 2, 1 }, Utility.ByteArrAdded(ip, 2));
        // Adding 5 at position 3 does not carry: 255 + 5 wraps to 4 and byte 2 stays 1.
        Assert.Equal(new byte[] { 10, 0, 1, 4 }, Utility.Plus1ByteToSpecifyPos(ip, 3, 5));
        // Subtracting 2 at position 2 wraps 1 to 255 and leaves the last byte alone; the unchanged
        // ip shows these calls return new arrays.
        Assert.Equal(new byte[] { 10, 0, 255, 255 }, Utility.Sub1ByteToSpecifyPos(ip, 2, 2));
        Assert.Equal(new byte[] { 10, 0, 1, 255 }, ip);
        Assert.Equal("0000101000000000", Utility.ByteArrayToBinaryString(new byte[] { 10, 0 }));
        // Conversion stops at the first zero byte, so the trailing 0x41 is dropped.
        Assert.Equal("SN01", Utility.ByteArrToString(new byte[] { 0x53, 0x4E, 0x30, 0x31, 0, 0x41 }));
    }

    [Fact]
    public void ColumnDrag_MovesOneElement()
    {
        List<int> l = new List<int> { 0, 1, 2, 3 };
        // The element at index 0 is moved to index 2: 0,1,2,3 becomes 1,2,0,3.
        Utility.RemoveElement(l, 0, 2);
        Assert.Equal(new[] { 1, 2, 0, 3 }, l);
        // Only the first match of 2 is dropped, so 1,3,2 remains and its first two items are 1,3.
        Assert.Equal(new[] { 1, 3 }, Utility.Remove1Element(new[] { 1, 2, 3, 2 }, n => n == 2).Take(2));
    }

    [Fact]
    public void Clipboard_OtherNamesKeepTheirPayloadKind()
    {
        byte[] mac = { 0, 1, 2, 3, 4, 5 };
        CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.MAC, new object[] { mac });
        Assert.True(CommonUse.Clipboard.IsMacCopied());
        Assert.Equal(mac, CommonUse.Clipboard.GetDataAsMACByteList()[0]);

        // The MACAddr kind carries text, yet GetDataAsMACByteList turns it into the same six bytes
        // as the raw MAC kind.
        CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.MACAddr, new object[] { "00-01-02-03-04-05" });
        Assert.Equal(mac, CommonUse.Clipboard.GetDataAsMACByteList()[0]);
        Assert.Equal("00-01-02-03-04-05", CommonUse.Clipboard.GetDataAsStringArr(CommonUse.Clipboard.DataType.MACAddr)[0]);
    }
}
