/*
 * Stand-in for the pcap file functions of the vendor library that the program imports as
 * "RalteNor-HardwareCheck.dll" (declared in CommonUse.APIDeclare/src/RalteNor_libpcapfile.cs).
 * Written from the declarations; built into libRalteNor-HardwareCheck.so.
 *
 * Files are plain libpcap files (magic 0xA1B2C3D4 in host order, version 2.4, snaplen 65535,
 * Ethernet link type), the format Helper_WinPcap reads and writes. The descriptor is the
 * system file descriptor. Offsets are byte offsets in the file; the first packet starts after
 * the 24-byte file header. Functions return -1 on error.
 */
#include <fcntl.h>
#include <stdint.h>
#include <unistd.h>

#define PCAP_MAGIC 0xA1B2C3D4u
#define PCAP_MAGIC_NS 0xA1B23C4Du
#define HEADER_LEN 24

typedef struct { uint32_t magic; uint16_t major, minor; uint32_t zone, sigfigs, snaplen, linktype; } file_header_t;
typedef struct { uint32_t ts_sec, ts_usec, caplen, len; } record_header_t;

static int full_read(int fd, void *p, int n) { return read(fd, p, n) == n ? 0 : -1; }

int create_pcap_file(const char *file_name)
{
    file_header_t h = { PCAP_MAGIC, 2, 4, 0, 0, 65535, 1 };
    int fd = open(file_name, O_RDWR | O_CREAT | O_TRUNC, 0644);
    if (fd >= 0 && write(fd, &h, sizeof h) != (ssize_t)sizeof h) {
        close(fd);
        return -1;
    }
    return fd;
}

int open_pcap_file(const char *file_name)
{
    file_header_t h;
    int fd = open(file_name, O_RDWR);
    if (fd < 0)
        return -1;
    if (full_read(fd, &h, sizeof h) != 0 || (h.magic != PCAP_MAGIC && h.magic != PCAP_MAGIC_NS)) {
        close(fd);
        return -1;
    }
    return fd;
}

int seek_pcap_file(int fd, int offset, int whence) { return (int)lseek(fd, offset, whence); }

int seek_to_first_packet(int fd) { return (int)lseek(fd, HEADER_LEN, SEEK_SET); }

int seek_to_end(int fd) { return (int)lseek(fd, 0, SEEK_END); }

int current_offset(int fd) { return (int)lseek(fd, 0, SEEK_CUR); }

int end_offset(int fd)
{
    off_t here = lseek(fd, 0, SEEK_CUR), end = lseek(fd, 0, SEEK_END);
    lseek(fd, here, SEEK_SET);
    return (int)end;
}

/* Appends one record at the current offset; returns the bytes of packet data written. */
int write_pcap_file(int fd, const uint8_t *pd, uint32_t ts_sec, uint32_t ts_usec, int len, int caplen)
{
    record_header_t r = { ts_sec, ts_usec, (uint32_t)caplen, (uint32_t)len };
    if (caplen < 0 || caplen > 65535 || write(fd, &r, sizeof r) != (ssize_t)sizeof r)
        return -1;
    return write(fd, pd, caplen) == caplen ? caplen : -1;
}

/* Reads the record at the current offset into buff; returns its captured length, 0 at the end. */
int read_pcap_file(int fd, uint8_t *buff, uint32_t *ts_sec, uint32_t *ts_usec, int *len, int *cap_len)
{
    record_header_t r;
    ssize_t got = read(fd, &r, sizeof r);
    if (got == 0)
        return 0;
    if (got != (ssize_t)sizeof r || r.caplen > 65535 || full_read(fd, buff, (int)r.caplen) != 0)
        return -1;
    *ts_sec = r.ts_sec;
    *ts_usec = r.ts_usec;
    *len = (int)r.len;
    *cap_len = (int)r.caplen;
    return (int)r.caplen;
}

void close_pcap_file(int fd) { close(fd); }
