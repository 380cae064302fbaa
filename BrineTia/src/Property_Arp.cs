namespace BrineTia
{
    /// <summary>
    /// ARP command
    /// </summary>
    public class Property_Arp
    {
        /// <summary>
        /// Maximum VMNodes number reach 24;
        /// </summary>
        public int NodesNumber = 24;
    }
}
