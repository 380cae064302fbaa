/*
 * Defines card type 0x0044, registered by AllPortsProperties.RegisterAllCards for NuStreams.
 * Unlike RM661 and RM671, it allows line rates from 10 to 100 and both auto-negotiated and forced
 * 10M and 100M in half and full duplex, with MDIX on but forced MDI/MDI-X off. CardUseable is not
 * set here, so it keeps PortProperty's default. GenProperty builds a new object per call, which
 * the registry's setters later change in place.
 */
using static BrineTia.Property_PhyRegister;
using BrineTia;

namespace BrineTia
{
    /// <summary>
    /// Four-port 10/100 card offering auto and forced half/full duplex plus MDIX.
    /// </summary>
    class Properties_RM681
    {
        /// <summary>
        /// Same value as CardTypeID below; the registry key and the sub-card deduplication key have
        /// to stay equal.
        /// </summary>
        public static ushort CardID { get { return 0x0044; } }
        public static PortProperty GenProperty() 
        {
            // All 1G and 10G flags stay false in both auto and forced mode, and MaxLineRate 100
            // equals MaxSpeed 100.
            PortProperty property = new PortProperty()
            {
                CardTypeID = 0x0044,
                CardName = "XM-RM681",
                TotalPortNumber = 4,
                TxStream =
                {
                    MaxPgLength = 9000,
                    MinLineRate = 10,
                    MaxLineRate = 100,
                },
                Media =
                {
                    MaxSpeed = 100,
                    UseAuto = true,
                    UseAuto10MH = true,
                    UseAuto10MF = true,
                    UseAuto100MH = true,
                    UseAuto100MF = true,
                    UseAuto1GH = false,
                    UseAuto1GF = false,
                    UseAuto10GF = false,
                    UseForce = true,
                    UseForce10MH = true,
                    UseForce10MF = true,
                    UseForce100MH = true,
                    UseForce100MF = true,
                    UseForce1GF = false,
                    UseForce10GF = false,
                    UseLinkUpDown = true,
                    UseMDIX = true,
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
                    UseCapMode = false
                },
                Counter =
                {
                    Use_SDFR = true
                },
                Valid_Version_FPGA = { Major = 4, Minor = 0, Build = 12 },
                Valid_Version_FW = { Major = 1, Minor = 7, Build = 92 },
                Valid_Version_PROM = { Major = 1, Minor = 6, Build = 1 },
            };
            // Clearing drops any entries already in the map, so only the eight keys added below
            // exist and keys 0x0008 and higher have no entry for this card.
            property.SCnt.Latency_Offset_Map.Clear();
            // The offsets differ from RM661 (140 and 27 instead of 57 and 26), so they cannot be
            // copied between cards.
            property.SCnt.Latency_Offset_Map.Add(0x0000, 140);
            property.SCnt.Latency_Offset_Map.Add(0x0001, 140);
            property.SCnt.Latency_Offset_Map.Add(0x0004, 140);
            property.SCnt.Latency_Offset_Map.Add(0x0005, 140);
            property.SCnt.Latency_Offset_Map.Add(0x0002, 27);
            property.SCnt.Latency_Offset_Map.Add(0x0003, 27);
            property.SCnt.Latency_Offset_Map.Add(0x0006, 27);
            property.SCnt.Latency_Offset_Map.Add(0x0007, 27);
            property.ARP.NodesNumber = 64;
            property.Phy.PhySetupEnable = true;
            // Same PHY as RM661 and RM671; PhyType and PhyName are set independently.
            property.Phy.PhyType = PHYType.IP101A;
            property.Phy.PhyName = "IP101";
            property.Phy.UseDeviceID = false;
            property.Lrpg.Enable = true;
            // Lrpg needs firmware 1.9.46 or newer, a separate field from Valid_Version_FW that
            // SetFWValidVersion leaves alone.
            property.Lrpg.Min_FW_Version.Major = 1;
            property.Lrpg.Min_FW_Version.Minor = 9;
            property.Lrpg.Min_FW_Version.Build = 46;
            property.PhyBrief.Enable = true;
            property.PhyBrief.Min_FW_Version.Major = 1;
            property.PhyBrief.Min_FW_Version.Minor = 9;
            property.PhyBrief.Min_FW_Version.Build = 67;
            // Here copper ability is nonzero and fiber ability is zero.
            property.PhyBrief.Copper_Link_Partner_Ability = 15;
            property.PhyBrief.Fiber_Link_Partner_Ability = 0;
            property.PhyBrief.PHY_Version = "0.0.1";
            return property;
        }
    }
}
