/*
 * Byte-sized codes for the stages and failures of a router NAT test, numbered upward from zero in
 * declaration order.
 */
namespace BrineTia
{
    /// <summary>
    /// Steps and error codes of a router NAT test, as the task reports them.
    /// </summary>
    public class RouterNatStatus
    {
        /// <summary>
        /// Implicit values run from 0 to 10; for example, TASK_TEST_FINISHED is 9 and STOP_TASK is
        /// 10. Inserting a member renumbers every member after it.
        /// </summary>
        public enum ITTStatus : byte
        {
            INIT_TASK = 0,
            BEGIN_TEST,
            TASK_WANPORT_STATIC,
            TASK_WANPORT_DHCP,
            TASK_WAITING_FOR_WANPORT_GET_IP,
            TASK_LANPORT_DHCP,
            TASK_LAN_TESTING,
            TASK_WAN_TESTING,
            TASK_KEEP_ALIVE,
            TASK_TEST_FINISHED,
            STOP_TASK,
        }

        /// <summary>
        /// INIT_ERROR is 0 and TASK_ERROR_NO_RECV_WAN_PACKET is 6.
        /// </summary>
        public enum ErrorCode : byte
        {
            INIT_ERROR = 0,
            TASK_ERROR_GET_WANPORT_MAC_FAIL,
            TASK_ERROR_GET_LANPORT_MAC_FAIL,
            TASK_ERROR_WAIT_FOR_WANPORT_GET_IP_TIMEOUT,
            TASK_ERROR_LANPORT_REQUEST_IP_TIMEOUT,
            TASK_ERROR_NO_RECV_LAN_PACKET,
            TASK_ERROR_NO_RECV_WAN_PACKET,
        }
    }
}
