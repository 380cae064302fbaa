namespace BrineTia
{
    /// <summary>Frame size limits, without CRC.</summary>
    public class NuT128Define
    {
        public const int FRAME_SIZE_MIN_60 = 60;
        public const int FRAME_SIZE_MAX_1514 = 1514;
    }

    public class PCMessageDefine
    {
        /// <summary>Length of the signature in RMModule_SETRXXTRAILER_T.</summary>
        public const int RM_SIGNATURE_COUNT_8 = 8;
    }

    /// <summary>MDI mode of a port's media type setting.</summary>
    public enum MDIType
    {
        Auto = 0,
        MDI = 1,
        MDIX = 2,
    }

    /// <summary>Tx mode of a stream table: 1 sends a set number of packets, going down the list.</summary>
    public enum StreamTxMode : byte
    {
        LinearTx = 1,
    }
}
