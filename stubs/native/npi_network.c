/*
 * Stand-in for the user-space ARP / ping / DHCP stack library that the program imports as
 * "NPI-Network.dll" (declared in CommonUse.APIDeclare/src/NPI_Network.cs). Built into
 * libNPI-Network.so.
 *
 * The stack sends and receives through a chassis port; with no chassis, no frame ever comes
 * back. NPI_Init takes the port's transmit callback, the start/stop calls answer 0, and the
 * result calls leave the caller's result as it is (not finished, nothing received), so the
 * tasks end by their own timeouts. In demo mode the tasks call only NPI_Init.
 */
#include <stdint.h>

#define FAIL(name) int32_t name(void) { return 0; }

typedef void (*tx_function_t)(void *buffer, uint16_t len);

int32_t NPI_Init(uint32_t port_id, tx_function_t tx_func)
{
    (void)port_id; (void)tx_func;
    return 0;
}

FAIL(NPI_Receiver) FAIL(NPI_Start_ARP_Request) FAIL(NPI_Stop_ARP_Request)
FAIL(NPI_Get_ARP_Request_Result) FAIL(NPI_Start_Pingv4) FAIL(NPI_Stop_Pingv4)
FAIL(NPI_Get_Pingv4_Result) FAIL(NPI_Start_Pingv6) FAIL(NPI_Stop_Pingv6) FAIL(NPI_Get_Pingv6_Result)
FAIL(NPI_DHCPv4_Client_RequestIP) FAIL(NPI_DHCPv4_Client_ReleaseIP) FAIL(NPI_DHCPv4_Get_Client_Result)
FAIL(NPI_DHCPv4_Start_Server) FAIL(NPI_DHCPv4_Stop_Server) FAIL(NPI_DHCPv4_Revoke_Client_IP)
FAIL(NPI_DHCPv4_Get_Server_Result) FAIL(NPI_DHCPv6_Start_Server) FAIL(NPI_DHCPv6_Stop_Server)
FAIL(NPI_DHCPv6_Revoke_Client_IP) FAIL(NPI_DHCPv6_Get_Server_Result) FAIL(NPI_DHCPv6_Client_RequestIP)
FAIL(NPI_DHCPv6_Client_ReleaseIP) FAIL(NPI_DHCPv6_Get_Client_Result)
