/*
 * Holds the saved configuration: one global config plus per-port configs, kept in a sorted
 * dictionary keyed by the uid that PortBase.encodeUid builds from cid, bid and pid. The whole
 * object is written and read with BinaryFormatter through SaveToFile and LoadFromFile.
 * LoadFromFile runs Compatibility_Process on each loaded object, which fills null parts with
 * defaults, moves older layouts into the dictionary and restamps the version. The remaining
 * methods compare the configured ports with caller-supplied locked and lockable port lists,
 * matching on uid and CardType, to sort ports into locked, free, lockable, to-unlock and swappable
 * groups.
 */
using System;
using System.Collections.Generic;
using CommonUse;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace Configuration
{
    /// <summary>
    /// Serialised as a whole by BinaryFormatter, so every field here, private ones included, is
    /// part of the saved file format.
    /// </summary>
    [Serializable]
    public class AllConfig
    {
        private string file_magic = "Bririvel_RennoLio-RM_AllConfig_File";
        private System.Version version = new System.Version(2, 0);
        private const string FILE_MAGIC = "Bririvel_RennoLio-RM_AllConfig_File";
        private const int MAJOR_VERSION = 2;
        private const int MINOR_VERSION = 0;
        /// <summary>
        /// Per-port storage used by version 1.0 files; Compatibility_Process moves its entries into
        /// ports_config and then sets it to null.
        /// </summary>
        public List<PerPortConfig> pert_port_config = new List<PerPortConfig>();
        public GlobalConfig global_config = new GlobalConfig();
        /// <summary>
        /// Each key is expected to equal its value's uid; CorrectAfterSomePortsChangetoAnotherPort
        /// rebuilds the keys when uids change.
        /// </summary>
        public SortedDictionary<UInt32, PerPortConfig> ports_config = new SortedDictionary<uint, PerPortConfig>();
        /// <summary>
        /// Filled by SaveToFile with the running executable's version info just before serialising.
        /// </summary>
        private string ap_version;
        public AllConfig()
            : base()
        {
        }

        /// <summary>
        /// Copies the version stamp, the global config and every port entry, each through its own
        /// Clone, into a fresh instance; pert_port_config and ap_version keep the fresh instance's
        /// values.
        /// </summary>
        public AllConfig Clone()
        {
            AllConfig result = new AllConfig();
            result.version = this.version;
            result.ports_config.Clear();

            foreach (PerPortConfig c in ports_config.Values)
            {
                result.ports_config.Add(c.uid, c.Clone());
            }
            
           result.global_config = this.global_config.Clone();
               
            return result;
        }

        public void AddPerPortConfig(ushort cid, byte bid, byte pid, int card_type, string card_name, string pid_name, string port_tag, string port_name)
        {
            PerPortConfig per_port_cfg = new PerPortConfig();
            per_port_cfg.InitConfig(cid, bid, pid, card_type, card_name, pid_name, port_tag, port_name);
            // Dictionary.Add throws ArgumentException if a port with the same uid is already
            // configured.
            ports_config.Add( per_port_cfg.uid,per_port_cfg);
        }

        public void DelPerPortConfig(ushort cid, byte bid, byte pid)
        {
            // Removing a port that is not configured returns without change.
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports_config.ContainsKey(uid))
            {
                return;
            }
            ports_config.Remove(uid);
        }

        public PerPortConfig GetPerPortConfig(ushort cid, byte bid, byte pid)
        {
            // Returns the stored object itself, so changes made by the caller act on this config;
            // null means no such port.
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports_config.ContainsKey(uid))
                return null;
            
            return ports_config[uid];
        }

        public void SetPerPortConfig(ushort cid, byte bid, byte pid, PerPortConfig cfg)
        {
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            // Only replaces an existing entry; an unknown uid is ignored and no port is added.
            if ( !ports_config.ContainsKey(uid))
                return ;

            // Stores cfg.Clone() rather than cfg, so the caller's object is not the one kept in
            // the dictionary.
            ports_config[uid] = cfg.Clone();
        }


        public void SetNullConfigToDefault()
        {
            // A file saved without a global section deserialises with null here; it gets a fresh
            // default instead.
            if (global_config == null)
            {
                global_config = new GlobalConfig();
                global_config.SetToDefault();
            }
            else
            {
                //调用全局配置的SetNullConfigToDefault
                global_config.SetNullConfigToDefault();
            }
        }

        /// <summary>
        /// Returns false with config null when the file is missing or cannot be read back as an
        /// AllConfig.
        /// </summary>
        public static bool LoadFromFile(out AllConfig config, string file_name)
        {
            if ( !File.Exists(file_name))
            {
                config = null;
                return false;
            }
            using (FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    config = formatter.Deserialize(fs) as AllConfig;
                    // If the cast gives null, this call throws NullReferenceException, which the
                    // catch below turns into a false result.
                    config.Compatibility_Process();
                }
                catch (Exception )
                {
                    config = null;
                }

            }
            
            
            return config != null;
        }

        /// <summary>
        /// Ends silently when the target directory does not exist; serialisation exceptions are
        /// caught and dropped, so nothing tells the caller whether the write happened.
        /// </summary>
        public static void SaveToFile(AllConfig config, string file_name)
        {
            String path = SysFunction.GetPathName(file_name);
            if(false == Directory.Exists(path))
                return  ;
            config.ap_version = Helper_File.GetVersionInfo(Application.ExecutablePath);
            // FileMode.Create truncates an existing file, so a failed Serialize can leave it empty
            // or partly written.
            using (FileStream fs = new FileStream(file_name, FileMode.Create, FileAccess.Write))
            {
                if (!File.Exists(file_name))
                    return ;
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    formatter.Serialize(fs, config);
                }
                catch (Exception )
                {
                    
                }
  
            }
            
        }

        /// <summary>
        /// Must run after deserialisation and before the config is used, since older files may
        /// carry null parts or the 1.0 list layout.
        /// </summary>
        public   void Compatibility_Process()
        {
            SetNullConfigToDefault();
            string old_version = version.ToString();
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);//after serialize, we must reset the version.

            // Version.ToString on a two-part version gives strings such as "1.0", which is what
            // these cases compare against.
            switch (old_version)
            {
                case "1.0":
                    // A 1.0 file has no usable dictionary, so one is built from the list, keyed by
                    // each entry's uid.
                    ports_config = new SortedDictionary<UInt32, PerPortConfig>();
                    foreach (PerPortConfig cfg in pert_port_config)
                    {
                        cfg.Compatibility_Process(null);
                        ports_config.Add(cfg.uid, cfg);
                    }
                    pert_port_config = null;
                    break;
                case "2.0":
                    break;
                case "3.0":
                    break;
                
            }
            // Every port, migrated or not, gets its own compatibility pass here, with null as the
            // argument.
            foreach (PerPortConfig cfg in ports_config.Values)
            {
                cfg.Compatibility_Process(null);
            }
            global_config.Compatibility_Process();
        }

        //return all uids int perportConfig
        private UInt32[] UIDs
        {
            get
            {
                // Collects the uid stored in each value, not the dictionary key, so it reflects
                // uids changed after insertion.
                List<UInt32> temp_temp_uids = new List<UInt32>();
                foreach (PerPortConfig perport_config in ports_config.Values)
                {
                    temp_temp_uids.Add(perport_config.uid);
                }
                return temp_temp_uids.ToArray();
            }
        }

        /// <summary>
        /// Rebuilds the dictionary so each entry is keyed by its current uid, for when ports were
        /// renumbered in place. Two entries now sharing a uid make Add throw after Clear, leaving
        /// the dictionary partly filled.
        /// </summary>
        public void CorrectAfterSomePortsChangetoAnotherPort()
        {
            List<PerPortConfig> temp_cfgs = new List<PerPortConfig>();
            foreach (PerPortConfig cfg in ports_config.Values)
            {
                temp_cfgs.Add(cfg);
            }
            ports_config.Clear();
            foreach (PerPortConfig cfg in temp_cfgs)
            {
                ports_config.Add(cfg.uid, cfg);
            }

        }

        /// <summary>
        /// True when at least one configured port appears in locked_ports, matched on uid and
        /// CardType.
        /// </summary>
        public bool CheckPortsAvailable(CommonUse.PortBase[] locked_ports)
        {
            PortBase[] ports = this.GetAvailablePorts(locked_ports);
            return ports != null && ports.Length != 0;
        }

        /// <summary>
        /// Returns new PortBase objects for configured ports not found in locked_ports on both uid
        /// and CardType; a null locked_ports makes AddRange throw ArgumentNullException.
        /// </summary>
        public CommonUse.PortBase[] GetUnLockedPorts(CommonUse.PortBase[] locked_ports)
        {
            List<PortBase> ret = new List<PortBase>();
            List<PortBase> temp_locked_ports = new List<PortBase>();
            temp_locked_ports.AddRange(locked_ports);

            foreach (PerPortConfig perport_cfg in ports_config.Values)
            {
                //如果这个端口在被锁定的端口的列表中，进入下一次循环
                if (temp_locked_ports.Exists(delegate(PortBase n) { return (n.uid == perport_cfg.uid && n.CardType == perport_cfg.CardType); }))
                    continue;

                //没有被锁定，返回的数组中增加此端口
                PortBase unlocked_port = new PortBase(perport_cfg.cid, perport_cfg.bid, perport_cfg.pid, perport_cfg.CardType, perport_cfg.CardName, perport_cfg.pidName, perport_cfg.PortTag, perport_cfg.PortName);
                ret.Add(unlocked_port);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// The reverse of GetUnLockedPorts: keeps only configured ports that do appear in
        /// locked_ports.
        /// </summary>
        public CommonUse.PortBase[] GetAvailablePorts(CommonUse.PortBase[] locked_ports)
        {
            List<PortBase> ret = new List<PortBase>();
            List<PortBase> temp_locked_ports = new List<PortBase>();
            temp_locked_ports.AddRange(locked_ports);

            foreach (PerPortConfig perport_cfg in ports_config.Values)
            {
                // A port whose uid matches but whose CardType differs counts as not locked and is
                // skipped.
                if (!temp_locked_ports.Exists(delegate(PortBase n) { return (n.uid == perport_cfg.uid && n.CardType == perport_cfg.CardType); }))
                    continue;

                PortBase available_port = new PortBase(perport_cfg.cid, perport_cfg.bid, perport_cfg.pid, perport_cfg.CardType, perport_cfg.CardName, perport_cfg.pidName, perport_cfg.PortTag, perport_cfg.PortName);
                ret.Add(available_port);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Takes the configured, unlocked ports and keeps those also listed in can_be_lock_ports,
        /// again matching uid and CardType.
        /// </summary>
        public CommonUse.PortBase[] GetCanBeLockPorts(CommonUse.PortBase[] locked_ports, CommonUse.PortBase[] can_be_lock_ports)
        {
            List<PortBase> ret = new List<PortBase>();

            PortBase[] unlocked_ports = this.GetUnLockedPorts(locked_ports);
            List<PortBase> temp_can_be_lock_ports = new List<PortBase>();
            temp_can_be_lock_ports.AddRange(can_be_lock_ports);

            foreach (PortBase port in unlocked_ports)
            {
                //如果这个端口在可以被锁定的端口的列表中，将返回此端口
                if (temp_can_be_lock_ports.Exists(delegate(PortBase n) { return (n.uid == port.uid && n.CardType == port.CardType); }))
                {
                    PortBase portt = new PortBase(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);
                    ret.Add(portt);
                    continue;
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Returns the locked ports that have no config entry; unlike the other lookups this
        /// matches on uid only, ignoring CardType.
        /// </summary>
        public CommonUse.PortBase[] GetShouldBeUnLockPorts(CommonUse.PortBase[] locked_ports)
        {
            List<PortBase> ret = new List<PortBase>();
            
            foreach (PortBase port in locked_ports)
            {
                if (ports_config.ContainsKey(port.uid))
                    continue;
                PortBase _port = new PortBase(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);
                ret.Add(_port);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Configured ports that appear in neither locked_ports nor can_be_lock_ports, so they can
        /// be neither kept locked nor newly locked.
        /// </summary>
        public CommonUse.PortBase[] GetCanNotBeLockPorts(CommonUse.PortBase[] locked_ports, CommonUse.PortBase[] can_be_lock_ports)
        {
            List<PortBase> ret = new List<PortBase>();
            List<PortBase> temp_locked_ports = new List<PortBase>();

            temp_locked_ports.AddRange(locked_ports);
            temp_locked_ports.AddRange(can_be_lock_ports);
            foreach (PerPortConfig per_port_cfg in ports_config.Values)
            {
                if (temp_locked_ports.Exists(delegate(PortBase n) { return (n.uid == per_port_cfg.uid && n.CardType == per_port_cfg.CardType); }))
                    continue;

                PortBase unlocked_port = new PortBase(per_port_cfg.cid, per_port_cfg.bid, 
                    per_port_cfg.pid, per_port_cfg.CardType, per_port_cfg.CardName, per_port_cfg.pidName,
                    per_port_cfg.PortTag, per_port_cfg.PortName);
                ret.Add(unlocked_port);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Pairs each configured port that cannot be locked with a spare locked or lockable port of
        /// the same CardType that is not itself configured. Example: configured A and B of type 1,
        /// nothing locked, lockable C of type 1; A and B cannot be locked, the spare pool is [C], A
        /// takes C, B finds none, and the result is [C].
        /// </summary>
        public CommonUse.PortBase[] GetCanBeShiftPorts(CommonUse.PortBase[] locked_ports, CommonUse.PortBase[] can_be_lock_ports)
        {
            List<PortBase> ret = new List<PortBase>(); // out put
            List<PortBase> temp_locked_ports = new List<PortBase>(); // it include the locked_ports and can_be_lock_ports

            
            temp_locked_ports.AddRange(locked_ports);
            temp_locked_ports.AddRange(can_be_lock_ports);

            List<PortBase> should_be_shift_ports = new List<PortBase>(); // ports which can not be lock should be shift, so we must find out which ports can be shift
            should_be_shift_ports.AddRange(this.GetCanNotBeLockPorts(locked_ports, can_be_lock_ports));
            //some present shift ports ,we need delete it first.
            foreach (PerPortConfig per_port_cfg in ports_config.Values)
            {
                 // Drops from the pool every port already configured, so only ports outside this
                 // config remain as replacements.
                 temp_locked_ports.RemoveAll(delegate(PortBase n) { return (n.uid == per_port_cfg.uid && n.CardType == per_port_cfg.CardType); });
            }

            foreach (PortBase can_not_be_lock_port in should_be_shift_ports)
            {
                // Takes the first pool port of the same CardType, adds a clone and removes it from
                // the pool so no replacement is used twice.
                if (temp_locked_ports.Exists(delegate(PortBase n) {return (n.CardType==can_not_be_lock_port.CardType);})) //find one that can be shift
                {
                    PortBase t = temp_locked_ports.Find(delegate(PortBase n) { return (n.CardType == can_not_be_lock_port.CardType); });
                    ret.Add(t.Clone());
                    temp_locked_ports.Remove(t);
                    
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Starts from the ports that cannot be locked and removes any matching a replacement from
        /// GetCanBeShiftPorts on uid and CardType; both lists are rebuilt from the same inputs.
        /// </summary>
        public CommonUse.PortBase[] GetCanNotBeShiftPorts(CommonUse.PortBase[] locked_ports, CommonUse.PortBase[] can_be_lock_ports)
        {
            List<PortBase> ret2 = new List<PortBase>();
            ret2.AddRange(GetCanBeShiftPorts(locked_ports,can_be_lock_ports));
            
            List<PortBase> temp_locked_ports = new List<PortBase>();

            temp_locked_ports.AddRange(GetCanNotBeLockPorts(locked_ports, can_be_lock_ports));
            foreach (PortBase can_be_shit_port in ret2)
             {
                temp_locked_ports.RemoveAll(delegate(PortBase n) {return (n.uid == can_be_shit_port.uid && n.CardType == can_be_shit_port.CardType); });
            }
                 return temp_locked_ports.ToArray();
        }




    }//end of AllConfig


}//end of namespace
