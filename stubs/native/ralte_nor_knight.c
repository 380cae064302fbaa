/*
 * Stand-in for the Knight board API library that the program imports as "RalteNor-Knight.dll"
 * (declared in BrineTia/src/RalteNor_Knight.cs). Built into libRalteNor-Knight.so.
 *
 * The real library talks to a chassis server; there is none here. Init takes the report
 * callback (no report ever arrives); connecting fails (0; success would be 1), and every
 * board or port command the program calls answers 0, the callers' failure code, as it would
 * with no server connected. The version function gives this stand-in's version.
 */
#include <stdint.h>
#include <stdio.h>

#define FAIL(name) uint32_t name(void) { return 0; }

typedef void (*rx_handler_t)(void *buffer, uint32_t len);

void Nu_Knight_Init(rx_handler_t handler, uint8_t ap_type)
{
    (void)handler; (void)ap_type;
}

uint32_t Nu_Knight_ConnectToServer(const char *server_addr)
{
    fprintf(stderr, "No chassis server can be reached here (asked: %s).\n", server_addr ? server_addr : "");
    return 0;
}

/* Writes "major.minor.build" into the caller's buffer (the callers pass 10 bytes). */
void Nu_Knight_GetVerNum(uint8_t *version) { snprintf((char *)version, 10, "1.0.0"); }

FAIL(Nu_Knight_TerminateProcess) FAIL(Nu_Knight_LockPortStatus)
FAIL(Nu_Knight_ForceLockPortStatus) FAIL(Nu_Knight_UnLockPortStatus)
FAIL(Nu_Knight_ForceUnLockPortStatus) FAIL(Nu_Knight_MediaTypeChange) FAIL(Nu_Knight_MediaType)
FAIL(Nu_Knight_PortConfig) FAIL(Nu_Knight_FillTxPkt_AddEntry) FAIL(Nu_Knight_FillTxPkt_AddEntryEx)
FAIL(Nu_Knight_FillTxPkt_TxConfig) FAIL(Nu_Knight_FillTxPkt_CreditControl)
FAIL(Nu_Knight_FillTxPkt_ModifyEntry) FAIL(Nu_Knight_StartTxPkt) FAIL(Nu_Knight_StartIMIXTxPkt)
FAIL(Nu_Knight_StopTxPkt) FAIL(Nu_Knight_PauseTxPkt) FAIL(Nu_Knight_ResumeTxPkt)
FAIL(Nu_Knight_StopRxCapture) FAIL(Nu_Knight_StopRxCaptureNext)
FAIL(Nu_Knight_StopRxCaptureLatest) FAIL(Nu_Knight_StartCounterStatistics)
FAIL(Nu_Knight_StopCounterStatistics) FAIL(Nu_Knight_ReadCounterStatistics)
FAIL(Nu_Knight_ClearCounterStatistics) FAIL(Nu_Knight_DownLoadFW) FAIL(Nu_Knight_LinkStatus)
FAIL(Nu_Knight_BoardStatus) FAIL(Nu_Knight_WritePhy) FAIL(Nu_Knight_ReadPhy)
FAIL(Nu_Knight_MultiReadPhy) FAIL(Nu_Knight_Ping) FAIL(Nu_Knight_Ping_Send)
FAIL(Nu_Knight_Ping_Stop) FAIL(Nu_Knight_Pingv6) FAIL(Nu_Knight_Pingv6_Send)
FAIL(Nu_Knight_Pingv6_Stop) FAIL(Nu_Knight_MultiPing) FAIL(Nu_Knight_MultiPingv6)
FAIL(Nu_Knight_MultiPing_Send) FAIL(Nu_Knight_MultiPing_Stop) FAIL(Nu_Knight_MultiPingv6_Send)
FAIL(Nu_Knight_MultiPingv6_Stop) FAIL(Nu_Knight_DBGWrite) FAIL(Nu_Knight_MultiDBGWrite)
FAIL(Nu_Knight_DBGRead) FAIL(Nu_Knight_DBGRead2) FAIL(Nu_Knight_MultiDBGRead)
FAIL(Nu_Knight_GetGroup) FAIL(Nu_Knight_SetGroup) FAIL(Nu_Knight_ClearTimeStampID)
FAIL(Nu_Knight_SetRxXTrailer) FAIL(Nu_Knight_SetLoopBack) FAIL(Nu_Knight_StartAutoARPReply)
FAIL(Nu_Knight_StartAutoARPReply_old) FAIL(Nu_Knight_StopAutoARPReply)
FAIL(Nu_Knight_ClearARPTable) FAIL(Nu_Knight_ClearNDPTable) FAIL(Nu_Knight_DownLoadFPGA)
FAIL(Nu_Knight_NICModeSet) FAIL(Nu_Knight_NICModeSend) FAIL(Nu_Knight_NICModeFastSend)
FAIL(Nu_Knight_NICModifySend) FAIL(Nu_Knight_NICModePGSend) FAIL(Nu_Knight_NICModeStopSend)
FAIL(Nu_Knight_NICModeSetTimestampCaptureNo) FAIL(Nu_Knight_NICModeGetTimestampCap)
FAIL(Nu_Knight_NICModeLRPGEntry) FAIL(Nu_Knight_NICModeLRPGStartTx)
FAIL(Nu_Knight_NICModeLRPGStopTx) FAIL(Nu_Knight_NICModeLRPGStartCounter)
FAIL(Nu_Knight_NICModeLRPGStopCounter) FAIL(Nu_Knight_NICModeLRPGClearCounter)
FAIL(Nu_Knight_SetStreamCounter) FAIL(Nu_Knight_StartStreamCounter)
FAIL(Nu_Knight_StopStreamCounter) FAIL(Nu_Knight_ReadStreamCounter)
FAIL(Nu_Knight_ClearAllStreamCounter) FAIL(Nu_Knight_ClearTxStreamCounter)
FAIL(Nu_Knight_ClearRx0StreamCounter) FAIL(Nu_Knight_ClearRx1StreamCounter)
FAIL(Nu_Knight_ClearLatencyStreamCounter) FAIL(Nu_Knight_RxConfiguration_SetSDFR)
FAIL(Nu_Knight_SetBERTReceivedCheck) FAIL(Nu_Knight_StartRxCapture) FAIL(Nu_Knight_CheckTxEnd)
FAIL(Nu_Knight_93C56_ShowData) FAIL(Nu_Knight_93C56_Read) FAIL(Nu_Knight_93C56_Write)
FAIL(Nu_Knight_93C56_SetData) FAIL(Nu_Knight_LLDP_Config) FAIL(Nu_Knight_LLDP_Send)
FAIL(Nu_Knight_LLDP_Stop) FAIL(Nu_Knight_IGMP_Send) FAIL(Nu_Knight_IGMP_Stop)
FAIL(Nu_Knight_UDP_Send) FAIL(Nu_Knight_UDP_Stop) FAIL(Nu_Knight_DHCP_Config)
FAIL(Nu_Knight_DHCP_Discover) FAIL(Nu_Knight_DHCP_Release) FAIL(Nu_Knight_DHCP_Renew)
FAIL(Nu_Knight_DHCP_Inform) FAIL(Nu_Knight_DHCP_Stop) FAIL(Nu_Knight_SetFiberOrCopprtMedia)
FAIL(Nu_Knight_TAP_Config) FAIL(Nu_Knight_ReadPHY_Brief)
