namespace BrineTia
{
    /// <summary>
    /// Event types of NuDevice.EventHandler under the names the tasks use. A name whose report
    /// NuDevice raises takes that NuDevice.EventType value; the others are never raised.
    /// </summary>
    public enum RMModule_Cmd
    {
        RACM_NIC_PKTCAPTURED = (int)NuDevice.EventType.CaptureBuffer,
        RACM_TX_END_CH = (int)NuDevice.EventType.TxStop,
        RACM_TX_END_STRM = 100,
        RACM_TX_END_MCAST,
        RACM_SETUPPEERLINK_END,
        RACM_SETUPPEERLINK_FAIL,
    }

    /// <summary>
    /// Event types of NuDevice.EventHandler under the names the mail task uses; see RMModule_Cmd.
    /// </summary>
    public enum APIEventID
    {
        ReportCnt = (int)NuDevice.EventType.MainCounter,
        ReportCnt_S = (int)NuDevice.EventType.StreamCounter,
        ReportPktInfo = (int)NuDevice.EventType.RalteNorOriginalReport,
        RM_Port_Offline = (int)NuDevice.EventType.RemovePort,
        RM_Port_Online = 100,
    }

    /// <summary>
    /// Event types of NuDevice.EventHandler under the names the router NAT task uses; see
    /// RMModule_Cmd.
    /// </summary>
    public class RMUtility
    {
        public enum REPORT_TYPE
        {
            RTPktCaptured = (int)NuDevice.EventType.CaptureBuffer,
            ErrorReport = 100,
            WarningReport,
        }
    }
}
