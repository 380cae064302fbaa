/*
 * Declares RalteNor_GetMAC.dll calls: one fills a MAC from an IP for a chassis, board and port;
 * the other passes received buffers in.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    public class RalteNor_GetDUTMAC
    {
        [DllImport("RalteNor_GetMAC.dll")]
        public static extern ushort RalteNor_GetMAC( ushort chasid, byte boardid, byte portid, IP ip, ref MAC mac);
        
        [DllImport("RalteNor_GetMAC.dll")]
        public static extern void RalteNor_GetMAC_Receiver(System.IntPtr buffer, uint buffer_len);
    }
}
