/*
 * Stand-in for the licence, EEPROM and connect-dialog part of the vendor library that the
 * program imports as "RalteNor-HardwareCheck.dll" (declared in
 * CommonUse.APIDeclare/src/RalteNor_LicenseCheck.cs and RalteNor_ConnServer.cs).
 * Written from the C# callers; built into libRalteNor-HardwareCheck.so.
 *
 * - The connect dialog shows no window: there is no chassis server to discover here, so it
 *   answers Demo, unless the environment variable KD_CHASSIS_SERVER names an IPv4 server
 *   address; then it answers Normal with that one address.
 * - The licence functions always refuse: the checks answer EXITAP, the evaluation counter is
 *   never written, and nothing (key, setting, date) changes that.
 * - RalteNor_ParseEEPROMData decodes the 256-byte EEPROM image in the layout that the demo
 *   device writes (BrineTia/src/RalteNor_Demo.cs, handleCommand_Read_EEPROM).
 */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#pragma pack(push, 1)
typedef struct { uint8_t ip[4]; uint8_t server_type; } server_info_t;
typedef struct { int32_t server_number; server_info_t server[50]; } server_list_t;

typedef struct { uint16_t year; uint8_t month, day; } date_t;
typedef struct {
    uint8_t license_type; uint32_t demo_times; date_t date; uint8_t expired, is_last_month;
} license_item_t;
typedef struct {
    uint8_t model_name[32], serial_number[32], mac[6], ipv4[4];
    uint16_t ipv6[8];
    uint8_t manufacture_date[32];
    license_item_t hw_license, sw_license;
    uint8_t error_code;
} eeprom_info_t;
typedef struct { uint8_t is_lite_card; uint8_t buff[256]; } eeprom_buff_t;
#pragma pack(pop)

enum { RET_EXITAP = 0 };                                   /* RalteNor_LicenseCheck.RETURN */
enum { CONN_EXIT = -1, CONN_DEMO = 0, CONN_NORMAL = 1 };   /* RalteNor_ConnServer.RetrnType */
enum { LIC_INVALID = 0, LIC_EVALUATION_DATE = 1, LIC_NORMAL = 3 };
enum { ERR_NONE = 0, ERR_UNRECOGNIZED_VERSION = 1, ERR_MDATE = 4 };

/* EEPROM image layout (byte offsets), as the demo device fills it. */
enum {
    EE_NAME = 32, EE_VERSION = 64, EE_SN = 76, EE_SN_LEN = 20, EE_MDATE = 96, EE_MDATE_LEN = 12,
    EE_HW_LICENSE = 110, EE_MAC = 128, EE_IPV4 = 184, EE_SW_LICENSE = 196
};

int32_t RalteNor_ShowConnectDlg(server_list_t *list, int32_t server_type, int32_t language,
                                uint8_t show_demo_button)
{
    const char *addr = getenv("KD_CHASSIS_SERVER");
    struct in_addr in;
    (void)language;
    memset(list, 0, sizeof *list);
    if (addr != NULL && *addr != '\0') {
        if (inet_pton(AF_INET, addr, &in) == 1) {
            list->server_number = 1;
            memcpy(list->server[0].ip, &in.s_addr, 4);   /* network order: first octet first */
            list->server[0].server_type = (uint8_t)(server_type & -server_type);
            return CONN_NORMAL;
        }
        fprintf(stderr, "KD_CHASSIS_SERVER=\"%s\" is not an IPv4 address; ignored\n", addr);
    }
    return show_demo_button ? CONN_DEMO : CONN_EXIT;
}

static int blank(const uint8_t *p, int n)
{
    for (int i = 0; i < n; i++)
        if (p[i] != 0x00 && p[i] != 0xFF)
            return 0;
    return 1;
}

/* Copies a text field up to its first NUL or 0xFF byte. */
static void text(uint8_t *dst, const uint8_t *src, int n)
{
    for (int i = 0; i < n && src[i] != 0x00 && src[i] != 0xFF; i++)
        dst[i] = src[i];
}

static int month_index(int year, int month) { return year * 12 + month - 1; }

/*
 * A licence word is 16 bits, big-endian: bit 15 set means a normal (permanent) licence,
 * clear means an evaluation licence that runs to the end of the month it names; bits 14..4
 * are the year less 2010 and bits 3..0 the month. 0x0000 and 0xFFFF mean no licence.
 * A normal licence covers releases up to its date (release_* = 0xFFFF/0xFF: not checked).
 */
static void licence(license_item_t *item, const uint8_t *p, int release_year, int release_month)
{
    uint16_t w = (uint16_t)(p[0] << 8 | p[1]);
    time_t now = time(NULL);
    struct tm tm_now;
    int until;

    memset(item, 0, sizeof *item);
    if (w == 0x0000 || w == 0xFFFF)
        return;
    item->date.year = (uint16_t)(2010 + ((w >> 4) & 0x7FF));
    item->date.month = (uint8_t)(w & 0xF);
    item->date.day = 1;
    until = month_index(item->date.year, item->date.month);
    if (w & 0x8000) {
        item->license_type = LIC_NORMAL;
        if (release_year != 0xFFFF && release_month != 0xFF &&
            month_index(release_year, release_month) > until)
            item->expired = 1;
    } else {
        localtime_r(&now, &tm_now);
        item->license_type = LIC_EVALUATION_DATE;
        item->expired = month_index(tm_now.tm_year + 1900, tm_now.tm_mon + 1) > until;
        item->is_last_month = month_index(tm_now.tm_year + 1900, tm_now.tm_mon + 1) == until;
    }
}

int32_t RalteNor_ParseEEPROMData(eeprom_buff_t data, eeprom_info_t *info, uint8_t ap_id,
                                 uint16_t ap_release_year, uint8_t ap_release_month,
                                 uint8_t ap_release_day, uint16_t fw_release_year,
                                 uint8_t fw_release_month, uint8_t fw_release_day)
{
    const uint8_t *b = data.buff;
    (void)ap_release_day; (void)fw_release_day;
    memset(info, 0, sizeof *info);
    text(info->model_name, b + EE_NAME, 32);
    text(info->serial_number, b + EE_SN, EE_SN_LEN);
    text(info->manufacture_date, b + EE_MDATE, EE_MDATE_LEN);
    memcpy(info->mac, b + EE_MAC, 6);
    memcpy(info->ipv4, b + EE_IPV4, 4);
    licence(&info->hw_license, b + EE_HW_LICENSE, fw_release_year, fw_release_month);
    licence(&info->sw_license, b + EE_SW_LICENSE, ap_id == 0xFF ? 0xFFFF : ap_release_year,
            ap_release_month);
    if (blank(b + EE_VERSION, 4))
        info->error_code = ERR_UNRECOGNIZED_VERSION;
    else if (blank(b + EE_MDATE, EE_MDATE_LEN))
        info->error_code = ERR_MDATE;
    return info->error_code == ERR_NONE;
}

static int32_t refuse(void)
{
    fprintf(stderr, "Licence check: no licence can be granted here (no licence service).\n");
    return RET_EXITAP;
}

int32_t RalteNor_CheckLicense(eeprom_buff_t data, uint8_t language_id, uint8_t ap_id,
                              uint16_t year, uint8_t month, uint8_t day, uint8_t show_demo_button,
                              uint8_t display_only_when_needed)
{
    (void)data; (void)language_id; (void)ap_id; (void)year; (void)month; (void)day;
    (void)show_demo_button; (void)display_only_when_needed;
    return refuse();
}

int32_t RalteNor_CheckMultipleLicense(const eeprom_buff_t *data, void *info, uint8_t count)
{
    (void)data; (void)info; (void)count;
    return refuse();
}

int32_t RalteNor_EEPROMData_SetSWEvaTimes(eeprom_buff_t *data, uint8_t ap_id, uint16_t demo_times)
{
    (void)data; (void)ap_id; (void)demo_times;
    return 0;
}

void RalteNor_ShowLicense(eeprom_info_t info, uint8_t language_id, uint8_t show_ap_license)
{
    (void)info; (void)language_id; (void)show_ap_license;
    fprintf(stderr, "No licence information can be shown here (no licence service).\n");
}
