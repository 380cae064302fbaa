/*
 * Runs a clock test on one port. A one-second Windows Forms timer asks the NuDevice driver for
 * VCXO readings, and the driver's DBGReport events for this port are converted to Hz, MHz and ppm
 * and stored in the Report. The Report tracks the first, latest, minimum and maximum samples and a
 * worst-case ppm result. Before sampling, Start may reprogram the port's media type; the timer
 * then waits for the link to match the configured speed and fails the test if it never does.
 * SetConfig must be called before Start, because both Start and the event handler read config_.
 * Every state change is posted to EventHandler, and the Report can be saved to and loaded from XML
 * or CSV files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Configuration;
using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;
using BrineTia;

namespace Task
{
    // ClockTest：单个端口测试任务
    // 负责Clock测试流程

    public class ClockTestTask
    {
        /// <summary>
        /// Event codes posted through EventHandler; ClockTestTaskPool maps each one to its own enum
        /// member of the same name.
        /// </summary>
        public enum EventType
        {
            Start,
            Stop,
            VCXOReport,//测试过程中数据更改
            MediaTypeFail,//媒体类型配置失败
            LinkDown
        }
        /// <summary>
        /// Sample store for one run. XmlSerializer writes its public fields; Count and ExistReport
        /// are read-only properties and are not written.
        /// </summary>
        [Serializable]
        public class Report
        {
            /// <summary>
            /// Raw readings in Hz, one per sample, in arrival order; the cur, max and min fields
            /// hold MHz and ppm instead.
            /// </summary>
            public List<double> frequencies = new List<double>();
            public double cur_frequency = 0;
            public double cur_ppm = 0;
            public DateTime cur_time;

            public double max_frequency = 0;
            public double max_ppm = 0;
            public DateTime max_time;

            public double min_frequency = 0;
            public double min_ppm = 0;
            public DateTime min_time;

            public DateTime begin_time;
            public DateTime end_time;

            /// <summary>
            /// Worst-case deviation: the larger absolute ppm of the maximum and minimum samples,
            /// recomputed on every SetData.
            /// </summary>
            public double result = 0;

            /// <summary>
            /// Copies the frequency list element by element so the copy does not share a list with
            /// this report; the other fields are value types and copy directly. This gives a
            /// snapshot, since the task keeps writing into its own instance.
            /// </summary>
            public Report Clone()
            {
                Report report = new Report();

                report.frequencies.Clear();
                foreach (var f in frequencies)
                {
                    report.frequencies.Add(f);
                }

                report.cur_frequency = this.cur_frequency;
                report.cur_ppm = this.cur_ppm;
                report.cur_time = this.cur_time;

                report.max_frequency = this.max_frequency;
                report.max_ppm = this.max_ppm;
                report.max_time = this.max_time;

                report.min_frequency = this.min_frequency;
                report.min_ppm = this.min_ppm;
                report.min_time = this.min_time;

                report.begin_time = this.begin_time;
                report.end_time = this.end_time;
                report.result = this.result;

                return report;
            }

            /// <summary>
            /// Returns every field to its start state of zeros and default DateTime values, so
            /// Count is 0 and SetData treats the next sample as the first.
            /// </summary>
            public void Clear()
            {
                frequencies.Clear();

                this.cur_frequency = 0;
                this.cur_ppm = 0;
                this.cur_time = new DateTime();

                this.max_frequency = 0;
                this.max_ppm = 0;
                this.max_time = new DateTime();

                this.min_frequency = 0;
                this.min_ppm = 0;
                this.min_time = new DateTime();

                this.begin_time = new DateTime();
                this.end_time = new DateTime();
                this.result = 0;
            }

            //更新单个数据点

            public void SetData(DateTime time, uint frequency, double mhz, double ppm)
            {
                // Count grows by one per call, so the first-sample branch below runs exactly once
                // after each Clear.
                frequencies.Add(frequency);
                this.cur_frequency = mhz;
                this.cur_ppm = ppm;
                this.cur_time = time;
                this.end_time = this.cur_time;

                // The first sample seeds begin_time and both extremes; without this, max and min
                // would start from 0 and min would stay 0 for any positive frequency.
                if (frequencies.Count == 1)
                {
                    this.begin_time = this.cur_time;
                    this.max_frequency = mhz;
                    this.max_ppm = ppm;
                    this.max_time = cur_time;

                    this.min_frequency = mhz;
                    this.min_ppm = ppm;
                    this.min_time = cur_time;
                }

                // Comparisons are strict, so a later sample equal to the current extreme keeps the
                // earlier time. Extremes are chosen by MHz, and the ppm stored is the one that
                // arrived with that sample.
                if (mhz > max_frequency)
                {
                    this.max_frequency = mhz;
                    this.max_ppm = ppm;
                    this.max_time = cur_time;
                }

                if (mhz < min_frequency)
                {
                    this.min_frequency = mhz;
                    this.min_ppm = ppm;
                    this.min_time = cur_time;
                }

                // Example: a maximum sample at +3.2 ppm and a minimum sample at -5.1 ppm give a
                // result of 5.1.
                result = Math.Max(Math.Abs(max_ppm), Math.Abs(min_ppm));
            }
            //报文个数

            public int Count { get { return frequencies.Count; } }
            //是否存在报文

            public bool ExistReport { get { return (frequencies.Count == 0) ? false : true; } }


            //所有的数据是从VCXO寄存器得到的，单位是Hz
            //这些辅助函数帮助从Hz转化到MHz和PPM

            double ToMHz(uint value) { return value / 1000000.0; }
            /// <summary>
            /// Example: a standard of 25,000,000 Hz and a reading of 25,000,050 Hz give 50 / 25 = 2
            /// ppm, and ToMHz of that reading gives 25.00005. A standard_value of 0 yields an
            /// infinite or NaN ppm, because the division is done in double.
            /// </summary>
            double ToPPM(uint value, uint standard_value) { return ((double)value - standard_value) / ((double)standard_value / 1000000); }


            #region 测试记录在磁盘文件的处理

            //保存报文数据到磁盘文件
            static public void SaveToFile_Binary(Report report, string file_name)
            {
                // FileMode.Create overwrites an existing file; the content is the XML that
                // XmlSerializer produces from the report's public fields.
                using (Stream myStream = new FileStream(file_name, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Report));
                    serializer.Serialize(myStream, report);
                }
            }
            //从磁盘文件加载报文数据
            static public bool LoadFromFile_Binary(out Report report, string file_name)
            {
                // A missing file gives false with report set to null instead of an exception;
                // other open or read failures still throw.
                if (!File.Exists(file_name))
                {
                    report = null;
                    return false;
                }

                using (Stream myStream = new FileStream(file_name, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Report));

                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTD processing is prohibited and no resolver is set, so a document carrying
                    // a DTD is rejected with an XmlException rather than having entities expanded.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;

                    using (XmlReader reader = XmlReader.Create(myStream, settings))
                    {
                        // The as cast leaves report null if the result is not a Report, and the
                        // return value then reports false.
                        report = serializer.Deserialize(reader) as Report;
                    }
                }

                return (report != null);
            }



            //保存到CVS文件

            public void SaveToFile_Csv(string file_name, string ap_name, uint standard_value)
            {
                // An empty report writes nothing, so no file is created or overwritten.
                if (frequencies.Count == 0)
                    return;

                FileStream myStream = null;

                try
                {
                    // An open failure is shown to the user, and the method returns without
                    // throwing.
                    myStream = new FileStream(file_name, FileMode.Create, FileAccess.Write);
                }
                catch (Exception ex)
                {
                    MessageBoxForm.Show(ex.Message);
                    return;
                }

                StreamWriter sw = new StreamWriter(myStream, Encoding.UTF8);
                // The first line is the ##ap_name## marker that LoadFromFile_Csv checks before
                // reading rows; the second line is a column header that it skips.
                string lines = "##" + ap_name + "##\n";
                lines += "Date  ,Count ,OSC(Hz)  ,OSC(MHz)  ,OSC(ppm)\n";

                // Row times are not the recorded sample times. They are rebuilt as begin_time plus
                // one second per row, so the first row shows begin_time + 1 s. Dates use the
                // current culture through ToString; numbers use the invariant culture.
                DateTime dt = begin_time;
                for (int i = 0; i < frequencies.Count; i++)
                {
                    dt = dt.AddSeconds(1);

                    // The ppm column is recomputed here from standard_value and is not copied from
                    // the ppm values recorded during the test.
                    lines += string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}\n",
                        dt.ToString(),
                        i + 1,
                        frequencies[i],
                        ToMHz((uint)frequencies[i]),
                        ToPPM((uint)frequencies[i], standard_value));
                }

                // The whole text is built in memory and written at once; Encoding.UTF8 makes the
                // writer emit a byte-order mark first.
                sw.Write(lines);
                sw.Close();
                myStream.Close();
            }

            //从磁盘文件加载报文数据

            public bool LoadFromFile_Csv(string file_name, string ap_name)
            {
                // The report is emptied before anything is opened, so a file that cannot be opened
                // or has the wrong marker leaves it empty.
                Clear();

                FileStream myStream = null;
                StreamReader sr = null;
                try
                {
                    myStream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
                    // Encoding.Default is only the fallback: this StreamReader constructor still
                    // detects a byte-order mark, so the UTF-8 files that SaveToFile_Csv writes are
                    // read as UTF-8.
                    sr = new StreamReader(myStream, System.Text.Encoding.Default);
                }
                catch (Exception ex)
                {
                    MessageBoxForm.Show(ex.Message);
                    return false;
                }

                string lines = sr.ReadLine();

                // The marker must match exactly, so a file saved under a different ap_name is
                // refused.
                if (lines != "##" + ap_name + "##")
                {
                    string message = LanguageManage.L("Unrecognizable file format.");
                    string title = LanguageManage.L("Message");
                    MessageBoxForm.Show(message, title);
                    myStream.Close();
                    sr.Close();
                    return false;
                }

                string[] items = null;
                // Skips the column header line.
                sr.ReadLine();
                while ((lines = sr.ReadLine()) != null)
                {
                    items = lines.Split(',');

                    bool is_bad = false;
                    // A row with fewer than five fields or an unreadable date ends loading: the
                    // user is told, the report is cleared and the loop breaks, so the method
                    // returns false.
                    if (items.Length < 5)
                        is_bad = true;

                    // Dates are parsed with the current culture, the one SaveToFile_Csv used to
                    // write them. Each parsed date becomes the sample time, so after a save and
                    // reload begin_time is one second later than in the saved run.
                    DateTime time;
                    if (!DateTime.TryParse(items[0], out time))
                        is_bad = true;

                    if (is_bad)
                    {
                        string message = LanguageManage.L("Unrecognizable file format.");
                        string title = LanguageManage.L("Message");
                        MessageBoxForm.Show(message, title);
                        myStream.Close();
                        sr.Close();
                        Clear();
                        break;
                    }

                    // Values are replayed through SetData, so min, max and result are recomputed
                    // from the columns rather than trusted from the file. Numeric columns use the
                    // invariant culture, matching SaveToFile_Csv.
                    SetData(time, Convert.ToUInt32(items[2], CultureInfo.InvariantCulture), Convert.ToDouble(items[3], CultureInfo.InvariantCulture), Convert.ToDouble(items[4], CultureInfo.InvariantCulture));
                }

                sr.Close();
                myStream.Close();

                // True only when at least one row was loaded; a file holding just the two header
                // lines gives false.
                return (frequencies.Count == 0) ? false : true;
            }

            #endregion
        }


        /// <summary>
        /// Listeners for this task's EventType codes; ClockTestTaskPool attaches here when it adds
        /// the port.
        /// </summary>
        public CommonUseEventArgs.EventHandler EventHandler = null;

        const int TIMES_OUT = 8;// 设置新媒体界面后，读取VCXO超时时间：8秒

        /// <summary>
        /// The live report that OnAPIReportEvent appends to. Events pass this same instance, and
        /// Start clears it, so listeners that keep data across runs need a Clone.
        /// </summary>
        public Report report = new Report();// 记录数据存储器

        ushort cid_;//梯箱编号
        byte bid_;//板卡Slot编号
        byte pid_;//端口编号

        NuDevice nu_device_ = null;// NuDevice

        DutClockTestConfig config_ = null;// 测试配置
        Property_ClockTest property_ = null;// property配置

        /// <summary>
        /// A Windows Forms timer raises Tick through the UI message loop, so test_timer runs on
        /// that thread and never runs in parallel with itself.
        /// </summary>
        System.Windows.Forms.Timer t_ = new System.Windows.Forms.Timer();// 定时器，每秒发送read_vcxo到nudevice驱动
        
        int check_media_times_ = 0;//设置媒体类型后由端口进行link up需要时间， 这个变量计算时间，超过一定值认为设置失败
        /// <summary>
        /// Set when Start reprograms the media type; test_timer then skips the first two
        /// link-matching ticks before it reads the VCXO.
        /// </summary>
        bool change_mediatype = false;
        int delay_times_ = 0; //在设置完VCXO会有一段时间不准，直接读取会出现Err_code 0x23错误

        /// <summary>
        /// True between Start and Stop. It guards both methods against repeat calls and tells
        /// test_timer whether to re-arm.
        /// </summary>
        bool start_state = false;

        bool media_type_fail = false;//配置媒体类型失败标记
        bool link_down = false;//链路断开失败标记

        bool media_config_first_apply = false;//在配置应用属性智能Apply等于Yes第一次时才Apply

        /// <summary>
        /// Subscribes to all NuDevice events and sets up a one-second timer without starting it;
        /// Release undoes both subscriptions.
        /// </summary>
        public ClockTestTask(ushort cid, byte bid, byte pid, NuDevice nu_device)
        {
            this.cid_ = cid;
            this.bid_ = bid;
            this.pid_ = pid;

            this.nu_device_ = nu_device;
            nu_device_.EventHandler += this.OnAPIReportEvent;

            t_.Enabled = false;
            t_.Tick += this.test_timer;
            t_.Interval = 1000;

        }

        /// <summary>
        /// Samples are recorded here from DBGReport events, and a LinkReport can end the run.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            //只处理本端口
            if (PortBase.encodeUid(e.cid, e.bid, e.pid) != PortBase.encodeUid(cid_, bid_, pid_))
                return;

            switch ((NuDevice.EventType)e.type)
            {
                case NuDevice.EventType.DBGReport:
                    {
                        DBG_REPORT_T report = (DBG_REPORT_T)e.data;

                        uint frequency = 0;
                        double mhz = 0;
                        double ppm = 0;

                        // A report that DBGReportToClock rejects adds no sample and posts nothing.
                        if (nu_device_.DBGReportToClock(report, ref frequency, ref mhz, ref ppm))
                        {
                            DateTime time = DateTime.Now;
                            this.report.SetData(time, frequency, mhz, ppm);
                            // The posted data is the live report, not a copy.
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.VCXOReport, cid_, bid_, pid_, this.report);
                        }

                      // This check runs even when no sample was added, and config_ must already be
                      // set. Example: test_time 60 stops the test once the 61st sample is stored.
                      if (this.report.Count == this.config_.test_time+1)
                           this.Stop();
                    }
                    break;

                case NuDevice.EventType.LinkReport:
                    {
                        byte link_dowm = nu_device_.GetLinkStatus_ReportValue(cid_, bid_, pid_);
                        // Link reports are ignored until more than one sample exists. After that,
                        // a report value of 0xff sets link_down and stops the test, and Stop then
                        // posts LinkDown.
                        if (this.report.Count > 1 && link_dowm==0xff)
                        {
                            link_down = true;
                            this.Stop(); 
                        }
                    }
                    break;
            }

        }


        /// <summary>
        /// Keeps a clone, so later edits to the caller's object do not affect a running test. It
        /// also resets media_config_first_apply, so the next Start can apply the media type again
        /// under Apply_Media_Config_At_First_Test.
        /// </summary>
        public void SetConfig(DutClockTestConfig config)
        {
            config_ = config.Clone();
            media_config_first_apply = false;
        }

        public void SetProperty(Property_ClockTest property)
        {
            this.property_ = property;
        }

        /// <summary>
        /// Does nothing if the test is already running. Otherwise it resets the flags and the
        /// report, reprograms the media type when needed, starts the sampling timer and posts
        /// Start.
        /// </summary>
        public void Start()
        {
            if (this.start_state == true)
                return;

            this.start_state = true;
            change_mediatype = false;
            check_media_times_ = 0;
            delay_times_ = 0;
            media_type_fail = false;//配置媒体类型失败标记
            link_down = false;//链路断开失败标记

            #region 更改默认时钟假设：
            // 上次的测试结果为PPM-5，这次测试更改时钟为ppm20，在2秒之内存在时钟差，如何应对，要求出现时钟差的数据不能计入报告
            // 解决方法：在更改时钟前，先读取驱动检查端口的媒体类型，
            //              如果link状态和设置的值不符，则修改default的属性文件为新的值：属性文件默认是1000M，和配置的媒体类型一样，这个可以不修改
            //              如果link状态和设置的值相符，则继续下面的设置流程
            #endregion
            this.report.Clear();//测试结果清0

            // The media type is reprogrammed when the link report value differs from the
            // configured speed value. With Apply_Media_Config_At_First_Test it is also
            // reprogrammed on the first Start after each SetConfig, even when the values match;
            // media_config_first_apply keeps this second case from repeating.
            int speed_frame_value = config_.GetSpeedValue();
            PortProperty prop = nu_device_.GetProperty(cid_, bid_, pid_);
            if (nu_device_.GetLinkStatus_ReportValue(cid_, bid_, pid_) != speed_frame_value)
            {
                change_mediatype = true;
                media_config_first_apply = true;
                RMModule_MEDIATYPE_T mediatype = config_.ToNSConfig(prop);
                nu_device_.SetMediaType(cid_, bid_, pid_, mediatype, 1);
            }

            if (prop.ClockTest.Apply_Media_Config_At_First_Test && !media_config_first_apply)
            {
                if (nu_device_.GetLinkStatus_ReportValue(cid_, bid_, pid_) == speed_frame_value)
                {
                    change_mediatype = true;
                    media_config_first_apply = true;
                    RMModule_MEDIATYPE_T mediatype = config_.ToNSConfig(prop);
                    nu_device_.SetMediaType(cid_, bid_, pid_, mediatype, 1);
                }
            }

            // Sampling is left to test_timer, which waits for the link to match before reading.
            t_.Start();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start, cid_, bid_, pid_);

        }

        /// <summary>
        /// Ends the run once; a second call returns at once.
        /// </summary>
        public void Stop()
        {
            if (!start_state)
                return;

            start_state = false;

            t_.Stop();

            Thread.Sleep(500);//线程睡眠500毫秒给驱动发命令的buffer清空的时间

            // Stop is always posted first. MediaTypeFail takes precedence over LinkDown, so at
            // most one of the two follows, and each carries the report.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop, cid_, bid_, pid_);

            if (media_type_fail)
            {
                CommonUseEventArgs.PostEvent(this,EventHandler, (int)EventType.MediaTypeFail, cid_, bid_, pid_, this.report);
                return;
            }

            if (link_down)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.LinkDown, cid_, bid_, pid_, this.report);
            }

        }

        /// <summary>
        /// Runs once a second while a test is active. Disabling the timer while the handler works
        /// keeps another tick from queuing behind a slow driver call or the sleep in Stop; the
        /// timer is re-enabled only if the test is still running.
        /// </summary>
        void test_timer(object source, EventArgs e)
        {
            if (this.start_state == false)
            {
                t_.Stop();
                return;
            }

            t_.Enabled = false;

            //如果端口出现media_type修改，不采集数据
            int speed_frame_value = config_.GetSpeedValue();
            if (nu_device_.GetLinkStatus_ReportValue(cid_, bid_, pid_) == speed_frame_value)
            {
               // Without a media change, every matching tick reads the VCXO. After a change, the
               // short-circuit lets delay_times_ count only in that case, so matching ticks 1 and
               // 2 are skipped and reading starts at tick 3.
               if (!this.change_mediatype || ++this.delay_times_ > 2)
                {
                    nu_device_.ReadVCXO(cid_, bid_, pid_);
                }
            }
            else
            {
                // Counts non-matching ticks over the whole run; the count is not reset when the
                // link matches again.
                check_media_times_++;
            }

            // With TIMES_OUT at 8 and one tick per second, eight non-matching seconds fail the
            // test. Stop ends the timer, so the count never passes 8.
            if (check_media_times_ == TIMES_OUT)
            {
                media_type_fail = true;
                this.Stop();
            }

            if (start_state)
                t_.Enabled = true;
        }


        /// <summary>
        /// Detaches from the device and the timer and drops listeners. It disables the timer but
        /// leaves start_state as it is, so a running test should be stopped first.
        /// </summary>
        public void Release()
        {
            nu_device_.EventHandler -= this.OnAPIReportEvent;

            t_.Tick -= this.test_timer;

            EventHandler = null;


            t_.Enabled = false;
        }


    }//class ClockTestTask

}//namespace Task
