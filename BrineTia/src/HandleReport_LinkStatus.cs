/*
 * Holds the last link-status report passed to SetLinkStatus and decodes it into speeds, labels and
 * a media type. The low byte of linkstatus is a MediaSpeed code, with 0xff meaning link down, and
 * the 0x8000 bit marks fiber. force_flag chooses between Force and Auto on its own. Every getter
 * first checks whether a report has been stored and, if not, returns its own fallback: 0,
 * UInt32.MaxValue, false, "Unknown" or 0xff.
 */
using System;

namespace BrineTia
{
    /// <summary>
    /// Until SetLinkStatus is called, the getters ignore link_status_report and return their
    /// fallbacks.
    /// </summary>
    public class HandleReport_LinkStatus
    {
        /// <summary>
        /// Media Speed
        /// </summary>
        public enum MediaSpeed
        {
            /// <summary>
            /// Codes run from 0 to 33 and are matched against the low byte of linkstatus. Force and
            /// Auto codes of the same rate decode to the same speed and label.
            /// </summary>
            Force_10MH = 0,
            Force_10MF = 1,
            Force_100MH = 2,
            Force_100MF = 3,
            Auto_10MH = 4,
            Auto_10MF = 5,
            Auto_100MH = 6,
            Auto_100MF = 7,
            Force_1000MH = 8,
            Force_1000MF = 9,
            Auto_1000MH = 10,
            Auto_1000MF = 11,
            Force_10GF = 12,
            Auto_10GF = 13,
            Force_2_5GF = 14,
            Auto_2_5GF = 15,
            Force_5GF = 16,
            Auto_5GF = 17,
            Force_25GF = 18,
            Auto_25GF = 19,
            Force_40GF = 20,
            Auto_40GF = 21,
            Force_50GF = 22,
            Auto_50GF = 23,
            Force_100GF = 24,
            Auto_100GF = 25,
            Force_200GF = 26,
            Auto_200GF = 27,
            Force_400GF = 28,
            Auto_400GF = 29,
            Force_500GF = 30,
            Auto_500GF = 31,
            Force_1000GF = 32,
            Auto_1000GF = 33,
        }

        /// <summary>
        /// Media Type
        /// </summary>
        public enum MediaType
        {
            /// <summary>
            /// These are bits in the high byte of linkstatus, not speed codes. Only Fiber (0x8000)
            /// is tested, in GetLinkStatus_MediaType.
            /// </summary>
            Copper = 0x4000,
            Fiber = 0x8000,
        }

        /// <summary>
        /// Because the field is public, writing it directly does not set
        /// link_status_report_available; SetLinkStatus does both.
        /// </summary>
        public RMModule_LINKSTATUSREPORT_T link_status_report;
        private bool link_status_report_available = false;

        /// <summary>
        /// Each call overwrites the previous report, and nothing here sets the flag back to false.
        /// </summary>
        public void SetLinkStatus(RMModule_LINKSTATUSREPORT_T rpt)
        {
            link_status_report_available = true;
            link_status_report = rpt;
        }

        /// <summary>
        /// Return Link Speed in Integer.
        /// </summary>
        public double GetLinkSpeed()
        {
            if (!link_status_report_available)
                return 0;

            // Masking with 0x00ff keeps the speed code and drops the media bits, so 0x8009 becomes
            // 0x09.
            ushort speed_report = link_status_report.linkstatus;
            speed_report &= 0x00ff;
            // 0xff is the link-down code and is reported as speed 0, the same value as the
            // no-report case above.
            if (speed_report == 0xff)
                return 0;

            double speed = 0;
            // Results are in megabits per second, and half- and full-duplex codes give the same
            // value. For example, code 0x0E (Force_2_5GF) gives 2500 and code 0x21 (Auto_1000GF)
            // gives 1,000,000.
            switch (speed_report)
            {
                case (int)MediaSpeed.Auto_10MH:
                case (int)MediaSpeed.Auto_10MF:
                case (int)MediaSpeed.Force_10MH:
                case (int)MediaSpeed.Force_10MF:
                    speed = 10;
                    break;
                case (int)MediaSpeed.Auto_100MH:
                case (int)MediaSpeed.Auto_100MF:
                case (int)MediaSpeed.Force_100MH:
                case (int)MediaSpeed.Force_100MF:
                    speed = 100;
                    break;
                case (int)MediaSpeed.Auto_1000MH:
                case (int)MediaSpeed.Auto_1000MF:
                case (int)MediaSpeed.Force_1000MH:
                case (int)MediaSpeed.Force_1000MF:
                    speed = 1000;
                    break;
                case (int)MediaSpeed.Auto_10GF:
                case (int)MediaSpeed.Force_10GF:
                    speed = 10000;
                    break;
                case (int)MediaSpeed.Auto_2_5GF:
                case (int)MediaSpeed.Force_2_5GF:
                    speed = 2500;
                    break;
                case (int)MediaSpeed.Auto_5GF:
                case (int)MediaSpeed.Force_5GF:
                    speed = 5*1000;
                    break;
                case (int)MediaSpeed.Auto_25GF:
                case (int)MediaSpeed.Force_25GF:
                    speed = 25*1000;
                    break;
                case (int)MediaSpeed.Auto_40GF:
                case (int)MediaSpeed.Force_40GF:
                    speed = 40 * 1000;
                    break;
                case (int)MediaSpeed.Auto_50GF:
                case (int)MediaSpeed.Force_50GF:
                    speed = 50 * 1000;
                    break;
                case (int)MediaSpeed.Auto_100GF:
                case (int)MediaSpeed.Force_100GF:
                    speed = 100 * 1000;
                    break;
                case (int)MediaSpeed.Auto_200GF:
                case (int)MediaSpeed.Force_200GF:
                    speed = 200 * 1000;
                    break;
                case (int)MediaSpeed.Auto_400GF:
                case (int)MediaSpeed.Force_400GF:
                    speed = 400 * 1000;
                    break;
                case (int)MediaSpeed.Auto_500GF:
                case (int)MediaSpeed.Force_500GF:
                    speed = 500 * 1000;
                    break;
                case (int)MediaSpeed.Auto_1000GF:
                case (int)MediaSpeed.Force_1000GF:
                    speed = 1000 * 1000;
                    break;
                // Any other code, from 0x22 to 0xfe, lands here and is reported as 1000.
                default:
                    // fatal error
                    speed = 1000;
                    break;
            }

            return speed;
        }

        /// <summary>
        /// Return the Link Mode
        /// <para> Auto or Force </para>
        /// </summary>
        public string GetLinkModeString()
        {
            if (!link_status_report_available)
                return "Unknown";

            // The mode comes from force_flag, not from whether the speed code is a Force_ or an
            // Auto_ value. Any flag value other than 1 reads as Auto.
            if (link_status_report.force_flag == 1)
                return "Force";
            else
                return "Auto";
        }

        /// <summary>
        /// Unlike GetLinkSpeed, this keeps half and full duplex apart and handles 0xff inside the
        /// switch. Codes 0x22 to 0xfe give "Unknown".
        /// </summary>
        public string GetLinkSpeedString()
        {
            if (!link_status_report_available)
                return "Unknown";

            ushort speed_report = link_status_report.linkstatus;
            // For example, linkstatus 0x8003 masks to 0x03 (Force_100MF) and gives "100M Full";
            // the fiber bit does not change the label.
            switch (speed_report & 0x00ff)
            {
                case (int)MediaSpeed.Auto_10MH:
                case (int)MediaSpeed.Force_10MH:
                    return "10M Half";
                case (int)MediaSpeed.Auto_10MF:
                case (int)MediaSpeed.Force_10MF:
                    return "10M Full";
                case (int)MediaSpeed.Auto_100MH:
                case (int)MediaSpeed.Force_100MH:
                    return "100M Half";
                case (int)MediaSpeed.Auto_100MF:
                case (int)MediaSpeed.Force_100MF:
                    return "100M Full";
                case (int)MediaSpeed.Auto_1000MH:
                case (int)MediaSpeed.Force_1000MH:
                    return "1000M Half";
                case (int)MediaSpeed.Auto_1000MF:
                case (int)MediaSpeed.Force_1000MF:
                    return "1000M Full";
                case (int)MediaSpeed.Auto_10GF:
                case (int)MediaSpeed.Force_10GF:
                    return "10G Full";
                case (int)MediaSpeed.Auto_2_5GF:
                case (int)MediaSpeed.Force_2_5GF:
                    return "2.5G Full";
                case (int)MediaSpeed.Auto_5GF:
                case (int)MediaSpeed.Force_5GF:
                    return "5G Full";
                case (int)MediaSpeed.Auto_25GF:
                case (int)MediaSpeed.Force_25GF:
                    return "25G Full";
                case (int)MediaSpeed.Auto_40GF:
                case (int)MediaSpeed.Force_40GF:
                    return "40G Full";
                case (int)MediaSpeed.Auto_50GF:
                case (int)MediaSpeed.Force_50GF:
                    return "50G Full";
                case (int)MediaSpeed.Auto_100GF:
                case (int)MediaSpeed.Force_100GF:
                    return "100G Full";
                case (int)MediaSpeed.Auto_200GF:
                case (int)MediaSpeed.Force_200GF:
                    return "200G Full";
                case (int)MediaSpeed.Auto_400GF:
                case (int)MediaSpeed.Force_400GF:
                    return "400G Full";
                case (int)MediaSpeed.Auto_500GF:
                case (int)MediaSpeed.Force_500GF:
                    return "500G Full";
                case (int)MediaSpeed.Auto_1000GF:
                case (int)MediaSpeed.Force_1000GF:
                    return "1000G Full";
                case 0xff:
                    return "Link Down";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Get speed in Integer.
        /// When failed, return UInt32.MaxValue.
        /// </summary>
        public uint GetSpeed()
        {
            // UInt32.MaxValue marks a missing report, so it stays distinct from a down link, which
            // GetLinkSpeed reports as 0.
            if (!link_status_report_available)
                return UInt32.MaxValue;

            // GetLinkSpeed only returns whole numbers up to 1,000,000, so this conversion neither
            // rounds nor overflows.
            return Convert.ToUInt32(GetLinkSpeed());
        }

        /// <summary>
        /// Return true if Link Down
        /// </summary>
        public bool IsLinkDown()
        {
            // This returns false when there is no report, so GetLinkUpDownString and
            // GetSpeedString test availability themselves before calling it.
            if (!link_status_report_available)
                return false;

            // Only the low byte is compared, so media bits do not hide a down link: 0x80ff counts
            // as down.
            if ((link_status_report.linkstatus & 0xff) == 0xff)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Return if the Link is Up or Down
        /// </summary>
        public string GetLinkUpDownString()
        {
            if (!link_status_report_available)
                return "Unknown";

            if (IsLinkDown())
                return "Link Down";

            return "Link Up";
        }

        /// <summary>
        /// Return Mode and Speed.
        /// <para>Link Down or <see cref="GetLinkModeString"/> + <see cref="GetLinkSpeedString"/></para>
        /// </summary>
        public string GetSpeedString()
        {
            if (!link_status_report_available)
                return "Unknown";

            // A down link gives just "Link Down", with no mode prefix.
            if (IsLinkDown())
                return GetLinkSpeedString();

            // For example, force_flag 1 with code 0x09 gives "Force 1000M Full".
            return GetLinkModeString() + " " + GetLinkSpeedString();
        }

        /// <summary>
        /// Return 1 for Fiber, 0 for Copper.
        /// </summary>
        public byte GetLinkStatus_MediaType()
        {
            // 0xff signals that no report is stored, distinct from the 0 and 1 results below.
            if (!link_status_report_available)
                return (byte)0xff;

            // Only the 0x8000 bit is checked. 0x8009 gives 1, while 0x4009 and 0x0009 both give 0.
            if ((link_status_report.linkstatus & (ushort)MediaType.Fiber) != 0)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// return
        /// </summary>
        public byte GetLinkStatus_ReportValue()
        {
            if (!link_status_report_available)
                return 0xff;

            // A down link also yields 0xff, the same value as the no-report case above.
            // IsLinkDown, which is false without a report, tells the two apart.
            return (byte)(link_status_report.linkstatus & 0x00ff);
        }
    }
}
