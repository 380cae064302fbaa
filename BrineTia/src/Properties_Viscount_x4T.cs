/*
 * Builds the PortProperty descriptions of a family of copper test cards. The base class fills a
 * complete description in one object initializer, and each derived class calls its parent's
 * GenProperty and then changes only the fields that differ. CardID and GenProperty are static and
 * hidden with new, not overridden, so which version runs depends only on the class name written at
 * the call. Every call builds and returns a new description: x4TB edits the result of x4T, and
 * Baron and Bart edit the result of x4TB.
 */
using System;

namespace BrineTia
{
    /// <summary>
    /// Viscount x4T (ID 201): four copper ports, 10M to 1G. The root of the x4T family; the x4S,
    /// x4TB and the Baron, Bart, Tap and Knight cards start from it.
    /// </summary>
    class Properties_Viscount_x4T
    {
        /// <summary>
        /// Static, so it is not virtual; each derived class hides it with its own CardID.
        /// </summary>
        public static ushort CardID { get { return (ushort)CardType.Viscount_x4T; } }
        public static PortProperty GenProperty()
        {
            // Nested forms such as TxStream = { ... } create no objects. They set members on
            // sub-objects PortProperty already holds, so those must exist once its constructor
            // returns, or the initializer throws.
            PortProperty p = new PortProperty
            {
                CardTypeID = (ushort)CardType.Viscount_x4T,
                CardName = "Viscount x4T",
                TotalPortNumber = 4,
                // Tx Streams Setting
                TxStream = { MinLineRate = 10, MaxLineRate = 1000, MinStepLength = 56, MaxStepLength = 2044 },
                // Physical Setting  ////////////////////////////////////////////////
                Media = { MaxSpeed = 1000, UseAuto = true, UseAuto10MH = true, UseAuto10MF = true, UseAuto100MH = true, UseAuto100MF = true, UseAuto1GH = false, UseAuto1GF = true, UseAuto10GF = false, UseForce = true, UseForce10MH = true, UseForce10MF = true, UseForce100MH = true, UseForce100MF = true, UseForce1GF = true, UseForce10GF = false, UseLinkUpDown = true, UseMDIX = true, UseAutoMDIX = true, UseForceMDI_II = true, UseForceMDI_X = true, UseCopperFiber_1G = false },
                // Port Config Test Setting  ////////////////////////////////////////////////
                PortConfig = { UseForceAllToRandomLength = false, UseSoftRandomLength = false, UseElongatedGapPPM = false, UseDeficitIdleCount = false, UseTxOffset_45Bytes = true, UseTxOffset_49Bytes = true, UseTxOffset_65Bytes = true, UseRxAuto_Check = true, UseRxOffset_41Bytes = true, UseRxOffset_45Bytes = true, UseRxOffset_49Bytes = true, UseRxOffset_53Bytes = true, UseRxOffset_57Bytes = true, UseRxOffset_61Bytes = true, UseRxOffset_65Bytes = true, UseRxOffset_69Bytes = true, UseUDFMode = true, UseUdf__64_EntryNum_64 = false, UseUdf_128_EntryNum_512 = false, UseUdf_256_EntryNum_128 = false, UseUdf_256_EntryNum_256 = true, UseUdf_256_EntryNum_512 = false, UseUdf__2K_EntryNum_32 = true, UseUdf__2K_EntryNum_64 = false, UseUdf_16K_EntryNum_4 = false, Default_EnableElongatedGap_Setting = true, Default_ppm_Setting = 3, Use_ppm_120 = false },
                // Capture Test Setting  ////////////////////////////////////////////////
                Capture = { UseCapPause = true, UseCapCRCError = true, UseCapOverSize = true, UseCapUnder64Bytes = true, UseCapVLAN = true, UseCapARP = true, UseCapICMP = true, UseCapIPv6 = false, UseCapIPv4 = true, UseCapIPv4ChecksumError = true, UseCapUDP = true, UseCapTCP = true, UseCapSDFR_DIP = true, UseCapSDFR_SIP = true, UseCapSDFR_SIP_DIP = true, UseCapMode = true, UseCapMode_PktLen_2000_PktNum_4 = false, UseCapMode_PktLen_2000_PktNum_32768 = false, UseCapMode_PktLen_2000_PktNum_32 = false, UseCapMode_PktLen_16004_PktNum_4 = false, UseCapMode_PktLen_112_PktNum_256 = true, UseCapMode_PktLen_240_PktNum_128 = true, UseCapMode_PktLen_2032_PktNum_16 = true, UseCapMode_PktLen_16368_PktNum_2 = true, default_cap_mode = Property_Capture.CAP_BUFF_Mode.PktLen_2032_PktNum_16 },
                // Counter Test Setting  ////////////////////////////////////////////////
                Counter = { Use_SDFR = true },
                // Clock Test Setting
                ClockTest = { Use100M = true, Use1G = true },
            };
            // Set on the ARP sub-object after the initializer; derived classes inherit these 64
            // nodes unchanged.
            p.ARP.NodesNumber = 64;
            return p;
        }
    }

    /// <summary>
    /// Viscount x4TB (ID 204): the x4T with multi-gigabit copper ports up to 10G.
    /// </summary>
    class Properties_Viscount_x4TB : Properties_Viscount_x4T
    {
        public static new ushort CardID { get { return (ushort)CardType.Viscount_x4TB; } }
        public new static PortProperty GenProperty()
        {
            // Starts from the full x4T description, so every setting not changed below stays as in
            // the x4T.
            PortProperty p = Properties_Viscount_x4T.GenProperty();

            // Unqualified CardID here resolves to this class's own hiding property, the x4TB id,
            // not the x4T one.
            p.CardTypeID = CardID;
            p.CardName = "Viscount x4TB";

            // 100 matches the lowest speed still enabled after the changes below, 100M full
            // duplex.
            p.TxStream.MinLineRate = 100;
            p.TxStream.MaxLineRate = 10000;

            // Traced result: only the 10M modes and 100M half duplex are switched off.
            // UseAuto100MF, UseForce100MF, UseAuto1GF and UseForce1GF stay true from the x4T, and
            // UseAuto1GH stays false.
            p.Media.MaxSpeed = 10000;
            p.Media.UseAuto10MH = false;
            p.Media.UseAuto10MF = false;
            p.Media.UseAuto100MH = false;
            p.Media.UseAuto2_5GF = true;
            p.Media.UseAuto5GF = true;
            p.Media.UseAuto10GF = true;
            p.Media.UseForce10MH = false;
            p.Media.UseForce10MF = false;
            p.Media.UseForce100MH = false;
            p.Media.UseForce2_5GF = true;
            p.Media.UseForce5GF = true;
            p.Media.UseForce10GF = true;

            // Use100M and Use1G stay set from the x4T, so the clock test covers five speeds from
            // 100M to 10G.
            p.ClockTest.Use2_5G = true;
            p.ClockTest.Use5G = true;
            p.ClockTest.Use10G = true;
            return p;
        }
    }

    /// <summary>
    /// Special variant (ID 205) of the Viscount x4TB, marked not usable.
    /// </summary>
    class Properties_Baron_x4TB : Properties_Viscount_x4TB
    {
        public static new ushort CardID { get { return (ushort)CardType.Baron_x4TB; } }
        public new static PortProperty GenProperty()
        {
            // Takes the whole x4TB description, so Baron keeps every x4TB capability; only the id,
            // the name and CardUseable differ.
            PortProperty p = Properties_Viscount_x4TB.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "Baron x4TB"; //Plan B Special
            p.CardUseable = false; //Non Operational
            return p;
        }
    }

    /// <summary>
    /// Special variant (ID 206) of the Viscount x4TB, marked not usable.
    /// </summary>
    class Properties_Bart_x4TB : Properties_Viscount_x4TB
    {
        public static new ushort CardID { get { return (ushort)CardType.Bart_x4TB; } }
        public new static PortProperty GenProperty()
        {
            // Built the same way as Baron: an x4TB copy with its own id and name, flagged not
            // usable.
            PortProperty p = Properties_Viscount_x4TB.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "Bart x4TB"; //Plan B Special
            p.CardUseable = false; //Non Operational
            return p;
        }
    }
}
