namespace Configuration
{
    /// <summary>
    /// Enumerations shared by the configurations. Port.TxRateCtrl gives the values of
    /// TxStreamConfig.TxRateCtrl under their rate-control names.
    /// </summary>
    public static class ConfigEnumDefineList
    {
        public static class Port
        {
            public enum TxRateCtrl : byte
            {
                IFG = (byte)TxStreamConfig.E_TX_RATE_CTRL.RATE_CTRL_INTERFRAME_GAP,
                BitRate = (byte)TxStreamConfig.E_TX_RATE_CTRL.RATE_CTRL_BURST_SIZE,
                FixRate = (byte)TxStreamConfig.E_TX_RATE_CTRL.RATE_CTRL_INTERBURST_GAP,
            }
        }
    }
}
