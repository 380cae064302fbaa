/*
 * Declares fixed-layout value types that mirror native byte layouts for chassis, board and port
 * commands and reports, for use with the interop marshaler. Every struct uses sequential layout
 * with Pack = 1, so fields sit back to back with no padding and each struct's size is the plain
 * sum of its fields. Nearly every struct opens with the same 4-byte header (a 2-byte chassis id,
 * then 1-byte board and port ids), so payload fields begin at offset 4. Fixed-size arrays are
 * inlined via ByValArray, and several command structs embed XMSModule_CHASSIS_PORTS_T, which in
 * turn repeats XMSModule_SIMPLETYPE_T.
 */
namespace BrineTia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Totals 64 bytes: the 8-byte header with generalstatus, ten ushorts (20), five uints (20),
    /// BackboneVersion (2), MAC (6), DetailError (4), then two trailing ushorts; reordering or
    /// resizing any field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_BOARDSTATUSREPORT_T
    {
        public ushort chassis_id;
        public byte board_id;
        public byte port_id;
        public uint generalstatus;
        public ushort FWMajorVersion;
        public ushort FWMinorVersion;
        public ushort PROMMajorVersion;
        public ushort PROMMinorVersion;
        public ushort HWMajorVersion;
        public ushort HWMinorVersion;
        public ushort HWBuildNo;
        public ushort FWBuildNo;
        public ushort PROMBuildNo;
        public ushort PCBVersion;
        public uint HWDate;
        public uint PROMDate;
        public uint FWDate;
        public uint Temperature;
        public uint ModuleName;
        public ushort BackboneVersion;
        /// <summary>
        /// ByValArray fields are inlined at their declared length, so the array assigned here
        /// should have exactly 6 elements when the struct is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] MAC; // 6
        public uint DetailError;
        public ushort my_chassis_id;
        public ushort signature;
    }
    /// <summary>
    /// 1282 bytes: the 2-byte port_number followed by 320 inlined 4-byte SIMPLETYPE headers (40 * 8
    /// = 320, and 320 * 4 = 1280).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_CHASSIS_PORTS_T
    {
        public ushort port_number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40 * 8)]
        public XMSModule_SIMPLETYPE_T[] port; // 40 * 8
    }
    /// <summary>
    /// 92 bytes in all, with the same 4-byte header as the command structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_COUNTERREPORT_T
    {
        public ushort chassis_id;
        public byte board_id;
        public byte port_id;

        public ushort Volt_12;
        public ushort Volt_5;
        public ushort Volt_25;
        public ushort Volt_Vcc;

        /// <summary>
        /// The reserved arrays pin later fields to fixed offsets: Fan_0 lands at 20, Temperature_0
        /// at 52 and ReportVersion at 84, and changing any reserved length moves all of them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] reserved1;

        public ushort Fan_0;
        public ushort Fan_1;
        public ushort Fan_2;
        public ushort Fan_3;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public ushort[] reserved2;

        public ushort Temperature_0;
        public ushort Temperature_1;
        public ushort Temperature_2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public ushort[] reserved3;

        public uint ReportVersion;
        public uint Timestamp;
    }
    /// <summary>
    /// 8 bytes: the header plus addr, four raw bytes copied in array order with no byte swapping.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_DBGREADCFG_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] addr; // 4
    }
    /// <summary>
    /// 104 bytes; importfile is a fixed 100-byte inline buffer, so longer content cannot fit.
    /// XMSModule_DOWNLOADFW_T below has the identical layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_DOWNLOADFPGA_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] importfile; // 100
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_DOWNLOADFW_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] importfile; // 100
    }
    /// <summary>
    /// 10 bytes: the header followed by three ushorts; XMSModule_FWDOWNLOADREPOR_T has the same
    /// byte layout under different field names.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_FPGADOWNLOADREPOR_T
    {
        public ushort chassis_id;
        public byte board_id;
        public byte port_id;
        public ushort downloadstatus;
        public ushort downloadstep;
        public ushort downloadpercent;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_FWDOWNLOADREPOR_T
    {
        public ushort chassis_id;
        public byte board_id;
        public byte port_id;
        public ushort downloadstatus;
        public ushort sownloadstep;
        public ushort sownloadpercent;
    }
    /// <summary>
    /// 1326 bytes: the 4-byte header, the 1282-byte embedded port table at offset 4, then 40
    /// inlined slot_mediatype bytes starting at offset 1286.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_GLOBALCMD_MEDIATYPE_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public XMSModule_CHASSIS_PORTS_T ports;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] slot_mediatype; // 40
    }
    /// <summary>
    /// Matches the struct above up to offset 1286 but carries a single byte there, for 1287 bytes
    /// total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_GLOBALCMD_SINGLEMEDIATYPE_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public XMSModule_CHASSIS_PORTS_T ports;
        public byte slot_mediatype;
    }
    /// <summary>
    /// 1286 bytes: the header plus the embedded port table, the common prefix of the two media-type
    /// structs above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_GLOBALCMD_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public XMSModule_CHASSIS_PORTS_T ports;
    }
    /// <summary>
    /// 16 bytes: the header, then three uints at offsets 4, 8 and 12, written in the host's byte
    /// order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_MANUALCONFIG_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint fieldsindex;
        public uint value;
        public uint assistvalue;
    }
    /// <summary>
    /// 10 bytes: phy_addr at offset 4, phy_data at 6 and reg_addr at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_READPHYREPORT_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort phy_addr;
        public ushort phy_data;
        public ushort reg_addr;
    }
    /// <summary>
    /// 34 bytes: the header (4), lockchasid (4), five uint maps (20), password (4), and cmd as the
    /// last 2 bytes at offset 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_SETUPPORTSTATUS_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint lockchasid;
        public uint groupmembermap1;
        public uint groupmembermap2;
        public uint groupmembermap3;
        public uint groupmembermap4;
        public uint groupmembermap5;
        public uint password;
        public ushort cmd;
    }
    /// <summary>
    /// The bare 4-byte header that the other structs repeat inline; XMSModule_CHASSIS_PORTS_T holds
    /// 320 of these back to back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_SIMPLETYPE_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
    }
    /// <summary>
    /// 20 bytes: the header plus a 16-byte inline slotuserid buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_SLOTCONTROLBELONG_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] slotuserid; // 16
    }
    /// <summary>
    /// 44 bytes: the header plus one byte per entry in a 40-byte inline array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_SLOTCONTROL_POWER_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] slot; // 40
    }
    /// <summary>
    /// 22 bytes: the header, three 4-byte arrays and one 6-byte array, each copied byte for byte in
    /// array order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_STARTAUTOARPREPLY_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_mask; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gateway_IP; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA; // 6
    }
    /// <summary>
    /// 9 bytes; with Pack = 1 nothing pads after mode, so the struct ends on an odd size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_STARTCTRSTAT_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint interval;
        public byte mode;
    }
    /// <summary>
    /// 108 bytes: the header (4) and map (4), then five ushort[4] arrays (5 * 8 = 40) from offset
    /// 8, then five uint[3] arrays (5 * 12 = 60) from offset 48; each array should be allocated at
    /// its SizeConst length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_TRIGGERCONFIG_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint map;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] user_trigger; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] user1_trigger; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] user2_trigger; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] user3_trigger; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] user4_trigger; // 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] gapuser_trigger; // 3
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] gapuser1_trigger; // 3
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] gapuser2_trigger; // 3
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] gapuser3_trigger; // 3
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] gapuser4_trigger; // 3
    }
    /// <summary>
    /// 8 bytes: the header, phy_data at offset 4 and reg_addr at 6; unlike
    /// XMSModule_READPHYREPORT_T it has no phy_addr field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_WRITEPHY_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort phy_data;
        public ushort reg_addr;
    }
}
