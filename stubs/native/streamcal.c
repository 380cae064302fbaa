/*
 * Stand-in for the stream-rate arithmetic of the vendor library that the program imports as
 * "RalteNor-HardwareCheck.dll" (declared in CommonUse.APIDeclare/src/RalteNor_StreamCal.cs,
 * used by Helper_StreamGapCal and the demo counters). Written from the callers; built into
 * libRalteNor-HardwareCheck.so.
 *
 * Units, as the callers use them: speed and line rate in Mbit/s, utilization in percent,
 * gaps (ifg, ibg) in ns, packet length in bytes including the CRC. On the wire every packet
 * also takes an 8-byte preamble and at least a 12-byte gap, so the line rate counts
 * pkt_len + 20 bytes per packet. The streams of a Streams block are sent one after another
 * in a loop: stream i sends burst_cnt packets with ifg between them and ibg after the last.
 */
#include <math.h>
#include <stdint.h>

#pragma pack(push, 1)
typedef struct {
    double line_rate, utilization;
    uint32_t pps, pkt_len;
    uint64_t ifg, ibg;
    uint32_t burst_cnt;
} stream_info_t;
typedef struct { uint16_t stream_number; stream_info_t stream[512]; } streams_t;
#pragma pack(pop)

#define OVERHEAD 20     /* preamble + minimum inter-frame gap, bytes */
#define PREAMBLE 8
#define MIN_GAP_BITS 96

double RalteNor_CalLineRatebyUtilization(uint32_t speed, double utilization)
{
    return speed * utilization / 100.0;
}

double RalteNor_CalUtilizationbyLineRate(uint32_t speed, double line_rate)
{
    return speed ? line_rate * 100.0 / speed : 0.0;
}

uint64_t RalteNor_CalPPSbyLineRate(double line_rate, uint32_t pkt_len)
{
    double pps = line_rate * 1e6 / ((pkt_len + OVERHEAD) * 8.0);
    return pps > 0 ? (uint64_t)floor(pps + 1e-6) : 0;
}

double RalteNor_CalLineRatebyPPS(uint64_t pps, uint32_t pkt_len)
{
    return pps * (pkt_len + OVERHEAD) * 8.0 / 1e6;
}

/* Average packet length (bytes, with CRC) of a traffic of this line rate and packet rate. */
uint64_t RalteNor_CalPacketLength(double line_rate, uint64_t pps)
{
    double len = pps ? line_rate * 1e6 / (8.0 * pps) - OVERHEAD : 0;
    return len > 0 ? (uint64_t)llround(len) : 0;
}

static double packet_ns(uint32_t speed, uint32_t pkt_len)
{
    return (pkt_len + PREAMBLE) * 8.0 * 1000.0 / speed;
}

/* Fills pps, line_rate and utilization of every stream from its gaps; returns the total pps. */
static double per_stream(uint32_t speed, streams_t *s)
{
    double loop_ns = 0, total = 0;
    int n = s->stream_number > 512 ? 512 : s->stream_number;
    for (int i = 0; i < n; i++) {
        stream_info_t *st = &s->stream[i];
        uint32_t b = st->burst_cnt ? st->burst_cnt : 1;
        loop_ns += b * packet_ns(speed, st->pkt_len) + (b - 1) * (double)st->ifg + st->ibg;
    }
    for (int i = 0; i < n; i++) {
        stream_info_t *st = &s->stream[i];
        double pps = speed && loop_ns > 0 ? (st->burst_cnt ? st->burst_cnt : 1) * 1e9 / loop_ns : 0;
        st->pps = (uint32_t)floor(pps + 1e-6);
        st->line_rate = pps * (st->pkt_len + OVERHEAD) * 8.0 / 1e6;
        st->utilization = RalteNor_CalUtilizationbyLineRate(speed, st->line_rate);
        total += pps;
    }
    return total;
}

void RalteNor_CalPerStreamPPS(uint32_t speed, streams_t *s) { per_stream(speed, s); }

void RalteNor_CalPerStreamLineRate(uint32_t speed, streams_t *s) { per_stream(speed, s); }

uint32_t RalteNor_CalTotalPPS(uint32_t speed, streams_t *s)
{
    streams_t copy = *s;
    return (uint32_t)floor(per_stream(speed, &copy) + 1e-6);
}

double RalteNor_CalTotalLineRate(uint32_t speed, streams_t *s)
{
    streams_t copy = *s;
    double total = 0;
    per_stream(speed, &copy);
    for (int i = 0; i < copy.stream_number && i < 512; i++)
        total += copy.stream[i].line_rate;
    return total;
}

/*
 * Works out burst_cnt, ifg and ibg so that each stream gets the line rate asked in its
 * line_rate field, then writes back the rates actually reached. In one loop each stream sends
 * its rate times loop_s seconds of packets (at least one); the balanced and capped controls take
 * Auto mode's default loop of one second, so each reaches its rate. Gaps are at least
 * 96 bit times and multiples of min_gap_interval ns; the ibg takes up what the ifg step leaves.
 * A total above the port speed is scaled down to it.
 */
static void generate(uint32_t speed, uint32_t min_gap_interval, streams_t *s, double loop_s)
{
    int n = s->stream_number > 512 ? 512 : s->stream_number;
    double pps[512], sum = 0, packets = 0, busy = 0, loop_ns, g, ifg;
    double step = min_gap_interval ? min_gap_interval : 1, min_gap;
    if (speed == 0 || n == 0)
        return;
    min_gap = step * ceil(MIN_GAP_BITS * 1000.0 / speed / step);
    for (int i = 0; i < n; i++) {
        pps[i] = fmax(0, s->stream[i].line_rate) * 1e6 / ((s->stream[i].pkt_len + OVERHEAD) * 8.0);
        sum += pps[i];
    }
    if (sum == 0)
        return;
    for (int i = 0; i < n; i++) {
        s->stream[i].burst_cnt = (uint32_t)fmax(1, llround(pps[i] * loop_s));
        packets += s->stream[i].burst_cnt;
        busy += s->stream[i].burst_cnt * packet_ns(speed, s->stream[i].pkt_len);
    }
    loop_ns = fmax(packets / sum * 1e9, busy + packets * min_gap);
    g = (loop_ns - busy) / packets;
    ifg = fmax(min_gap, step * floor(g / step));
    for (int i = 0; i < n; i++) {
        uint32_t b = s->stream[i].burst_cnt;
        s->stream[i].ifg = (uint64_t)ifg;
        s->stream[i].ibg = (uint64_t)fmax(min_gap, step * llround((b * g - (b - 1) * ifg) / step));
    }
    per_stream(speed, s);
}

void RalteNor_AutoGenerateTxRateLoopTime(uint32_t speed, uint32_t min_gap_interval,
                                         streams_t *s, double loop_time)
{
    generate(speed, min_gap_interval, s, loop_time > 0 ? loop_time : 1);
}

void RalteNor_AutoGenerateBalanceTxRate(uint32_t speed, uint32_t min_gap_interval, streams_t *s)
{
    generate(speed, min_gap_interval, s, 1);
}

/* Shares a total line rate (capped at the speed) among the streams in proportion to their
 * rates, evenly when they have none; the total reached is written back. */
void RalteNor_CappedBalanceTxRateByLineRate(uint32_t speed, uint32_t min_gap_interval,
                                            double *total_line_rate, streams_t *s)
{
    int n = s->stream_number > 512 ? 512 : s->stream_number;
    double total = fmin(fmax(*total_line_rate, 0), speed), sum = 0;
    for (int i = 0; i < n; i++)
        sum += fmax(0, s->stream[i].line_rate);
    for (int i = 0; i < n; i++)
        s->stream[i].line_rate = sum > 0 ? fmax(0, s->stream[i].line_rate) * total / sum : total / n;
    generate(speed, min_gap_interval, s, 1);
    *total_line_rate = RalteNor_CalTotalLineRate(speed, s);
}

/* The same for a total packet rate, shared in proportion to the streams' packet rates. */
void RalteNor_CappedBalanceTxRateByPPS(uint32_t speed, uint32_t min_gap_interval,
                                       uint32_t *total_pps, streams_t *s)
{
    int n = s->stream_number > 512 ? 512 : s->stream_number;
    double sum = 0, line = 0;
    for (int i = 0; i < n; i++)
        sum += fmax(0, s->stream[i].line_rate) * 1e6 / ((s->stream[i].pkt_len + OVERHEAD) * 8.0);
    for (int i = 0; i < n; i++) {
        stream_info_t *st = &s->stream[i];
        double pps = sum > 0 ? fmax(0, st->line_rate) * 1e6 / ((st->pkt_len + OVERHEAD) * 8.0) * *total_pps / sum
                             : (double)*total_pps / n;
        st->line_rate = pps * (st->pkt_len + OVERHEAD) * 8.0 / 1e6;
        line += st->line_rate;
    }
    for (int i = 0; i < n && line > speed; i++)
        s->stream[i].line_rate *= speed / line;
    generate(speed, min_gap_interval, s, 1);
    *total_pps = RalteNor_CalTotalPPS(speed, s);
}
