/*
 * Defines card type 0x0037, a two-port card with line rates from 10 to 1000, registered by
 * AllPortsProperties.RegisterAllCards for NuStreams. GenProperty starts from a default
 * PortProperty and assigns settings in groups: stream limits, media and master/slave options, port
 * config, capture, clock test, valid versions, latency offsets, PHY, Lrpg and PhyBrief. Fields it
 * does not assign keep the constructor's values. Each call returns a new object, which the
 * registry's version and useable setters later change in place.
 */
using static BrineTia.Property_PhyRegister;
using BrineTia;

namespace BrineTia
{
    /// <summary>
    /// Two-port card up to 1G, set field by field rather than with an initializer.
    /// </summary>
    class Properties_RM731
    {
        /// <summary>
        /// Must stay equal to CardTypeID below, since the registry keys by CardID and
        /// GetAllUseableSubCards deduplicates by CardTypeID.
        /// </summary>
        public static ushort CardID { get { return 0x0037; } }
        public static PortProperty GenProperty() 
        {
            PortProperty property = new PortProperty();            
            property.CardTypeID = 0x0037;
            property.CardName = "XM-RM731";
            property.TotalPortNumber = 2;
            
            // Among these definitions only RM731 sets the entry count, UDF length, IPv6, error
            // modes and HV address options; RM661, RM671 and RM681 keep the constructor's values.
            property.TxStream.MaxEntryNumber = 256;
            property.TxStream.MaxUDFLength = 2048;
            property.TxStream.UseIPv6 = true;
            property.TxStream.UseErrorMode_Dribble = true;
            property.TxStream.UseErrorMode_Alignment = true;
            property.TxStream.UseHV_DIP = true;
            property.TxStream.UseHV_SIP = true;
            // Transmit packet limit of 2^48.
            property.TxStream.MaxTxTotalPkt = 0x0001000000000000;
            property.TxStream.MinLineRate = 10;
            property.TxStream.MaxLineRate = 1000;

            // 1G is offered in full duplex only: UseAuto1GH is false and no forced 1G half-duplex
            // flag is set, while 10M and 100M are offered in both duplex modes.
            property.Media.UseAuto = true;
            property.Media.UseAuto10MH = true;
            property.Media.UseAuto10MF = true;
            property.Media.UseAuto100MH = true;
            property.Media.UseAuto100MF = true;
            property.Media.UseAuto1GH = false;
            property.Media.UseAuto1GF = true;
            property.Media.UseAuto10GF = false;
            property.Media.UseForce = true;
            property.Media.UseForce10MH = true;
            property.Media.UseForce10MF = true;
            property.Media.UseForce100MH = true;
            property.Media.UseForce100MF = true;
            property.Media.UseForce1GF = true;
            property.Media.UseForce10GF = false;
            property.Media.UseLinkUpDown = true;
            property.Media.UseMDIX = true;
            property.Media.UseForceMDI_X = true;
            property.Media.UseCopperFiber_1G = true;
            
            // Master/slave can be chosen at 1G. With auto-negotiation all three choices are
            // offered; with forced speed only manual master or slave is, because
            // Use_AutoDetect_With_Force is false.
            property.Media.UseMasterSlave = true;
            property.Media.Use_AutoDetect = true;
            property.Media.Use_ManualMaster = true;
            property.Media.Use_ManualSlave = true;
            property.Media.Use_MasterSlave_With_1G = true;
            
            property.Media.Use_AutoDetect_With_Auto = true;
            property.Media.Use_ManualMaster_With_Auto = true;
            property.Media.Use_ManualSlave_With_Auto = true;
            property.Media.Use_AutoDetect_With_Force = false;
            property.Media.Use_ManualMaster_With_Force = true;
            property.Media.Use_ManualSlave_With_Force = true;

            property.PortConfig.UseForceAllToRandomLength = true;
            property.PortConfig.UseSoftRandomLength = false;
            property.PortConfig.UseElongatedGapPPM = false;
            property.PortConfig.UseDeficitIdleCount = false;
            
            // EnableAll turns on every capture flag, and then UseCapMode is turned back off below,
            // so that order has to stay.
            property.Capture.EnableAll();
            // One capture read address per port. The array is sized from TotalPortNumber, so the
            // port count must be set before this line and must match the two addresses written
            // next.
            property.Capture.Read_Cap_Address = new uint[property.TotalPortNumber];
            property.Capture.Read_Cap_Address[0] = 0x410000C0;
            property.Capture.Read_Cap_Address[1] = 0x430000C0;
            property.Capture.UseCapMode = false;
            // 32 * 1024 = 32768 captured packets at most.
            property.Capture.max_cap_pkt_num = 32 * 1024;
            
            // Clock testing covers 100M and 1G only.
            property.ClockTest.Enable = true;
            property.ClockTest.Use100M = true;
            property.ClockTest.Use1G = true;
            
            // FPGA 3.0.3 here against 4.0.12 on the 10/100 cards, while FW and PROM match them at
            // 1.7.92 and 1.6.1. GetRequirementVersion reports these values until the
            // Set...ValidVersion methods overwrite them.
            property.Valid_Version_FPGA.Major = 3;
            property.Valid_Version_FPGA.Minor = 0;
            property.Valid_Version_FPGA.Build = 3;
            property.Valid_Version_FW.Major = 1;
            property.Valid_Version_FW.Minor = 7;
            property.Valid_Version_FW.Build = 92;
            property.Valid_Version_PROM.Major = 1;
            property.Valid_Version_PROM.Minor = 6;
            property.Valid_Version_PROM.Build = 1;

            property.SCnt.Latency_Offset_Map.Clear();
            // Keys 0x0000 to 0x000b follow RM661's grouping but take 57, 11 and 9. No entries
            // exist for 0x000c to 0x000f.
            property.SCnt.Latency_Offset_Map.Add(0x0000, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0001, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0004, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0005, 57);
            property.SCnt.Latency_Offset_Map.Add(0x0002, 11);
            property.SCnt.Latency_Offset_Map.Add(0x0003, 11);
            property.SCnt.Latency_Offset_Map.Add(0x0006, 11);
            property.SCnt.Latency_Offset_Map.Add(0x0007, 11);
            property.SCnt.Latency_Offset_Map.Add(0x0008, 9);
            property.SCnt.Latency_Offset_Map.Add(0x0009, 9);
            property.SCnt.Latency_Offset_Map.Add(0x000a, 9);
            property.SCnt.Latency_Offset_Map.Add(0x000b, 9);
            // Keys with the 0x8000 bit set are separate entries from 0x0008 to 0x000b and carry
            // their own offset of 6.
            property.SCnt.Latency_Offset_Map.Add(0x8008, 6);
            property.SCnt.Latency_Offset_Map.Add(0x8009, 6);
            property.SCnt.Latency_Offset_Map.Add(0x800a, 6);
            property.SCnt.Latency_Offset_Map.Add(0x800b, 6);
            
            property.Phy.PhySetupEnable = true;
            property.Phy.PhyType = PHYType.BCM5461S;
            property.Phy.PhyName = "BCM5461S";
            property.Phy.UseDeviceID = false;

            property.Lrpg.Enable = true;
            // Lrpg needs 1.9.50 and PhyBrief needs 1.9.52, both newer than Valid_Version_FW.
            property.Lrpg.Min_FW_Version.Major = 1;
            property.Lrpg.Min_FW_Version.Minor = 9;
            property.Lrpg.Min_FW_Version.Build = 50;

            property.PhyBrief.Enable = true;
            property.PhyBrief.Min_FW_Version.Major = 1;
            property.PhyBrief.Min_FW_Version.Minor = 9;
            property.PhyBrief.Min_FW_Version.Build = 52;
            property.PhyBrief.Copper_Link_Partner_Ability = 47;
            property.PhyBrief.Fiber_Link_Partner_Ability = 0;
            property.PhyBrief.PHY_Version = "0.0.1";
            return property;
        }
    }
}
