/*
 * Holds the identity shared by per-port configurations: a chassis id, board id and port id plus a
 * card type and name. From these it derives a numeric uid and the display strings PortID, PortName
 * and PortTag. PortName and PortTag fall back to text built from PortID while no explicit value is
 * stored. Change_to_Another_Port readdresses a config and fixes both strings to the new address.
 * The virtual SetToDefault and Compatibility_Process overloads do nothing here and are overridden
 * by derived configs.
 */
using System;
using CommonUse;
using BrineTia;

namespace Configuration
{
    [System.Serializable]
    public class ConfigBase
    {
        /// <summary>
        /// Neither dirty nor Tag is serialized, so after deserialization they hold false and null
        /// whatever their state was when saved.
        /// </summary>
        [System.NonSerialized]
        public bool dirty = false;

        [System.NonSerialized]
        public object Tag = null;

        public ushort cid { get; set; }
        public byte bid { get; set; }
        public byte pid { get; set; }

        public int CardType { get; set; }
        public string CardName { get; set; }        
        
        //=======================

        public void Init(ushort c, byte b, byte p, int card_type, string card_name, string pid_name, string port_tag, string port_name)
        {
            this.cid = c;
            this.bid = b;
            this.pid = p;
            this.CardType = card_type;
            this.CardName = card_name;
            this.pidName = pid_name;
            this.PortTag = port_tag;
            this.PortName = port_name;
        }

        /// <summary>
        /// Recomputed from cid, bid and pid on every read, so it follows any later change to them.
        /// </summary>
        public uint uid
        {
            get
            {
                return CommonUse.PortBase.encodeUid(cid, bid, pid);
            }
        }

        /// <summary>
        /// A copy of the same type for callers that hold only a ConfigBase. Arrays and lists are
        /// shared with the original, so each config that holds them declares its own Clone.
        /// </summary>
        public ConfigBase Clone()
        {
            return (ConfigBase)this.MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("( {0}, {1}, {2} )", this.cid, this.bid, this.pid);
        }

        public string PortID
        {
            get
            {
                // With cid 1, bid 2 and pid 3 this yields "( 1, 2, 3 )". With pidName set to "A"
                // it yields "( 1, 2, A )" instead.
                if( pid_name == null || pid_name == string.Empty )
                    return string.Format("( {0}, {1}, {2} )", this.cid, this.bid, this.pid);
                else
                    return string.Format("( {0}, {1}, {2} )", this.cid, this.bid, this.pid_name);
            }
        }

        private string pid_name = string.Empty;
        public string pidName
        {
            get
            {
                return pid_name;
            }
            set
            {
                pid_name = value;
            }
        }

        private string port_name = string.Empty;
        public string PortName
        {
            get
            {
                if (port_name != null && port_name != string.Empty)
                    return port_name;

                // Without an explicit name, cid 1, bid 2, pid 3 and CardName "X" give "( 1, 2, 3 )
                // - X".
                return string.Format("{0} - {1}", PortID, this.CardName);
            }
            set
            {
                port_name = value;
            }
        }

        private string port_tag = string.Empty;
        public string PortTag
        {
            get
            {
                if (port_tag != null && port_tag != string.Empty)
                    return port_tag;

                return PortID;
            }
            set
            {
                port_tag = value;
            }
        }

        public virtual void Change_to_Another_Port(ushort c, byte b, byte p)
        {
            // A board id above 17 is clamped to 17 before it is stored.
            if (b > 17)
                b = 17;

            this.cid = c;
            this.bid = b;
            this.pid = p;

            // pid_name is cleared before PortID is read, so the stored name and tag use the
            // numeric pid of the new address. Both are then stored explicitly and no longer follow
            // later id changes.
            this.pid_name = string.Empty;
            this.port_name = string.Format("{0} - {1}", PortID, this.CardName);
            this.port_tag = PortID;
        }

        public virtual void Compatibility_Process(PortProperty portProperty)
        {
        }

        public virtual void SetToDefault()
        {

        }

        public virtual void SetToDefault( PortProperty property )
        {

        }

        public virtual void SetToDefault(uint speed, PortProperty portProperty)
        {

        }

        public virtual void SetToDefault(uint speed, BrineTia.PortProperty property, Configuration.PortConfig port_cfg)
        {

        }

    }

}
