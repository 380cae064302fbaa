/*
 * Manages ping tasks for a set of registered ports and runs them one at a time in queue order.
 * Ports are added first, SetConfig creates each port's task on demand, and Start places ports in
 * testing_ports_list and arms their tasks, but only the head of the queue actually pings.
 * OnTaskEvent forwards every task report to the pool's subscribers, and when a report shows Stop
 * it removes that port from the queue and may start the next one. Device stop events stop and
 * remove the affected port.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BrineTia;
using Configuration;
using CommonUse;

using CommonUse.APIDeclare;

namespace Task
{
    public class PingIPv4TaskPool
    {
        public enum EventType
        {
            Report,
        };

        /// <summary>
        /// Pairs a port descriptor with the ping task created for it, which stays null until
        /// SetConfig.
        /// </summary>
        private class Port : PortBase
        {
            public PingIPv4Task task;
        }

        NuDevice raltenor_;
        /// <summary>
        /// Every registered port, keyed by encoded uid.
        /// </summary>
        SortedList<UInt32, Port> all_ports_ = new SortedList<UInt32, Port>();
        /// <summary>
        /// Ports that have been passed to Start; Stop and Clear act only on these.
        /// </summary>
        SortedList<UInt32, Port> sel_ports_ = new SortedList<UInt32, Port>();
        /// <summary>
        /// Queue of ports waiting to ping or pinging now, where only element 0 runs StartPing.
        /// </summary>
        List<Port> testing_ports_list = new List<Port>();

        public CommonUseEventArgs.EventHandler EventHandler;

        public PingIPv4TaskPool(NuDevice raltenor)
        {
            raltenor_ = raltenor;
            raltenor_.EventHandler += OnAPIReportEvent;
        }

        /// <summary>
        /// A duplicate uid is ignored. Otherwise the descriptor's fields are copied into a new
        /// Port.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            UInt32 uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);

            all_ports_.Add(uid, port);
        }

        /// <summary>
        /// Releases the port's task, then drops the port from the queue and both lookup lists, so
        /// later events for this uid are ignored.
        /// </summary>
        public void DelPort(UInt16 cid, byte bid, byte pid)
        {
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (all_ports_[uid].task != null)
            {
                all_ports_[uid].task.Release();
            }

            if (testing_ports_list.Contains(all_ports_[uid]))
            {
                testing_ports_list.Remove(all_ports_[uid]);
            }

            int index = all_ports_.IndexOfKey(uid);
            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);
        }

        /// <summary>
        /// Creates the task only once per port and subscribes the pool to its reports. Unregistered
        /// ports are ignored.
        /// </summary>
        public void SetConfig(UInt16 cid, byte bid, byte pid, ArpConfig arp_cfg, PingIPv4Config ping_config)
        {
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (all_ports_[uid].task == null)
            {
                all_ports_[uid].task = new PingIPv4Task(cid, bid, pid, raltenor_);
                all_ports_[uid].task.EventHandler += OnTaskEvent;
            }

            all_ports_[uid].task.SetConfig(arp_cfg, ping_config);
        }

        /// <summary>
        /// Queues and arms each configured port that is not yet queued. Pinging starts only if the
        /// queue was empty before the call. For example, starting [A, B] on an idle pool starts A
        /// and B, A pings now, and B pings after A reports Stop.
        /// </summary>
        public void Start(PortBase[] ports)
        {
            bool oldStarted = testing_ports_list.Count > 0;

            int i = -1;
            foreach (PortBase pt in ports)
            {
                i++;
                UInt32 uid = pt.uid;

                // Ports without a task are skipped because SetConfig was never called for them.
                if (all_ports_.ContainsKey(uid) &&
                    all_ports_[uid].task != null)
                {
                    if (!sel_ports_.ContainsKey(uid))
                    {
                        sel_ports_.Add(uid, all_ports_[uid]);
                    }

                    if (testing_ports_list.Contains(all_ports_[uid]))
                    {
                        continue;
                    }
                    testing_ports_list.Add(all_ports_[uid]);
                    all_ports_[uid].task.Start();
                }
            }

            if (!oldStarted && testing_ports_list.Count > 0)
            {
                testing_ports_list.ElementAt(0).task.StartPing();
            }
        }

        /// <summary>
        /// Stops only ports that were previously selected through Start. Each task's Stop report
        /// then updates the queue through OnTaskEvent.
        /// </summary>
        public void Stop(PortBase[] ports)
        {
            int i = -1;
            foreach (PortBase pt in ports)
            {
                i++;
                UInt32 uid = pt.uid;
                if (!sel_ports_.ContainsKey(uid) ||
                    sel_ports_[uid].task == null)
                {
                    continue;
                }

                sel_ports_[uid].task.Stop();
            }
        }

        public void Stop(UInt16 cid, byte bid, byte pid)
        {
            PortBase[] ports = { raltenor_.GetPort(cid, bid, pid) };
            Stop(ports);
        }

        public int Clear(UInt16 cid, byte bid, byte pid)
        {
            PortBase[] ports = { raltenor_.GetPort(cid, bid, pid) };
            return Clear(ports);
        }

        /// <summary>
        /// Clears only tasks that are stopped and hold a finished result, so a running or
        /// never-finished report is left untouched.
        /// </summary>
        public int Clear(PortBase[] ports)
        {
            foreach (PortBase pt in ports)
            {
                UInt32 uid = pt.uid;
                if (!sel_ports_.ContainsKey(uid) ||
                    sel_ports_[uid].task == null ||
                    sel_ports_[uid].task.GetState() != PingIPv4Task.State.Stop ||
                    !sel_ports_[uid].task.GetReport().HasResult())
                {
                    continue;
                }

                sel_ports_[uid].task.Clear();
            }

            return 0;
        }

        /// <summary>
        /// Unknown ports and ports without a task report Stop.
        /// </summary>
        public PingIPv4Task.State GetState(UInt16 cid, byte bid, byte pid)
        {
            PingIPv4Task.State state = PingIPv4Task.State.Stop;

            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid) || all_ports_[uid].task == null)
                return state;

            state = all_ports_[uid].task.GetState();

            return state;
        }

        /// <summary>
        /// Returns the task's live report, or null for unknown or unconfigured ports.
        /// </summary>
        public PingIPv4Task.Report GetReport(UInt16 cid, byte bid, byte pid)
        {
            PingIPv4Task.Report r = null;

            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid) || all_ports_[uid].task == null)
                return r;

            r = all_ports_[uid].task.GetReport();

            return r;
        }

        /// <summary>
        /// The pool counts as started if at least one task is in the Start state.
        /// </summary>
        public PingIPv4Task.State GetState()
        {
            foreach (Port pt in all_ports_.Values)
            {
                if (pt.task == null || pt.task.GetState() != PingIPv4Task.State.Start)
                {
                    continue;
                }

                return PingIPv4Task.State.Start;
            }

            return PingIPv4Task.State.Stop;
        }

        /// <summary>
        /// On a device stop event, the port's task is stopped and the port is deleted from the
        /// pool.
        /// </summary>
        public void OnAPIReportEvent(Object sender, CommonUseEventArgs e)
        {
            switch (e.type)
            {
                case (int)CommonUseEventArgs.event_type.stop_report:
                case (int)CommonUseEventArgs.event_type.stop_task:
                    {
                        Stop(e.cid, e.bid, e.pid);
                        DelPort(e.cid, e.bid, e.pid);
                    }
                    break;
            }
        }

        /// <summary>
        /// A Stop report removes the reporting port from the queue. Only when that port was the
        /// head is the next queued port started.
        /// </summary>
        public void OnTaskEvent(Object sender, CommonUseEventArgs e)
        {
            // Events from ports that have already been deleted are dropped.
            UInt32 uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            switch (e.type)
            {
                case (int)PingIPv4Task.EventType.Report:
                    {
                        // The report is forwarded before the queue is updated, so subscribers see
                        // the Stop before the next port begins.
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, e.cid, e.bid, e.pid, e.data);

                        if ((e.data as PingIPv4Task.Report).state == PingIPv4Task.State.Stop)
                        {
                            int pos = testing_ports_list.IndexOf(all_ports_[uid]);
                            if (pos >= 0)
                            {
                                testing_ports_list.RemoveAt(pos);
                            }

                            // For example, with the queue [A, B, C], a stop from B leaves A
                            // pinging, and a later stop from A starts B.
                            if (pos == 0 && testing_ports_list.Count > 0)
                            {
                                testing_ports_list.ElementAt(0).task.StartPing();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Detaches from device events and drops all pool subscribers.
        /// </summary>
        public void Release()
        {
            raltenor_.EventHandler -= OnAPIReportEvent;
            EventHandler = null;
        }
    }
}
