/*
 * Runs LearningTask on a set of ports one after another on a BackgroundWorker thread. Start
 * selects known ports whose transmit is stopped and whose link is up, subscribes to device events
 * and launches the worker. For each port the worker reports progress, starts the task, waits for
 * transmit end or a time limit, stops the task and waits for the device's command queue to drain.
 * Transmit end events mark ports, and once every port is marked the pool cancels the worker.
 * Progress and completion become Learning and Finished events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrineTia;
using Configuration;
using CommonUse;

namespace Task
{
    public class LearningTaskPool
    {
        public enum EventType { Begin = 0, Learning = 1, Finished = 2 }
        public CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        NuDevice raltenor_;

        /// <summary>
        /// ProgressChanged and RunWorkerCompleted are raised through the synchronization context
        /// captured at RunWorkerAsync, not on the worker thread.
        /// </summary>
        BackgroundWorker back_worker;
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Ports chosen by the last Start, in order; the worker thread reads this list.
        /// </summary>
        List<CommonUse.PortBase> learning_ports = new List<CommonUse.PortBase>();

        public LearningTaskPool(NuDevice raltenor)
        {
            raltenor_ = raltenor;
            Init_Backworker();
        }

        public void Init_Backworker()
        {
            back_worker = new BackgroundWorker();
            back_worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            back_worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            back_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            back_worker.WorkerReportsProgress = true;
            back_worker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Ports removed from all_ports_ in the meantime are skipped. Cancellation is checked
        /// before each port and while waiting for transmit end. A cancel during that wait still
        /// lets the task stop and the queue drain, and the check at the start of the next iteration
        /// then returns.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (CommonUse.PortBase port in learning_ports)
            {
                if (back_worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

                if (all_ports_.ContainsKey(port.uid))
                {
                    Port p = all_ports_[port.uid];
                    int index = learning_ports.IndexOf(port);
                    // Passes the port's position as the progress value and its uid as user state,
                    // which worker_ProgressChanged turns into a Learning event.
                    back_worker.ReportProgress(index, p.uid);
                    p.task.Start();
                    int delay = 0;
                    // Demo mode waits a fixed time of Count times 10, kept between 600 and 3000.
                    // Count 20 gives 200, raised to 600, and Count 500 gives 5000, cut to 3000.
                    if (raltenor_.IsDemoMode)
                    {
                        delay = (int)p.task.tx_config_.Count * 10;
                        delay = (delay > 3000) ? 3000 : delay;
                        delay = (delay < 600) ? 600 : delay;
                        SysFunction.Delay(delay);
                    }
                    else
                    {
                        // Waits up to Count times 200, at least 1600, in steps of 200, and leaves
                        // early when a transmit end event or DelPort sets tx_end. Count 20 allows
                        // up to 20 steps.
                        delay = (int)p.task.tx_config_.Count * 200;
                        delay = (delay < 1600) ? 1600 : delay;
                        for (; delay > 0; delay -= 200)
                        {
                            if (p.tx_end == true)
                            {
                                break;
                            }
                            if (back_worker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                break;
                            }
                            SysFunction.Delay(200);
                        }
                    }

                    // Stop writes the saved entries back, which queues commands on the device.
                    p.task.Stop();

                    if (raltenor_.IsDemoMode)
                    {
                        delay = (int)p.task.tx_config_.Count * 10;
                        delay = (delay > 3000) ? 3000 : delay;
                        delay = (delay < 600) ? 600 : delay;
                        SysFunction.Delay(delay);
                    }
                    else
                    {
                        // Allows up to Count times 100, at least 1600, for the device's queue of
                        // waiting commands to empty before the next port begins.
                        delay = (int)p.task.tx_config_.Count * 100;
                        delay = (delay < 1600) ? 1600 : delay;
                        for (; delay > 0; delay -= 200)
                        {
                            if (raltenor_.CmdNumberWaitingToBeSend() == 0)
                            {
                                break;
                            }
                            SysFunction.Delay(200);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs outside the worker thread, and drops updates for ports removed since they were
        /// reported.
        /// </summary>
        public void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (null == e.UserState)
            {
                return;
            }
            uint uid = Convert.ToUInt32(e.UserState);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            Port port = all_ports_[uid];
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Learning),
                                                   port.cid, port.bid, port.pid);
        }

        /// <summary>
        /// Posts Finished whether the run completed or was cancelled.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Finished));
        }

        public void AddPort(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }
            Port add_port = new Port();
            add_port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, add_port);
        }

        /// <summary>
        /// Marks the port's transmit as ended before removing it, so a worker waiting on that Port
        /// object stops waiting.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            int port_index = all_ports_.IndexOfKey(uid);
            all_ports_[uid].tx_end = true;
            all_ports_.Remove(uid);
        }

        /// <summary>
        /// Creates the port's task on first use; unknown ports are ignored.
        /// </summary>
        public void SetConfig(ushort cid, byte bid, byte pid, TxStreamConfig tx_config, PortConfig port_config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            if (null == all_ports_[uid].task)
            {
                all_ports_[uid].task = new LearningTask(cid, bid, pid, raltenor_);
            }
            all_ports_[uid].task.SetConfig(tx_config, port_config);
        }

        /// <summary>
        /// Ignored while a run is in progress. Ports whose transmit is not stopped or whose link is
        /// down are left out, and chosen ports have tx_end cleared. Begin is posted and the worker
        /// started even when no port qualifies.
        /// </summary>
        public void Start(CommonUse.PortBase[] ports)
        {
            if (back_worker.IsBusy == true)
            {
                return;
            }

            learning_ports.Clear();
            foreach (CommonUse.PortBase pt in ports)
            {
                if (all_ports_.ContainsKey(pt.uid) &&
                    NuDevice.Port.TxState.Stop == raltenor_.GetTxState(pt.cid, pt.bid, pt.pid) &&
                    raltenor_.IsLinkDown(pt.cid, pt.bid, pt.pid) == false)
                {
                    all_ports_[pt.uid].tx_end = false;
                    learning_ports.Add(pt);
                }
            }

            raltenor_.EventHandler += OnAPIReportEvent;

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Begin));

            back_worker.RunWorkerAsync();
        }

        /// <summary>
        /// Detaches from device events and asks the worker to cancel. The worker ends at its next
        /// check, and Finished is posted after that.
        /// </summary>
        public void Stop()
        {
            if (back_worker.IsBusy == false)
            {
                return;
            }
            raltenor_.EventHandler -= OnAPIReportEvent;
            back_worker.CancelAsync();
        }

        public bool IsRunning()
        {
            return back_worker.IsBusy;
        }

        /// <summary>
        /// Checks every known port, not only those in the current run.
        /// </summary>
        public bool AllPortsTxEnd()
        {
            foreach (Port port in all_ports_.Values)
            {
                if (port.tx_end == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Any of the three transmit end commands for a known port marks that port while a run is
        /// active; once every port is marked, the run is cancelled.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            switch ((RMModule_Cmd)(e.type))
			{
                case RMModule_Cmd.RACM_TX_END_CH:
                case RMModule_Cmd.RACM_TX_END_STRM:
                case RMModule_Cmd.RACM_TX_END_MCAST:
                    {
                        if (IsRunning())
                        {
                            all_ports_[uid].tx_end = true;
                            if (AllPortsTxEnd())
                            {
                                Stop();
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// tx_end is written by the event handler and DelPort and read by the worker thread.
        /// </summary>
        class Port : CommonUse.PortBase
        {
            public LearningTask task;
            public bool tx_end;

            public Port() { }
        }
    }
}
