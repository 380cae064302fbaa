namespace BrineTia
{
    /// <summary>
    /// Info for Lock Command;
    /// </summary>
    public class Property_Lock
    {
        /// <summary>
        /// By default, locking is applied per port rather than per board.
        /// </summary>
        public bool Board_Based = false;
        public bool Port_Based = true;
    }
}
