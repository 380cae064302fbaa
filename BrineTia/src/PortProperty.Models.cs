/*
 * Builds a PortProperty profile for each card type that is described here. Each class exposes a
 * static CardID and a static GenProperty, which returns a new PortProperty whose CardTypeID equals
 * that CardID. Four base classes construct the object and fill in their own flags, limits, latency
 * offsets, PHY and version fields: Properties_Viscount_i4T, Properties_RM781, Properties_RM881 and
 * Properties_RM891. Each variant class calls its base's GenProperty, then overwrites the ID, the
 * name and whatever else differs. That can be a port count or a usability flag, or the whole media
 * setup in Properties_RM882. The static members are hidden with new, not overridden, so the
 * profile a caller gets depends only on the class name it calls through.
 */
using BrineTia;
using System.Windows.Forms;
using System.Xml.Serialization;
using CommonUse.NPOI2;
using System.Text.RegularExpressions;


namespace BrineTia
{
    /// <summary>
    /// Standalone profile with no subclasses. Its Media, PortConfig and Capture sections name more
    /// options than the RM781 profile does.
    /// </summary>
    class Properties_Viscount_i4T
    {
        /// <summary>
        /// Returns the same value that GenProperty writes into CardTypeID. If one is changed, the
        /// other must be changed too, or a card matched by this ID would report a different type.
        /// </summary>
        public static ushort CardID
        {
            get { return 0xDD; }
        }

        /// <summary>
        /// Builds a fresh PortProperty on every call. A caller can edit the result without
        /// affecting later calls.
        /// </summary>
        public static PortProperty GenProperty()
        {
            // Forms such as TxStream = { ... } are nested member initializers, not new objects.
            // They assign into the sub-objects PortProperty already holds, so any field not named
            // keeps PortProperty's default. Media allows 10M and 100M at half and full duplex,
            // plus 1G full, both auto and forced; 1G half and 10G are off. Only two UDF sizes are
            // enabled: 256 with 256 entries and 2K with 32 entries. default_cap_mode
            // PktLen_2032_PktNum_16 is one of the four capture buffer modes left true.
            PortProperty PP = new PortProperty()
            {
                CardTypeID = 0xDD,
                CardName = "Viscount i4T",
                TotalPortNumber = 4,
                CardUseable = false,
                TxStream = 
                { 
                    MinLineRate = 10,
                    MaxLineRate = 1000,
                    MinStepLength = 56,
                    MaxStepLength = 2044,
                },

                Media = 
                { 
                    UseAuto = true,
                    UseAuto10MH = true,
                    UseAuto10MF = true,
                    UseAuto100MH = true, 
                    UseAuto100MF = true, 
                    UseAuto1GH = false,
                    UseAuto1GF = true, 
                    UseAuto10GF = false, 

                    UseForce = true, 
                    UseForce10MH = true,
                    UseForce10MF = true, 
                    UseForce100MH = true, 
                    UseForce100MF = true, 
                    UseForce1GF = true, 
                    UseForce10GF = false, 

                    UseLinkUpDown = true,

                    UseMDIX = true, 
                    UseForceMDI_X = true, 
                    UseCopperFiber_1G = false, 

                    UseMasterSlave = true, 
                    Use_AutoMaster = true, 
                    Use_AutoSlave = true, 
                    Use_ManualMaster = true, 
                    Use_ManualSlave = true,
                    Use_MasterSlave_With_1G = true, 

                    Use_AutoDetect_With_Auto = false,
                    Use_AutoMaster_With_Auto = true,
                    Use_AutoSlave_With_Auto = true,
                    Use_ManualMaster_With_Auto = true,  // Allow to change PHY mode, otherwise auto mode.
                    Use_ManualSlave_With_Auto = true,   // Allow to change PHY mode, otherwise auto mode.

                    Use_AutoDetect_With_Force = false,
                    Use_AutoMaster_With_Force = true,
                    Use_AutoSlave_With_Force = true,
                    Use_ManualMaster_With_Force = true,
                    Use_ManualSlave_With_Force = true,

                    Default_MasterSlaveMode_Setting = (int)Property_MediaType.MasterSlave.AutoDetect,
                },
                
                PortConfig = 
                { 
                    UseForceAllToRandomLength = false,
                    UseSoftRandomLength = false,
                    UseElongatedGapPPM = false,
                    UseDeficitIdleCount = false,

                    UseTxOffset_45Bytes = true,
                    UseTxOffset_49Bytes = true,
                    UseTxOffset_65Bytes = true,

                    UseRxAuto_Check = true,
                    UseRxOffset_41Bytes = true, 
                    UseRxOffset_45Bytes = true, 
                    UseRxOffset_49Bytes = true, 
                    UseRxOffset_53Bytes = true, 
                    UseRxOffset_57Bytes = true, 
                    UseRxOffset_61Bytes = true, 
                    UseRxOffset_65Bytes = true, 
                    UseRxOffset_69Bytes = true,

                    UseUDFMode = true,
                    UseUdf__64_EntryNum_64 = false,
                    UseUdf_128_EntryNum_512 = false,
                    UseUdf_256_EntryNum_128 = false, 
                    UseUdf_256_EntryNum_256 = true, 
                    UseUdf_256_EntryNum_512 = false, 
                    UseUdf__2K_EntryNum_32 = true, 
                    UseUdf__2K_EntryNum_64 = false, 
                    UseUdf_16K_EntryNum_4 = false,

                    Default_EnableElongatedGap_Setting = true, 
                    Default_ppm_Setting = (int)Property_PortConfig.EnlongateGap.ppm_15, 
                    Use_ppm_120 = false,
                },

                Capture = 
                { 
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
                    UseCapMode = true,

                    UseCapMode_PktLen_2000_PktNum_4 = false,
                    UseCapMode_PktLen_2000_PktNum_32768 = false,  
                    UseCapMode_PktLen_2000_PktNum_32 = false, 
                    UseCapMode_PktLen_16004_PktNum_4 = false,
                    UseCapMode_PktLen_112_PktNum_256 = true,
                    UseCapMode_PktLen_240_PktNum_128 = true,
                    UseCapMode_PktLen_2032_PktNum_16 = true,
                    UseCapMode_PktLen_16368_PktNum_2 = true,

                    default_cap_mode = Property_Capture.CAP_BUFF_Mode.PktLen_2032_PktNum_16
                },

                ClockTest = 
                { 
                    Enable = true,
                    Use100M = true,  
                    Use1G = true,  
                },

                Counter = 
                { 
                    Use_SDFR = true, 
                },

                Loopback = 
                { 
                    Enable = false
                },

                Valid_Version_FPGA = 
                {
                    Major = 4,
                    Minor = 1,
                    Build = 3,
                },
                Valid_Version_FW = 
                {
                    Major = 1,
                    Minor = 7,
                    Build = 92,
                },
                Valid_Version_PROM = 
                {
                    Major = 1,
                    Minor = 6,
                    Build = 1,
                },
            };
            
            // Clearing first means the map ends up with exactly the entries added below, whatever
            // the PortProperty constructor put in it. Dictionary.Add throws on a key that is
            // already present.
            PP.SCnt.Latency_Offset_Map.Clear();
            // All sixteen keys from 0x0000 to 0x000F map to offset 0. They are added in the same
            // grouping Properties_RM781 uses for its nonzero offsets: 0, 1, 4, 5, then 2, 3, 6, 7,
            // then 8 to F.
            PP.SCnt.Latency_Offset_Map.Add(0x0000,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0001,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0004,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0005,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0002,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0003,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0006,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0007,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0008,0);
            PP.SCnt.Latency_Offset_Map.Add(0x0009,0);
            PP.SCnt.Latency_Offset_Map.Add(0x000A,0);
            PP.SCnt.Latency_Offset_Map.Add(0x000B,0);
            PP.SCnt.Latency_Offset_Map.Add(0x000C,0);
            PP.SCnt.Latency_Offset_Map.Add(0x000D,0);
            PP.SCnt.Latency_Offset_Map.Add(0x000E,0);
            PP.SCnt.Latency_Offset_Map.Add(0x000F,0);

            // Properties_RM781 also sets 64. The RM881 and RM891 profiles leave NodesNumber at the
            // PortProperty default.
            PP.ARP.NodesNumber = 64;

            // UseDeviceID is true and UseShadow is false here, the opposite of the
            // Properties_RM781 choice.
            PP.Phy.PhySetupEnable = true;
            PP.Phy.PhyType = Property_PhyRegister.PHYType.BCM50210S;
            PP.Phy.PhyName = "BCM50210S";
            PP.Phy.UseDeviceID = true;
            PP.Phy.UseShadow = false;

            return PP;
        }

    }
    /// <summary>
    /// Base profile for Properties_RM781L, Properties_RM78EP and Properties_RM7W1. Those variants
    /// change only the ID, the name and the CardUseable or IsLiteCard flags.
    /// </summary>
    class Properties_RM781
    {
        public static ushort CardID
        {
            get { return 0x35; }
        }

        /// <summary>
        /// Unlike the Viscount profile, this one leaves several fields at PortProperty's defaults:
        /// CardUseable, the step lengths, the Tx/Rx offset and UDF flags, the capture buffer modes,
        /// Loopback and the default master/slave mode. For master/slave it lists Use_AutoDetect
        /// instead of separate auto master and auto slave flags.
        /// </summary>
        public static PortProperty GenProperty()
        {
            // TxStream sets only the 10 to 1000 line-rate range. Capture turns on IsStandardCard
            // and turns off UseCapMode, so no buffer mode or default_cap_mode is chosen.
            PortProperty PP = new PortProperty()
            {
                CardTypeID = 0x35,
                CardName = "XM-RM781",
                TotalPortNumber = 4,
                TxStream = 
                { 
                    MinLineRate = 10,
                    MaxLineRate = 1000,
                },

                Media = 
                { 
                    UseAuto = true,
                    UseAuto10MH = true,
                    UseAuto10MF = true,
                    UseAuto100MH = true, 
                    UseAuto100MF = true, 
                    UseAuto1GH = false,
                    UseAuto1GF = true, 
                    UseAuto10GF = false, 

                    UseForce = true, 
                    UseForce10MH = true,
                    UseForce10MF = true, 
                    UseForce100MH = true, 
                    UseForce100MF = true, 
                    UseForce1GF = true, 
                    UseForce10GF = false, 

                    UseLinkUpDown = true,

                    UseMDIX = true, 
                    UseForceMDI_X = true, 
                    UseCopperFiber_1G = false, 

                    UseMasterSlave = true, 
                    Use_AutoDetect = true, 
                    Use_ManualMaster = true, 
                    Use_ManualSlave = true,
                    Use_MasterSlave_With_1G = true, 

                    Use_AutoDetect_With_Auto = true,
                    Use_ManualMaster_With_Auto = true,  // Allow to change PHY mode, otherwise auto mode.
                    Use_ManualSlave_With_Auto = true,   // Allow to change PHY mode, otherwise auto mode.

                    Use_AutoDetect_With_Force = false,
                    Use_ManualMaster_With_Force = true,
                    Use_ManualSlave_With_Force = true,
                },
                
                PortConfig = 
                { 
                    UseForceAllToRandomLength = false,
                    UseSoftRandomLength = false,
                    UseElongatedGapPPM = false,
                    UseDeficitIdleCount = false,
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

                ClockTest = 
                { 
                    Enable = true,
                    Use100M = true,  
                    Use1G = true,  
                },

                Counter = 
                { 
                    Use_SDFR = true, 
                },

                Valid_Version_FPGA = 
                {
                    Major = 4,
                    Minor = 1,
                    Build = 3,
                },
                Valid_Version_FW = 
                {
                    Major = 1,
                    Minor = 7,
                    Build = 92,
                },
                Valid_Version_PROM = 
                {
                    Major = 1,
                    Minor = 6,
                    Build = 1,
                },
            };

            // The Clear keeps this map to exactly the twelve keys below. Any duplicate Add would
            // throw.
            PP.SCnt.Latency_Offset_Map.Clear();
            // Keys 0x0000 to 0x000B: 0, 1, 4 and 5 get 57; 2, 3, 6 and 7 get 11; 8 to B get 9.
            // Keys 0x000C to 0x000F, present in the Viscount map, have no entry here.
            PP.SCnt.Latency_Offset_Map.Add(0x0000, 57);     // 0x39
            PP.SCnt.Latency_Offset_Map.Add(0x0001, 57);     // 0x39
            PP.SCnt.Latency_Offset_Map.Add(0x0004, 57);     // 0x39
            PP.SCnt.Latency_Offset_Map.Add(0x0005, 57);     // 0x39
            PP.SCnt.Latency_Offset_Map.Add(0x0002, 11);     // 0x0b
            PP.SCnt.Latency_Offset_Map.Add(0x0003, 11);     // 0x0b
            PP.SCnt.Latency_Offset_Map.Add(0x0006, 11);     // 0x0b
            PP.SCnt.Latency_Offset_Map.Add(0x0007, 11);     // 0x0b
            PP.SCnt.Latency_Offset_Map.Add(0x0008, 9);      // 0x09
            PP.SCnt.Latency_Offset_Map.Add(0x0009, 9);      // 0x09
            PP.SCnt.Latency_Offset_Map.Add(0x000A, 9);      // 0x09
            PP.SCnt.Latency_Offset_Map.Add(0x000B, 9);      // 0x09

            PP.ARP.NodesNumber = 64;

            // The PHY is looked up with shadow access rather than a device ID, the reverse of the
            // Viscount profile.
            PP.Phy.PhySetupEnable = true;
            PP.Phy.PhyType = Property_PhyRegister.PHYType.BCM5464;
            PP.Phy.PhyName = "BCM5464";
            PP.Phy.UseDeviceID = false;
            PP.Phy.UseShadow = true;

            // Of the profiles here, only this one and its variants turn on Osc.EnableSetting.
            PP.Osc.EnableSetting = true;
            // Lrpg carries its own minimum firmware, 1.9.46. This is kept separately from
            // Valid_Version_FW (1.7.92).
            PP.Lrpg.Enable = true;
            PP.Lrpg.Min_FW_Version.Major = 1;
            PP.Lrpg.Min_FW_Version.Minor = 9;
            PP.Lrpg.Min_FW_Version.Build = 46;

            // PhyBrief needs firmware 1.9.67 or later. Its copper mask is nonzero and its fiber
            // mask is zero, the mirror image of the Properties_RM881 settings.
            PP.PhyBrief.Enable = true;
            PP.PhyBrief.Min_FW_Version.Major = 1;
            PP.PhyBrief.Min_FW_Version.Minor = 9;
            PP.PhyBrief.Min_FW_Version.Build = 67;
            PP.PhyBrief.Copper_Link_Partner_Ability = 0x2F;
            PP.PhyBrief.Fiber_Link_Partner_Ability = 0x00;  // The port don't have fiber port.
            PP.PhyBrief.PHY_Version = "0.0.1";

            return PP;
        }

    }

    /// <summary>
    /// The base class only provides access to Properties_RM781.GenProperty. Because CardID and
    /// GenProperty are static and hidden with new, Properties_RM781L.GenProperty and
    /// Properties_RM781.GenProperty return different profiles.
    /// </summary>
    class Properties_RM781L : Properties_RM781
    {
        public static new ushort CardID
        {
            get { return 0x3B; }
        }

        /// <summary>
        /// Starts from the full RM781 profile, then marks the card unusable and lite. Latency map,
        /// PHY, Lrpg and PhyBrief settings are all inherited unchanged.
        /// </summary>
        public static new PortProperty GenProperty()
        {
            // The base profile must be built first, because the assignments below overwrite its
            // ID, name and flags.
            PortProperty PP = Properties_RM781.GenProperty();
            PP.CardTypeID = 0x3B;
            PP.CardName = "XM-RM781L";
            PP.CardUseable = false;
            PP.IsLiteCard = true;

            return PP;
        }

    }

    /// <summary>
    /// Variant of the RM781 profile that changes only the ID, the name and CardUseable.
    /// </summary>
    class Properties_RM78EP : Properties_RM781
    {
        public static new ushort CardID
        {
            get { return 0x90; }
        }

        /// <summary>
        /// Unlike Properties_RM781L, IsLiteCard is not set, so it stays as Properties_RM781 leaves
        /// it.
        /// </summary>
        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM781.GenProperty();
            PP.CardTypeID = 0x90;
            PP.CardName = "XM-RM78EP";
            PP.CardUseable = false;

            return PP;
        }

    }

    /// <summary>
    /// Variant of the RM781 profile with its own ID and name, marked unusable.
    /// </summary>
    class Properties_RM7W1 : Properties_RM781
    {
        public static new ushort CardID
        {
            get { return 0x46; }
        }

        /// <summary>
        /// Same pattern as Properties_RM78EP. Only the ID, the name and CardUseable differ from the
        /// RM781 profile.
        /// </summary>
        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM781.GenProperty();
            PP.CardTypeID = 0x46;
            PP.CardName = "XM-RM7W1";
            PP.CardUseable = false;

            return PP;
        }

    }

    /// <summary>
    /// Derives from Properties_RM882, which is declared further down; C# declaration order does not
    /// matter here. The result keeps the RM882 multi-speed media and four ports, not the 10G-only
    /// RM881 setup.
    /// </summary>
    class Properties_RM82EP : Properties_RM882
    {
        public static new ushort CardID
        {
            get { return 0x96; }
        }

        /// <summary>
        /// Marked unusable. IsLiteCard is left as the RM882 profile has it.
        /// </summary>
        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM882.GenProperty();
            PP.CardTypeID = 0x96;
            PP.CardName = "XM-RM82EP";
            PP.CardUseable = false;

            return PP;
        }

    }

    /// <summary>
    /// Base profile for 10G-only cards, with Properties_RM8812, Properties_RM881L, Properties_RM882
    /// and Properties_RM88EP built on top of it.
    /// </summary>
    class Properties_RM881
    {
        public static ushort CardID
        {
            get { return 0x58; }
        }

        /// <summary>
        /// Uses plain assignments after construction instead of an initializer. Order matters in
        /// two places: Read_Cap_Address is sized from TotalPortNumber, and Capture.EnableAll is
        /// followed by explicit capture flags.
        /// </summary>
        public static PortProperty GenProperty()
        {
            PortProperty PP = new PortProperty();
            PP.CardTypeID = 0x58;
            PP.CardName = "XM-RM881";
            PP.TotalPortNumber = 4;
            // Raises the Property_TxStream defaults: 512 entries instead of 64, and UDF length up
            // to 128 instead of 64.
            PP.TxStream.MaxEntryNumber = 512;
            PP.TxStream.MaxUDFLength = 128;
            PP.TxStream.UseIPv6 = true;
            PP.TxStream.GapUnitIsByte = true;
            // 0x1000000000000 is 2^48, which replaces the 2^40 default limit on total transmitted
            // packets.
            PP.TxStream.MaxTxTotalPkt = 0x1000000000000;
            // Both gap minimums become 64, replacing the defaults of 8 for MinGAPInterval and 88
            // for MinFrameGAP.
            PP.TxStream.MinGAPInterval = 64;
            PP.TxStream.MinFrameGAP = 64;
            // Min and max are both 10000, so the line rate has a single allowed value.
            // Properties_RM882 widens this back to 10 through 10000.
            PP.TxStream.MinLineRate = 10000;
            PP.TxStream.MaxLineRate = 10000;
            PP.TxStream.ModifyPacketLengthWhenNoCRC = true;

            // Only 10G full duplex is offered, in both auto and forced modes. MDIX options are
            // turned off.
            PP.Media.MaxSpeed = 10000;
            PP.Media.UseAuto = true;
            PP.Media.UseAuto10MH = false;
            PP.Media.UseAuto10MF = false;
            PP.Media.UseAuto100MH = false;
            PP.Media.UseAuto100MF = false;
            PP.Media.UseAuto1GH = false;
            PP.Media.UseAuto1GF = false;
            PP.Media.UseAuto10GF = true;
            PP.Media.UseForce = true;
            PP.Media.UseForce10MH = false;
            PP.Media.UseForce10MF = false;
            PP.Media.UseForce100MH = false;
            PP.Media.UseForce100MF = false;
            PP.Media.UseForce1GF = false;
            PP.Media.UseForce10GF = true;
            PP.Media.UseLinkUpDown = true;
            PP.Media.UseMDIX = false;
            PP.Media.UseForceMDI_X = false;
            PP.Media.UseCopperFiber_1G = false;

            PP.PortConfig.UseForceAllToRandomLength = true;
            PP.PortConfig.UseSoftRandomLength = true;
            PP.PortConfig.UseElongatedGapPPM = true;
            PP.PortConfig.UseDeficitIdleCount = true;
            PP.PortConfig.UseUDFMode = true;
            PP.PortConfig.UseBert = false;
            PP.PortConfig.UseSFPNetworkDriverMode = true;
            // Max_Rx_bitrate_Unit here and Counter.Line_Rate_Unit below both use 8.
            PP.PortConfig.Max_Rx_bitrate_Unit = 8;
            PP.PortConfig.UseUdf_128_EntryNum_512 = true; // enable UDF setting 128+512
            PP.PortConfig.UseUdf__2K_EntryNum_32 = true; // enable UDF setting 2K+32
            PP.PortConfig.UseUdf_16K_EntryNum_4 = true; // enable UDF setting 16k+4
            PP.PortConfig.Default_EnableElongatedGap_Setting = true;

            // The explicit capture flags below come after EnableAll, so they override whatever it
            // set. Moving EnableAll later would undo them.
            PP.Capture.EnableAll();
            // Sized from TotalPortNumber, which must already be 4. The four assignments below fill
            // indexes 0 to 3, so adding a port means changing both places.
            PP.Capture.Read_Cap_Address = new uint[PP.TotalPortNumber];
            PP.Capture.Read_Cap_Address[0] = 0x08001000;
            PP.Capture.Read_Cap_Address[1] = 0x08001001;
            PP.Capture.Read_Cap_Address[2] = 0x08001002;
            PP.Capture.Read_Cap_Address[3] = 0x08001003;
            PP.Capture.dbp_data_to_cap_cnt_must_be_converted = false;
            // Only two buffer modes are enabled: 2000-byte packets times 32, and 16004-byte
            // packets times 4.
            PP.Capture.UseCapMode = true;
            PP.Capture.UseCapMode_PktLen_2000_PktNum_4   = false;
            PP.Capture.UseCapMode_PktLen_2000_PktNum_32768 = false;
            PP.Capture.UseCapMode_PktLen_2000_PktNum_32   = true;
            PP.Capture.UseCapMode_PktLen_16004_PktNum_4  = true;
            PP.Capture.UseCapMode_PktLen_112_PktNum_256  = false;
            PP.Capture.UseCapMode_PktLen_240_PktNum_128  = false ;
            PP.Capture.UseCapMode_PktLen_2032_PktNum_16  = false;
            PP.Capture.UseCapMode_PktLen_16368_PktNum_2  = false;
            // The default is the 2000-byte, 32-packet mode, one of the two modes enabled above.
            PP.Capture.default_cap_mode = Property_Capture.CAP_BUFF_Mode.PktLen_2000_PktNum_32;

            PP.ClockTest.Enable = true;
            // Apply_Media_Config_At_First_Test is turned on here as well.
            PP.ClockTest.Apply_Media_Config_At_First_Test = true;
            PP.ClockTest.Standard_Clock = 156250000;
            // Read_VCXO_Address is written at indexes 0 to 3 without being allocated here. The
            // ClockTest object must therefore already hold an array of at least four entries, or
            // these lines throw.
            PP.ClockTest.Read_VCXO_Address[0] = 0x10000800;
            PP.ClockTest.Read_VCXO_Address[1] = 0x10000804;
            PP.ClockTest.Read_VCXO_Address[2] = 0x10000808;
            PP.ClockTest.Read_VCXO_Address[3] = 0x1000080C;
            PP.ClockTest.Use10G = true;

            // 128 is also the Property_SCnt default.
            PP.SCnt.Max_RxSC_Number = 128;
            // Leaves exactly two entries, keys 0x800C and 0x800D, each with offset 20. A lookup of
            // any other key finds nothing.
            PP.SCnt.Latency_Offset_Map.Clear();
            PP.SCnt.Latency_Offset_Map.Add(0x800C, 20);   // 0x14
            PP.SCnt.Latency_Offset_Map.Add(0x800D, 20);   // 0x14

            PP.Counter.Line_Rate_Unit = 8;
            PP.Counter.Use_Bert_Error = false;

            // Loopback is enabled. The versions accepted are FPGA 2.3.10, firmware 1.2.10 and PROM
            // 1.6.42.
            PP.Loopback.Enable = true;
            PP.Valid_Version_FPGA.Major = 2;
            PP.Valid_Version_FPGA.Minor = 3;
            PP.Valid_Version_FPGA.Build = 10;
            PP.Valid_Version_FW.Major = 1;
            PP.Valid_Version_FW.Minor = 2;
            PP.Valid_Version_FW.Build = 10;
            PP.Valid_Version_PROM.Major = 1;
            PP.Valid_Version_PROM.Minor = 6;
            PP.Valid_Version_PROM.Build = 42;

            // UseShadow is not set, so it keeps the PortProperty default.
            PP.Phy.PhySetupEnable = true;
            PP.Phy.PhyType = Property_PhyRegister.PHYType.QT2225;
            PP.Phy.PhyName = "QT2225";
            PP.Phy.UseDeviceID = true;

            // Lrpg needs firmware 1.2.70 or later, and PhyBrief below needs 1.2.75.
            PP.Lrpg.Enable = true;
            PP.Lrpg.Min_FW_Version.Major = 1;
            PP.Lrpg.Min_FW_Version.Minor = 2;
            PP.Lrpg.Min_FW_Version.Build = 70;

            PP.PhyBrief.Enable = true;
            PP.PhyBrief.Min_FW_Version.Major = 1;
            PP.PhyBrief.Min_FW_Version.Minor = 2;
            PP.PhyBrief.Min_FW_Version.Build = 75;
            PP.PhyBrief.Copper_Link_Partner_Ability = 0x00;    // The port don't have copper port.
            PP.PhyBrief.Fiber_Link_Partner_Ability = 0x40;
            PP.PhyBrief.PHY_Version = "0.0.1";

            return PP;
        }

    }

    /// <summary>
    /// Two-port variant of the RM881 profile.
    /// </summary>
    class Properties_RM8812 : Properties_RM881
    {
        public static new ushort CardID
        {
            get { return 0x54; }
        }

        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM881.GenProperty();
            PP.CardTypeID = 0x54;
            PP.CardName = "XM-RM881-2";
            // Read_Cap_Address was sized and filled for four ports inside
            // Properties_RM881.GenProperty, so it keeps four entries after this line. Only
            // TotalPortNumber changes.
            PP.TotalPortNumber = 2;

            return PP;
        }
    }

    /// <summary>
    /// Two levels of derivation: the RM881 profile, then the two-port change, then the lite and
    /// unusable flags here.
    /// </summary>
    class Properties_RM8812L : Properties_RM8812
    {
        public static new ushort CardID
        {
            get { return 0x64; }
        }

        public static new PortProperty GenProperty()
        {
            // Calls Properties_RM8812, not Properties_RM881, so TotalPortNumber is already 2 when
            // this method receives the object.
            PortProperty PP = Properties_RM8812.GenProperty();
            PP.CardTypeID = 0x64;
            PP.CardName = "XM-RM881-2L";
            PP.CardUseable = false;
            PP.IsLiteCard = true;

            return PP;
        }

    }

    /// <summary>
    /// Four-port RM881 profile marked lite and unusable.
    /// </summary>
    class Properties_RM881L : Properties_RM881
    {
        public static new ushort CardID
        {
            get { return 0x66; }
        }

        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM881.GenProperty();
            PP.CardTypeID = 0x66;
            PP.CardName = "XM-RM881L";
            PP.CardUseable = false;
            PP.IsLiteCard = true;

            return PP;
        }

    }

    /// <summary>
    /// Keeps the RM881 ports, capture, PortConfig, PHY type, Lrpg and versions. Replaces the rate
    /// range, the media speed table, the master/slave options and the PhyBrief masks.
    /// </summary>
    class Properties_RM882 : Properties_RM881
    {
        public static new ushort CardID
        {
            get { return 0x93; }
        }

        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM881.GenProperty();
            PP.CardTypeID = 0x93;
            PP.CardName = "XM-RM882";

            // Widens the fixed 10000 rate that Properties_RM881 set to a range of 10 through
            // 10000.
            PP.TxStream.MinLineRate = 10;
            PP.TxStream.MaxLineRate = 10000;
            // Of the profiles here, only this one sets ReApllyEntryConfigWhenSpeedChanged. Its
            // media table below offers several speeds.
            PP.TxStream.ReApllyEntryConfigWhenSpeedChanged = true;

            PP.Media.MaxSpeed = 10000;

            // Allows full duplex at 100M, 1G, 2.5G, 5G and 10G, in both auto and forced modes.
            // Every 10M option and every half-duplex option is off.
            PP.Media.UseAuto = true;
            PP.Media.UseAuto10MH = false;
            PP.Media.UseAuto10MF = false;
            PP.Media.UseAuto100MH = false;
            PP.Media.UseAuto100MF = true;
            PP.Media.UseAuto1GH = false;
            PP.Media.UseAuto1GF = true;
            PP.Media.UseAuto2_5GH = false;
            PP.Media.UseAuto2_5GF = true;
            PP.Media.UseAuto5GH = false;
            PP.Media.UseAuto5GF = true;
            PP.Media.UseAuto10GF = true;

            PP.Media.UseForce = true;
            PP.Media.UseForce10MH = false;
            PP.Media.UseForce10MF = false;
            PP.Media.UseForce100MH = false;
            PP.Media.UseForce100MF = true;
            PP.Media.UseForce1GF = true;
            PP.Media.UseForce2_5GH = false;
            PP.Media.UseForce2_5GF = true;
            PP.Media.UseForce5GH = false;
            PP.Media.UseForce5GF = true;
            PP.Media.UseForce10GF = true;

            PP.Media.UseLinkUpDown = true;
            PP.Media.UseMDIX = false;
            PP.Media.UseForceMDI_X = false;
            PP.Media.UseCopperFiber_1G = false;
            PP.Media.UseSFPMode = false;

            // Master/slave selection is offered at every speed from 1G to 10G.
            PP.Media.UseMasterSlave = true;
            PP.Media.Use_AutoMaster = true;
            PP.Media.Use_AutoSlave = true;
            PP.Media.Use_ManualMaster = true;
            PP.Media.Use_ManualSlave = true;
            PP.Media.Use_MasterSlave_With_1G = true;
            PP.Media.Use_MasterSlave_With_2_5G = true;
            PP.Media.Use_MasterSlave_With_5G = true;
            PP.Media.Use_MasterSlave_With_10G = true;

            // Explicit auto master, auto slave and manual modes are each allowed with both auto
            // and forced media. AutoDetect is allowed with neither.
            PP.Media.Use_AutoDetect_With_Auto = false;
            PP.Media.Use_AutoMaster_With_Auto = true;
            PP.Media.Use_AutoSlave_With_Auto = true;
            PP.Media.Use_ManualMaster_With_Auto = true;
            PP.Media.Use_ManualSlave_With_Auto = true;

            PP.Media.Use_AutoDetect_With_Force = false;
            PP.Media.Use_AutoMaster_With_Force = true;
            PP.Media.Use_AutoSlave_With_Force = true;
            PP.Media.Use_ManualMaster_With_Force = true;
            PP.Media.Use_ManualSlave_With_Force = true;
            
            PP.Media.Default_MasterSlaveMode_Setting = (int)Property_MediaType.MasterSlave.AutoDetect;

            PP.SCnt.Max_RxSC_Number = 128;
            // The map copied from the RM881 profile already holds 0x800C and 0x800D.
            // Dictionary.Add throws on a duplicate key, so without this Clear the two Adds below
            // would throw.
            PP.SCnt.Latency_Offset_Map.Clear();
            PP.SCnt.Latency_Offset_Map.Add(0x800C, 20);   // 0x14
            PP.SCnt.Latency_Offset_Map.Add(0x800D, 20);   // 0x14

            PP.ClockTest.Check_Link_Media = true;
            PP.ClockTest.MasterSlave_10G  = 0x02; // Master

            // Keeps the RM881 minimum firmware of 1.2.75 but swaps the masks: copper becomes
            // nonzero and fiber becomes zero.
            PP.PhyBrief.Enable = true;
            PP.PhyBrief.Min_FW_Version.Major = 1;
            PP.PhyBrief.Min_FW_Version.Minor = 2;
            PP.PhyBrief.Min_FW_Version.Build = 75;
            PP.PhyBrief.Copper_Link_Partner_Ability = 0x1EC;    // XMOD_COPPER_1G | XMOD_COPPER_100M | XMOD_COPPER_10G | XMOD_COPPER_10M | XMOD_COPPER_2_5G | XMOD_COPPER_5G
            PP.PhyBrief.Fiber_Link_Partner_Ability = 0x00;      // The port don't have fiber port.
            PP.PhyBrief.PHY_Version = "0.0.1";
            
            return PP;
        }

    }

    /// <summary>
    /// Two-port version of the RM882 profile.
    /// </summary>
    class Properties_RM8822 : Properties_RM882
    {
        public static new ushort CardID
        {
            get { return 0x94; }
        }

        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM882.GenProperty();
            PP.CardTypeID = 0x94;
            PP.CardName = "XM-RM882-2";
            // As with Properties_RM8812, the four-entry capture and clock address arrays built
            // earlier are left unchanged.
            PP.TotalPortNumber = 2;

            return PP;
        }
    }

    /// <summary>
    /// Four-port RM882 profile marked lite and unusable.
    /// </summary>
    class Properties_RM882L : Properties_RM882
    {
        public static new ushort CardID
        {
            get { return 0x95; }
        }

        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM882.GenProperty();
            PP.CardTypeID = 0x95;
            PP.CardName = "XM-RM882L";
            PP.CardUseable = false;
            PP.IsLiteCard = true;

            return PP;
        }

    }

    /// <summary>
    /// Derives from Properties_RM881, not Properties_RM882. It therefore gets the 10G-only media
    /// table, unlike Properties_RM82EP.
    /// </summary>
    class Properties_RM88EP : Properties_RM881
    {
        public static new ushort CardID
        {
            get { return 0x92; }
        }

        /// <summary>
        /// Changes only the ID, the name and CardUseable.
        /// </summary>
        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM881.GenProperty();
            PP.CardTypeID = 0x92;
            PP.CardName = "XM-RM88EP";
            PP.CardUseable = false;

            return PP;
        }

    }

    /// <summary>
    /// Single-port base profile, written out in full rather than derived from Properties_RM881.
    /// </summary>
    class Properties_RM891
    {
        public static ushort CardID
        {
            get { return 0x59; }
        }

        /// <summary>
        /// Its TxStream and media values match those of the RM881 profile. It differs in other
        /// ways: one port, UseElongatedGapPPM off, no UDF or SFP driver flags, and a single capture
        /// address without buffer modes. It also uses its own latency keys, versions and PHY type,
        /// and sets no ClockTest, Lrpg or PhyBrief values.
        /// </summary>
        public static PortProperty GenProperty()
        {
            PortProperty PP =  new PortProperty();
            PP.CardTypeID = 0x59;
            PP.CardName = "XM-RM891";
            PP.TotalPortNumber = 1;
            PP.TxStream.MaxEntryNumber = 512;
            PP.TxStream.MaxUDFLength = 128;
            PP.TxStream.UseIPv6 = true;
            PP.TxStream.GapUnitIsByte = true;
            PP.TxStream.MaxTxTotalPkt = 0x1000000000000;
            PP.TxStream.MinGAPInterval = 64;
            PP.TxStream.MinFrameGAP = 64;
            PP.TxStream.MinLineRate = 10000;
            PP.TxStream.MaxLineRate = 10000;
            PP.TxStream.ModifyPacketLengthWhenNoCRC = true;

            PP.Media.MaxSpeed = 10000;
            PP.Media.UseAuto = true;
            PP.Media.UseAuto10MH = false;
            PP.Media.UseAuto10MF = false;
            PP.Media.UseAuto100MH = false;
            PP.Media.UseAuto100MF = false;
            PP.Media.UseAuto1GH = false;
            PP.Media.UseAuto1GF = false;
            PP.Media.UseAuto10GF = true;
            PP.Media.UseForce = true;
            PP.Media.UseForce10MH = false;
            PP.Media.UseForce10MF = false;
            PP.Media.UseForce100MH = false;
            PP.Media.UseForce100MF = false;
            PP.Media.UseForce1GF = false;
            PP.Media.UseForce10GF = true;
            PP.Media.UseLinkUpDown = true;
            PP.Media.UseMDIX = false;
            PP.Media.UseForceMDI_X = false;
            PP.Media.UseCopperFiber_1G = false;

            PP.PortConfig.UseForceAllToRandomLength = true;
            PP.PortConfig.UseSoftRandomLength = true;
            PP.PortConfig.UseElongatedGapPPM = false;
            PP.PortConfig.UseDeficitIdleCount = true;
            PP.PortConfig.UseBert = false;
            PP.PortConfig.Default_EnableElongatedGap_Setting = true;
            PP.PortConfig.Max_Rx_bitrate_Unit = 8;

            PP.Capture.EnableAll();
            // TotalPortNumber is 1 at this point, so the array has one slot, filled at index 0.
            PP.Capture.Read_Cap_Address = new uint[PP.TotalPortNumber];
            PP.Capture.Read_Cap_Address[0] = 0x410000C0;
            // With buffer modes off, only max_cap_pkt_num sets the capture depth, here 32 packets.
            PP.Capture.UseCapMode = false;
            PP.Capture.max_cap_pkt_num = 32;
            
            PP.SCnt.Max_RxSC_Number = 128;
            // Keys 0x000C and 0x000D, each with offset 13. This is the same key pair as 0x800C and
            // 0x800D in the RM881 profile, but without that high bit.
            PP.SCnt.Latency_Offset_Map.Clear();
            PP.SCnt.Latency_Offset_Map.Add(0x000C, 13);   // 0x0d
            PP.SCnt.Latency_Offset_Map.Add(0x000D, 13);   // 0x0d

            PP.Counter.Line_Rate_Unit = 8;
            PP.Counter.Use_Bert_Error = false;

            // Accepted firmware 1.7.92 and PROM 1.6.1 are the same as in the RM781 profile; FPGA
            // is 2.0.1.
            PP.Loopback.Enable = true;
            PP.Valid_Version_FPGA.Major = 2;
            PP.Valid_Version_FPGA.Minor = 0;
            PP.Valid_Version_FPGA.Build = 1;
            PP.Valid_Version_FW.Major = 1;
            PP.Valid_Version_FW.Minor = 7;
            PP.Valid_Version_FW.Build = 92;
            PP.Valid_Version_PROM.Major = 1;
            PP.Valid_Version_PROM.Minor = 6;
            PP.Valid_Version_PROM.Build = 1;

            PP.Phy.PhySetupEnable = true;
            PP.Phy.PhyType = Property_PhyRegister.PHYType.VSC8476;
            PP.Phy.PhyName = "VSC8476";
            PP.Phy.UseDeviceID = true;
            
            return PP;
        }

    }

    /// <summary>
    /// Single-port RM891 profile marked lite and unusable.
    /// </summary>
    class Properties_RM891L : Properties_RM891
    {
        public static new ushort CardID
        {
            get { return 0x67; }
        }

        public static new PortProperty GenProperty()
        {
            PortProperty PP = Properties_RM891.GenProperty();
            PP.CardTypeID = 0x67;
            PP.CardName = "XM-RM891L";
            PP.CardUseable = false;
            PP.IsLiteCard = true;

            return PP;
        }

    }
}
