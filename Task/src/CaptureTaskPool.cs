/*
 * Keeps one CaptureTask per hardware port, keyed by the uid that PortBase encodes from cid, bid
 * and pid. Most calls check that the port is registered and then pass through to that port's task.
 * Events from each task come back through OnTaskEvent and are re-posted on the pool's EventHandler
 * using the pool's own EventType. Stopping a group of ports leads into reading their capture
 * buffers one port at a time. StopCap starts the first port and queues the rest in
 * waiting_for_cap_buffer_ports, and each PortReportCapBuffFinished event starts the next port
 * until the queue is empty, when ReportCapBuffStop is posted.
 */
using System;
using System.Collections.Generic;
using BrineTia;
using CommonUse;
using CommonUse.APIDeclare;
using Configuration;

namespace Task
{
    /// <summary>
    /// 抓包任务池
    /// </summary>
    public class CaptureTaskPool
    {
        /// <summary>
        /// Receives the pool-level events posted by StopCap and OnTaskEvent; the int type in each
        /// event is a value of the nested EventType enum, not of CaptureTask.EventType.
        /// </summary>
        public CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// 端口表
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();

        /// <summary>
        /// 多端口抓包：读取端口使用缓存数据队列，以及正在捕获缓存数据的端口队列。当所有端口都读取结束时，捕获缓存数据的过程才结束。
        /// </summary>
        private List<PortBase> waiting_for_cap_buffer_ports = new List<PortBase>();

        /// <summary>
        /// 捕获仪器接口抽象指针
        /// </summary>
        private NuDevice raltenor_;

        /// <summary>
        /// 捕获任务类
        /// </summary>
        public CaptureTaskPool(NuDevice raltenor)
        {
            // The same device object is given to every CaptureTask created in AddPort, and StopCap
            // polls it for commands still waiting to be sent.
            raltenor_ = raltenor;
        }

        /// <summary>
        /// 添加端口
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;
            // A port already registered under the same uid is left untouched, so a repeated
            // AddPort keeps the existing task, its configuration and its report.
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            //增加端口
            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, port);

            //增加端口对应的任务
            all_ports_[uid].task = new CaptureTask(pt.cid, pt.bid, pt.pid, raltenor_);
            CaptureTask ct = all_ports_[uid].task;
            // This subscription is paired with the removal in DelPort; both use OnTaskEvent on
            // this instance.
            ct.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnTaskEvent);
        }

        /// <summary>
        /// 删除端口
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            //释放任务
            all_ports_[uid].task.Release();

            //删除事件函数
            CaptureTask ct = all_ports_[uid].task;
            // Delegates compare equal by target and method, so this newly created delegate removes
            // the one added in AddPort.
            ct.EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnTaskEvent);

            //从SortedList中删除
            int index = all_ports_.IndexOfKey(uid);
            all_ports_.Remove(uid);

            // The port is also dropped from the buffer-reading queue, so a pending buffer read for
            // it is not started later.
            waiting_for_cap_buffer_ports.RemoveAll(n => n.uid == uid);
        }

        /// <summary>
        /// 配置抓包规则
        /// </summary>
        public void SetConfig(ushort cid, byte bid, byte pid, CaptureConfig config, bool di_cfg, bool bert_cfg)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // di_cfg and bert_cfg are passed to the task unchanged; for an unknown port the call
            // does nothing.
            all_ports_[uid].task.SetConfig(config, di_cfg, bert_cfg);
        }

        /// <summary>
        /// 开始抓包，启动端口上包含的任务
        /// </summary>
        public void StartCap(ushort cid, byte bid, byte pid)
        {
            // The single-port overloads wrap the coordinates in a one-element array, so all
            // filtering lives in the array overload.
            PortBase[] pt = new PortBase[1];
            pt[0] = new PortBase(cid, bid, pid);
            StartCap(pt);
        }

        public void StartCap(PortBase[] ports)
        {
            foreach (PortBase pt in ports)
            {
                uint uid = pt.uid;
                // Ports not registered through AddPort are skipped.
                if (!all_ports_.ContainsKey(uid))
                {
                    continue;
                }

                if (all_ports_[uid].task == null)
                {
                    return;
                }

                all_ports_[uid].task.Start();
            }
        }

        /// <summary>
        /// 停止抓包
        /// </summary>
        public void StopCap(ushort cid, byte bid, byte pid)
        {
            PortBase[] pt = new PortBase[1];
            pt[0] = new PortBase(cid, bid, pid);
            StopCap(pt);
        }

        public void StopCap(PortBase[] ports)
        {
            // While any port is still reading its capture buffer, the whole stop request is
            // ignored, so a second stop cannot restart the queue in the middle of a read.
            if (IsCapturingBuffer())
            {
                return;
            }

            if ((ports == null) || (ports.Length == 0))
            {
                return;
            }

            //停止捕获包
            foreach (PortBase pt in ports)
            {
                //检查端口是否存在
                if (!all_ports_.ContainsKey(pt.uid))
                {
                    continue;
                }
                //检查状态
                if (all_ports_[pt.uid].task.cap_state != CaptureTask.CapState.Start)
                {
                    continue;
                }
                //检查开关是否允许
                if (!all_ports_[pt.uid].task.turn_on_cap)
                {
                    continue;
                }

                all_ports_[pt.uid].task.Stop();
            }

            //等待所有命令都发送完，每个端口最多等待6秒
            for (int i = 6000 * ports.Length; i > 0; i -= 200)
            {
                int waiting_cmds = raltenor_.CmdNumberWaitingToBeSend();
                if (waiting_cmds == 0)
                {
                    break;
                }
                SysFunction.Delay(200);
            }

            //剔除不使用捕获包的端口
            List<PortBase> use_cap_buffer_ports = new List<PortBase>();
            // This pass runs after the wait, so the packet counts it checks are read once the stop
            // commands have left the queue. It keeps any registered port whose switch is on, even
            // one that was not in the Start state.
            foreach (PortBase pt in ports)
            {
                //检查端口是否存在
                if (!all_ports_.ContainsKey(pt.uid))
                {
                    continue;
                }
                //检查开关是否允许
                if (!all_ports_[pt.uid].task.turn_on_cap)
                {
                    continue;
                }

                //如果收到的捕获的包个数是0，不必获取端口捕获缓存
                if (all_ports_[pt.uid].task.report.dbg_cap_packets == 0)
                {
                    // A port that captured nothing has its switch turned off, so later StopCap and
                    // StopCapOnly calls skip it, and it never enters the buffer queue.
                    all_ports_[pt.uid].task.turn_on_cap = false;
                    continue;
                }

                //读取缓存数据的端口队列
                use_cap_buffer_ports.Add(pt);
            }

            //没有端口需要读取捕获缓存
            if (use_cap_buffer_ports.Count == 0)
            {
                // With nothing to read, the overall end event is posted at once and no
                // ReportCapBuffStart is sent.
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ReportCapBuffStop, null);
            }
            else
            {
                // The queue holds every selected port except the first, which is started directly
                // below. For ports A, B, C the queue becomes B, C, and each finished event in
                // OnTaskEvent pops the next one.
                waiting_for_cap_buffer_ports.Clear();
                waiting_for_cap_buffer_ports.AddRange(use_cap_buffer_ports.ToArray());
                waiting_for_cap_buffer_ports.RemoveAt(0);

                //成功停止抓包的端口开始抓取缓存数据
                uint uid = use_cap_buffer_ports[0].uid;
                if (all_ports_.ContainsKey(uid))
                {
                    // ReportCapBuffStart is posted once for the whole group, before the first port
                    // starts; per-port progress is forwarded separately through OnTaskEvent.
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ReportCapBuffStart, null);

                    //给端口缓冲留点时间
                    SysFunction.Delay(2000);

                    // The 2-second delay above blocks the calling thread before the first buffer
                    // read begins.
                    all_ports_[uid].task.StartCapureBuffer();
                }
            }
        }

        /// <summary>
        /// 仅停止抓包（不捕获缓存）
        /// </summary>
        public void StopCapOnly(PortBase[] ports)
        {
            // Uses the same guards and per-port filter as the stop loop in StopCap, but there is
            // no wait for pending commands, no packet-count check and no buffer read.
            if (IsCapturingBuffer())
            {
                return;
            }

            if ((ports == null) || (ports.Length == 0))
            {
                return;
            }

            foreach (PortBase pt in ports)
            {
                //检查端口是否存在
                if (!all_ports_.ContainsKey(pt.uid))
                {
                    continue;
                }
                //检查状态
                if (all_ports_[pt.uid].task.cap_state != CaptureTask.CapState.Start)
                {
                    continue;
                }
                //检查开关是否允许
                if (!all_ports_[pt.uid].task.turn_on_cap)
                {
                    continue;
                }

                all_ports_[pt.uid].task.StopOnly();
            }
        }

        /// <summary>
        /// 取消正在捕获缓存数据
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        public void AbortCaptureBuffer(ushort cid, byte bid, byte pid)
        {
            PortBase[] pt = new PortBase[1];
            pt[0] = new PortBase(cid, bid, pid);
            AbortCaptureBuffer(pt);
        }

        public void AbortCaptureBuffer(PortBase[] ports)
        {
            // 不能检查waiting_for_cap_buffer_ports，底层可能已经读取到数据了

            foreach (PortBase pt in ports)
            {
                // Every registered port in the array is told to stop its buffer read, whether it
                // is queued or currently reading; the queue itself is not cleared here.
                if (all_ports_.ContainsKey(pt.uid))
                {
                    all_ports_[pt.uid].task.StopCaptureBuffer();
                }
            }
        }

        /// <summary>
        /// 清除报告
        /// </summary>
        public void ClearReport(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port pt = all_ports_[uid];
            if (pt.task == null)
            {
                return;
            }

            // A missing port, task or report makes this call do nothing, without error.
            if (pt.task.report == null)
            {
                return;
            }

            pt.task.report.Clear();
        }

        /// <summary>
        /// 获得概要数据
        /// </summary>
        public System.Data.DataTable GetCapBufferSummary(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                // An unknown port, a missing task or a missing report all give null, so callers
                // must handle null rather than an empty table.
                return null;
            }

            Port pt = all_ports_[uid];
            if (pt.task == null)
            {
                return null;
            }

            if (pt.task.report == null)
            {
                return null;
            }

            return pt.task.report.GetCapBufferSummary();
        }

        /// <summary>
        /// 获得某端口已经捕获的包个数
        /// </summary>
        public int GetCapPacketCount(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                // Returns 0 for a missing port, task or report, which looks the same as a port
                // that captured nothing.
                return 0;
            }

            Port pt = all_ports_[uid];
            if (pt.task == null)
            {
                return 0;
            }

            if (pt.task.report == null)
            {
                return 0;
            }

            // The count comes from the task itself, even though the report is what is null-checked
            // above.
            return pt.task.GetCapPacketCount();
        }

        /// <summary>
        /// 是否正在捕获端口捕获缓存中的数据
        /// </summary>
        public bool IsCapturingBuffer()
        {
            // Scans every registered port and returns true as soon as one task's buffer state is
            // Start; StopCap and StopCapOnly use this to refuse a stop during a buffer read.
            foreach (var pt in all_ports_.Values)
            {
                uint uid = pt.uid;
                if (!all_ports_.ContainsKey(uid))
                {
                    continue;
                }

                if (all_ports_[uid].task.capture_buffer_state == CaptureTask.CapBufferState.Start)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 将全部包数据保存到Pcap文件
        /// </summary>
        public void SaveAllPacketsToPcapFile(ushort cid, byte bid, byte pid, string file_name)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            Port pt = all_ports_[uid];
            if (pt.task == null)
            {
                return;
            }
            if (pt.task.report == null)
            {
                return;
            }
            // If the port, task or report is missing, the method returns before this call and no
            // file is written.
            pt.task.report.SaveAllPacketsToPcapFile(file_name, false);
        }

        /// <summary>
        /// 根据索引得到捕获的原始数据
        /// </summary>
        public byte[] GetCapBuffer(ushort cid, byte bid, byte pid, int index)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return null;
            }

            Port pt = all_ports_[uid];
            if (pt.task == null)
            {
                return null;
            }

            if (pt.task.report == null)
            {
                return null;
            }

            // index is passed to the report unchanged; its range and base are decided there.
            return pt.task.report.GetCapBuffer(index);
        }

        /// <summary>
        /// 获得有数据的下一个端口
        /// </summary>
        private Port GetNextPortForCapBuffer()
        {
            //删除端口已经不再端口表中的
            waiting_for_cap_buffer_ports.RemoveAll(n => !all_ports_.ContainsKey(n.uid));

            //如果没有端口可以读取，返回null
            if (waiting_for_cap_buffer_ports.Count == 0)
            {
                // Entries for deleted ports are purged first, so an empty queue here means no
                // registered port is left waiting for a buffer read.
                return null;
            }

            for (int i = 0; i < waiting_for_cap_buffer_ports.Count; i++)
            {
                //获取队列头的端口
                PortBase new_port = waiting_for_cap_buffer_ports[0];
                uint new_uid = PortBase.encodeUid(new_port.cid, new_port.bid, new_port.pid);

                {
                    //从waiting队列中把端口移除掉，端口将要到下一队列
                    waiting_for_cap_buffer_ports.RemoveAt(0);
                    if (!all_ports_.ContainsKey(new_uid))
                    {
                        //如果端口已经被删除，
                        waiting_for_cap_buffer_ports.Remove(new_port);
                        //从队列头开始，重新来过这些端口
                        i--;
                    }
                    else
                    {
                        // The head is dequeued before it is returned, so the returned port no
                        // longer counts in AreAllPortsCapBufferEnd.
                        return all_ports_[new_uid];
                    }
                }
            }

            //已经读取完了所有端口
            return null;
        }

        /// <summary>
        /// 当前抓包**队列**是否完成
        /// </summary>
        public bool AreAllPortsCapBufferEnd()
        {
            // The queue empties as soon as the last port is dequeued and started, so this returns
            // true while that last port is still reading; IsCapturingBuffer reflects the read
            // itself.
            return waiting_for_cap_buffer_ports.Count == 0;
        }

        /// <summary>
        /// 获取端口的工作状态
        /// </summary>
        public NuDevice.Port.CapState GetCapState(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                // Unknown ports, and ports without a task or report, report Stop instead of
                // throwing.
                return NuDevice.Port.CapState.Stop;
            }

            Port port = all_ports_[uid];

            if (port.task == null)
            {
                return NuDevice.Port.CapState.Stop;
            }

            if (port.task.report == null)
            {
                return NuDevice.Port.CapState.Stop;
            }

            return port.task.GetCapState();
        }

        /// <summary>
        /// 检查是否有端口捕获正在开启
        /// </summary>
        public bool IsRunning()
        {
            // Ports without a task are skipped; the first running task makes the result true.
            foreach (var pt in all_ports_.Values)
            {
                if (pt.task == null)
                {
                    continue;
                }

                if (pt.task.IsRunning())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 内部任务返回事件处理
        /// </summary>
        private void OnTaskEvent(object sender, CommonUseEventArgs e)
        {
            // Each task event is re-posted with the pool's own EventType and the port coordinates
            // carried by the task event, so subscribers see a single event source for all ports.
            switch (e.type)
            {
                case (int)CaptureTask.EventType.PortCapStart:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortCapStart, e.cid, e.bid, e.pid, null, null, false);
                    break;
                case (int)CaptureTask.EventType.PortCapStop:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortCapStop, e.cid, e.bid, e.pid, null, null, false);
                    break;
                case (int)CaptureTask.EventType.PortReportCapBuffStart:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapBuffStart, e.cid, e.bid, e.pid, null, null, false);
                    break;
                case (int)CaptureTask.EventType.PortReportCapBuffProgress:
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapBuffProgress, e.cid, e.bid, e.pid, e.data, null, false);
                    break;
                // A finished port first reports its own stop, then advances the queue: the next
                // queued port starts its buffer read, or ReportCapBuffStop is posted once the
                // queue is exhausted.
                case (int)CaptureTask.EventType.PortReportCapBuffFinished:
                    {
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapBuffStop, e.cid, e.bid, e.pid, null, null, false);

                        //尝试捕获其他端口
                        Port new_port = GetNextPortForCapBuffer();
                        // Only this handler continues the queue after StopCap starts the first
                        // port, so buffer reads run strictly one port at a time.
                        if (new_port != null)
                        {
                            //开始捕获其他端口缓存数据
                            new_port.task.StartCapureBuffer();
                        }
                        else
                        {
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ReportCapBuffStop, e.cid, e.bid, e.pid, null, null, false);
                        }
                    }
                    break;
                case (int)CaptureTask.EventType.PortReportCapCount:
                    {
                        // e.data is converted to uint before being re-posted, so
                        // PortReportCapCount subscribers always receive a uint; a negative or
                        // too-large value makes Convert throw OverflowException.
                        uint count = Convert.ToUInt32(e.data);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapCount, e.cid, e.bid, e.pid, count, null, false);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Release()
        {
            // Releases every task, but leaves the port table, the event subscriptions and the
            // queue in place.
            foreach (var pt in all_ports_.Values)
            {
                if (pt.task != null)
                {
                    pt.task.Release();
                }
            }
        }

        /// <summary>
        /// 内部端口类
        /// </summary>
        private class Port : PortBase
        {
            /// <summary>
            /// 捕获任务
            /// </summary>
            public CaptureTask task;
        }

        /// <summary>
        /// 事件类型，用于通过事件返回进度
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// Members take implicit values from 0 in declaration order, and those ints are what
            /// PostEvent sends, so inserting or reordering members changes what existing
            /// subscribers receive.
            /// </summary>
            PortCapStop,                    //端口捕获停止
            PortCapStart,                   //端口捕获开始
            ReportCapBuffStart,             //报告捕获缓冲开始
            ReportCapBuffStop,              //报告捕获缓冲结束
            PortReportCapBuffStart,         //端口报告捕获缓冲开始
            PortReportCapBuffProgress,      //端口报告捕获缓冲进度
            PortReportCapBuffStop,          //端口报告捕获缓冲停止
            PortReportCapCount,             //端口报告捕获的包计数
        }
    }
}
