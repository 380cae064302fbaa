using System;
using System.Runtime.InteropServices;
using System.Net;

namespace CommonUse.APIDeclare
{
    //! \brief License checking APIs and structures
    public class RalteNor_LicenseCheck
    {
        public enum RETURN : int
        {
            EXITAP = 0,
            ENTER_NORMAL = 1,
            ENTER_EVALUATION = 2,
            ENTER_DEMO = 3
        }

		public enum LANGUAGE : int
        {
            ENGLISH = 0,
            SIMPLIFIED_CHINES,
            TRADITIONAL_CHINESE,
            KOREAN,
            JAPANESE,
            VIETNAMESE,
        }
        public enum KNIGHTID : int
        {
            KnightTAP = 0,
            KnightDashboard = 1,
            KnightRFC = 2            
        }
        public enum NUAPPSID : int{
            APMPT4       = 0,
            WelroRio      = 1,
            NuApps2544RM = 2,
            NuApps2889RM = 3,
            NuAppsRFC    = 4,
            NuAppsIGMPRM = 5,
            NuAppsMFG    = 6,
            NuAppsMultiUnitsRM = 7,
            NuAppsSwitchPerform = 8,
            NuAppsMultiUnitsWIFI =9,
            NuAppsTAP = 10
        };
        public enum DAPPSID : int
        {
            DAppsTAP = 0,
            DAppsSG,
            DApps2544,
            DApps2889,
            DAppsMPT,
            DAppsRWG,
            DAppsQoS,
            DApps3918
        };
        public enum NUPOEAPPSID : int{
            NuAppsPOE = 0
        }
        public enum NuSetID : int{
            NuSetMiniPGST = 0,
            NuSetMiniPGRT,
            NuSetMiniPGRST,
            NuSetMiniPGMPT
        }
		#region define
        public enum LICMODE : int
        {
            LICENSE_INVALID = 0,
            LICENSE_EVALUATION_DATE_MODE = 1, // license time unit:day
            LICENSE_EVALUATION_TIME_MODE = 2, // license time unit:hour
            LICENSE_NORMAL_MODE = 3
        };
        public enum EXPIRED : int
        {
            LICENSE_NOT_EXPIRED = 0,
            LICENSE_EXPIRED = 1
        };
        //! \brief Error Code
        public enum CheckLicenseErrorCode : int
        {
            NoError = 0,
            UnrecognizedVersion = 1,//there is no available EEPROM or Version match
            InvalidCharacterInModuleName = 2,//there are some invalid characters in model name (lower letter...)
            InvalidCharacterInSN = 3,//there are some invalid characters in serial number (lower letter...)
            MDateError = 4,//manufacturing date is not set for this unit
            APLicenseDateError = 5,//license setting error (the time span is negative or license date is not reasonable)
            HWLicenseDateError = 6,//hw license has been expired or the time span is negative.
			PCDatetimeError = 7//pc datetime is abnormal.
        };
        #endregion

        //data structure
        //date
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Date_T
        {
            public UInt16 year;//Notice:2 bytes.
            public Byte   month;//Notice:1byte
            public Byte   day;//Notice1:1byte
        }

        //license type
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct License_Item_T
        {
            public Byte    license_type;
            public UInt32  demo_times;   //! \brief unit, minute or day
            public Date_T  date;
            public Byte    expired;       //expired
            public Byte    is_last_month; //flag for license expired month
        }

        //eeprom Info
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EEPROM_Info_T
        {
            //1.identifier
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] model_name;//BYTE_MODEL_NAME_MAX_SIZE = 32
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] serial_number;//BYTE_SN_MAX_SIZE = 32
            //2.eeprom Info about mac and ip
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] MAC;//BYTE_MAC_MAX_SIZE = 6
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] IPV4;//BYTE_IPV4_MAX_SIZE = 4
 			/// <summary>
 			/// Eight UInt16 values make up the 16 bytes of an IPv6 address.
 			/// </summary>
 			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]//as IPv6 address in standard address
            public UInt16[] IPV6;//BYTE_IPV6_MAX_SIZE = 16
            //3.Date of Manufacture
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] manufacture_date;
            //4.Licenses
            public License_Item_T hw_license;
            public License_Item_T sw_license;
            //5. Error code
            public Byte error_code;

        };

		/// <summary>
		/// A raw EEPROM image of 1 flag byte followed by 256 data bytes. The Parse and Check calls
		/// decode it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct EEPROM_Buff_T
        {
            public byte IsLiteCard;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] Buff;
        };


        /// <summary>
        /// The buffer is passed by value, so the native side cannot change the caller's copy.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
		public static extern Int32 RalteNor_CheckLicense(	EEPROM_Buff_T eeprom_data,
						                                Byte language_id = (Byte)LANGUAGE.ENGLISH, 
                                                        Byte ap_id = 0xFF, 
						                                UInt16 ap_release_year = 0xFFFF, 
						                                Byte ap_release_month = 0xFF, 
						                                Byte ap_release_day = 0xFF, 
						                                Byte show_demo_button = 1,
                                                        Byte display_only_when_needed = 0);    
        
        /// <summary>
        /// The count is carried in a byte, so at most 255 buffers can be passed per call.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern Int32 RalteNor_CheckMultipleLicense(EEPROM_Buff_T[] eeprom_data,
            IntPtr eeprom_info,
            Byte eeprom_data_count,
                                Byte language_id = (Byte)LANGUAGE.ENGLISH,
                                Byte ap_id = 0xFF,
                                UInt16 ap_release_year = 0xFFFF,
                                Byte ap_release_month = 0xFF,
                                Byte ap_release_day = 0xFF,
                                Byte show_demo_button = 1,
                                 Byte display_only_when_expired_or_errors_occur = 0);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern bool RalteNor_ParseEEPROMData(EEPROM_Buff_T eeprom_data,
            ref  EEPROM_Info_T eeprom_info,
            Byte       ap_id             = 0xFF,
            UInt16     ap_release_year   = 0xFFFF,
            Byte       ap_release_month  = 0xFF,
            Byte       ap_release_day    = 0xFF,
            UInt16     fw_release_year   = 0xFFFF,
            Byte       fw_release_month  = 0xFF,
            Byte       fw_release_day    = 0xFF);

        /// <summary>
        /// The buffer is passed by ref because the native side writes the new evaluation count into
        /// it.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern bool RalteNor_EEPROMData_SetSWEvaTimes(ref EEPROM_Buff_T eeprom_data,
            byte ap_id,
            UInt16 demo_times);

                [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern  void RalteNor_ShowLicense( EEPROM_Info_T eeprom_info,
						                              Byte language_id = (Byte)LANGUAGE.ENGLISH,
						                              Byte show_ap_license = 1);



                        /// <summary>
                        /// Gives every array field of an EEPROM_Info_T its declared length so that
                        /// the struct can be marshaled. The struct is passed by value, so only the
                        /// returned copy carries the arrays; the caller has to use the return value.
                        /// </summary>
                        public static EEPROM_Info_T Default(EEPROM_Info_T t)
                        {
                            if (t is EEPROM_Info_T)
                            {
                                EEPROM_Info_T tmp = (EEPROM_Info_T)t;

                                tmp.model_name = new byte[32];
                                tmp.serial_number = new byte[32];
                                tmp.MAC = new byte[6];
                                tmp.IPV4 = new byte[4];// new IPAddress(0); is 4 bytes, so this is 4;
                                tmp.IPV6 = new UInt16[8];
                                tmp.manufacture_date = new byte[32];

                                return tmp;
                            }
                            else
                                return t;
                        }
    }
}
