namespace BrineTia
{
    /// <summary>
    /// Info about Loopback
    /// </summary>
    public class Property_Loopback
    {
        /// <summary>
        /// Loopback is disabled unless a card enables it.
        /// </summary>
        public bool Enable = false;
    }
}
