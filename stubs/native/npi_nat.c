/*
 * Stand-in for the router NAT test engine library that the program imports as "NPI-NAT.dll"
 * (declared in CommonUse.APIDeclare/src/NPI_NAT.cs). Built into libNPI-NAT.so.
 *
 * The engine works through chassis ports; with no chassis it cannot run a task. NPI_Init takes
 * the port's transmit callback; the task calls answer 0, which the caller (RouterNatTask) takes
 * as failure (success is 1), and received frames are dropped. In demo mode only NPI_Init runs.
 */
#include <stdint.h>

#define FAIL(name) int32_t name(void) { return 0; }

typedef void (*tx_function_t)(void *buffer, uint16_t len);

void NPI_Init(uint32_t port_id, tx_function_t tx_func)
{
    (void)port_id; (void)tx_func;
}

void NPI_Receiver(uint32_t port_id, void *buff, uint16_t length) { (void)port_id; (void)buff; (void)length; }

FAIL(NPI_AddTask) FAIL(NPI_SetConfig) FAIL(NPI_StartTask) FAIL(NPI_StopTask) FAIL(NPI_GetStatus)
FAIL(NPI_DelTask)
