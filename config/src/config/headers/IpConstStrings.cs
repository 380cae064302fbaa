/*
 * Holds string constants that name IP header fields and flag bits, such as precedence, delay,
 * throughput, cost and the two fragment flags.
 */
namespace config.headers
{
    public class IpConstStrings
    {
        public const string STR_PRECEDENCE = "precedence";
        public const string STR_DELAY = "delay";
        public const string STR_THROUGHPUT = "throughput";
        public const string STR_RELIABILITY = "reliability";
        public const string STR_COST = "cost";
        public const string STR_RESERVED = "reserved";
        public const string STR_DONT_FRAGMENT = "df";
        public const string STR_MORE_FRAGMENT = "mf";
    }
}
