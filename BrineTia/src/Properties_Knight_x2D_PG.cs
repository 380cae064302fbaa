using System;
using System.Collections.Generic;

namespace BrineTia
{
    class Properties_Knight_x2D_PG : Properties_Viscount_x4T
    {
        new public static ushort CardID
        {
            get
            {
                return 181;
            }

        }
        new public static List<PortProperty> GenProperty()
        {
            List<PortProperty> prop_list = new List<PortProperty>();
            int total_port = 4;
            for (int j = 1; j <= total_port; j++)
            {
                // Each port starts from a fresh base property object from the parent card, then
                // overrides only what differs on this card, so all four ports share the base
                // defaults.
                PortProperty pp = Properties_Viscount_x4T.GenProperty();
                pp.Device_Type = NuDevice.DeviceType.Knight;
                pp.CardTypeID = CardID;
                pp.pid = j;
                pp.CardName = "Knight x2D";
                pp.CardUseable = true;
                pp.Custom_pidName = true;
                pp.Custom_PortTag = true;
                pp.Custom_PortName = true;
                pp.AllowFetchEEPROMInfo = false;
                pp.AllowFetchBoardStatus = false;

                // Ports are numbered from 1, so pid 1 is A and pid 4 is M1; a port count above 4
                // would leave the extra ports with the base names.
                switch (j)
                {
                    case 1: pp.pidName = "A"; pp.PortTag = "Port A"; pp.PortName = "Port A"; break;
                    case 2: pp.pidName = "B"; pp.PortTag = "Port B"; pp.PortName = "Port B"; break;
                    case 3: pp.pidName = "M0"; pp.PortTag = "Port M0"; pp.PortName = "Port M0"; break;
                    case 4: pp.pidName = "M1"; pp.PortTag = "Port M1"; pp.PortName = "Port M1"; break;
                }

                // Only ports 1 and 2 (A and B) are electrical and get UDF; ports 3 and 4 (M0, M1)
                // are optical and have UDF turned off.
                switch (j)
                {
                    case 1:
                    case 2:
                        pp.PortConfig.UseUDFMode = true; // 20160614 turn on
                        pp.PortConfig.UseUdf__64_EntryNum_64 = false;
                        pp.PortConfig.UseUdf_128_EntryNum_512 = false;
                        pp.PortConfig.UseUdf_256_EntryNum_128 = false;
                        // Of the UDF size and entry-count options, only the 256-by-256 and
                        // 2K-by-32 layouts are offered on the electrical ports.
                        pp.PortConfig.UseUdf_256_EntryNum_256 = true;
                        pp.PortConfig.UseUdf_256_EntryNum_512 = false;
                        pp.PortConfig.UseUdf__2K_EntryNum_32 = true;
                        pp.PortConfig.UseUdf__2K_EntryNum_64 = false;
                        pp.PortConfig.UseUdf_16K_EntryNum_4 = false;
                        break;      // 電性的port, 可以使用UDF的功能

                    case 3:
                    case 4:
                        pp.PortConfig.UseUDFMode = false; // 20160614 Optical port don't use UDF mode.
                        break;      // 光性的Port, 沒有UDF功能
                }

                pp.Counter.EnableResetPHY = false;
                pp.SCnt.Max_RxSC_Number = 256;

                // The map is cleared before adding because Add throws on a duplicate key, and the
                // base card may already hold entries for the same keys.
                pp.SCnt.Latency_Offset_Map.Clear(); // for Latency_Offset_Map, use SCmode and Speed to create a key for value 20160325
                // Keys combine the counting mode in the high bits (0x4000 for SC, 0x8000 for SF)
                // with a speed code in the low bits, for example 0x8010 is SF at 20M and maps to
                // 22.
                pp.SCnt.Latency_Offset_Map.Add(0x4002, 285);//(SC, 5G) //2016.03.07 added for knight
                pp.SCnt.Latency_Offset_Map.Add(0x4003, 285);//(SC, 5G)
                pp.SCnt.Latency_Offset_Map.Add(0x4006, 285);//(SC, 1G)
                pp.SCnt.Latency_Offset_Map.Add(0x4007, 285);//(SC, 1G)
                pp.SCnt.Latency_Offset_Map.Add(0x4008, 45);//(SC, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x4009, 45);//(SC, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x400A, 45);//(SC, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x400B, 45);//(SC, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x400E, 151);//(SC, 100M)
                pp.SCnt.Latency_Offset_Map.Add(0x400F, 151);//(SC, 100M)
                pp.SCnt.Latency_Offset_Map.Add(0x4010, 88);//(SC, 20M) //20150514 change 171 to 88
                pp.SCnt.Latency_Offset_Map.Add(0x4011, 88);//(SC, 20M) //20150514 change 171 to 88
                pp.SCnt.Latency_Offset_Map.Add(0x400C, 67);//(SC, 50M)
                pp.SCnt.Latency_Offset_Map.Add(0x400D, 67);//(SC, 50M)
                // SF offsets are smaller than SC offsets at every speed, for example 151 versus 32
                // at 100M, so the two modes must not share one entry.
                pp.SCnt.Latency_Offset_Map.Add(0x8002, 275);//(SF, 5G)
                pp.SCnt.Latency_Offset_Map.Add(0x8003, 275);//(SF, 5G)
                pp.SCnt.Latency_Offset_Map.Add(0x8006, 275);//(SF, 1G)
                pp.SCnt.Latency_Offset_Map.Add(0x8007, 275);//(SF, 1G)
                pp.SCnt.Latency_Offset_Map.Add(0x8008, 41);//(SF, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x8009, 41);//(SF, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x800A, 41);//(SF, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x800B, 41);//(SF, 10M)
                pp.SCnt.Latency_Offset_Map.Add(0x800E, 32);//(SF, 100M)
                pp.SCnt.Latency_Offset_Map.Add(0x800F, 32);//(SF, 100M)
                pp.SCnt.Latency_Offset_Map.Add(0x8010, 22);//(SF, 20M)
                pp.SCnt.Latency_Offset_Map.Add(0x8011, 22);//(SF, 20M)
                pp.SCnt.Latency_Offset_Map.Add(0x800C, 14);//(SF, 50M)
                pp.SCnt.Latency_Offset_Map.Add(0x800D, 14);//(SF, 50M)

                // Global Sign Version config with default value
                pp.Valid_Version_FPGA.Major = 0;
                pp.Valid_Version_FPGA.Minor = 1;
                pp.Valid_Version_FPGA.Build = 0;

                pp.Valid_Version_FW.Major = 0;
                pp.Valid_Version_FW.Minor = 1;
                pp.Valid_Version_FW.Build = 0;

                pp.Valid_Version_PROM.Major = 1;
                pp.Valid_Version_PROM.Minor = 6;
                pp.Valid_Version_PROM.Build = 42;

                // Long-run packet generation needs firmware 1.2.0 or later.
                pp.Lrpg.Enable = true;  // 20151019, now Knight Series is suitTo LRPG feature //20151207 disable/ 20151209 enable
                pp.Lrpg.Min_FW_Version.Major = 1;
                pp.Lrpg.Min_FW_Version.Minor = 2;
                pp.Lrpg.Min_FW_Version.Build = 0;

                prop_list.Add(pp);
            }

            // The list always holds exactly four ports, ordered by pid.
            return prop_list;
        }
    }
}// namespace BrineTia
