/*
 * Builds the XM-RM761 card as one PortProperty with TotalPortNumber 4, unlike RM751, which returns
 * one entry per port. The card is 1G-only at a fixed line rate of 1000, with a BCM5464 PHY, a
 * twelve-entry latency offset table and fiber link partner ability. RM761L and RM76EP start from
 * this result and only relabel it.
 */
using System;
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_RM761
    {
        public static ushort CardID { get { return 52; } }
        public static PortProperty GenProperty()
        {
            // The nested "Member = { ... }" forms set properties on the sub-objects PortProperty
            // already holds instead of assigning new ones, so those sub-objects must exist once
            // construction is done.
            PortProperty p = new PortProperty
            {
                CardTypeID = 52,
                CardName = "XM-RM761",
                TotalPortNumber = 4,
                // Tx Streams Setting
                TxStream = { MinLineRate = 1000, MaxLineRate = 1000 }, 
                // Physical Setting  ////////////////////////////////////////////////
                Media = { UseAuto = true, UseAuto10MH = false, UseAuto10MF = false, UseAuto100MH = false, UseAuto100MF = false, UseAuto1GH = false, UseAuto1GF = true, UseAuto10GF = false, UseForce = true, UseForce10MH = false, UseForce10MF = false, UseForce100MH = false, UseForce100MF = false, UseForce1GF = true, UseForce10GF = false, UseLinkUpDown = true, UseMDIX = false, UseForceMDI_X = false, UseCopperFiber_1G = false }, 
                // Port Config Test Setting  ////////////////////////////////////////////////
                PortConfig = { UseForceAllToRandomLength = false, UseSoftRandomLength = false, UseElongatedGapPPM = false, UseDeficitIdleCount = false }, 
                // Capture Test Setting  ////////////////////////////////////////////////
                Capture = { IsStandardCard = true, UseCapPause = true, UseCapCRCError = true, UseCapOverSize = true, UseCapUnder64Bytes = true, UseCapVLAN = true, UseCapARP = true, UseCapICMP = true, UseCapIPv6 = false, UseCapIPv4 = true, UseCapIPv4ChecksumError = true, UseCapUDP = true, UseCapTCP = true, UseCapSDFR_DIP = true, UseCapSDFR_SIP = true, UseCapSDFR_SIP_DIP = true, UseCapMode = false }, 
                // Counter Test Setting  ////////////////////////////////////////////////
                Counter = { Use_SDFR = true }, 
                // Version Base Setting  ////////////////////////////////////////////////
                Valid_Version_FPGA = { Major = 4, Minor = 1, Build = 3 }, 
                Valid_Version_FW = { Major = 1, Minor = 7, Build = 92 }, 
                Valid_Version_PROM = { Major = 1, Minor = 6, Build = 1 }
            };

            // Latency Offset
            p.SCnt.Latency_Offset_Map.Clear();
            // Keys 0, 1, 4 and 5 get 57, keys 2, 3, 6 and 7 get 11, and keys 8 to 11 get 5; this
            // is the same key layout as RM751 but with different first and last offsets.
            p.SCnt.Latency_Offset_Map.Add(0, 57);
            p.SCnt.Latency_Offset_Map.Add(1, 57);
            p.SCnt.Latency_Offset_Map.Add(4, 57);
            p.SCnt.Latency_Offset_Map.Add(5, 57);
            p.SCnt.Latency_Offset_Map.Add(2, 11);
            p.SCnt.Latency_Offset_Map.Add(3, 11);
            p.SCnt.Latency_Offset_Map.Add(6, 11);
            p.SCnt.Latency_Offset_Map.Add(7, 11);
            p.SCnt.Latency_Offset_Map.Add(8, 5);
            p.SCnt.Latency_Offset_Map.Add(9, 5);
            p.SCnt.Latency_Offset_Map.Add(10, 5);
            p.SCnt.Latency_Offset_Map.Add(11, 5);

            // ARP Protocol
            p.ARP.NodesNumber = 64;

            p.Phy.PhySetupEnable = true;
            // This is the same BCM5464 setup as RM751, with shadow on and device ID off.
            p.Phy.PhyType = Property_PhyRegister.PHYType.BCM5464;

            p.Phy.PhyName = "BCM5464";
            p.Phy.UseDeviceID = false;
            p.Phy.UseShadow = true;

            //Clock Test Setting
            p.Osc.EnableSetting = true;

            // LRPG needs firmware 1.9.46 or later.
            p.Lrpg.Enable = true;
            p.Lrpg.Min_FW_Version.Major = 1;
            p.Lrpg.Min_FW_Version.Minor = 9;
            p.Lrpg.Min_FW_Version.Build = 46;

            // New Feature : Fiber
            p.PhyBrief.Enable = true;
            p.PhyBrief.Min_FW_Version.Major = 1;
            p.PhyBrief.Min_FW_Version.Minor = 9;
            p.PhyBrief.Min_FW_Version.Build = 67;
            p.PhyBrief.Copper_Link_Partner_Ability = 0;
            // These values match RM751 ports 3 and 4: no copper ability, fiber ability 32, and
            // firmware 1.9.67 or later.
            p.PhyBrief.Fiber_Link_Partner_Ability = 32;
            p.PhyBrief.PHY_Version = "0.0.1";

            return p;
        }
    }
}
