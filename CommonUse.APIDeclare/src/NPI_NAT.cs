/*
 * Declares the entry points of NPI-NAT.dll for NAT test tasks. The library sends frames through a
 * managed callback and takes received frames in through NPI_Receiver. A task is identified by the
 * int that NPI_AddTask returns, which the config, start, stop, status and delete calls take.
 * Status is reported in a NAT_Status block.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    public class NPI_NAT
    {
        /// <summary>
        /// Native code calls this to transmit buff_len bytes at buffer_address. Keep the delegate
        /// instance referenced for as long as the library may call it, because the marshaled
        /// function pointer does not keep the managed delegate alive.
        /// </summary>
        public delegate void _tx_function(IntPtr buffer_address, ushort buff_len);

        /// <summary>
        /// Passes tx_func to the library together with port_id.
        /// </summary>
        [DllImport("NPI-NAT.dll")]
        public static extern void NPI_Init(uint port_id, _tx_function tx_func);
        //return : Task_ID
        [DllImport("NPI-NAT.dll")]
        public static extern int NPI_AddTask();
        //return : 0x00 (NAT_ERROR_NONE)
        [DllImport("NPI-NAT.dll")]
        public static extern UInt16 NPI_SetConfig(int TaskID, ref NAT_Config config);
        //start a task
        [DllImport("NPI-NAT.dll")]
        public static extern UInt16 NPI_StartTask(int TaskID);
        //stop a task
        [DllImport("NPI-NAT.dll")]
        public static extern UInt16 NPI_StopTask(int TaskID);
        //get task status
        [DllImport("NPI-NAT.dll")]
        public static extern UInt16 NPI_GetStatus(int TaskID, ref NAT_Status status);
        //delete task
        [DllImport("NPI-NAT.dll")]
        public static extern UInt16 NPI_DelTask(int TaskID);
        //rx function
        [DllImport("NPI-NAT.dll")]
        public static extern void NPI_Receiver(UInt32 port_id, IntPtr buff, UInt16 length);
    }
}
