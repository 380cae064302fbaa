/*
 * Turns raw module reports into display strings, validity flags and derived traffic figures. Each
 * handler class keeps the latest report passed to its Set method and raises an availability flag.
 * Until that call, most getters return "n/a", null or an empty value. The board-status handler
 * checks three version triples against minimums from PortProperty. The EEPROM handler passes a
 * copy of the raw bytes to an external license-check parser and reads identity and license fields
 * from the parsed info. The counter handler derives Mbit-scale rates, utilization, error
 * timestamps and transmit duration from each counter report, using timer calls made as
 * transmission starts, stops, resumes or is cleared.
 */
using System;
using System.Collections.Generic;
using Version = CommonUse.Version;

namespace BrineTia
{
    /// <summary>
    /// Holds the last board status report; every version getter checks board_status_rpt_available
    /// first, so nothing is read from the default report before SetBoardStatus runs.
    /// </summary>
    public class HandleReport_BoardStatus
    {
        public RMModule_BOARDSTATUSREPORT_T board_status_rpt;
        public bool board_status_rpt_available;

        /// <summary>
        /// All three flags are cleared on every SetBoardStatus and set only when the port's card is
        /// usable, so an unusable card reports all three invalid.
        /// </summary>
        public bool FPGAVersionValid;
        public bool FWVersionValid;
        public bool PROMVersionValid;

        /// <summary>
        /// The report is stored and marked available before the usability check, so the version
        /// strings still show for a card whose validity flags stay false.
        /// </summary>
        public void SetBoardStatus(RMModule_BOARDSTATUSREPORT_T rpt, 
            PortProperty property)        
        {
            board_status_rpt = rpt;
            board_status_rpt_available = true;
            FPGAVersionValid = false;
            FWVersionValid = false;
            PROMVersionValid = false;
            if (property.CardUseable)
            {
                // A triple passes only when VersionIsValid holds and CompareTo against the
                // property's minimum gives zero or more, meaning equal to or above the minimum as
                // Version orders them.
                Version ver_fpga = new Version(rpt.HWMajorVersion, rpt.HWMinorVersion, rpt.HWBuildNo);
                FPGAVersionValid = ver_fpga.VersionIsValid && 
                    ((ver_fpga.CompareTo(property.Valid_Version_FPGA) >= 0));

                Version ver_fw = new Version(rpt.FWMajorVersion, rpt.FWMinorVersion, rpt.FWBuildNo);
                FWVersionValid = ver_fw.VersionIsValid && 
                    ((ver_fw.CompareTo(property.Valid_Version_FW) >= 0));

                Version ver_prom = new Version(rpt.PROMMajorVersion, rpt.PROMMinorVersion, rpt.PROMBuildNo);
                PROMVersionValid = ver_prom.VersionIsValid && 
                    ((ver_prom.CompareTo(property.Valid_Version_PROM) >= 0));
            }
            
        }

        /// <summary>
        /// Builds a new Version from the stored fields on each read; returns null before any
        /// report, so callers must check for null.
        /// </summary>
        public Version FWVersion
        {
            get
            {
                if (board_status_rpt_available)
                {
                    return new Version(board_status_rpt.FWMajorVersion, board_status_rpt.FWMinorVersion, board_status_rpt.FWBuildNo);                    
                }
                else
                {
                    return null;
                }
            }
        }

        public string FWVersionString
        {
            get
            {
                if (board_status_rpt_available)
                {
                    return Version.GenString(board_status_rpt.FWMajorVersion, board_status_rpt.FWMinorVersion, board_status_rpt.FWBuildNo);                    
                }
                else
                {
                    return "n/a";
                }
            }
        }

        public Version FPGAVersion
        {
            get
            {
                if (board_status_rpt_available)
                {
                    return new Version(board_status_rpt.HWMajorVersion, board_status_rpt.HWMinorVersion, board_status_rpt.HWBuildNo); 
                }
                else
                {
                    return null;
                }
            }
        }

        public string FPGAVersionString
        {
            get
            {
                if (board_status_rpt_available)
                {
                    return Version.GenString(board_status_rpt.HWMajorVersion , board_status_rpt.HWMinorVersion , board_status_rpt.HWBuildNo); 
                }
                else
                {
                    return "n/a";
                }
            }
        }

        /// <summary>
        /// Three checks run in order, and each one returns "n/a": no report yet, a port that is not
        /// a control card, or a control card without an FPGA. Only after all three pass are the
        /// control-card FPGA fields formatted.
        /// </summary>
        public string GetCtrlCardFPGAVersion(PortProperty property)
        {
            if (!board_status_rpt_available)
            {
                return "n/a";
            }

            if (!property.IsControlCard)
            {
                return "n/a";
            }

            if (!property.CtrlCardUseFPGA)
            {
                return "n/a";
            }
            return Version.GenString(board_status_rpt.CtrlCardFPGAMajorVersion,
                board_status_rpt.CtrlCardFPGAMinorVersion, board_status_rpt.CtrlCardFPGABuildNo); 
        }

        public Version PROMVersion
        {
            get
            {   
                if (board_status_rpt_available)
                {
                    return new Version(board_status_rpt.PROMMajorVersion, board_status_rpt.PROMMinorVersion, board_status_rpt.PROMBuildNo);

                }
                else
                {
                    return null;
                }
            }
        }

        public string PROMVersionString
        {
            get
            {
                if (board_status_rpt_available)
                {
                    return Version.GenString(board_status_rpt.PROMMajorVersion, board_status_rpt.PROMMinorVersion, board_status_rpt.PROMBuildNo);
                }
                else
                {
                    return "n/a";
                }
            }
        }

        /// <summary>
        /// Formats a single PCB field through GenPCBString, unlike the three-part firmware
        /// versions.
        /// </summary>
        public string HWVersionString
        {
            get
            {
                if (board_status_rpt_available)
                {
                    return Version.GenPCBString(board_status_rpt.PCBVersion);
                }
                else
                {
                    return "n/a";
                }
            }
        }

        public string BackboneVersionString
        {
            get
            {
                if (board_status_rpt_available)
                {
                    return Version.GenPCBString(board_status_rpt.BackboneVersion);
                }
                else
                {
                    return "n/a";
                }
            }
        }

        /// <summary>
        /// Only FPGA and firmware must pass, and PROMVersionValid is not consulted. Before any
        /// report both flags are false, so the result is false.
        /// </summary>
        public bool VersionValid
        {
            get
            {
                return FPGAVersionValid && FWVersionValid;
            }
        }
    }

    /// <summary>
    /// Keeps the raw EEPROM report, a byte buffer handed to the external parser, and the parsed
    /// info that every identity and license getter reads.
    /// </summary>
    public class HandleReport_EEPROM
    {
        private const int EEPROM_BUFFER_LEN = 256;
        public RMModule_EEPROMREPORT_T eeprom_rpt;
        /// <summary>
        /// The buffer and info objects are reused across calls; each SetEEPROMData overwrites them.
        /// </summary>
        private CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Buff_T eeprom_buff =
                    new CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Buff_T();
        private CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Info_T eeprom_info =
            new CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Info_T();
        public bool eeprom_report_available;

        /// <summary>
        /// Resets the info to the license-check API's defaults, so ModuleName and the license
        /// properties, which skip the readiness check, read defaults before the first report.
        /// </summary>
        public HandleReport_EEPROM()
        {
            eeprom_info = new CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Info_T();
            eeprom_info = (CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Info_T)CommonUse.APIDeclare.RalteNor_LicenseCheck.Default(eeprom_info);
        }

        /// <summary>
        /// Clearing this makes GetEEPROMData, GetEEPROMInfo, GetSN, GetMAC and GetMACString fall
        /// back to their not-ready results. The last parsed info stays in place for the properties
        /// that do not check readiness.
        /// </summary>
        public bool EepromDataIsReady
        {
            get
            {
                return eeprom_report_available;
            }
            set
            {
                eeprom_report_available = value;
            }
        }

        /// <summary>
        /// The report bytes are cloned, so later changes to rpt.Data do not reach the buffer.
        /// IsLiteCard is stored as 0 or 1 through Convert.ToByte. Control cards are parsed with the
        /// release year, month and day from Global_Data, while other cards pass fixed values in
        /// those positions. The ready flag is raised before parsing.
        /// </summary>
        public void SetEEPROMData(RMModule_EEPROMREPORT_T rpt, PortProperty property)
        {
            eeprom_rpt = rpt;
            eeprom_report_available = true;
            eeprom_buff.IsLiteCard = Convert.ToByte(property.IsLiteCard);
            eeprom_buff.Buff = (byte[])rpt.Data.Clone();
            if (property.IsControlCard)
            {
                CommonUse.APIDeclare.RalteNor_LicenseCheck.RalteNor_ParseEEPROMData(
                    eeprom_buff,
                    ref eeprom_info,
                    1,
                    CommonUse.Global_Data.Release_Year, 
                    CommonUse.Global_Data.Release_Month, 
                    CommonUse.Global_Data.Release_Day,
                    0xFFFF,
                    0xFF, 0xFF);
            }
            else
            {
                CommonUse.APIDeclare.RalteNor_LicenseCheck.RalteNor_ParseEEPROMData(eeprom_buff, ref eeprom_info, 0xFF, 0xFFFF, 0xFF, 0xFF, 0xFFFF, 0xFF, 0xFF);
            }
        }

        /// <summary>
        /// Returns a clone, so callers cannot alter the stored buffer.
        /// </summary>
        public byte[] GetEEPROMData()
        {
            if (eeprom_report_available)
            {
                return (byte[])eeprom_buff.Buff.Clone();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Before readiness this is a freshly constructed info value, not the defaulted one set up
        /// in the constructor.
        /// </summary>
        public CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Info_T GetEEPROMInfo()
        {
            if (eeprom_report_available)
            {
                return eeprom_info;
            }
            else
            {
                return new CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Info_T();
            }
        }

        /// <summary>
        /// The serial number is converted from the parsed info's byte field by ByteArrToString.
        /// </summary>
        public string GetSN()
        {
            if (!eeprom_report_available)
            {
                return "n/a";
            }
            return CommonUse.Utility.ByteArrToString(eeprom_info.serial_number);
        }

        /// <summary>
        /// Copies the MAC into a new six-byte array that callers can keep. info.MAC must hold no
        /// more than six bytes, because CopyTo into a six-byte array throws otherwise.
        /// </summary>
        public byte[] GetMAC()
        {
            if (!eeprom_report_available)
            {
                return null;
            }
            CommonUse.APIDeclare.RalteNor_LicenseCheck.EEPROM_Info_T info = eeprom_info;
            byte[] mac = new byte[6];
            info.MAC.CopyTo(mac, 0);
            return mac;
        }

        /// <summary>
        /// Readiness is checked here first, so GetMAC's null result never reaches the helper.
        /// </summary>
        public string GetMACString()
        {
            if (!eeprom_report_available)
            {
                return "n/a";
            }
            return CommonUse.Helper_MAC.MACByteArrayToString(GetMAC());
        }

        /// <summary>
        /// Has no readiness check; before a report it reads the defaulted info.
        /// </summary>
        public string ModuleName
        {
            get
            {
                return CommonUse.Utility.ByteArrToString(eeprom_info.model_name);
            }
        }

        /// <summary>
        /// Type 0 gives "---" and type 3 gives "Normal"; every other value, including unknown ones,
        /// gives "Evaluation".
        /// </summary>
        public string HWLicenseType
        {
            get
            {
                if (eeprom_info.hw_license.license_type == 0)
                {
                    return "---";
                }
                else if (eeprom_info.hw_license.license_type == 3)
                {
                    return "Normal";
                }
                return "Evaluation";
            }
        }

        /// <summary>
        /// Month values are formatted as they are, with no padding. For example, type 3 with year
        /// 30 and month 6 gives "30-6 / Unlimited", and type 2 with demo_times 5 gives "5 times".
        /// Any type other than 1, 2 or 3 gives "---".
        /// </summary>
        public string HWLicense
        {
            get
            {
                // normal
                if (eeprom_info.hw_license.license_type == 3)
                {
                    return String.Format("{0}-{1} / {2}",
                        eeprom_info.hw_license.date.year,
                        eeprom_info.hw_license.date.month,
                        "Unlimited");
                }
                else if (eeprom_info.hw_license.license_type == 1)  // time
                {
                    return String.Format("{0}-{1} / {2}-{3}",
                        eeprom_info.hw_license.date.year,
                        eeprom_info.hw_license.date.month,
                        eeprom_info.hw_license.date.year,
                        eeprom_info.hw_license.date.month);
                }
                else if (eeprom_info.hw_license.license_type == 2)  // limited times
                {
                    return String.Format("{0} {1}",
                        eeprom_info.hw_license.demo_times,
                        "times");
                }
                return "---";
            }
        }

        /// <summary>
        /// The result is "---" for type 0 and "Normal" for type 3; any other value gives
        /// "Evaluation".
        /// </summary>
        public string SWLicenseType
        {
            get
            {
                if (eeprom_info.sw_license.license_type == 0)
                {
                    return "---";
                }
                else if (eeprom_info.sw_license.license_type == 0)
                {
                    return "Unlicensed";
                }
                else if (eeprom_info.sw_license.license_type == 3)
                {
                    return "Normal";
                }
                return "Evaluation";
            }
        }

        /// <summary>
        /// Uses the same formats as HWLicense, read from sw_license instead of hw_license.
        /// </summary>
        public string SWLicense
        {
            get
            {
                // normal
                if (eeprom_info.sw_license.license_type == 3)
                {
                    return String.Format("{0}-{1} / {2}",
                        eeprom_info.sw_license.date.year,
                        eeprom_info.sw_license.date.month,
                        "Unlimited");
                }
                else if (eeprom_info.sw_license.license_type == 1)  // time
                {
                    return String.Format("{0}-{1} / {2}-{3}",
                        eeprom_info.sw_license.date.year,
                        eeprom_info.sw_license.date.month,
                        eeprom_info.sw_license.date.year,
                        eeprom_info.sw_license.date.month);
                }
                else if (eeprom_info.sw_license.license_type == 2)  // limited times
                {
                    return String.Format("{0} {1}",
                        eeprom_info.sw_license.demo_times,
                        "times");
                }
                return "---";
            }
        }

        /// <summary>
        /// A hardware license of type 3 never counts as expired; other types count only when their
        /// expired flag is 1. With check_ap false the software license is ignored. With it true,
        /// software type 0 counts as expired even when its flag is 0. For example, hw type 1 with
        /// expired 0, sw type 0 and check_ap true gives true.
        /// </summary>
        public bool LicenseExpired(bool check_ap)
        {
            if (eeprom_info.hw_license.license_type != 3 && eeprom_info.hw_license.expired == 1)
            {
                return true;
            }
            if (check_ap == false)
            {
                return false;
            }
            if (eeprom_info.sw_license.license_type == 0 || eeprom_info.sw_license.expired == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A nonzero parser error code makes the card unusable before licenses are looked at.
        /// Readiness is not checked, so before any report the answer comes from the defaulted info.
        /// </summary>
        public bool IsThisCardUseable(bool check_ap)
        {
            if (eeprom_info.error_code != 0)
            {
                return false;
            }
            if (LicenseExpired(check_ap))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Keeps one running Report, updated in place by the timer calls and by SetCounterReport.
    /// </summary>
    public class HandleReport_MainCounter
    {
        /// <summary>
        /// Holds the error sum from the last report that had errors; a larger new sum moves
        /// LastErrorTime forward. SetStartTx and SetClearCounter reset it.
        /// </summary>
        public ulong LastSumError;

        /// <summary>
        /// Report is a struct, so CounterReport is changed field by field in place, and a copy
        /// handed out does not follow later updates.
        /// </summary>
        public struct Report
        {
            public RMModule_COUNTERREPORT_T cnt;

            // TX Rate
            public double TxL2PayloadRate;
            public double TxDatagramRate;            
            public double TxLineRate;
            public double TxUtilization;            

            // RX Rate            
            public double RxL2PayloadRate;
            public double RxDatagramRate;            
            public double RxLineRate;
            public double RxUtilization;

            // Timer
            public DateTime StartTxTime;
            public DateTime StopTxTime;
            public DateTime FirstErrorTime;
            public DateTime LastErrorTime;
            public TimeSpan TxDuration;
        }
        public Report CounterReport;
        
        /// <summary>
        /// Zeroes the error state and clears the stop time, so duration runs from now to the
        /// current time until SetStopTx.
        /// </summary>
        public void SetStartTx()
        {
            LastSumError = 0;
            CounterReport.StartTxTime = DateTime.Now;
            CounterReport.StopTxTime = new DateTime();            
            CounterReport.FirstErrorTime = new DateTime();
            CounterReport.LastErrorTime = new DateTime();            
        }

        /// <summary>
        /// Sets a start time only when none is set, so resuming keeps the original start unless a
        /// clear while stopped or paused zeroed it.
        /// </summary>
        public void SetResumeTx()
        {
            if (CounterReport.StartTxTime.Ticks == 0)
            {
                CounterReport.StartTxTime = DateTime.Now;
            }
        }

        /// <summary>
        /// After this, duration is fixed at stop minus start until a start or clear resets the stop
        /// time.
        /// </summary>
        public void SetStopTx()
        {   
            CounterReport.StopTxTime = new DateTime();
            CounterReport.StopTxTime = DateTime.Now;
        }

        /// <summary>
        /// Clearing while running restarts duration from now. Clearing while stopped or paused
        /// zeroes the start, so duration reads zero until SetStartTx or SetResumeTx. Any other
        /// state leaves the start time as it was.
        /// </summary>
        public void SetClearCounter(NuDevice.Port.TxState tx_state)
        {
            switch (tx_state)
            {
                case NuDevice.Port.TxState.Start:
                    CounterReport.StartTxTime = DateTime.Now;
                    break;
                case NuDevice.Port.TxState.Stop:
                    CounterReport.StartTxTime = new DateTime();
                    break;
                case NuDevice.Port.TxState.Pause:
                    CounterReport.StartTxTime = new DateTime();
                    break;
            }
            LastSumError = 0;
            CounterReport.StopTxTime = new DateTime();
            CounterReport.FirstErrorTime = new DateTime();
            CounterReport.LastErrorTime = new DateTime();
        }

        /// <summary>
        /// Line rate is the byte rate times Line_Rate_Unit over one million. The payload and
        /// datagram rates first subtract the frame rate times 160 and times 304. For example,
        /// TxByteRate 125000, unit 8 and TxRate 100 give a line rate of 1.0, a payload rate of
        /// (1000000-16000)/1e6 = 0.984 and a datagram rate of (1000000-30400)/1e6 = 0.9696.
        /// </summary>
        public void SetCounterReport(RMModule_COUNTERREPORT_T cnt, System.UInt64 speed, PortProperty property)
        {   // Calculate        
            CounterReport.cnt = cnt;
            CounterReport.TxL2PayloadRate = ((double)cnt.TxByteRate * property.Counter.Line_Rate_Unit
                - cnt.TxRate * 20 * 8) / 1000000;
            CounterReport.TxDatagramRate = ((double)cnt.TxByteRate * property.Counter.Line_Rate_Unit
                - cnt.TxRate * 38 * 8) / 1000000;
            CounterReport.TxLineRate = (double)cnt.TxByteRate * property.Counter.Line_Rate_Unit / 1000000;
            CounterReport.RxL2PayloadRate = ((double)cnt.RxByteRate * property.Counter.Line_Rate_Unit
                - cnt.RxRate * 20 * 8) / 1000000;
            CounterReport.RxDatagramRate = ((double)cnt.RxByteRate * property.Counter.Line_Rate_Unit
                - cnt.RxRate * 38 * 8) / 1000000;
            CounterReport.RxLineRate = (double)cnt.RxByteRate * property.Counter.Line_Rate_Unit / 1000000;

            // The per-frame subtraction can exceed the scaled byte rate when many frames carry few
            // bytes; such negatives are clamped to zero. Line rates are never negative and need no
            // clamp.
            if (CounterReport.TxL2PayloadRate < 0)
            {
                CounterReport.TxL2PayloadRate = 0;    
            }
            if (CounterReport.TxDatagramRate < 0)
            {
                CounterReport.TxDatagramRate = 0;
            }
            if (CounterReport.RxL2PayloadRate < 0)
            {
                CounterReport.RxL2PayloadRate = 0;
            }

            if (CounterReport.RxDatagramRate < 0)
            {
                CounterReport.RxDatagramRate = 0;
            }

            // Utilization is the line rate divided by speed, times 100; for example, 250 over 1000
            // gives 25. A speed of 0 gives 0 rather than the infinity or NaN that double division
            // would produce.
            if (speed == 0)
            {
                CounterReport.TxUtilization = 0;
            }
            else
            {
                CounterReport.TxUtilization = CounterReport.TxLineRate / speed  * 100.0;                    
            }

            if (speed == 0)
            {
                CounterReport.RxUtilization = 0;
            }
            else
            {
                CounterReport.RxUtilization = CounterReport.RxLineRate / speed * 100.0;                    
            }
            
            // error
            ulong sum_err = cnt.RxDribbleErr + cnt.RxCRCErr + cnt.RxAlignErr
                + cnt.RxDIErr + cnt.RxIPChkSumErr + cnt.RxBertErr;
            // Oversize CRC errors join the sum only when the port's counter settings enable it.
            if (property.Counter.Use_Over_Size_CRC_Error)
            {
                sum_err += cnt.RxOversizeCRCErr;
            }
            
            
            // The first nonzero sum sets both the first and last error times to now. Later reports
            // move only the last time, and only when the sum grew. A zero sum, as after counters
            // are cleared, empties both times but leaves LastSumError unchanged.
            if (sum_err != 0)
            {
                bool last_err_diff = (LastSumError < sum_err) ? true : false;
                if (CounterReport.FirstErrorTime.Ticks == 0)
                {
                    CounterReport.FirstErrorTime = DateTime.Now;
                    CounterReport.LastErrorTime = DateTime.Now;
                }
                if (last_err_diff)
                {
                    CounterReport.LastErrorTime = DateTime.Now;
                }
                LastSumError = sum_err;
            }
            else
            {
                CounterReport.FirstErrorTime = new DateTime();
                CounterReport.LastErrorTime = new DateTime();
            }

            // duration
            DateTime tmp;
            // The end point is now while transmission runs, or the recorded stop time. Duration()
            // keeps the span positive. For example, a start at 10:00:00 with no stop, read at
            // 10:00:30, gives 30 seconds; with no start the duration is zero.
            if (CounterReport.StopTxTime.Ticks == 0)
            {
                tmp = DateTime.Now;
            }
            else
            {
                tmp = CounterReport.StopTxTime;
            }
            CounterReport.TxDuration = (CounterReport.StartTxTime.Ticks == 0) ? TimeSpan.Zero : tmp.Subtract(CounterReport.StartTxTime).Duration();
        }

        static public Report CalTotalReport(Report[] reports, UInt64 total_speed)
        {
            Report out_rpt = new Report();            
            foreach (Report r in reports)
            {
                
            }
            return out_rpt;
        }

        /// <summary>
        /// Replaces the whole report, timers included, with defaults, so duration reads zero until
        /// a start. LastSumError is left unchanged.
        /// </summary>
        public void Reset()
        {
            CounterReport = new Report();
        }
    }
}
