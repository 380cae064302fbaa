/*
 * Declares the native server-connect dialog from RalteNor-HardwareCheck.dll and the types it
 * exchanges. The caller passes a Server_List_T by ref so the native side can write into it: a
 * count plus a fixed block of 50 entries, each a 4-byte IP and a type byte, packed with no
 * padding.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    //! \brief Server connect dialog
    public class RalteNor_ConnServer
    {
        // multiple options
        public enum RetrnType : int
        {
            Exit = -1,
            Demo = 0,
            Normal = 1
        }

        public enum SERVER_TYPE : int
        {
            SERVER_TYPE_NUSERVER = 0x1,
            SERVER_TYPE_LES_5160 = 0x2,
            SERVER_TYPE_MCS_M16EL = 0x4,
            SERVER_TYPE_KNIGHT = 0x8,

            /// <summary>
            /// Each server type is its own bit, and this value ORs all four together.
            /// </summary>
            SERVER_TYPE_ALL = 0xF
        }

        // server info
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Server_Info_T
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IP;
            public byte server_type;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Server_List_T
        {
            public int server_number;//number of server IPs
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public Server_Info_T[] server;
        }

        public enum LANGUAGE : int
        {
            LANGUAGE_ENGLISH = 0,
            LANGUAGE_SIMPLIFIED_CHINES = 1,
            LANGUAGE_TRADITIONAL_CHINESE = 2,
            LANGUAGE_TRADITIONAL_KOREAN = 3,
            LANGUAGE_TRADITIONAL_JAPANESE = 4,
            LANGUAGE_TRADITIONAL_VIETNAMESE = 5
        }
        /// <summary>
        /// server_type takes SERVER_TYPE bits cast to Int32 and language a LANGUAGE value; if they
        /// are left out, the call uses the NuServer type, English and a shown demo button.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern Int32 RalteNor_ShowConnectDlg(ref Server_List_T server_list, Int32 server_type = (Int32)SERVER_TYPE.SERVER_TYPE_NUSERVER, Int32 language = (Int32)LANGUAGE.LANGUAGE_ENGLISH, Byte show_demo_button = 1);
    }
}
