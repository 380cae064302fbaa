/*
 * Declares packet-rate math in three groups. Some calls fill or rebalance per-stream rates inside
 * a Streams block passed by ref. Some total rates, packet counts or send time across that block.
 * Scalar calls convert among line rate, packets per second, utilization, packet length and the
 * IFG/IBG/burst-count gap triple. The six Cal_IFG_IBG_BurstCnt variants produce that triple for
 * CalPPS2 and CalLineRate.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// Static P/Invoke entry points into RalteNor-HardwareCheck.dll for stream rate, gap and line-rate
    /// arithmetic. The native side owns all the math; these declarations only fix the argument
    /// order and widths it expects.
    /// </summary>
    public class RalteNor_StreamCal
    {
        /// <summary>
        /// Exposed as a constant for callers; none of the declarations below take it as an
        /// argument.
        /// </summary>
        public const int MaxStreamNum = 512;

        /// <summary>
        /// Streams is passed by ref so the rates the native code writes are visible in the caller's
        /// struct after return.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_AutoGenerateTxRate(uint speed, uint min_gap_interval, ref Streams streams);
        /// <summary>
        /// Same argument list as RalteNor_AutoGenerateTxRate; only the native code differs.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_AutoGenerateTxRateSoomth(uint speed, uint min_gap_interval, ref Streams streams);
        /// <summary>
        /// Adds a trailing double loop_time. The Ex variant below has an identical signature, so
        /// the compiler cannot catch a mix-up between the two.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_AutoGenerateTxRateLoopTime(uint speed, uint min_gap_interval, ref Streams streams, double loop_time);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_AutoGenerateTxRateLoopTimeEx(uint speed, uint min_gap_interval, ref Streams streams, double loop_time);
        /// <summary>
        /// total_line_rate is passed by ref, so the native side can read it and also overwrite it;
        /// treat it as possibly changed after the call.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_CappedBalanceTxRateByLineRate(uint speed, uint min_gap_interval, ref double total_line_rate, ref Streams streams);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_AutoGenerateBalanceTxRate(uint speed, uint min_gap_interval, ref Streams streams);
        /// <summary>
        /// Same pattern as the line-rate cap, with the cap given as a total packets-per-second
        /// value by ref.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_CappedBalanceTxRateByPPS(uint speed, uint min_gap_interval, ref uint total_pps, ref Streams streams);

        /********************************************************/
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_GetAutoProperMinLineRate(uint speed, uint pkt_len);
        /// <summary>
        /// The corrected rate comes back as the return value; the line_rate argument is passed by
        /// value and is left unchanged.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_CorrectLineRate_Capped(uint speed, uint pkt_len, double line_rate);

        /// <summary>
        /// Totals across the whole Streams block. It is passed by ref, as for the generators.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_CalTotalLineRate(uint speed, ref Streams streams);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern uint RalteNor_CalTotalPPS(uint speed, ref Streams streams);
        /// <summary>
        /// Takes a ulong packet count and returns a uint time. CalTotalTxPackets below takes a uint
        /// time and returns a ulong count, so the two convert in opposite directions over the same
        /// Streams.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern uint RalteNor_CalTotalTxTime(uint speed, ref Streams streams, ulong tx_packets);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern ulong RalteNor_CalTotalTxPackets(uint speed, ref Streams streams, uint tx_time);

        /// <summary>
        /// Writes per-stream results back into streams. CalPerStreamPPS and CalPerStreamLineRate at
        /// the end of the class share this signature.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_CalPerStreamRate(uint speed, ref Streams streams);

        /***************************************************************************/
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern ulong RalteNor_CalPPSbyLineRate(double line_rate, uint pkt_len);
        /// <summary>
        /// IFG, IBG and burst_cnt are 64-bit here, matching the ref ulong outputs of the
        /// RalteNor_Cal_IFG_IBG_BurstCnt functions, so those results can be passed straight back in.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern ulong RalteNor_CalPPS2(uint speed, uint pkt_len, ulong IFG, ulong IBG, ulong burst_cnt);
        /// <summary>
        /// Takes the same gap triple as RalteNor_CalPPS2 but returns a double line rate instead of
        /// a ulong packet rate.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_CalLineRate(uint speed, uint pkt_len, ulong IFG, ulong IBG, ulong burst_cnt);
        /// <summary>
        /// Has no speed argument, so the result depends only on pps and pkt_len.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_CalLineRatebyPPS(ulong pps, uint pkt_len);
        /// <summary>
        /// Together with CalUtilizationbyLineRate, converts in both directions between line rate
        /// and utilization for a given speed.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_CalLineRatebyUtilization(uint speed, double utilization);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_CalUtilizationbyLineRate(uint speed, double line_rate);
        /// <summary>
        /// Works from received packet and byte counters over a time value, with no speed argument.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern double RalteNor_CalLineRate3(ulong rx_pakcets, ulong rx_bytes, uint time);

        /// <summary>
        /// All six variants have identical signatures and write ifg, ibg and burst_cnt through ref.
        /// Whatever the caller stores in them first is also handed to native code.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_Cal_IFG_IBG_BurstCnt1(uint speed, double utilization, uint pkt_len, ref ulong ifg, ref ulong ibg, ref ulong burst_cnt);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_Cal_IFG_IBG_BurstCnt2(uint speed, double utilization, uint pkt_len, ref ulong ifg, ref ulong ibg, ref ulong burst_cnt);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_Cal_IFG_IBG_BurstCnt3(uint speed, double utilization, uint pkt_len, ref ulong ifg, ref ulong ibg, ref ulong burst_cnt);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_Cal_IFG_IBG_BurstCnt4(uint speed, double utilization, uint pkt_len, ref ulong ifg, ref ulong ibg, ref ulong burst_cnt);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_Cal_IFG_IBG_BurstCnt5(uint speed, double utilization, uint pkt_len, ref ulong ifg, ref ulong ibg, ref ulong burst_cnt);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_Cal_IFG_IBG_BurstCnt6(uint speed, double utilization, uint pkt_len, ref ulong ifg, ref ulong ibg, ref ulong burst_cnt);

        /***************************************************************************/
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern ulong RalteNor_CorrectIFG(ulong IFG, uint min_gap_interval, ulong min_gap, ulong max_gap);
        /// <summary>
        /// Takes a line rate and pps and returns a ulong packet length, the reverse direction of
        /// RalteNor_CalPPSbyLineRate.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern ulong RalteNor_CalPacketLength(double line_rate, ulong pps);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_CalPerStreamPPS(uint speed, ref Streams streams);
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void RalteNor_CalPerStreamLineRate(uint speed, ref Streams streams);
    }
}
