/*
 * Supplies the fixed definition of card type 0x0042 as a PortProperty, which
 * AllPortsProperties.RegisterAllCards stores under CardID when the device type is NuStreams.
 * GenProperty fills a new object in three steps: an object initializer for identity, stream,
 * media, capture, counter and version limits, then a rebuilt latency offset table, then ARP, PHY,
 * Lrpg and PhyBrief settings. Registry setters such as SetFWValidVersion or SetCardUseable change
 * the registered instance afterwards, not this code, so calling GenProperty again yields these
 * values once more.
 */
using static BrineTia.Property_PhyRegister;
using BrineTia;


namespace BrineTia
{
    /// <summary>
    /// Fixed four-port card that only supports forced 100M full duplex.
    /// </summary>
    class Properties_RM661
    {
        /// <summary>
        /// CardID and CardTypeID below hold the same value. RegisterCard keys the registry by
        /// CardID, while GetAllUseableSubCards deduplicates by CardTypeID, so the two have to
        /// change together.
        /// </summary>
        public static ushort CardID { get { return 0x0042; } }
        /// <summary>
        /// Each call starts from a new PortProperty instead of returning a cached one.
        /// </summary>
        public static PortProperty GenProperty() 
        {
            // The nested initializers assign into existing sub-objects, which PortProperty's
            // constructor must create.
            PortProperty property = new PortProperty()
            {
                CardTypeID = 0x0042,
                CardName = "XM-RM661",
                TotalPortNumber = 4,
                TxStream =
                {
                    MaxPgLength = 9000,
                    MinLineRate = 100,
                    MaxLineRate = 100,
                },
                Media =
                {
                    MaxSpeed = 100,
                    UseAuto = false,
                    UseAuto10MH = false,
                    UseAuto10MF = false,
                    UseAuto100MH = false,
                    UseAuto100MF = false,
                    UseAuto1GH = false,
                    UseAuto1GF = false,
                    UseAuto10GF = false,
                    UseForce = true,
                    UseForce10MH = false,
                    UseForce10MF = false,
                    UseForce100MH = false,
                    UseForce100MF = true,
                    UseForce1GF = false,
                    UseForce10GF = false,
                    UseLinkUpDown = true,
                    UseMDIX = false, 
                    UseForceMDI_X = false,
                    UseCopperFiber_1G = false
                },
                PortConfig =
                {
                    UseForceAllToRandomLength = false,
                    UseSoftRandomLength = false,
                    UseElongatedGapPPM = false,
                    UseDeficitIdleCount = false
                },
                Capture =
                {
                    IsStandardCard = true,
                    UseCapPause = true,
                    UseCapCRCError = true,
                    UseCapOverSize = true,
                    UseCapUnder64Bytes = true,
                    UseCapVLAN = true,
                    UseCapARP = true,
                    UseCapICMP = true,
                    UseCapIPv6 = false,
                    UseCapIPv4 = true,
                    UseCapIPv4ChecksumError = true,
                    UseCapUDP = true,
                    UseCapTCP = true,
                    UseCapSDFR_DIP = true,
                    UseCapSDFR_SIP = true,
                    UseCapSDFR_SIP_DIP = true,
                    UseCapMode = false,
                },
                Counter =
                {
                    Use_SDFR = true,
                },
                Valid_Version_FPGA = { Major = 4, Minor = 0, Build = 12 },
                Valid_Version_FW = { Major = 1, Minor = 7, Build = 92 },
                Valid_Version_PROM = { Major = 1, Minor = 6, Build = 1 },
            };
            // The map is cleared first so only these entries apply. Add throws on duplicate keys.
            property.SCnt.Latency_Offset_Map.Clear();
            // Offsets are grouped by key: 0x0000, 0x0001, 0x0004 and 0x0005 take 57; 0x0002,
            // 0x0003, 0x0006 and 0x0007 take 26; 0x0008 to 0x000b take 8; 0x000c to 0x000f take
            // 21. Keys are written out of numeric order, so a new key has to be checked against
            // the whole list before it is added.
            property.SCnt.Latency_Offset_Map.Add(0x0000, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0001, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0004, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0005, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0002, 26);
            property.SCnt.Latency_Offset_Map.Add(0x0003, 26);
            property.SCnt.Latency_Offset_Map.Add(0x0006, 26);
            property.SCnt.Latency_Offset_Map.Add(0x0007, 26);
            property.SCnt.Latency_Offset_Map.Add(0x0008, 8);
            property.SCnt.Latency_Offset_Map.Add(0x0009, 8);
            property.SCnt.Latency_Offset_Map.Add(0x000a, 8);
            property.SCnt.Latency_Offset_Map.Add(0x000b, 8);
            property.SCnt.Latency_Offset_Map.Add(0x000c, 21);
            property.SCnt.Latency_Offset_Map.Add(0x000d, 21);
            property.SCnt.Latency_Offset_Map.Add(0x000e, 21);
            property.SCnt.Latency_Offset_Map.Add(0x000f, 21);
            property.ARP.NodesNumber = 64;
            // PhyType and PhyName are assigned separately, so switching the PHY means updating
            // both.
            property.Phy.PhySetupEnable = true;
            property.Phy.PhyType = PHYType.IP101A;
            property.Phy.PhyName = "IP101";
            property.Phy.UseDeviceID = false;
            property.Lrpg.Enable = true;
            // This minimum firmware of 1.9.46 is a separate field from Valid_Version_FW (1.7.92).
            // SetFWValidVersion in AllPortsProperties writes only the latter and leaves this
            // threshold as set here.
            property.Lrpg.Min_FW_Version.Major = 1;
            property.Lrpg.Min_FW_Version.Minor = 9;
            property.Lrpg.Min_FW_Version.Build = 46;
            property.PhyBrief.Enable = true;
            // PhyBrief has its own minimum firmware of 1.9.67, later than the Lrpg minimum of
            // 1.9.46.
            property.PhyBrief.Min_FW_Version.Major = 1;
            property.PhyBrief.Min_FW_Version.Minor = 9;
            property.PhyBrief.Min_FW_Version.Build = 67;
            property.PhyBrief.Copper_Link_Partner_Ability = 0;
            // Fiber ability 8 with copper 0, unlike RM681, which uses copper 15 and fiber 0.
            property.PhyBrief.Fiber_Link_Partner_Ability = 8;
            property.PhyBrief.PHY_Version = "0.0.1";
            return property;
        }
    }
}
