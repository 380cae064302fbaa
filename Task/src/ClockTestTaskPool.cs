/*
 * Keeps one ClockTestTask per port in a list keyed by the port's uid. Start, Stop, Clear, config
 * and report requests are passed to the matching tasks, and ports the pool does not hold are
 * ignored. Each task's events come back through OnTaskEvent and are re-posted on the pool's
 * EventHandler with the pool's own enum codes. The pool also listens to the NuDevice driver, and
 * an Unlock or RemovePort event stops and drops that port's task. A port must go through AddPort
 * and then SetConfig before Start can run it.
 */
using System;
using System.Collections.Generic;
using Configuration;
using CommonUse;
using BrineTia;

namespace Task
{
    // ClockTest：管理多个端口的测试任务
    // 负责面板上Start/Stop Clock测试功能
    public class ClockTestTaskPool
    {


        /// <summary>
        /// Mirrors ClockTestTask.EventType member for member; OnTaskEvent translates each code by
        /// name, not by cast.
        /// </summary>
        public enum EventType
        {
            Start,
            Stop,
            VCXOReport,//测试过程中数据更改
            MediaTypeFail,//媒体类型配置失败
            LinkDown
        }


        public CommonUseEventArgs.EventHandler EventHandler = null;

        //测试端口结构，用于管理端口任务
        private class Port : PortBase
        {
            /// <summary>
            /// Each port owns its task, and DelPort releases it before removal.
            /// </summary>
            public ClockTestTask task = null;
        }

        /// <summary>
        /// 所有端口
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();

        /// <summary>
        /// The shared device; every task built by AddPort subscribes to it as well as the pool.
        /// </summary>
        NuDevice raltenor_ = null;

        /// <summary>
        /// The pool's subscription handles only Unlock and RemovePort; sample and link events go
        /// straight to each task.
        /// </summary>
        public ClockTestTaskPool(NuDevice raltenor)
        {
            raltenor_ = raltenor;

            raltenor_.EventHandler += this.OnAPIReportEvent;
           
        }

        //向端口池添加端口
        public void AddPort(PortBase pt)
        {
            // A uid already in the pool is ignored, so the existing task, its config and its
            // report are kept.
            uint uid = pt.uid;

            if (all_ports_.ContainsKey(uid))
                return;

            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);

            // The task subscribes itself to raltenor_ in its constructor, and the pool subscribes
            // to the task, so both links last as long as the port stays in the pool.
            port.task = new ClockTestTask(pt.cid, pt.bid, pt.pid, raltenor_);
            port.task.EventHandler += this.OnTaskEvent;

            all_ports_.Add(uid, port);

        }
        //向端口池删除端口
        public void DelPort(UInt16 cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
                return;

            // Release detaches the task from the device and the timer, so it receives no events
            // once removed. It does not stop a running test, which is why the device handler calls
            // Stop first.
            if (all_ports_[uid].task != null)
                all_ports_[uid].task.Release();

            all_ports_.IndexOfKey(uid);
            all_ports_.Remove(uid);
        }
        //配置端口池
        public void SetConfig(UInt16 cid, byte bid, byte pid, DutClockTestConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
                return;

            // The task keeps a clone, so later changes to config do not reach it until SetConfig
            // is called again.
            all_ports_[uid].task.SetConfig(config);

        }

        /// <summary>
        /// 设置端口属性
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <param name="property"></param>
        public void SetProperty(UInt16 cid, byte bid, byte pid, Property_ClockTest property)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
                return;

            all_ports_[uid].task.SetProperty(property);
        }


        //启动端口池
        public void Start(PortBase[] ports)
        {
            foreach (var p in ports)
            {
                // Ports not in the pool, or without a task, are skipped silently.
                if (all_ports_.ContainsKey(p.uid) && all_ports_[p.uid].task!=null)
                {
                    all_ports_[p.uid].task.Start();
                }
            }

        }
        public void Start(UInt16 cid, byte bid, byte pid)
        {
            // The single-port overloads rely on raltenor_.GetPort returning a port for the given
            // ids.
            PortBase[] ports = { raltenor_.GetPort(cid, bid, pid) };
            Start(ports);
        }

        //停止端口池
        public void Stop(PortBase[] ports)
        {
            foreach (var p in ports)
            {
                if (all_ports_.ContainsKey(p.uid) && all_ports_[p.uid].task != null)
                {
                    all_ports_[p.uid].task.Stop();
                }
            }

        }
        public void Stop(UInt16 cid, byte bid, byte pid)
        {
            PortBase[] ports = { raltenor_.GetPort(cid, bid, pid) };
            Stop(ports);
        }


        //清空端口池
        public void Clear(PortBase[] ports)
        {
            foreach (var p in ports)
            {
                if (all_ports_.ContainsKey(p.uid) && all_ports_[p.uid].task != null)
                {
                    // Emptying the report and posting VCXOReport with it lets listeners refresh to
                    // the empty state. A running test is not stopped and keeps adding samples to
                    // the same report.
                    all_ports_[p.uid].task.report.Clear();
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.VCXOReport, p.cid, p.bid, p.pid, all_ports_[p.uid].task.report);
                }
            }
        }
        public void Clear(UInt16 cid, byte bid, byte pid)
        {
            PortBase[] ports = { raltenor_.GetPort(cid, bid, pid) };
            Clear(ports);
        }

        //存在报文
        public bool ExistReport()
        {
            // True when any port has data. An empty pool gives false.
            foreach (var p in all_ports_.Values)
            {
                if (all_ports_.ContainsKey(p.uid) && all_ports_[p.uid].task != null && all_ports_[p.uid].task.report.ExistReport)
                {
                    return true;
                }
            }

            return false;
        }
        public bool ExistReport(UInt16 cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
                return false;

            if (all_ports_[uid].task == null)
                return false;

            return all_ports_[uid].task.report.ExistReport;
        }

        /// <summary>
        /// Returns null for an unknown port. Otherwise it returns the task's live report, which
        /// keeps changing while the test runs, so a snapshot needs Clone.
        /// </summary>
        public ClockTestTask.Report GetReport(UInt16 cid, byte bid, byte pid)
        {
            ClockTestTask.Report report = null;

            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
                return report;

            return all_ports_[uid].task.report;
        }

        //从磁盘文件加载报文
        public ClockTestTask.Report LoadReport(UInt16 cid, byte bid, byte pid, string file_name, string ap_name)
        {
            ClockTestTask.Report report = null;

            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
                return report;

            // The load result is discarded. Because LoadFromFile_Csv clears first, a failed load
            // returns an empty report rather than null.
            all_ports_[uid].task.report.LoadFromFile_Csv(file_name, ap_name);//Validation的CVS文件

            return all_ports_[uid].task.report;
 
        }


        /// <summary>
        /// API事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            // A port unlocked or removed by the driver stops its test and is then removed from the
            // pool entirely. It must be added again before testing that port.
            switch ((NuDevice.EventType)e.type)
            {
                case NuDevice.EventType.Unlock:
                    {
                         Stop(e.cid, e.bid, e.pid);
                         DelPort(e.cid, e.bid, e.pid);
                    }
                    break;

                case NuDevice.EventType.RemovePort:
                     {
                         Stop(e.cid, e.bid, e.pid);
                         DelPort(e.cid, e.bid, e.pid);
                    }
                    break;
            }
        }

        /// <summary>
        /// 端口任务事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnTaskEvent(object sender, CommonUseEventArgs e)
        {
            //不处理在端口池不存在的端口
            uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);

            if (!all_ports_.ContainsKey(uid))
                return;

            // Each task code is re-posted under the pool code of the same name. Only VCXOReport
            // carries e.data; MediaTypeFail and LinkDown are re-posted without the report that the
            // task attached.
            switch ((ClockTestTask.EventType)e.type)
            {
                case ClockTestTask.EventType.Start:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start, e.cid, e.bid, e.pid);
                    break;

                case ClockTestTask.EventType.Stop:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop, e.cid, e.bid, e.pid);
                    break;

                case ClockTestTask.EventType.VCXOReport:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.VCXOReport, e.cid, e.bid, e.pid, e.data);
                    break;

                case ClockTestTask.EventType.MediaTypeFail:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.MediaTypeFail, e.cid, e.bid, e.pid);
                    break;

                case ClockTestTask.EventType.LinkDown:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.LinkDown, e.cid, e.bid, e.pid);
                    break;

            }
        }


        /// <summary>
        /// Detaches the pool from the device and drops its listeners; tasks keep their own
        /// subscriptions until DelPort releases them.
        /// </summary>
        public void Release()
        {
            raltenor_.EventHandler -= this.OnAPIReportEvent;
            EventHandler = null;
        }



    }//class ClockTest
}//namespace
