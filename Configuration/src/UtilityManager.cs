namespace NudeviceMemoryDataStruct
{
    /// <summary>
    /// Sizes of the hardware address fields in the device's memory structures.
    /// </summary>
    public static class UtilityManager
    {
        public const int HARDWARE_MAC_ADDRESS_LEN = 6;
        public const int HARDWARE_IPV4_ADDRESS_LEN = 4;
    }
}
