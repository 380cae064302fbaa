using System.Runtime.InteropServices;

namespace BrineTia
{
    /// <summary>
    /// P/Invoke declarations for RalteNor.dll. Each call returns 0 on success. The chassis, slot and
    /// port ids are passed straight through, and port ids start at 1.
    /// </summary>
    class Nu_XMSModule_API
    {
        /// <summary>
        /// Maximum port number, the chassis supported is 320.
        /// </summary>
        public const int XMSModule_MAX_CHASSIS_PORT_NUM = 320;

        /// <summary>
        /// Maximum slot number, the chassis supported is 40.
        /// </summary>
        public const int XMSModule_MAX_CHASSIS_SLOT_NUM = 40;

        /// <summary>
        /// Maximum port map length(bytes)
        /// </summary>
        public const int XMSModule_MAX_PORT_MAP_LEN = 10;

        /// <summary>
        /// Start command for transmission.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="global_cmd">
        /// Global command map (5 bytes):
        ///             ----------------------------------------------------------------------------------------------------
        ///             |    BYTE4 MSBit | ... | BYTE4 LSBit |           ... |             BYTE1 MSBit | ... | BYTE1 LSBit |
        ///             ----------------------------------------------------------------------------------------------------
        ///             |global_cmd[0]   | ... | global_cmd[32]|           ... |           global_cmd[33]| ... |global_cmd[39] |
        ///             ----------------------------------------------------------------------------------------------------
        /// </param>
        /// <returns>0 - success;</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_GlobalCmd_StartTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd);

        /// <summary>
        /// Stop command for transmission.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="global_cmd">
        /// Global command map (5 bytes):
        ///             ----------------------------------------------------------------------------------------------------
        ///             |    BYTE4 MSBit | ... | BYTE4 LSBit |           ... |             BYTE1 MSBit | ... | BYTE1 LSBit |
        ///             ----------------------------------------------------------------------------------------------------
        ///             |global_cmd[0]   | ... | global_cmd[32]|           ... |           global_cmd[33]| ... |global_cmd[39] |
        ///             ----------------------------------------------------------------------------------------------------
        /// </param>
        /// <returns>0 - success;</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_GlobalCmd_StopTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd);

        /// <summary>
        /// Clear TimeStamp
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="global_cmd">
        /// Contain 1 bit must be 1.
        ///       BIT33
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_GlobalCmd_ClearTS(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd);

        /// <summary>
        /// Pause transmission.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="global_cmd">
        /// Contain 1 bit must be 1.
        ///       BIT34
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_GlobalCmd_PauseTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd);

        /// <summary>
        /// Resume transmission.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="global_cmd">
        /// Contain 1 bit must be 1.
        ///       BIT35
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_GlobalCmd_ResumeTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd);

        /// <summary>
        /// Control port power on or off.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="slotctr_power">
        /// Control port power on or off
        ///       ----------------------------------------------------
        ///       |        BIT 0         |             BIT 1          |
        ///       ----------------------------------------------------
        ///       | 0: power off         | 0: fan high speed mode     |
        ///       | 1: power on          | 1: fan low speed mode      |
        ///       ----------------------------------------------------
        /// </param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_SlotControl_Powerup(ushort chasid, byte boardid, byte portid, XMSModule_SLOTCONTROL_POWER_T slotctr_power);

        /// <summary>
        /// Reserve command.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="slotctr_power">
        /// Control port power on or off
        ///       ----------------------------------------------------
        ///       |        BIT 0         |             BIT 1          |
        ///       ----------------------------------------------------
        ///       | 0: power off         | 0: fan high speed mode     |
        ///       | 1: power on          | 1: fan low speed mode      |
        ///       ----------------------------------------------------
        /// </param>  
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_SlotControl_Reserve(ushort chasid, byte boardid, byte portid, XMSModule_SLOTCONTROL_POWER_T slotctr_power);

        /// <summary>
        /// Reserve command.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="slotctr_power">
        /// Must be 0.
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_SlotControl_Reset(ushort chasid, byte boardid, byte portid, XMSModule_SLOTCONTROL_POWER_T slotctr_power);

        /// <summary>
        /// Set both medias to one command.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="global_mediatype">
        /// BIT48
        /// </param>  
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_GlobalCmd_MediaType(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_MEDIATYPE_T global_mediatype);

        /// <summary>
        /// Set two medias to two command.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="singlemediatype">
        /// Media type
        ///          --------------------------------------------
        ///          |       BIT51       |        BIT52          |
        ///          --------------------------------------------
        ///          |          1            |          0            |
        ///          --------------------- ----------------------
        ///          |          0            |          1            |
        ///          --------------------------------------------
        /// </param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_GlobalCmd_SingleMediaType(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_SINGLEMEDIATYPE_T singlemediatype);

        /// <summary>
        /// Work mode of fan.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="mode">Fan work mode</param>  
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_FanMode(ushort chasid, byte boardid, byte portid, ushort mode);

        /// <summary>
        /// Enable start counter statistics.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="startcounter">Start counter extend.
        ///                    ----------------------------------------------------
        ///                    |           enable    |          reserve          |
        ///                    ----------------------------------------------------
        ///                    | MSByte <----  | ----> LSBit|| MSByte <-- .. --> LSBit|
        ///                    ----------------------------------------------------
        /// </param>  
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_StartCounterStatistics(ushort chasid, byte boardid, byte portid, XMSModule_STARTCTRSTAT_T startcounter);

        /// <summary>
        /// Alert configuration.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="alertmap">Alert configuration map.
        ///                  ---------------------------------------------
        ///                  |          BIT 0          |          1~31          |
        ///                  ---------------------------------------------
        ///                  |    0: alert disable  | reserve            |
        ///                  |    1: alert enable   |                           |
        ///                  ---------------------------------------------
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_AlertConfig(ushort chasid, byte boardid, byte portid, uint alertmap);

        /// <summary>
        /// Stop counter statistics.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_StopCounterStatistics(ushort chasid, byte boardid, byte portid);

        /// <summary>
        /// Transmit this command to get board status
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_BoardStatus(ushort chasid, byte boardid, byte portid);

        /// <summary>
        /// Transmit this command to get link status
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_LinkStatus(ushort chasid, byte boardid, byte portid);

        /// <summary>
        /// Download firmware
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="firmware">Contain address(bit0...bit23) and config(bit24...bit31). </param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_DownLoadFW(ushort chasid, byte boardid, byte portid, XMSModule_DOWNLOADFW_T firmware);

        /// <summary>
        /// Download fpga
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="fpga">Just need bit0.</param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_DownLoadFPGA(ushort chasid, byte boardid, byte portid, XMSModule_DOWNLOADFPGA_T fpga);

        /// <summary>
        /// Manual trigger
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="manual_cfg">
        ///             ----------------------------------------------------------------------- 
        ///             |           bit b0           |           bit b1        ...       bit7   | 
        ///             ----------------------------------------------------------------------- 
        ///             | enable bist or internal |           reserved     ...       reserved | 
        ///             ----------------------------------------------------------------------- 
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_ManualConfig(ushort chasid, byte boardid, byte portid, XMSModule_MANUALCONFIG_T manual_cfg);

        /// <summary>
        /// Disconnect.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_Disconnect(ushort chasid, byte boardid, byte portid);

        /// <summary>
        /// Enable auto arp reply.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="arp">
        ///  ------------------------------------------------------------------------------------------ 
        ///  |bit 0               | bit 1          | bit 2             | bit 3          | bit 4~bit 7   | 
        ///  ------------------------------------------------------------------------------------------ 
        ///  |enable arp reply| reserve       | enable arp       | reserve      | reserve         |
        ///  |                             |                          |penetration|                  |
        ///  ------------------------------------------------------------------------------------------ 
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_StartAutoARPReply(ushort chasid, byte boardid, byte portid, XMSModule_STARTAUTOARPREPLY_T arp);

        /// <summary>
        /// Disable auto arp reply.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_StopAutoARPReply(ushort chasid, byte boardid, byte portid);

        /// <summary>
        ///  Send debug command to firmware.
        ///  When this plugin load to engine, set the "dbgread.data" as your self.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="dbg">Different command from the "dbgread.data".</param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_DBGRead(ushort chasid, byte boardid, byte portid, XMSModule_DBGREADCFG_T dbg);

        /// <summary>
        /// Read specific PHY accord to chip id.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="reg_addr">Address of PHY chip.</param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_ReadPhy(ushort chasid, byte boardid, byte portid, ushort reg_addr);

        /// <summary>
        /// Write specific PHY accord to chip id.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="phy_data">PHY data.</param>
        /// <param name="reg_addr">Address of PHY chip.</param> 
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_WritePhy(ushort chasid, byte boardid, byte portid, ushort phy_data, ushort reg_addr);

        /// <summary>
        /// Refresh the "93C56.ini" file.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_93C56_ShowData();

        /// <summary>
        ///  Read specific chip.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="chipid">
        /// There are 2 chips on the board.
        /// One is to store the speed and priority information. You must operate this chip when you want change media speed or link forwarding.
        /// The other is to store the manually trigger information. When you want to eliminate the bad test results of some interface, you can read and save the data of this chip. And then load the data from other port that have the good initial test results.
        /// </param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_93C56_Read(ushort chasid, byte boardid, byte portid, ushort chipid);

        /// <summary>
        ///  Write specific chip.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="chipid">
        /// There are 2 chips on the board.
        /// One is to store the speed and priority information. You must operate this chip when you want change media speed or link forwarding.
        /// The other is to store the manually trigger information. When you want to eliminate the bad test results of some interface, you can read and save the data of this chip. And then load the data from other port that have the good initial test results.
        /// </param>
        /// <param name="addr_offset">Start address of loading data. Based 0.</param>
        /// <param name="length">Loading data length.</param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_93C56_Write(ushort chasid, byte boardid, byte portid, ushort chipid, byte addr_offset, byte length);

        /// <summary>
        ///  Set chip data to one block. Not effect the real data of chip. Before invoke, must invoke Nu_XMSModule_93C56_Read first.
        /// </summary>
        /// <param name="chasid">Internal logical id of the chassis, is read from the "Chassisinfo.ini" file which id you set to the positon "ChassisID="</param>
        /// <param name="boardid">Slot id</param>
        /// <param name="portid">Port id, base 1</param>
        /// <param name="addr_offset">Address of data block.</param>
        /// <param name="Data">Data.</param>
        /// <returns>0 - success</returns>
        [DllImport("RalteNor.dll")]
        public static extern ushort Nu_XMSModule_93C56_SetData(ushort chasid, byte boardid, byte portid, byte addr_offset, ushort Data);
    }
}
