/*
 * Generates four PortProperty entries, one per port of the XM-RM751 card, each built fresh inside
 * the loop so that no two ports share an object. Every port first gets the same copper baseline:
 * line rates from 10 to 1000, 10M to 1G speeds, master/slave, clock tests, capture filters,
 * minimum versions and a latency offset table. Ports 3 and 4 then have their lower speeds, MDI-X,
 * master/slave and clock test switched off, and their PHY brief moves from copper to fiber partner
 * ability. The list comes back in port order, pid 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_RM751
    {
        /// <summary>
        /// CardID 54 has to match the CardTypeID assigned to every port in the loop.
        /// </summary>
        public static ushort CardID { get { return 54; } }
        public static List<PortProperty> GenProperty()
        {
            List<PortProperty> list = new List<PortProperty>();
            // i runs from 1 to 4 and serves both as the pid and as the selector for the
            // port-specific overrides below, so its range has to agree with TotalPortNumber 4.
            for (int i = 1; i <= 4; i++)
            {
                // A new object is created on each pass, so later per-port changes, including the
                // relabelling RM751L does, touch only that port.
                PortProperty pp = new PortProperty();

                pp.CardTypeID = 54;
                pp.pid = i;
                pp.CardName = "XM-RM751";
                pp.TotalPortNumber = 4;

                //Tx Streams Setting
                pp.TxStream.MinLineRate = 10;
                pp.TxStream.MaxLineRate = 1000;

                //Physical Setting  ////////////////////////////////////////////////
                pp.Media.UseAuto = true;
                pp.Media.UseAuto10MH = true;
                pp.Media.UseAuto10MF = true;
                pp.Media.UseAuto100MH = true;
                pp.Media.UseAuto100MF = true;
                // 1G half duplex is left out of auto-negotiation while 1G full duplex stays on,
                // and this method sets no force-1G-half flag at all.
                pp.Media.UseAuto1GH = false;
                pp.Media.UseAuto1GF = true;
                pp.Media.UseAuto10GF = false;
                pp.Media.UseForce = true;
                pp.Media.UseForce10MH = true;
                pp.Media.UseForce10MF = true;
                pp.Media.UseForce100MH = true;
                pp.Media.UseForce100MF = true;
                pp.Media.UseForce1GF = true;
                pp.Media.UseForce10GF = false;
                pp.Media.UseLinkUpDown = true;
                pp.Media.UseMDIX = true;
                pp.Media.UseForceMDI_X = true;
                pp.Media.UseCopperFiber_1G = false;

                //MasterSlave Settings
                pp.Media.UseMasterSlave = true;
                pp.Media.Use_AutoDetect = true;
                pp.Media.Use_ManualMaster = true;
                pp.Media.Use_ManualSlave = true;
                pp.Media.Use_MasterSlave_With_1G = true;


                // These flags pair each master/slave mode with auto or forced speed; auto-detect
                // is allowed with auto-negotiation but not with a forced speed.
                pp.Media.Use_AutoDetect_With_Auto = true;
                pp.Media.Use_ManualMaster_With_Auto = true;
                pp.Media.Use_ManualSlave_With_Auto = true;
                pp.Media.Use_AutoDetect_With_Force = false;
                pp.Media.Use_ManualMaster_With_Force = true;
                pp.Media.Use_ManualSlave_With_Force = true;

                //Clock Test Setting  ////////////////////////////////////////////////
                pp.ClockTest.Enable = true;

                pp.ClockTest.Use100M = true;
                pp.ClockTest.Use1G = true;


                //Port Config Test Setting  ////////////////////////////////////////////////
                pp.PortConfig.UseForceAllToRandomLength = false;
                pp.PortConfig.UseSoftRandomLength = false;
                pp.PortConfig.UseElongatedGapPPM = false;
                pp.PortConfig.UseDeficitIdleCount = false;

                //Capture Test Setting  ////////////////////////////////////////////////
                pp.Capture.IsStandardCard = true;

                pp.Capture.UseCapPause = true;
                pp.Capture.UseCapCRCError = true;
                pp.Capture.UseCapOverSize = true;
                pp.Capture.UseCapUnder64Bytes = true;

                pp.Capture.UseCapVLAN = true;
                pp.Capture.UseCapARP = true;
                pp.Capture.UseCapICMP = true;
                // IPv6 is the only capture filter in this group that is disabled; the rest are on.
                pp.Capture.UseCapIPv6 = false;
                pp.Capture.UseCapIPv4 = true;
                pp.Capture.UseCapIPv4ChecksumError = true;
                pp.Capture.UseCapUDP = true;
                pp.Capture.UseCapTCP = true;
                pp.Capture.UseCapSDFR_DIP = true;
                pp.Capture.UseCapSDFR_SIP = true;
                pp.Capture.UseCapSDFR_SIP_DIP = true;

                //Cap Mode
                pp.Capture.UseCapMode = false;


                //Version Base Setting  ////////////////////////////////////////////////
                pp.Valid_Version_FPGA.Major = 4;
                // Minimum versions are Major.Minor.Build triples: FPGA 4.1.3, firmware 1.7.92 and
                // PROM 1.6.1.
                pp.Valid_Version_FPGA.Minor = 1;
                pp.Valid_Version_FPGA.Build = 3;

                pp.Valid_Version_FW.Major = 1;
                pp.Valid_Version_FW.Minor = 7;
                pp.Valid_Version_FW.Build = 92;

                pp.Valid_Version_PROM.Major = 1;
                pp.Valid_Version_PROM.Minor = 6;
                pp.Valid_Version_PROM.Build = 1;

                //Latency Offset
                pp.SCnt.Latency_Offset_Map.Clear();
                // Because the map is cleared just before this, it ends with exactly these twelve
                // keys: 0, 1, 4 and 5 map to 62, keys 2, 3, 6 and 7 map to 11, and keys 8 to 11
                // map to 9.
                pp.SCnt.Latency_Offset_Map.Add(0, 62);
                pp.SCnt.Latency_Offset_Map.Add(1, 62);
                pp.SCnt.Latency_Offset_Map.Add(4, 62);
                pp.SCnt.Latency_Offset_Map.Add(5, 62);

                pp.SCnt.Latency_Offset_Map.Add(2, 11);
                pp.SCnt.Latency_Offset_Map.Add(3, 11);
                pp.SCnt.Latency_Offset_Map.Add(6, 11);
                pp.SCnt.Latency_Offset_Map.Add(7, 11);

                pp.SCnt.Latency_Offset_Map.Add(8, 9);
                pp.SCnt.Latency_Offset_Map.Add(9, 9);
                pp.SCnt.Latency_Offset_Map.Add(10, 9);
                pp.SCnt.Latency_Offset_Map.Add(11, 9);


                //ARP Protocol
                pp.ARP.NodesNumber = 64;


                pp.Phy.PhySetupEnable = true;
                // The PhyType enum value and the PhyName string name the same part, BCM5464, so
                // change them together.
                pp.Phy.PhyType = Property_PhyRegister.PHYType.BCM5464;

                pp.Phy.PhyName = "BCM5464";
                pp.Phy.UseDeviceID = false;
                pp.Phy.UseShadow = true;

                pp.Osc.EnableSetting = true;

                pp.Lrpg.Enable = true;
                // LRPG needs firmware 1.9.46 or later, while the PHY brief below needs 1.9.67.
                pp.Lrpg.Min_FW_Version.Major = 1;
                pp.Lrpg.Min_FW_Version.Minor = 9;
                pp.Lrpg.Min_FW_Version.Build = 46;

                pp.PhyBrief.Enable = true;
                pp.PhyBrief.Min_FW_Version.Major = 1;
                pp.PhyBrief.Min_FW_Version.Minor = 9;
                pp.PhyBrief.Min_FW_Version.Build = 67;
                // Copper ports report link partner ability 47 and no fiber ability; ports 3 and 4
                // swap these values further down.
                pp.PhyBrief.Copper_Link_Partner_Ability = 47;
                pp.PhyBrief.Fiber_Link_Partner_Ability = 0;

                pp.PhyBrief.PHY_Version = "0.0.1";


                // Ports with pid 3 and 4 become 1G-only: every 10M and 100M flag, UseMDIX and the
                // UseMasterSlave group are cleared, leaving auto and forced 1G full duplex from
                // the baseline.
                if (i >= 3)
                {
                    pp.Media.UseAuto10MH = false;
                    pp.Media.UseAuto10MF = false;
                    pp.Media.UseAuto100MH = false;
                    pp.Media.UseAuto100MF = false;

                    pp.Media.UseForce10MH = false;
                    pp.Media.UseForce10MF = false;
                    pp.Media.UseForce100MH = false;
                    pp.Media.UseForce100MF = false;

                    pp.Media.UseMDIX = false;

                    pp.Media.UseMasterSlave = false;
                    pp.Media.Use_AutoDetect = false;
                    pp.Media.Use_ManualMaster = false;
                    pp.Media.Use_ManualSlave = false;

                    //Clock Test Setting
                    pp.ClockTest.Enable = false;

                    // Enable and the firmware floor repeat the baseline values, so the only real
                    // change is the partner ability: copper 0 and fiber 32.
                    pp.PhyBrief.Enable = true;
                    pp.PhyBrief.Min_FW_Version.Major = 1;
                    pp.PhyBrief.Min_FW_Version.Minor = 9;
                    pp.PhyBrief.Min_FW_Version.Build = 67;
                    pp.PhyBrief.Copper_Link_Partner_Ability = 0;
                    pp.PhyBrief.Fiber_Link_Partner_Ability = 32;

                    pp.PhyBrief.PHY_Version = "0.0.1";
                }

                // Entries are added in loop order, so list index i-1 holds the port whose pid is
                // i.
                list.Add(pp);
            }

            return list;
        }
    }    
}
