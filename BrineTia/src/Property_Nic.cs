namespace BrineTia
{
    /// <summary>
    /// Nic information
    /// </summary>
    public class Property_Nic
    {
        /// <summary>
        /// This value 1494 - 14 - 4(the busrt mode recovery) - 46.(FPGA need > 46)
        /// </summary>
        public int MaxTxBufferLen = 1430;
    }
}
