/*
 * Keeps one DHCPv6 client task per device port, keyed by the uid that PortBase.encodeUid builds
 * from cid, bid and pid. Calls go in order: AddPort, then SetConfig, which creates the port's task
 * the first time, then Start, which also records the port in sel_ports_, the list that Stop and
 * Release_Client_IP use. Device stop_report and stop_task events stop and then delete the port,
 * and each task's Report events are re-posted through the pool's EventHandler with the pool as
 * sender.
 */
using System;
using System.Collections.Generic;
using Configuration;
using CommonUse;

namespace Task
{
    public class Dhcpv6ClientTaskPool
    {
        public enum EventType
        {
            Report = 0x00,
        }

        #region port
        /// <summary>
        /// Pool-owned copy of a registered port; task stays null until SetConfig creates it.
        /// </summary>
        private class Port : PortBase
        {
            public Dhcpv6ClientTask task;

            public Port()
                : base()
            {

            }
        }

        #endregion port

        #region Delegate

        /// <summary>
        /// Pool-level subscribers for forwarded task Report events; Release clears it.
        /// </summary>
        public CommonUse.CommonUseEventArgs.EventHandler EventHandler;

        #endregion Delegate

        /// <summary>
        /// Passed to every task, source of the stop events, and used by the cid/bid/pid overloads
        /// to look a port up.
        /// </summary>
        private BrineTia.NuDevice raltenor_;

        /// <summary>
        /// Every registered port by uid, configured or not.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Ports started at least once; they remain here after stopping until DelPort removes them.
        /// </summary>
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();

        public Dhcpv6ClientTaskPool(BrineTia.NuDevice raltenor)
        {
            raltenor_ = raltenor;
            raltenor_.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnAPIReportEvent);
        }

        #region port operation

        /// <summary>
        /// Duplicate uids are ignored; the fields are copied into a new pool-owned Port.
        /// </summary>
        public void AddPort(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port p = new Port();
            p.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);

            all_ports_.Add(uid, p);
        }

        /// <summary>
        /// The task's Release detaches it from the device and its timer before the port leaves both
        /// lists; unknown uids do nothing.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (all_ports_[uid].task != null)
            {
                all_ports_[uid].task.Release();
            }

            int idx = all_ports_.IndexOfKey(uid);
            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);
        }

        #endregion port operation

        /// <summary>
        /// The first call creates the task and hooks OnTaskEvent; later calls only replace the
        /// task's private config copy. Unregistered ports are ignored.
        /// </summary>
        public void SetConfig(ushort cid, byte bid, byte pid, Dhcpv6ClientConfig config)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (all_ports_[uid].task == null)
            {
                all_ports_[uid].task = new Dhcpv6ClientTask(cid, bid, pid, raltenor_);
                all_ports_[uid].task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnTaskEvent);
            }

            all_ports_[uid].task.SetConfig(config);
        }

        /// <summary>
        /// Registered ports without a task are skipped; the rest are recorded in sel_ports_ and
        /// then started in input order.
        /// </summary>
        public void Start(CommonUse.PortBase[] ports)
        {
            List<Port> p_ls = new List<Port>();

            int idx = -1;
            foreach (CommonUse.PortBase pt in ports)
            {
                idx++;

                if (!all_ports_.ContainsKey(pt.uid) || all_ports_[pt.uid].task == null)
                {
                    continue;
                }

                // Adding only when absent keeps a repeated Start of the same port from throwing on
                // a duplicate key.
                if (!sel_ports_.ContainsKey(pt.uid))
                {
                    sel_ports_.Add(pt.uid, all_ports_[pt.uid]);
                }
                p_ls.Add(all_ports_[pt.uid]);
            }

            idx = 0;
            foreach (Port p in p_ls)
            {
                p.task.Start();
            }
        }

        /// <summary>
        /// Looks only in sel_ports_, so a port that was never started is skipped.
        /// </summary>
        public void Stop(CommonUse.PortBase[] ports)
        {
            int idx = -1;
            foreach (CommonUse.PortBase pt in ports)
            {
                idx++;

                if (!sel_ports_.ContainsKey(pt.uid) || sel_ports_[pt.uid].task == null)
                {
                    continue;
                }

                sel_ports_[pt.uid].task.Stop();
            }
        }

        /// <summary>
        /// The device resolves cid, bid and pid to the PortBase whose uid the pool uses.
        /// </summary>
        public void Stop(ushort cid, byte bid, byte pid)
        {
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { raltenor_.GetPort(cid, bid, pid) };
            Stop(ports);
        }

        public int Release_Client_IP(ushort cid, byte bid, byte pid)
        {
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { raltenor_.GetPort(cid, bid, pid) };
            return Release_Client_IP(ports);
        }

        /// <summary>
        /// Each selected task's return value is discarded, so this returns 0 in every case.
        /// </summary>
        public int Release_Client_IP(CommonUse.PortBase[] ports)
        {
            foreach (CommonUse.PortBase pt in ports)
            {
                if (!sel_ports_.ContainsKey(pt.uid) || sel_ports_[pt.uid].task == null)
                {
                    continue;
                }

                sel_ports_[pt.uid].task.Release_Client_IP();
            }

            return 0;
        }

        /// <summary>
        /// Gives State.Stop both for unknown ports and for ports with no task yet.
        /// </summary>
        public Dhcpv6ClientTask.State GetState(ushort cid, byte bid, byte pid)
        {
            Dhcpv6ClientTask.State state = Dhcpv6ClientTask.State.Stop;
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid) || all_ports_[uid].task == null)
            {
                return state;
            }

            state = all_ports_[uid].task.GetState();
            return state;
        }

        /// <summary>
        /// Returns null when there is no task; otherwise the task's live report object.
        /// </summary>
        public Dhcpv6ClientTask.Report GetReport(ushort cid, byte bid, byte pid)
        {
            Dhcpv6ClientTask.Report r = null;
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid) || all_ports_[uid].task == null)
            {
                return r;
            }

            r = all_ports_[uid].task.GetReport();
            return r;
        }


        /// <summary>
        /// Stop runs first, while the port is still in sel_ports_; DelPort then releases the task
        /// and forgets the port.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            switch (e.type)
            {
                case (int)CommonUse.CommonUseEventArgs.event_type.stop_report:
                case (int)CommonUse.CommonUseEventArgs.event_type.stop_task:
                    {
                        Stop(e.cid, e.bid, e.pid);
                        DelPort(e.cid, e.bid, e.pid);
                    }
                    break;
            }
        }

        /// <summary>
        /// Drops events from deleted ports and re-posts Report events under the pool's own Report
        /// type, passing the data through.
        /// </summary>
        public void OnTaskEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            uint uid = CommonUse.PortBase.encodeUid(e.cid, e.bid, e.pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            switch (e.type)
            {
                case (int)Dhcpv6ClientTask.EventType.Report:
                    {
                        CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, e.cid, e.bid, e.pid, e.data, null, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Unsubscribes from the device and clears subscribers; the tasks themselves are released
        /// only by DelPort.
        /// </summary>
        public void Release()
        {
            raltenor_.EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnAPIReportEvent);
            EventHandler = null;
        }
    }
}
