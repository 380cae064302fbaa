/*
 * Runs GetDutMacTask on a batch of ports, one port at a time. Each added port gets a Port record
 * whose task is created on first configuration and wired to OnTaskEvent. Start queues the
 * configured ports from the given list and starts the one at the head. Each task Stop event
 * removes the head and starts the next, and when the queue empties the pool posts Finished through
 * Stop. Task Report and ReportProgress events are passed on under the pool's own EventType while
 * it runs, and peer link failure or end events remove the affected port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUse;
using BrineTia;
using Configuration;

namespace Task
{
    /// <summary>
    /// Responsible for testing many ports' in batch.
    /// </summary>
    public class GetDutMacTaskPool
    {
        /// <summary>
        /// Codes posted through EventHandler; Report and ReportProgress carry the task's data
        /// unchanged.
        /// </summary>
        public enum EventType { Begin = 0, PerPortGetDUTMACStart = 1, Report = 2, ReportProgress = 3, Finished = 4}
        public enum State { Stop = 0, Start = 1 }


        public CommonUse.CommonUseEventArgs.EventHandler EventHandler;

        NuDevice raltenor_;

        /// <summary>
        /// Every added port, keyed by its encoded uid, with at most one Port per uid.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        State state = State.Stop;
        /// <summary>
        /// Run queue whose first element is the port with the running task; OnTaskEvent depends on
        /// this when it removes index 0.
        /// </summary>
        List<Port> testing_ports_list = new List<Port>();

        public GetDutMacTaskPool(NuDevice raltenor)
        {
            raltenor_ = raltenor;
            raltenor_.EventHandler += OnAPIReportEvent;
        }

        /// <summary>
        /// Ignores a port whose uid is already present. The new Port has no task until SetConfig
        /// runs.
        /// </summary>
        public void AddPort(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }
            else
            {
                Port add_port = new Port(raltenor_);
                add_port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                all_ports_.Add(uid, add_port);
            }
        }

        /// <summary>
        /// Releases the port's task, which stops it and detaches its handlers, then takes the port
        /// out of the run queue and the port list.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            else
            {
                if (null != all_ports_[uid].task)
                {
                    all_ports_[uid].task.Release();
                }
                if (testing_ports_list.Contains(all_ports_[uid]))
                {
                    testing_ports_list.Remove(all_ports_[uid]);
                }
                int index = all_ports_.IndexOfKey(uid);
                all_ports_.Remove(uid);
            }
        }

        /// <summary>
        /// Creates the task if needed, passes it the config, and makes the pool its listener so
        /// that its Stop events drive the queue. Unknown ports are ignored.
        /// </summary>
        public void SetConfig(ushort cid, byte bid, byte pid, GetDutMacConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            all_ports_[uid].SetConfig(config);
            all_ports_[uid].SetEventHandler(this.OnTaskEvent);
        }

        /// <summary>
        /// Applies the shared timing only to ports that already have a per-port config, so a task
        /// never receives it before its DUT list exists.
        /// </summary>
        public void SetConfig(GetDutMacConfig_Global config)
        {
            foreach (Port port in all_ports_.Values)
            {
                if (port.config != null)
                {
                    port.SetConfig(config);
                }
            }
        }

        /// <summary>
        /// Queues the ports that are known and configured, in the given order, and skips the rest.
        /// Begin is always posted, and an empty queue leads straight to Stop, which posts Finished.
        /// </summary>
        public void Start(CommonUse.PortBase[] ports)
        {
            if (State.Start == state)
            {
                return;
            }
            state = State.Start;

            int task_index = -1;
            testing_ports_list.Clear();
            foreach (CommonUse.PortBase pt in ports)
            {
                task_index += 1;
                if (all_ports_.ContainsKey(pt.uid) && all_ports_[pt.uid].task != null)
                {
                    testing_ports_list.Add(all_ports_[pt.uid]);
                }
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Begin));

            CommonUse.LogFile.WriteLog("Start Get DUT MAC...");
            if (testing_ports_list.Count == 0)
            {
                Stop();
                return;
            }
            // Only the head starts here; the rest start one by one from OnTaskEvent.
            testing_ports_list.ElementAt(0).task.Start();
        }

        /// <summary>
        /// Turns logging off on every call, even when the pool is not running. When running, it
        /// marks the pool stopped, stops any queued task that is still running and posts Finished.
        /// </summary>
        public void Stop()
        {
            LogFile.EnableLog = false;
            if (state != State.Start)
            {
                return;
            }
            state = State.Stop;

            foreach (CommonUse.PortBase pt in testing_ports_list)
            {
                if (all_ports_[pt.uid].task.GetState() == GetDutMacTask.State.Start)
                {
                    all_ports_[pt.uid].task.Stop();
                }
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Finished));
        }


        /// <summary>
        /// Stops the given ports' tasks without changing the pool state. A task that was running
        /// posts Stop, which OnTaskEvent treats as the head finishing.
        /// </summary>
        public void Stop(CommonUse.PortBase[] ports)
        {
            int task_index = -1;
            foreach (CommonUse.PortBase pt in ports)
            {
                task_index += 1;
                if (all_ports_.ContainsKey(pt.uid) && all_ports_[pt.uid].task != null)
                {
                    all_ports_[pt.uid].task.Stop();
                }
            }
        }

        public void Stop(ushort cid, byte bid, byte pid)
        {
            // Looks up the port object on the device so the array overload can use its uid.
            CommonUse.PortBase[] pts = { raltenor_.GetPort(cid, bid, pid) };
            Stop(pts);
        }

        public bool IsRunning()
        {
            return (state == State.Start);
        }


        /// <summary>
        /// Reports Stop for ports that are unknown or have no task.
        /// </summary>
        public GetDutMacTask.State GetState(ushort cid, byte bid, byte pid)
        {
            GetDutMacTask.State state = GetDutMacTask.State.Stop;
            uint port_uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(port_uid) || all_ports_[port_uid].task == null)
            {
                return state;
            }

            state = all_ports_[port_uid].task.GetState();

            return state;
        }

        /// <summary>
        /// Returns null for ports that are unknown or not yet configured.
        /// </summary>
        public GetDutMacTask.Report[] GetReports(ushort cid, byte bid, byte pid)
        {
            uint port_uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(port_uid) || all_ports_[port_uid].task == null)
            {
                return null;
            }
            return all_ports_[port_uid].task.GetReports();
        }

        public void OnAPIReportEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            switch ((RMModule_Cmd)(e.type))
            {
                // A peer link failure or end on a port stops and removes that port; once no ports
                // remain, the whole pool stops.
                case RMModule_Cmd.RACM_SETUPPEERLINK_FAIL:
                case RMModule_Cmd.RACM_SETUPPEERLINK_END:
                    Stop(e.cid, e.bid, e.pid);
                    DelPort(e.cid, e.bid, e.pid);
                    if (all_ports_.Count == 0)
                    {
                        Stop();
                    }
                    break;
            }
        }

        /// <summary>
        /// Receives events from every task. Each event is tagged with its task's port, so events
        /// for ports already removed are dropped.
        /// </summary>
        public void OnTaskEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            switch ((GetDutMacTask.EventType)(e.type))
            {
                case GetDutMacTask.EventType.Start:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.PerPortGetDUTMACStart),
                                                           e.cid, e.bid, e.pid);
                    break;

                case GetDutMacTask.EventType.Stop:
                    // Only the head task runs, so a Stop event means the head is done. With queue
                    // A,B, A's Stop removes A and starts B, and B's Stop empties the queue and
                    // stops the pool.
                    testing_ports_list.RemoveAt(0);
                    if (testing_ports_list.Count != 0)
                    {
                        testing_ports_list.ElementAt(0).task.Start();
                    }
                    else
                    {
                        Stop();
                    }
                    break;

                // Task reports are passed on only while the pool is running.
                case GetDutMacTask.EventType.Report:
                    if (state == State.Start)
                    {
                        CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Report),
                                                               e.cid, e.bid, e.pid, e.data);
                    }
                    break;

                case GetDutMacTask.EventType.ReportProgress:
                    if (state == State.Start)
                    {
                        CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.ReportProgress),
                                                               e.cid, e.bid, e.pid, e.data);
                    }
                    break;
            }
        }

        /// <summary>
        /// Detaches the pool from device events and drops its listener.
        /// </summary>
        public void Release()
        {
            raltenor_.EventHandler -= OnAPIReportEvent;
            EventHandler = null;
        }

        /// <summary>
        /// Port record that pairs the stored per-port config with its lazily created task.
        /// </summary>
        class Port : CommonUse.PortBase
        {
            public GetDutMacConfig config;
            public GetDutMacTask task;
            NuDevice raltenor_;

            public Port(NuDevice raltenor)
            {
                raltenor_ = raltenor;
            }

            public void ClearReport()
            {
                task.ClearReport();
            }

            /// <summary>
            /// Creates the task on first use with this port's ids, then stores a clone of the
            /// config and passes it on.
            /// </summary>
            public void SetConfig(GetDutMacConfig cfg)
            {
                if (null == task)
                {
                    task = new GetDutMacTask(this.cid, this.bid, this.pid, raltenor_);
                }
                config = cfg.Clone();
                task.SetConfig(config);

            }

            /// <summary>
            /// Creates the task if needed before handing it the shared timing.
            /// </summary>
            public void SetConfig(GetDutMacConfig_Global config)
            {
                if (null == task)
                {
                    task = new GetDutMacTask(this.cid, this.bid, this.pid, raltenor_);
                }
                task.SetConfig(config);
            }

            /// <summary>
            /// Does nothing until a task exists.
            /// </summary>
            public void SetEventHandler(CommonUse.CommonUseEventArgs.EventHandler evt_handler)
            {
                if (null != task)
                {
                    task.EventHandler = evt_handler;
                }
            }
        }//class Port
    }//class GetDutMacTaskPool
}//Task
