/*
 * Converts between DateTime ticks, times counted from the Unix epoch, and plain seconds,
 * milliseconds, microseconds and nanoseconds. Epoch-based inputs are counted from the UTC epoch
 * and returned as local time. DateTime inputs are converted to UTC first.
 */
using System;

namespace CommonUse
{
    public class Helper_Time
    {
        public static Double DataTimeTicksToSecond(long ticks)
        { 
            // A tick is 100 ns, so 10,000,000 ticks make one second.
            return (ticks / 10000000.0);
        }

        public static Double DataTimeTicksToNanoSecond(long ticks)
        { 
            return (ticks * 100.0);
        }

        public static int TimeZoneOffsetHour()
        {
            // Only the whole-hour part of the offset is kept, so a UTC+5:30 zone gives 5.
            int timeZoneOffsetHour = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Hours;
            return timeZoneOffsetHour;
        }

        public static Double ConvertToMillisecondsSince1970(DateTime date)
        {
            // Converting the local DateTime to UTC and subtracting the UTC epoch gives time since
            // the UTC epoch: in UTC+8, 08:00 local on the epoch day gives 0.
            DateTime baseDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            TimeSpan diff = date.ToUniversalTime() - baseDate;

            return diff.TotalMilliseconds;// Convert to ms			
        }
        public static Double ConvertToNanosecondSince1970(DateTime date)
        {
            DateTime baseDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            TimeSpan diff = date.ToUniversalTime() - baseDate;

            // TotalSeconds is a double, so the result has double precision rather than exact
            // integer nanoseconds.
            return diff.TotalSeconds * 1000000000; // Convert to nanoseconds
        }

        // 返回此時間格式 1970-01-01 xx:xx:xx
        public static DateTime ConvertSecondsFrom1970ToDatetime(UInt64 seconds)
        {
            DateTime baseDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // The result is in local time: 0 seconds in UTC+8 gives 08:00 local on the epoch day.
            DateTime datetime = baseDate.AddSeconds(seconds).ToLocalTime();

            return datetime;
        }

        // 返回此時間格式 1970-01-01 xx:xx:xx
        public static DateTime ConvertNanosecondFrom1970ToDatetime(UInt64 nanoseconds)
        {
            DateTime baseDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // The nanoseconds go through NanosecondsToSeconds as a double before AddSeconds.
            DateTime datetime = baseDate.AddSeconds(NanosecondsToSeconds(nanoseconds)).ToLocalTime();

            return datetime;
        }

        public static double NanosecondsToMilliseconds(double ns)
        {
            return (double)ns / 1000000;
        }

        public static UInt64 SecondsToMilliseconds(UInt64 s)
        {
            return s * 1000;
        }
        
        public static double MillisecondsToSeconds(UInt64 s)
        {
            return (double)s / 1000;
        }

        public static UInt64 SecondsToMicroseconds(UInt64 s)
        {
            return s * 1000000;
        }

        public static double MicrosecondsToSeconds(UInt64 s)
        {
            return (double)s / 1000000;
        }

        public static UInt64 SecondsToNanoseconds(UInt64 s)
        {
            // UInt64 arithmetic is unchecked by default, so inputs above 18446744073 seconds wrap
            // around.
            return s * 1000000000;
        }

        public static double NanosecondsToSeconds(UInt64 s)
        {
            return (double)s / 1000000000;
        }

        public static DateTime WpcapTimeStampToDateTime(UInt32 ts_s, UInt32 ts_us)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // The seconds are added to the UTC epoch and converted to local time before the
            // microseconds are added.
            DateTime retDt = dt.AddSeconds((Double)ts_s).ToLocalTime();

            // 先判斷微秒是否超過 100萬limit，然後再換算成 .NET要求得格式
            if (ts_us < 1000000)
            {
                // One microsecond is 10 ticks, so a ts_us of 500000 adds 5,000,000 ticks, which is
                // half a second. Values of a million or more are dropped, which leaves whole
                // seconds only.
                retDt = retDt.AddTicks(ts_us * 10);
            }
            return retDt;
        }

    }
}
