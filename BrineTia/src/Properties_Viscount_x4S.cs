/*
 * Builds the Viscount x4S property set from the Viscount x4T set, raising the media maximum to
 * 10000 and opening master/slave at 1G, 2.5G, 5G and 10G. It also replaces the latency table, caps
 * RX counters at 256 and sets its own minimum versions. Fields left unassigned keep their x4T
 * values. Baron x4S and Bart x4S reuse this result under their own IDs.
 */
using System;
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Viscount_x4S : Properties_Viscount_x4T
    {
        #region New Version
        /// <summary>
        /// CardID 231 has to stay equal to the CardTypeID set below.
        /// </summary>
        public static new ushort CardID { get { return 231; } }
        
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_x4T.GenProperty();

            p.CardTypeID = 231;
            p.CardName = "Viscount x4S";

            // Physical Setting  ////////////////////////////////////////////////
            p.Media.MaxSpeed = 10000;

            p.Media.UseAuto = true;
            p.Media.UseAuto10MH = false;
            p.Media.UseAuto10MF = false;
            p.Media.UseAuto100MH = false;
            p.Media.UseAuto100MF = false;
            p.Media.UseAuto1GH = false;
            // Auto-negotiation offers only 1G and 10G full duplex, while forcing also allows 2.5G
            // and 5G full duplex; no half-duplex mode is enabled.
            p.Media.UseAuto1GF = true;
            p.Media.UseAuto2_5GH = false;
            p.Media.UseAuto2_5GF = false;
            p.Media.UseAuto5GH = false;
            p.Media.UseAuto5GF = false;
            p.Media.UseAuto10GF = true;

            p.Media.UseForce = true;
            p.Media.UseForce10MH = false;
            p.Media.UseForce10MF = false;
            p.Media.UseForce100MH = false;
            p.Media.UseForce100MF = false;
            p.Media.UseForce1GF = true;
            p.Media.UseForce2_5GH = false;
            p.Media.UseForce2_5GF = true;
            p.Media.UseForce5GH = false;
            p.Media.UseForce5GF = true;
            p.Media.UseForce10GF = true;

            p.Media.UseLinkUpDown = true;

            // MDI-X support is on with auto and forced MDI and MDI-X choices, while 1G
            // copper/fiber and SFP mode are off.
            p.Media.UseMDIX = true;
            p.Media.UseAutoMDIX = true;
            p.Media.UseForceMDI_II = true;
            p.Media.UseForceMDI_X = true;

            p.Media.UseCopperFiber_1G = false;
            p.Media.UseSFPMode = false;

            p.Media.UseMasterSlave = true;

            p.Media.Use_AutoMaster = true;
            p.Media.Use_AutoSlave = true;
            p.Media.Use_ManualMaster = true;
            p.Media.Use_ManualSlave = true;
            p.Media.Use_MasterSlave_With_1G = true;
            p.Media.Use_MasterSlave_With_2_5G = true;
            p.Media.Use_MasterSlave_With_5G = true;
            p.Media.Use_MasterSlave_With_10G = true;

            p.Media.Use_AutoDetect_With_Auto = false;
            p.Media.Use_AutoMaster_With_Auto = true;
            p.Media.Use_AutoSlave_With_Auto = true;
            p.Media.Use_ManualMaster_With_Auto = true;
            p.Media.Use_ManualSlave_With_Auto = true;         

            p.Media.Use_AutoDetect_With_Force = false;
            p.Media.Use_AutoMaster_With_Force = true;
            p.Media.Use_AutoSlave_With_Force = true;
            p.Media.Use_ManualMaster_With_Force = true;
            p.Media.Use_ManualSlave_With_Force = true;

            // This is the same default value of 3 that Viscount ii4TB uses.
            p.Media.Default_MasterSlaveMode_Setting = 3;

            // Counter Setting
            p.SCnt.Max_RxSC_Number = 256;

            // Latency Offset
            p.SCnt.Latency_Offset_Map.Clear();
            // After Clear, the table has ten keys, 32776 to 32785, added out of key order, with
            // offsets of 49, 35, 23 and 14 in the groups listed.
            p.SCnt.Latency_Offset_Map.Add(32776, 49);
            p.SCnt.Latency_Offset_Map.Add(32777, 49);
            p.SCnt.Latency_Offset_Map.Add(32778, 49);
            p.SCnt.Latency_Offset_Map.Add(32779, 49);
            p.SCnt.Latency_Offset_Map.Add(32782, 35);
            p.SCnt.Latency_Offset_Map.Add(32783, 35);
            p.SCnt.Latency_Offset_Map.Add(32784, 23);
            p.SCnt.Latency_Offset_Map.Add(32785, 23);
            p.SCnt.Latency_Offset_Map.Add(32780, 14);
            p.SCnt.Latency_Offset_Map.Add(32781, 14);

            // Version Base Setting  ////////////////////////////////////////////////
            p.Valid_Version_FPGA.Major = 0;
            p.Valid_Version_FPGA.Minor = 9;
            p.Valid_Version_FPGA.Build = 3;

            p.Valid_Version_FW.Major = 0;
            p.Valid_Version_FW.Minor = 9;
            p.Valid_Version_FW.Build = 52;

            p.Valid_Version_PROM.Major = 1;
            p.Valid_Version_PROM.Minor = 0;
            p.Valid_Version_PROM.Build = 19;
            return p;
        }
        #endregion
    }
}
