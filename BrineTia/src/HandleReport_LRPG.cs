/*
 * Holds the latest LRPG counter report. Init and Reset both give it fresh 16-slot packet and byte
 * arrays, and SetReport replaces the whole report.
 */
namespace BrineTia
{
    public class HandleReport_LRPG
    {
        public RMModule_LRPG_COUNTER_REPORT_T lrpg_cnt_report;


        public void Init()
        {
            lrpg_cnt_report.TxPkt = new ulong[16];
            lrpg_cnt_report.TxBytes = new ulong[16];
        }

        public void Reset()
        {
            lrpg_cnt_report.TxPkt = new ulong[16];
            lrpg_cnt_report.TxBytes = new ulong[16];
        }

        public void SetReport(RMModule_LRPG_COUNTER_REPORT_T report)
        {
            this.lrpg_cnt_report = report;
        }
    }
}
