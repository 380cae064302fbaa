namespace BrineTia
{
    /// <summary>
    /// Media type codes of a media type command when the speed is auto-negotiated. They are the
    /// Auto_* codes of HandleReport_LinkStatus.MediaSpeed, the same the link status reports.
    /// </summary>
    public enum RMModuleFPGA_MEDIATYPE
    {
        RMModuleFPGA_MEDIATYPE_FE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_100MF,
        RMModuleFPGA_MEDIATYPE_GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_1000MF,
        RMModuleFPGA_MEDIATYPE_10GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_10GF,
        RMModuleFPGA_MEDIATYPE_2_5GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_2_5GF,
        RMModuleFPGA_MEDIATYPE_5GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_5GF,
        RMModuleFPGA_MEDIATYPE_25GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_25GF,
        RMModuleFPGA_MEDIATYPE_40GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_40GF,
        RMModuleFPGA_MEDIATYPE_50GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_50GF,
        RMModuleFPGA_MEDIATYPE_100GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_100GF,
        RMModuleFPGA_MEDIATYPE_200GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_200GF,
        RMModuleFPGA_MEDIATYPE_400GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_400GF,
        RMModuleFPGA_MEDIATYPE_500GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_500GF,
        RMModuleFPGA_MEDIATYPE_1000GE = (int)HandleReport_LinkStatus.MediaSpeed.Auto_1000GF,
    }

    /// <summary>
    /// Speeds advertised with an auto-negotiated media type, one bit each, in the bit order of
    /// the link partner ability in the PHY brief report (HandleReport_PHYBrief).
    /// </summary>
    public enum RMModuleFPGA_MEDIATYPE_CAPABILITY : ushort
    {
        RMModuleFPGA_ABILITY_FE_HALF_DUPLEX = 0x0001,
        RMModuleFPGA_ABILITY_FE_FULL_DUPLEX = 0x0002,
        RMModuleFPGA_ABILITY_1000GE_FULL_DUPLEX = 0x0010,
        RMModuleFPGA_ABILITY_GE_FULL_DUPLEX = 0x0020,
        RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX = 0x0040,
        RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX = 0x0080,
        RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX = 0x0100,
        RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX = 0x0200,
        RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX = 0x0400,
        RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX = 0x0800,
        RMModuleFPGA_ABILITY_100GE_FULL_DUPLEX = 0x1000,
        RMModuleFPGA_ABILITY_200GE_FULL_DUPLEX = 0x2000,
        RMModuleFPGA_ABILITY_400GE_FULL_DUPLEX = 0x4000,
        RMModuleFPGA_ABILITY_500GE_FULL_DUPLEX = 0x8000,
    }
}
