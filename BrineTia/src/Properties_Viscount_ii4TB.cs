/*
 * Produces the Viscount ii4TB property set by taking the Viscount x4TB set and overwriting its ID,
 * name, speed range, master/slave options, latency table and clock tests for a 2.5G maximum. Any
 * field not assigned here keeps the value x4TB gave it. Baron ii4TB and Bart ii4TB build on this
 * result.
 */
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Viscount_ii4TB : Properties_Viscount_x4TB
    {        
        public static new ushort CardID { get { return 214; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_x4TB.GenProperty();

            p.CardTypeID = 214;
            p.CardName = "Viscount ii4TB";

            // Tx tream Setting
            p.TxStream.MinLineRate = 1000;
            // The line rate now spans 1000 to 2500, matching the Media.MaxSpeed of 2500 set below.
            p.TxStream.MaxLineRate = 2500;

            // Physical Setting  ////////////////////////////////////////////////
            p.Media.MaxSpeed = 2500;
            p.Media.UseAuto = true;
            p.Media.UseAuto10MH = false;
            p.Media.UseAuto10MF = false;
            p.Media.UseAuto100MH = false;
            // The allowed speeds are 100M, 1G and 2.5G full duplex, both for auto-negotiation and
            // for forcing; every half-duplex, 5G and 10G flag is off.
            p.Media.UseAuto100MF = true;
            p.Media.UseAuto1GH = false;
            p.Media.UseAuto1GF = true;
            p.Media.UseAuto2_5GH = false;
            p.Media.UseAuto2_5GF = true;
            p.Media.UseAuto5GH = false;
            p.Media.UseAuto5GF = false;
            p.Media.UseAuto10GF = false;
            p.Media.UseForce = true;
            p.Media.UseForce10MH = false;
            p.Media.UseForce10MF = false;
            p.Media.UseForce100MH = false;
            p.Media.UseForce100MF = true;
            p.Media.UseForce1GF = true;
            p.Media.UseForce2_5GH = false;
            p.Media.UseForce2_5GF = true;
            p.Media.UseForce5GH = false;
            p.Media.UseForce5GF = false;
            p.Media.UseForce10GF = false;

            p.Media.UseMasterSlave = true;
            // Master/slave offers auto or manual master and slave at 1G and 2.5G, under both auto
            // and forced speed, while plain auto-detect is off in both cases.
            p.Media.Use_AutoMaster = true;
            p.Media.Use_AutoSlave = true;
            p.Media.Use_ManualMaster = true;
            p.Media.Use_ManualSlave = true;
            p.Media.Use_MasterSlave_With_1G = true;
            p.Media.Use_MasterSlave_With_2_5G = true;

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
            // The same default value of 3 is used on Viscount x4S.
            p.Media.Default_MasterSlaveMode_Setting = 3;

            // Latency Offset
            p.SCnt.Latency_Offset_Map.Clear();
            // Clear discards any inherited entries, so the map holds exactly these ten keys: four
            // at 210, four at 49 and two at 123.
            p.SCnt.Latency_Offset_Map.Add(16386, 210);
            p.SCnt.Latency_Offset_Map.Add(16387, 210);
            p.SCnt.Latency_Offset_Map.Add(16390, 210);
            p.SCnt.Latency_Offset_Map.Add(16391, 210);
            p.SCnt.Latency_Offset_Map.Add(16392, 49);
            p.SCnt.Latency_Offset_Map.Add(16393, 49);
            p.SCnt.Latency_Offset_Map.Add(16394, 49);
            p.SCnt.Latency_Offset_Map.Add(16395, 49);
            p.SCnt.Latency_Offset_Map.Add(16398, 123);
            p.SCnt.Latency_Offset_Map.Add(16399, 123);

            // Clock Test Setting
            // Use10M, Use100M, Use1G, Use2_5, Use5G, Use10G
            p.ClockTest.Use1G = true;
            // Clock tests cover 1G and 2.5G, matching the speed set; 5G and 10G are off, and
            // Use10M and Use100M keep their inherited values.
            p.ClockTest.Use2_5G = true;
            p.ClockTest.Use5G = false;
            p.ClockTest.Use10G = false;
            return p;
        }
    }
}
