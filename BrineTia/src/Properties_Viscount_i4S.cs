/*
 * Builds the single PortProperty for the Viscount i4S, a four-port card fixed at a line rate of
 * 1000 and 1G full duplex, and marks it unusable from the start. Beyond the RM cards' settings, it
 * enables TX and RX offset options, UDF table layouts, capture buffer modes and step length
 * limits, and it uses a BCM50210S PHY with device ID on. Bart i4S takes this result and changes
 * only its ID, name and usability.
 */
using System;
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Viscount_i4S
    {
        public static ushort CardID { get { return 241; } }
        /// <summary>
        /// CardUseable starts out false here, and Bart i4S sets it to false again after calling
        /// this method.
        /// </summary>
        public static PortProperty GenProperty()
        {
            // TxStream adds MinStepLength 56 and MaxStepLength 2044, which the RM factories leave
            // unset. Of the UDF layouts, only Udf_256_EntryNum_256 and Udf__2K_EntryNum_32 are on.
            // Four capture buffer modes are enabled, and default_cap_mode picks
            // PktLen_2032_PktNum_16, which is one of them. Loopback is disabled.
            PortProperty p = new PortProperty
            {
                CardTypeID = 241,
                CardName = "Viscount i4S",
                TotalPortNumber = 4,
                CardUseable = false, //Non Operational
                // Tx Streams Setting
                TxStream = { MinLineRate = 1000, MaxLineRate = 1000, MinStepLength = 56, MaxStepLength = 2044 },
                // Physical Setting  ////////////////////////////////////////////////
                Media = { MaxSpeed = 1000, UseAuto = true, UseAuto10MH = false, UseAuto10MF = false, UseAuto100MH = false, UseAuto100MF = false, UseAuto1GH = false, UseAuto1GF = true, UseAuto10GF = false, UseForce = true, UseForce10MH = false, UseForce10MF = false, UseForce100MH = false, UseForce100MF = false, UseForce1GF = true, UseForce10GF = false, UseLinkUpDown = true, UseMDIX = false, UseForceMDI_X = false, UseCopperFiber_1G = false }, 
                // Port Config Test Setting  ////////////////////////////////////////////////
                PortConfig = { UseForceAllToRandomLength = false, UseSoftRandomLength = false, UseElongatedGapPPM = false, UseDeficitIdleCount = false, UseTxOffset_45Bytes = true, UseTxOffset_49Bytes = true, UseTxOffset_65Bytes = true, UseRxAuto_Check = true, UseRxOffset_41Bytes = true, UseRxOffset_45Bytes = true, UseRxOffset_49Bytes = true, UseRxOffset_53Bytes = true, UseRxOffset_57Bytes = true, UseRxOffset_61Bytes = true, UseRxOffset_65Bytes = true, UseRxOffset_69Bytes = true, UseUDFMode = true, UseUdf__64_EntryNum_64 = false, UseUdf_128_EntryNum_512 = false, UseUdf_256_EntryNum_128 = false, UseUdf_256_EntryNum_256 = true, UseUdf_256_EntryNum_512 = false, UseUdf__2K_EntryNum_32 = true, UseUdf__2K_EntryNum_64 = false, UseUdf_16K_EntryNum_4 = false, Default_EnableElongatedGap_Setting = true, Default_ppm_Setting = 3, Use_ppm_120 = false }, 
                // Capture Test Setting  ////////////////////////////////////////////////
                Capture = { UseCapPause = true, UseCapCRCError = true, UseCapOverSize = true, UseCapUnder64Bytes = true, UseCapVLAN = true, UseCapARP = true, UseCapICMP = true, UseCapIPv6 = false, UseCapIPv4 = true, UseCapIPv4ChecksumError = true, UseCapUDP = true, UseCapTCP = true, UseCapSDFR_DIP = true, UseCapSDFR_SIP = true, UseCapSDFR_SIP_DIP = true, UseCapMode = true, UseCapMode_PktLen_2000_PktNum_4 = false, UseCapMode_PktLen_2000_PktNum_32768 = false, UseCapMode_PktLen_2000_PktNum_32 = false, UseCapMode_PktLen_16004_PktNum_4 = false, UseCapMode_PktLen_112_PktNum_256 = true, UseCapMode_PktLen_240_PktNum_128 = true, UseCapMode_PktLen_2032_PktNum_16 = true, UseCapMode_PktLen_16368_PktNum_2 = true, default_cap_mode = Property_Capture.CAP_BUFF_Mode.PktLen_2032_PktNum_16 }, 
                // Counter Test Setting  ////////////////////////////////////////////////
                Counter = { Use_SDFR = true }, 
                // LoopBack
                Loopback = { Enable = false }, 
                // Version Base Setting  ////////////////////////////////////////////////
                Valid_Version_FPGA = { Major = 4, Minor = 1, Build = 3 }, 
                Valid_Version_FW = { Major = 1, Minor = 7, Build = 92 }, 
                Valid_Version_PROM = { Major = 1, Minor = 6, Build = 1 }
            };

            // Latency Offset
            p.SCnt.Latency_Offset_Map.Clear();
            // After Clear, the map holds sixteen keys, 0 to 15, each with offset 0; that is four
            // more keys than the RM cards use.
            p.SCnt.Latency_Offset_Map.Add(0, 0);
            p.SCnt.Latency_Offset_Map.Add(1, 0);
            p.SCnt.Latency_Offset_Map.Add(4, 0);
            p.SCnt.Latency_Offset_Map.Add(5, 0);
            p.SCnt.Latency_Offset_Map.Add(2, 0);
            p.SCnt.Latency_Offset_Map.Add(3, 0);
            p.SCnt.Latency_Offset_Map.Add(6, 0);
            p.SCnt.Latency_Offset_Map.Add(7, 0);
            p.SCnt.Latency_Offset_Map.Add(8, 0);
            p.SCnt.Latency_Offset_Map.Add(9, 0);
            p.SCnt.Latency_Offset_Map.Add(10, 0);
            p.SCnt.Latency_Offset_Map.Add(11, 0);
            p.SCnt.Latency_Offset_Map.Add(12, 0);
            p.SCnt.Latency_Offset_Map.Add(13, 0);
            p.SCnt.Latency_Offset_Map.Add(14, 0);
            p.SCnt.Latency_Offset_Map.Add(15, 0);

            // ARP Protocol
            p.ARP.NodesNumber = 64;

            p.Phy.PhySetupEnable = true;
            // BCM50210S is set up with UseDeviceID on and UseShadow off, the reverse of the
            // BCM5464 cards; PhyType and PhyName name the same part.
            p.Phy.PhyType = Property_PhyRegister.PHYType.BCM50210S;
            p.Phy.PhyName = "BCM50210S";
            p.Phy.UseDeviceID = true;
            p.Phy.UseShadow = false;

            // The result is returned without any PhyBrief, Lrpg, Osc or clock test settings, so
            // those keep whatever PortProperty starts with.
            return p;
        }
    }
}
