// Stand-in for the ChartDirector charting library, written from this project's callers: only
// Chart.chartTime, which PerPortChartData uses to time-stamp counter samples in seconds.
using System;

namespace ChartDirector
{
    public class Chart
    {
        /// <summary>
        /// A date and time as a number of seconds (since 0001-01-01), so that the difference of
        /// two values is the elapsed time in seconds and fractions of a second can be added.
        /// </summary>
        public static double chartTime(int y, int m, int d, int h, int n, int s)
        {
            return new DateTime(y, m, d, h, n, s).Ticks / (double)TimeSpan.TicksPerSecond;
        }
    }
}
