/*
 * Converts a stream rate given as utilization, line rate or packets per second into ifg, ibg and
 * burst count for a given port speed and packet length. All the UtilizationTo, LineRateTo and
 * PPSTo converters end in Cal_IFG. Cal_IFG clamps and rounds the line rate, builds a one-entry
 * Streams with GenStreamForCal, and has RalteNor_StreamCal.RalteNor_AutoGenerateTxRateLoopTime
 * work out the gaps. Each converter takes its rate by ref, so the caller gets back the corrected,
 * rounded rate that was actually used.
 */
using System;
using System.Linq;

namespace CommonUse.APIDeclare
{
    public class Helper_StreamGapCal
    {
        /// <summary>
        /// Returns the utilization that matches the 0.01 line-rate floor used in
        /// CorrectInputLineRate; a speed of 0 returns 0.0 instead of dividing by zero.
        /// </summary>
        public static double GetMinUtilization(uint speed)
        {
            if (speed == 0)
                return 0.0;

            // Example: speed 1000 gives (0.01 / 1000) * 100 = 0.001, and speed 10 gives 0.1.
            double ret = (0.01 / (speed)) * 100.0;
            
            return ret;
        }
        /// <summary>
        /// Turns utilization into a line rate, then passes the caller's utilization as Cal_IFG's
        /// out argument, so the ref value comes back as the rounded utilization Cal_IFG settled on;
        /// the three methods below differ only in which result they return.
        /// </summary>
        public static ulong UtilizationToPPS(uint speed, int pkt_len, ref double utilization)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyUtilization(speed, utilization);
            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);
            return pps;
        }
        public static ulong UtilizationToIFG(uint speed, int pkt_len, ref double utilization)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyUtilization(speed, utilization);
            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);
            return ifg;
        }
        public static ulong UtilizationToIBG(uint speed, int pkt_len, ref double utilization)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyUtilization(speed, utilization);
            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);
            return ibg;
        }
        public static ulong UtilizationToLoopcnt(uint speed, int pkt_len, ref double utilization)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyUtilization(speed, utilization);
            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);
            return burst_cnt;
        }

        /// <summary>
        /// Same as the utilization converters but starting from a line rate, which Cal_IFG clamps
        /// to 0.01..speed and rounds to two decimals through the ref.
        /// </summary>
        public static ulong LineRateToPPS(uint speed, int pkt_len, ref double line_rate)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double utilization;

            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);

            return pps;
        }
        public static ulong LineRateToIFG(uint speed, int pkt_len, ref double line_rate)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double utilization;

            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);

            return ifg;
        }
        public static ulong LineRateToIBG(uint speed, int pkt_len, ref double line_rate)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double utilization;

            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);

            return ibg;
        }
        public static ulong LineRateToLoopcnt(uint speed, int pkt_len, ref double line_rate)
        {
            ulong ifg, ibg, burst_cnt, pps;
            double utilization;

            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);

            return burst_cnt;
        }
		
		/// <summary>
		/// Normalizes pps before converting it: raised to at least 1, round-tripped through a
		/// two-decimal line rate by CorrectInputPPS, then capped at CalMaxPPS; Cal_IFG then
		/// overwrites pps with the value it recomputes from its final line rate.
		/// </summary>
		public static ulong PPSToIFG(uint speed, int pkt_len, ref ulong pps)
        {
            ulong ifg, ibg, burst_cnt;
			pps = Math.Max(1, pps);
			pps = CorrectInputPPS(speed, (UInt32)pps, pkt_len);
			pps = Math.Min(pps, CalMaxPPS(speed, pkt_len));
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(pps, (UInt32)pkt_len);
            double utilization;

            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);

            return ifg;
        }
        public static ulong PPSToIBG(uint speed, int pkt_len, ref ulong pps)
        {
            ulong ifg, ibg, burst_cnt;
			pps = Math.Max(1, pps);
			pps = CorrectInputPPS(speed, (UInt32)pps, pkt_len);
			pps = Math.Min(pps, CalMaxPPS(speed, pkt_len));
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(pps, (UInt32)pkt_len);
            double utilization;

            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);

            return ibg;
        }
        public static ulong PPSToLoopcnt(uint speed, int pkt_len, ref ulong pps)
        {
            ulong ifg, ibg, burst_cnt;
			pps = Math.Max(1, pps);
			pps = CorrectInputPPS(speed, (UInt32)pps, pkt_len);
			pps = Math.Min(pps, CalMaxPPS(speed, pkt_len));
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(pps, (UInt32)pkt_len);
            double utilization;

            Cal_IFG(speed, pkt_len, ref line_rate, out utilization, out pps, out ifg, out ibg, out burst_cnt);

            return burst_cnt;
        }

		/// <summary>
		/// Clamps the line rate to the range 0.01 to speed, for example 0.004 becomes 0.01 and
		/// 1234.5 at speed 1000 becomes 1000.
		/// </summary>
		public static double CorrectInputLineRate(uint speed, double input_line_rate)
		{
			if (input_line_rate < 0.01)
			     input_line_rate = 0.01;
			if (input_line_rate > speed)
			     input_line_rate = speed;

			// Rounds to two decimals by formatting and reparsing with the current culture on both
			// sides, so 12.3456 becomes 12.35.
			string temp_line_rate = Convert.ToDouble(input_line_rate).ToString("0.00");
			return Convert.ToDouble(temp_line_rate);
		}

		public static string GetUtilizationDemicalPlaceString(uint speed)
		{
			// Faster speeds get more decimals so that GetMinUtilization's value is not rounded to
			// zero: 0x03e8 gives 0.001 and needs three places, 0x2710 gives 0.0001 and needs four,
			// and any other speed uses two.
			switch (speed)
			{
				case 0x0a:
					return "0.00";

				case 0x64:
					return "0.00";

				case 0x03e8:
					return "0.000";

				case 0x2710:
					return "0.0000";
			}
			return "0.00";
		}
		/// <summary>
		/// Converts utilization to a line rate, clamps and rounds it there, converts back, then
		/// rounds to the speed's decimal places, so the result always maps to a line rate of 0.01
		/// to speed.
		/// </summary>
		public static double CorrectInputUtilization(uint speed, double input_utilization)
		{
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyUtilization(speed, input_utilization);
            line_rate = CorrectInputLineRate(speed, line_rate);
            double utilization = RalteNor_StreamCal.RalteNor_CalUtilizationbyLineRate(speed, line_rate);
			string demical_place = GetUtilizationDemicalPlaceString(speed);
            string temp_utilization = Convert.ToDouble(utilization).ToString(demical_place);
            utilization = Convert.ToDouble(temp_utilization);

			return utilization;
		}
		/// <summary>
		/// Same round trip for pps; the final floor keeps the result at least 1 even if the
		/// conversion back yields 0.
		/// </summary>
		public static UInt32 CorrectInputPPS(uint speed, UInt32 pps, int packet_len)
		{
            double line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(pps, (UInt32)packet_len);
            line_rate = CorrectInputLineRate(speed, line_rate);
            pps = (UInt32)RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(line_rate, (UInt32)packet_len);
			pps = Math.Max(1, pps);
			return pps;
		}
		/// <summary>
		/// The pps reached when the line rate equals the full speed; PPSTo methods use it as their
		/// upper cap.
		/// </summary>
		public static ulong CalMaxPPS(uint speed, int pkt_len)
		{
            ulong pps = RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(speed, (UInt32)pkt_len);
			return pps;
		}
        /// <summary>
        /// Fills the entry at the new Streams' stream_number and then increments it; Cal_IFG reads
        /// entry 0, so this relies on a fresh Streams starting at stream_number 0.
        /// </summary>
        private static Streams GenStreamForCal(uint speed, int pkt_len, double line_rate, ulong ifg, ulong ibg, uint burst_cnt)
        {
            Streams Stream = new Streams();
            Stream.stream = new Stream_Info_T[512];
            Stream.stream[Stream.stream_number].pkt_len = (ushort)pkt_len;
            Stream.stream[Stream.stream_number].line_rate = line_rate;
            Stream.stream[Stream.stream_number].ifg = ifg;
            Stream.stream[Stream.stream_number].ibg = ibg;
            Stream.stream[Stream.stream_number].burst_cnt = burst_cnt;
            Stream.stream_number++;

            return Stream;
        }
        /// <summary>
        /// Order matters: clamp the line rate, guard against zero pps, generate gaps from default
        /// settings, then derive every output from the generated entry and round it.
        /// </summary>
        public static void Cal_IFG(uint speed, int pkt_len, ref double line_rate, out double utilization, out ulong pps, out ulong ifg, out ulong ibg, out ulong burst_cnt)
        {
            line_rate = CorrectInputLineRate(speed, line_rate);
            pps = RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(line_rate, (UInt32)pkt_len);

            if (pps == 0)
            {// if the input line_rate is too low,
                // we change to pps=1, make sure our ifg/ibg is enough
                pps = 1;
                // The line rate is recomputed for exactly 1 pps and rounded, so the stream is
                // built for a rate that yields at least one packet.
                line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyPPS((UInt32)pps, (UInt32)pkt_len);
                string temp_line_rate = Convert.ToDouble(line_rate).ToString("0.00");
                line_rate = Convert.ToDouble(temp_line_rate);
            }




            /* generating stream 
             * this is used to let the calculation API work out IFG/IBG
             * the only reason we do this is because we want to get the 
             * ifg,ibg,burst_cnt, utilization
             */
            // default ifg/ibg/burst_cnt
            ulong default_ifg = 96;
            ulong default_ibg = 96;
            UInt32 default_burst_cnt = 1;
            // generating stream with default settings
            Streams Stream = GenStreamForCal(speed, pkt_len, line_rate, default_ifg, default_ibg, default_burst_cnt);
            double default_initial_precise_step = 1.00;
            // Rewrites Stream in place through ref, replacing the default ifg, ibg and burst_cnt
            // and setting line_rate and utilization on entry 0.
            RalteNor_StreamCal.RalteNor_AutoGenerateTxRateLoopTime((uint)speed, (UInt32)8, ref Stream, (double)default_initial_precise_step);



            string temp_input_line_rate = Convert.ToDouble(line_rate).ToString("0.00");
            string temp_output_line_rate = Convert.ToDouble(Stream.stream[0].line_rate).ToString("0.00");
            utilization = Stream.stream[0].utilization;

            // Only a change visible at two decimals replaces the input line rate, so tiny floating
            // differences from the generator do not alter the caller's value.
            if (temp_output_line_rate != temp_input_line_rate)
            {
                line_rate = Stream.stream[0].line_rate;
            }
            // pps is recomputed from the final line rate and floored at 1, so it matches the rate
            // returned through the ref.
            pps = RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(line_rate, (UInt32)pkt_len);
            pps = Math.Max(1, pps);
            burst_cnt = Stream.stream[0].burst_cnt;
            ifg = Stream.stream[0].ifg;
            ibg = Stream.stream[0].ibg;

            string temp_result_line_rate = Convert.ToDouble(line_rate).ToString("0.00");
            line_rate = Convert.ToDouble(temp_result_line_rate);

            // Utilization gets the speed-dependent rounding, line rate the fixed two decimals
            // above.
            string demical_place = GetUtilizationDemicalPlaceString(speed);
            string temp_utilization = Convert.ToDouble(utilization).ToString(demical_place);
            utilization = Convert.ToDouble(temp_utilization);
        }
    }
}
