/*
 * Briefly transmits a port's configured streams as a short learning burst, then writes the saved
 * stream entries back. SetConfig stores clones of the stream and port configs and ignores null or
 * empty input. Start applies the burst and marks it applied, and Stop restores the entries only
 * when that mark is set.
 */
using BrineTia;
using Configuration;
using CommonUse;

namespace Task
{
    public class LearningTask
    {
        ushort cid_;
        byte bid_;
        byte pid_;
        NuDevice nu_device_;

        public TxStreamConfig tx_config_;
        PortConfig port_config_;
        bool have_applied_learning_cofnig;

        public LearningTask(ushort cid, byte bid, byte pid, NuDevice nu_device)
        {
            cid_ = cid;
            bid_ = bid;
            pid_ = pid;
            nu_device_ = nu_device;
        }

        public void SetConfig(TxStreamConfig tx_config, PortConfig port_config)
        {
            if (null == tx_config)
            {
                return;
            }
            if (tx_config.Entries.Count == 0)
            {
                return;
            }
            if (null == port_config)
            {
                return;
            }

            have_applied_learning_cofnig = false;
            tx_config_ = tx_config.Clone();
            port_config_ = port_config.Clone();
        }

        public void Start()
        {
            // The applied mark is set even when ApplyConfig returns early, so Stop still restores.
            have_applied_learning_cofnig = false;
            ApplyConfig();
            have_applied_learning_cofnig = true;
        }

        public void Stop()
        {
            if(have_applied_learning_cofnig == false)
            {
                return;
            }
            RestoreConfig();
            have_applied_learning_cofnig = false;
        }

        /// <summary>
        /// Works on a clone so the saved config stays intact for RestoreConfig. It sends ten
        /// packets per selected stream in linear mode, with each entry looping ten times, its gap
        /// raised to at least 1000 and the block gap set equal to it. With three selected streams,
        /// TxPacketNumber is 30.
        /// </summary>
        public void ApplyConfig()
        {
            if (null == tx_config_)
            {
                return;
            }
            if (tx_config_.SelectedStreamCount == 0)
            {
                return;
            }

            TxStreamConfig cfg_ = tx_config_.Clone();
            PortProperty p = nu_device_.GetProperty(cid_, bid_, pid_);
            cfg_.StreamTxMode = (byte)(StreamTxMode.LinearTx);
            cfg_.TxPacketNumber = ((ulong)(cfg_.SelectedStreamCount)) * 10;

            foreach (TxEntry ent in cfg_.Entries)
            {
                if (ent.ifg < 1000)
                {
                    ent.ifg = 1000;
                }
                ent.loop_cnt = 10;
                ent.ibg = ent.ifg;
            }

            RMModule_FILLTXPKT_ADDENTRY_EX_T[] nscfg = cfg_.ToNSConfig_AddEntry(port_config_, p, true);
            nu_device_.AddEntryEx(cid_, bid_, pid_, nscfg);
            RMModule_STARTTXPKT_T TxNS = cfg_.ToNSConfig_StartTx(true);

            nu_device_.LocalStartTx(cid_, bid_, pid_, TxNS); 
        }
        /// <summary>
        /// Writes the saved entries back without starting transmission, and does nothing when no
        /// config or no entries were stored.
        /// </summary>
        public void RestoreConfig()
        {
            if (null == tx_config_)
            {
                return;
            }
            if (tx_config_.Entries.Count == 0)
            {
                return;
            }

            PortProperty p = nu_device_.GetProperty(cid_, bid_, pid_);
            RMModule_FILLTXPKT_ADDENTRY_EX_T[] nscfg = tx_config_.ToNSConfig_AddEntry(port_config_, p, true);
            nu_device_.AddEntryEx(cid_, bid_, pid_, nscfg);
        }
    }
}
