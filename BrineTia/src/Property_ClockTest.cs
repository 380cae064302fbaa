namespace BrineTia
{
    /// <summary>
    /// Clock test abilities of a port: which speeds it can be tested at, the master/slave mode
    /// used at each speed, the standard clock and the registers that hold the measured clock.
    /// </summary>
    public class Property_ClockTest
    {
        public bool Enable = false;
        /// <summary>Standard clock in Hz that the measured clock is compared with.</summary>
        public uint Standard_Clock = 0;
        public bool Check_Link_Media = false;
        public bool Apply_Media_Config_At_First_Test = false;

        public bool Use100M = false;
        public bool Use1G = false;
        public bool Use2_5G = false;
        public bool Use5G = false;
        public bool Use10G = false;
        public bool Use25G = false;
        public bool Use40G = false;
        public bool Use50G = false;
        public bool Use100G = false;
        public bool Use200G = false;
        public bool Use400G = false;
        public bool Use500G = false;
        public bool Use1000G = false;

        public ushort MasterSlave_1G = 0;
        public ushort MasterSlave_2_5G = 0;
        public ushort MasterSlave_5G = 0;
        public ushort MasterSlave_10G = 0;
        public ushort MasterSlave_25G = 0;
        public ushort MasterSlave_40G = 0;
        public ushort MasterSlave_50G = 0;
        public ushort MasterSlave_100G = 0;
        public ushort MasterSlave_200G = 0;
        public ushort MasterSlave_400G = 0;
        public ushort MasterSlave_500G = 0;
        public ushort MasterSlave_1000G = 0;

        /// <summary>Register holding the measured clock, one per port (pid 1 first).</summary>
        public uint[] Read_VCXO_Address = new uint[4];

        /// <summary>
        /// Return specify address in the Array or first item if pid is out of limit.
        /// </summary>
        public uint GetAddress(byte pid)
        {
            if (pid == 0 || pid > this.Read_VCXO_Address.Length)
                return Read_VCXO_Address[0];

            return Read_VCXO_Address[pid - 1];
        }
    }
}
