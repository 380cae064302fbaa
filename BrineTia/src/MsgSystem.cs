namespace BrineTia
{
    /// <summary>
    /// Command ids of the system reports: the port list answering a query, and the number of
    /// clients. NuDevice reads them as ReportID.QUERY_ACK_ID and QUERYNUMOFCLIENT_ACK_ID.
    /// </summary>
    public enum MsgSystem : ushort
    {
        Response_Port_Info = (ushort)ReportID.QUERY_ACK_ID,
        RMModule_QUERYNUMOFCLIENT_ID = (ushort)ReportID.QUERYNUMOFCLIENT_ACK_ID,
    }

    /// <summary>
    /// Media mode of a media type command: 0 and 1 are copper, 2 fiber (see NuDevice.SetMediaType).
    /// </summary>
    public enum RM_MPI_LinkMediaMode_T
    {
        RM_MPI_MEDIA_SYMSLAVE = 2,
        RM_MPI_MEDIA_SYMMASTER = 3,
    }
}
