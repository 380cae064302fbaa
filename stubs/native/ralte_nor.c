/*
 * Stand-in for the chassis API library that the program imports as "RalteNor.dll"
 * (declared in BrineTia/src/Nu_SYS_API.cs, Nu_BM_API.cs, Nu_RMModule_API.cs and
 * Nu_XMSModule_API.cs). Built into libRalteNor.so.
 *
 * The real library talks to a chassis server; there is none here. Init takes the report
 * callback (no report ever arrives); connecting fails (0; success would be 1), and every
 * chassis, board or port command the program calls answers 0, the callers' failure code,
 * as it would with no server connected. The version function gives this stand-in's version.
 */
#include <stdint.h>
#include <stdio.h>

#define FAIL(name) uint32_t name(void) { return 0; }

typedef void (*rx_handler_t)(void *buffer, uint32_t len);

void Nu_SYS_Init(rx_handler_t handler, uint8_t ap_type, uint32_t rx_pkt_buffer_size)
{
    (void)handler; (void)ap_type; (void)rx_pkt_buffer_size;
}

uint32_t Nu_SYS_ConnectToServer(const char *server_addr)
{
    fprintf(stderr, "No chassis server can be reached here (asked: %s).\n", server_addr ? server_addr : "");
    return 0;
}

/* Writes "major.minor.build" into the caller's buffer (the callers pass 10 bytes). */
void Nu_SYS_GetVerNum(uint8_t *version) { snprintf((char *)version, 10, "1.0.0"); }

FAIL(Nu_LockPortStatus) FAIL(Nu_ForceLockPortStatus) FAIL(Nu_UnLockPortStatus)
FAIL(Nu_ForceUnLockPortStatus) FAIL(Nu_RMModule_MediaTypeChange) FAIL(Nu_RMModule_MediaType)
FAIL(Nu_RMModule_PortConfig) FAIL(Nu_RMModule_FillTxPkt_AddEntry)
FAIL(Nu_RMModule_FillTxPkt_AddEntryEx) FAIL(Nu_RMModule_FillTxPkt_TxConfig)
FAIL(Nu_RMModule_FillTxPkt_CreditControl) FAIL(Nu_RMModule_FillTxPkt_ModifyEntry)
FAIL(Nu_RMModule_StartTxPkt) FAIL(Nu_RMModule_StartIMIXTxPkt) FAIL(Nu_RMModule_StopTxPkt)
FAIL(Nu_RMModule_PauseTxPkt) FAIL(Nu_RMModule_ResumeTxPkt) FAIL(Nu_RMModule_StopRxCapture)
FAIL(Nu_RMModule_StopRxCaptureNext) FAIL(Nu_RMModule_StopRxCaptureLatest)
FAIL(Nu_RMModule_StartCounterStatistics) FAIL(Nu_RMModule_StopCounterStatistics)
FAIL(Nu_RMModule_ReadCounterStatistics) FAIL(Nu_RMModule_ClearCounterStatistics)
FAIL(Nu_RMModule_DownLoadFW) FAIL(Nu_RMModule_LinkStatus) FAIL(Nu_RMModule_BoardStatus)
FAIL(Nu_RMModule_WritePhy) FAIL(Nu_RMModule_ReadPhy) FAIL(Nu_RMModule_MultiReadPhy)
FAIL(Nu_RMModule_Ping) FAIL(Nu_RMModule_Ping_Send) FAIL(Nu_RMModule_Ping_Stop)
FAIL(Nu_RMModule_Pingv6) FAIL(Nu_RMModule_Pingv6_Send) FAIL(Nu_RMModule_Pingv6_Stop)
FAIL(Nu_RMModule_MultiPing) FAIL(Nu_RMModule_MultiPingv6) FAIL(Nu_RMModule_MultiPing_Send)
FAIL(Nu_RMModule_MultiPing_Stop) FAIL(Nu_RMModule_MultiPingv6_Send)
FAIL(Nu_RMModule_MultiPingv6_Stop) FAIL(Nu_RMModule_DBGWrite) FAIL(Nu_RMModule_MultiDBGWrite)
FAIL(Nu_RMModule_DBGRead) FAIL(Nu_RMModule_DBGRead2) FAIL(Nu_RMModule_MultiDBGRead)
FAIL(Nu_RMModule_GetGroup) FAIL(Nu_RMModule_SetGroup) FAIL(Nu_RMModule_ClearTimeStampID)
FAIL(Nu_RMModule_SetRxXTrailer) FAIL(Nu_RMModule_SetLoopBack) FAIL(Nu_RMModule_StartAutoARPReply)
FAIL(Nu_RMModule_StartAutoARPReply_old) FAIL(Nu_RMModule_StopAutoARPReply)
FAIL(Nu_RMModule_ClearARPTable) FAIL(Nu_RMModule_ClearNDPTable) FAIL(Nu_RMModule_DownLoadFPGA)
FAIL(Nu_RMModule_NICModeSet) FAIL(Nu_RMModule_NICModeSend) FAIL(Nu_RMModule_NICModeFastSend)
FAIL(Nu_RMModule_NICModifySend) FAIL(Nu_RMModule_NICModePGSend) FAIL(Nu_RMModule_NICModeStopSend)
FAIL(Nu_RMModule_NICModeSetTimestampCaptureNo) FAIL(Nu_RMModule_NICModeGetTimestampCap)
FAIL(Nu_RMModule_NICModeLRPGEntry) FAIL(Nu_RMModule_NICModeLRPGStartTx)
FAIL(Nu_RMModule_NICModeLRPGStopTx) FAIL(Nu_RMModule_NICModeLRPGStartCounter)
FAIL(Nu_RMModule_NICModeLRPGStopCounter) FAIL(Nu_RMModule_NICModeLRPGClearCounter)
FAIL(Nu_RMModule_SetStreamCounter) FAIL(Nu_RMModule_StartStreamCounter)
FAIL(Nu_RMModule_StopStreamCounter) FAIL(Nu_RMModule_ReadStreamCounter)
FAIL(Nu_RMModule_ClearAllStreamCounter) FAIL(Nu_RMModule_ClearTxStreamCounter)
FAIL(Nu_RMModule_ClearRx0StreamCounter) FAIL(Nu_RMModule_ClearRx1StreamCounter)
FAIL(Nu_RMModule_ClearLatencyStreamCounter) FAIL(Nu_RMModule_RxConfiguration_SetSDFR)
FAIL(Nu_RMModule_SetBERTReceivedCheck) FAIL(Nu_RMModule_StartRxCapture)
FAIL(Nu_RMModule_CheckTxEnd) FAIL(Nu_RMModule_93C56_ShowData) FAIL(Nu_RMModule_93C56_Read)
FAIL(Nu_RMModule_93C56_Write) FAIL(Nu_RMModule_93C56_SetData) FAIL(Nu_RMModule_LLDP_Config)
FAIL(Nu_RMModule_LLDP_Send) FAIL(Nu_RMModule_LLDP_Stop) FAIL(Nu_RMModule_IGMP_Send)
FAIL(Nu_RMModule_IGMP_Stop) FAIL(Nu_RMModule_UDP_Send) FAIL(Nu_RMModule_UDP_Stop)
FAIL(Nu_RMModule_DHCP_Config) FAIL(Nu_RMModule_DHCP_Discover) FAIL(Nu_RMModule_DHCP_Release)
FAIL(Nu_RMModule_DHCP_Renew) FAIL(Nu_RMModule_DHCP_Inform) FAIL(Nu_RMModule_DHCP_Stop)
FAIL(Nu_RMModule_SetFiberOrCopprtMedia) FAIL(Nu_RMModule_Set_OSC_Clock)
FAIL(Nu_RMModule_TAP_Config) FAIL(Nu_RMModule_ReadPHY_Brief) FAIL(Nu_XMSModule_GlobalCmd_StartTx)
FAIL(Nu_XMSModule_GlobalCmd_StopTx) FAIL(Nu_XMSModule_GlobalCmd_ClearTS)
FAIL(Nu_XMSModule_GlobalCmd_PauseTx) FAIL(Nu_XMSModule_GlobalCmd_ResumeTx)
FAIL(Nu_XMSModule_93C56_Read) FAIL(Nu_XMSModule_93C56_Write) FAIL(Nu_XMSModule_93C56_SetData)
FAIL(Nu_SYS_TerminateProcess) FAIL(Nu_SYS_QueryNumOfClient) FAIL(Nu_SYS_TerminateServer)
