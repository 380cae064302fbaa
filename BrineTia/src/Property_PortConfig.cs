/*
 * Holds which port-configuration options a card supports, as Use* switches, plus defaults such as
 * the random-length bounds, XTag offsets and the ppm setting. GetMaxUDFLength and
 * GetMaxEntryNumber map a UDF mode, passed as its UDFModeType ordinal, to its per-entry byte
 * length and entry count. EnableAll and DisableAll flip every public bool field through
 * reflection. GenGroupProperty starts from DisableAll and merges several ports' configs into one
 * whose options are the union of theirs.
 */
using System;
using System.Linq;

namespace BrineTia
{
    //Contains settings under Engineer Mode / BroadInspector / PortConfig

    public class Property_PortConfig
    {
        /// <summary>
        /// Ordinals run from 0 for Udf__2K_EntryNum_32 to 7 for Udf__2K_EntryNum_64; the lookups
        /// below take these ints, so reordering members changes the meaning of every stored mode
        /// number.
        /// </summary>
        public enum UDFModeType
        {
            Udf__2K_EntryNum_32,
            Udf_128_EntryNum_512,
            Udf_16K_EntryNum_4,
            Udf__64_EntryNum_64,
            Udf_256_EntryNum_128,
            Udf_256_EntryNum_256,
            Udf_256_EntryNum_512,
            Udf__2K_EntryNum_64
        }
        /// <summary>
        /// Ordinal order matches the list above Default_ppm_Setting, 0 for ppm_1_875 up to 7 for
        /// ppm_120, so the default of 4 is ppm_30.
        /// </summary>
        public enum EnlongateGap
        {
            // pos : [19] [18] [17] [16]
            ppm_1_875,
            ppm_3_75,
            ppm_7_5,
            ppm_15,
            ppm_30,
            ppm_50,
            ppm_60,
            ppm_120,
        }
        /// <summary>
        /// Each member has a UseTxOffset_ flag of the same name suffix below.
        /// </summary>
        public enum TxXtagOffset
        {
            Offset_45Bytes,
            Offset_49Bytes,
            Offset_65Bytes,
        }

        /// <summary>
        /// Auto_Check is ordinal 0; each member has a UseRx flag of the same name suffix below.
        /// </summary>
        public enum RxXtagOffset
        {
            Auto_Check,
            Offset_41Bytes,
            Offset_45Bytes,
            Offset_49Bytes,
            Offset_53Bytes,
            Offset_57Bytes,
            Offset_61Bytes,
            Offset_65Bytes,
            Offset_69Bytes,
        }
        #region Four sections defined by hardware: 0-63, 64-127, 128-191, 192-255

        /// <summary>
        /// Use* flags are capability switches: EnableAll and DisableAll set all of them at once,
        /// and GenGroupProperty sets each one when any merged port has it.
        /// </summary>
        public bool UseForceAllToRandomLength = false;
        public bool UseSoftRandomLength = false;
        public bool UseElongatedGapPPM = false;
        public bool UseDeficitIdleCount = false;
        public bool UseSFPNetworkDriverMode = false;
        public bool UseTxPacketAlignment = false; //Tx packet align ,4  EECtrl_FDt[28] .1, Tx start offset adjust from 0(default) to 4 bytes. It need to lower euqal to 64 bytes.

        /// <summary>
        /// User Defined Field 
        /// </summary>
        public bool UseUDFMode = false;
        public bool UseUdf__64_EntryNum_64 = false;//32-bit mask per entry, (64 Byte) * 64 entry.
        public bool UseUdf_128_EntryNum_512 = false;//32-bit mask per entry, (128 Byte) * 512 entry.
        public bool UseUdf_256_EntryNum_128 = false;//32-bit mask per entry, (256 Byte) * 128 entry.
        public bool UseUdf_256_EntryNum_256 = false;//32-bit mask per entry, (256 Byte) * 256 entry.
        public bool UseUdf_256_EntryNum_512 = false;//32-bit mask per entry, (256 Byte) * 512 entry.
        public bool UseUdf__2K_EntryNum_32 = false;//8-bit mask per entry, (2048 Byte) * 32 entry.
        public bool UseUdf__2K_EntryNum_64 = false;//8-bit mask per entry, (2048 Byte) * 64 entry.
        public bool UseUdf_16K_EntryNum_4 = false;//8-bit mask per entry, (16384 Byte) * 4 entry. This mode support jumbo frame size test.

        /// <summary>
        /// UseBert starts true, unlike most flags here, but DisableAll clears it along with the
        /// rest.
        /// </summary>
        public bool UseBert = true;
        public uint Max_Rx_bitrate_Unit = 1;//1 for 1G. 10 for 10G.

        /*
        Force all packet random length between MinLength & MaxLength
        */
        public ushort MinRandomLength = 60;
        /// <summary>
        /// Together with MinRandomLength it forms the range that GenGroupProperty widens across
        /// ports.
        /// </summary>
        public ushort MaxRandomLength = 1514;

        /*
        45,49, 65B in decimal
        */
        public bool UseTxOffset_45Bytes = true;
        public bool UseTxOffset_49Bytes = true;
        public bool UseTxOffset_65Bytes = true;
        public ushort Default_XTag_TxOffset = 1; //TxOffset setting, but the settings are actually 45.2 (1) 49.3 (2) 65.4 (3)

        public bool UseRxAuto_Check = true;
        public bool UseRxOffset_41Bytes = true;
        public bool UseRxOffset_45Bytes = true;
        public bool UseRxOffset_49Bytes = true;
        public bool UseRxOffset_53Bytes = true;
        public bool UseRxOffset_57Bytes = true;
        public bool UseRxOffset_61Bytes = true;
        public bool UseRxOffset_65Bytes = true;
        public bool UseRxOffset_69Bytes = true;

        public ushort Default_XTag_RxOffset = 3;

        /*
        ppm =1 or 2 or 3
        ppm_1_875 = 0, 
        ppm_3_75 = 1,
        ppm_7_5 = 2,
        ppm_15 = 3,
        ppm_30 = 4,
        ppm_50 = 5,
        ppm_60 = 6,
        ppm_120 = 7,
        */
        public int Default_ppm_Setting = 4;
        /// <summary>
        /// One flag per EnlongateGap value, matched to it by name.
        /// </summary>
        public bool Use_ppm_1_875 = true;
        public bool Use_ppm_3_75 = true;
        public bool Use_ppm_7_5 = true;
        public bool Use_ppm_15 = true;
        public bool Use_ppm_30 = true;
        public bool Use_ppm_50 = true;
        public bool Use_ppm_60 = true;
        public bool Use_ppm_120 = true;


        // 代表對port 跟 site的port config setting有Overwrite的意思，反之關閉則讓Site to apply才有作用到port. 20151012 
        public bool EnablePortConfigSetting = true;

        /// <summary>
        /// Being a bool, it is also changed by EnableAll and DisableAll, and GenGroupProperty sets
        /// it when any port has it.
        /// </summary>
        public bool Default_EnableElongatedGap_Setting =false;

        #endregion

        /// <summary>
        /// Returns the per-entry length for a mode ordinal, e.g. 128 for Udf_128_EntryNum_512
        /// (ordinal 1); a value outside the enum returns 0.
        /// </summary>
        public int GetMaxUDFLength(int udf_mode)
        {
            switch (udf_mode)
            {
                case (int) UDFModeType.Udf__64_EntryNum_64:
                    return 64;
                case (int) UDFModeType.Udf_128_EntryNum_512:
                    return 128;
                case (int) UDFModeType.Udf__2K_EntryNum_32:
                    return 2000;
                case (int) UDFModeType.Udf_16K_EntryNum_4:
                    return 16000;
                case (int) UDFModeType.Udf_256_EntryNum_128:
                    return 256;
                case (int) UDFModeType.Udf_256_EntryNum_256:
                    return 256;
                case (int) UDFModeType.Udf_256_EntryNum_512:
                    return 256;
                case (int) UDFModeType.Udf__2K_EntryNum_64:
                    return 2000;
            }
            return 0;
        }

        /// <summary>
        /// Returns the entry count for a mode ordinal, e.g. 512 for Udf_128_EntryNum_512 and 4 for
        /// Udf_16K_EntryNum_4; unknown values return 0.
        /// </summary>
        public int GetMaxEntryNumber(int udf_mode)
        {
            switch (udf_mode)
            {
                case (int) UDFModeType.Udf__64_EntryNum_64:
                    return 64;
                case (int) UDFModeType.Udf_128_EntryNum_512:
                    return 512;
                case (int) UDFModeType.Udf__2K_EntryNum_32:
                    return 32;
                case (int)UDFModeType.Udf_16K_EntryNum_4:
                    return 4;
                case (int) UDFModeType.Udf_256_EntryNum_128:
                    return 128;
                case (int) UDFModeType.Udf_256_EntryNum_256:
                    return 256;
                case (int) UDFModeType.Udf_256_EntryNum_512:
                    return 512;
                case (int) UDFModeType.Udf__2K_EntryNum_64:
                    return 64;
            }
            return 0;
        }

        /// <summary>
        /// Sets every public bool field to true by reflection, including EnablePortConfigSetting
        /// and Default_EnableElongatedGap_Setting, while numeric fields such as MinRandomLength
        /// keep their values. A bool field added later is covered without editing this method.
        /// </summary>
        public void EnableAll()
        {
            System.Reflection.FieldInfo[] fieldInfos = this.GetType().GetFields();
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                if (fieldInfos[i].FieldType == typeof(Boolean))
				{
                    fieldInfos[i].SetValue(this, true);
				}
            }
        }

        /// <summary>
        /// Counterpart of EnableAll; it clears every public bool field, including
        /// EnablePortConfigSetting.
        /// </summary>
        public void DisableAll()
        {
            System.Reflection.FieldInfo[] fieldInfos = this.GetType().GetFields();
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                if (fieldInfos[i].FieldType == typeof(Boolean))
				{
                    fieldInfos[i].SetValue(this, false);
				}
            }
        }

        /// <summary>
        /// Builds one config that allows any option allowed by at least one input. Because it
        /// starts from DisableAll, a flag is true only if some input has it true; with an empty
        /// array every flag stays false and the length range keeps 60 to 1514.
        /// </summary>
        public static Property_PortConfig GenGroupProperty(Property_PortConfig[] properties)
        {
            Property_PortConfig p = new Property_PortConfig();
            // EnablePortConfigSetting is cleared here and not merged below, so the result always
            // has it false; the ppm setting, XTag offsets and bitrate unit are not merged either
            // and keep their field defaults.
            p.DisableAll();
            bool has_set_random_length = false;
            foreach (Property_PortConfig p1 in properties)
            {
                if (p1.UseForceAllToRandomLength == true) p.UseForceAllToRandomLength = true;
                if (p1.UseSoftRandomLength == true) p.UseSoftRandomLength = true;
                if (p1.UseElongatedGapPPM == true) p.UseElongatedGapPPM = true;
                if (p1.UseDeficitIdleCount == true) p.UseDeficitIdleCount = true;
                if (p1.UseBert == true) p.UseBert = true;
                if (p1.UseSFPNetworkDriverMode == true) p.UseSFPNetworkDriverMode = true;
                if (p1.UseTxPacketAlignment == true) p.UseTxPacketAlignment = true;

                if (p1.UseTxOffset_45Bytes == true) p.UseTxOffset_45Bytes = true;
                if (p1.UseTxOffset_49Bytes == true) p.UseTxOffset_49Bytes = true;
                if (p1.UseTxOffset_65Bytes == true) p.UseTxOffset_65Bytes = true;

                if (p1.UseRxAuto_Check == true) p.UseRxAuto_Check = true;
                if (p1.UseRxOffset_41Bytes == true) p.UseRxOffset_41Bytes = true;
                if (p1.UseRxOffset_45Bytes == true) p.UseRxOffset_45Bytes = true;
                if (p1.UseRxOffset_49Bytes == true) p.UseRxOffset_49Bytes = true;
                if (p1.UseRxOffset_53Bytes == true) p.UseRxOffset_53Bytes = true;
                if (p1.UseRxOffset_57Bytes == true) p.UseRxOffset_57Bytes = true;
                if (p1.UseRxOffset_61Bytes == true) p.UseRxOffset_61Bytes = true;
                if (p1.UseRxOffset_65Bytes == true) p.UseRxOffset_65Bytes = true;
                if (p1.UseRxOffset_69Bytes == true) p.UseRxOffset_69Bytes = true;

                if (p1.UseUDFMode == true) p.UseUDFMode = true;
                if (p1.UseUdf__64_EntryNum_64 == true) p.UseUdf__64_EntryNum_64 = true;
                if (p1.UseUdf_128_EntryNum_512 == true) p.UseUdf_128_EntryNum_512 = true;
                if (p1.UseUdf_256_EntryNum_128 == true) p.UseUdf_256_EntryNum_128 = true;
                if (p1.UseUdf_256_EntryNum_256 == true) p.UseUdf_256_EntryNum_256 = true;
                if (p1.UseUdf_256_EntryNum_512 == true) p.UseUdf_256_EntryNum_512 = true;
                if (p1.UseUdf__2K_EntryNum_32 == true) p.UseUdf__2K_EntryNum_32 = true;
                if (p1.UseUdf__2K_EntryNum_64 == true) p.UseUdf__2K_EntryNum_64 = true;
                if (p1.UseUdf_16K_EntryNum_4 == true) p.UseUdf_16K_EntryNum_4 = true;

                if  (p1.Default_EnableElongatedGap_Setting==true)
                    p.Default_EnableElongatedGap_Setting =true;

                if (p1.Use_ppm_1_875 == true) p.Use_ppm_1_875 = true;
                if (p1.Use_ppm_3_75 == true) p.Use_ppm_3_75 = true;
                if (p1.Use_ppm_7_5 == true) p.Use_ppm_7_5 = true;
                if (p1.Use_ppm_15 == true) p.Use_ppm_15 = true;
                if (p1.Use_ppm_30 == true) p.Use_ppm_30 = true;
                if (p1.Use_ppm_50 == true) p.Use_ppm_50 = true;
                if (p1.Use_ppm_60 == true) p.Use_ppm_60 = true;
                if (p1.Use_ppm_120 == true) p.Use_ppm_120 = true;

                
                // The first port sets the range and later ports only widen it: [60, 1514] and [64,
                // 9000] merge to [60, 9000].
                if (has_set_random_length == false )
                {
                    p.MinRandomLength = p1.MinRandomLength;
                    p.MaxRandomLength = p1.MaxRandomLength;
                    has_set_random_length = true;
                }
                else
                {
                    p.MinRandomLength = (ushort)Math.Min(p.MinRandomLength, p1.MinRandomLength);
                    p.MaxRandomLength = (ushort)Math.Max(p.MaxRandomLength, p1.MaxRandomLength);
                }
            }
            return p;
        }
    }
}
