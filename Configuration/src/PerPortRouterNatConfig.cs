/*
 * Holds one port's router NAT settings: conn_to_router, a 6-byte sa, WAN and LAN static IPv4
 * addresses, a UDP source port, the vlan flag with vid, and packet length mode, length and line
 * rate. Setters ignore byte arrays of the wrong length and clamp numbers before narrowing them.
 * Clone gives a copy whose arrays are independent. SetToDefault, and the 1.0 branch of
 * Compatibility_Process, derive sa and the LAN address from the port's cid, bid and pid.
 */
using System;
using System.Linq;

namespace Configuration
{
    [Serializable]
    public class PerPortRouterNatConfig : ConfigBase
    {
        const int MAJOR_VERSION = 2;
        const int MINOR_VERSION = 0;

        /// <summary>
        /// Compatibility_Process reads this before resetting it to 2.0, so the value held at that
        /// moment selects the upgrade branch.
        /// </summary>
        private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);

        public int conn_to_router = (int)RouterNatConfig.ConnToRouter.LAN;

        public byte[] sa = new byte[6];
        public byte[] wan_static_ip = new byte[4];
        public byte[] lan_static_ip = new byte[4];
        public ushort udp_sport = 8000;

        public bool enable_vlan = false;
        public ushort vid = 0;

        public byte length_mode = (byte)PerPortRouterNatStreamConfig.LengthMode.Fix;
        public int packet_len = 60;

        public double line_rate = 10;

        public PerPortRouterNatConfig Clone()
        {
            PerPortRouterNatConfig cfg = new PerPortRouterNatConfig();
            // System.Version is immutable, so sharing it is harmless; the byte arrays below are
            // cloned so edits to the copy do not reach this instance.
            cfg.version = this.version;
            cfg.cid = this.cid;
            cfg.bid = this.bid;
            cfg.pid = this.pid;
            cfg.dirty = this.dirty;
            cfg.CardType = this.CardType;
            cfg.CardName = this.CardName;
            cfg.PortTag = this.PortTag;
            cfg.PortName = this.PortName;
            cfg.conn_to_router = this.conn_to_router;
            cfg.sa = (byte[])this.sa.Clone();
            cfg.wan_static_ip = (byte[])this.wan_static_ip.Clone();
            cfg.lan_static_ip = (byte[])this.lan_static_ip.Clone();
            cfg.udp_sport = this.udp_sport;
            cfg.enable_vlan = this.enable_vlan;
            cfg.vid = this.vid;
            cfg.length_mode = this.length_mode;
            cfg.packet_len = this.packet_len;
            cfg.line_rate = this.line_rate;

            return cfg;
        }

        public override void SetToDefault()
        {
            dirty = true;
            conn_to_router = (int)RouterNatConfig.ConnToRouter.LAN;
            // Only the last three bytes vary per port: (byte)cid keeps the low 8 bits of cid,
            // while bid and pid go in as they are.
            sa = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
            wan_static_ip = new byte[] { 172, 168, 1, 254 };
            lan_static_ip = new byte[] { 192, 168, 1, (byte)(4 * bid + pid) };
            udp_sport = 8000;
            enable_vlan = false;
            vid = 0;
            length_mode = (byte)PerPortRouterNatStreamConfig.LengthMode.Fix;
            packet_len = 60;
            line_rate = 10.0d;
        }

        public override void Compatibility_Process(BrineTia.PortProperty portProperty)
        {
            // This is captured before version is overwritten. Only "1.0" data is changed: its
            // network fields are reset to the SetToDefault values, while length_mode, packet_len
            // and line_rate keep their loaded values.
            string ver_str = version.ToString();
            version = new Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver_str == "1.0")
            {
                this.conn_to_router = (int)(RouterNatConfig.ConnToRouter.LAN);
                this.sa = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
                this.wan_static_ip = new byte[] { 172, 168, 1, 254 };
                this.lan_static_ip = new byte[] { 192, 168, 1, (byte)(4 * bid + pid) };
                this.udp_sport = 8000;
                this.enable_vlan = false;
                this.vid = 0;
            }
            else if (ver_str == "2.0")
            {
            }
            else if (ver_str == "3.0")
            {
            }
        }

        public void SetSA(byte[] value)
        {
            // Null, or any length other than 6, leaves sa unchanged with no error; a copy is
            // stored so later edits to the caller's array do not reach this config.
            if (value == null)
                return;
            else if (value.Length != 6)
                return;

            sa = (byte[])value.Clone();
        }

        public void SetVlan(bool value)
        {
            enable_vlan = value;
        }

        public void SetVid(uint value)
        {
            // Values above 4095 become 4095 before the ushort cast, e.g. 5000 gives 4095.
            value = Math.Max((uint)0, value);
            value = Math.Min((uint)4095, value);

            vid = (ushort)value;
        }

        public void SetSIPv4_LAN(byte[] value)
        {
            // This follows the same rule as SetSA but for 4 bytes; SetSIPv4_WAN below applies it
            // to wan_static_ip.
            if (value == null)
                return;
            else if (value.Length != 4)
                return;

            lan_static_ip = (byte[])value.Clone();
        }

        public void SetSIPv4_WAN(byte[] value)
        {
            if (value == null)
                return;
            else if (value.Length != 4)
                return;

            wan_static_ip = (byte[])value.Clone();
        }

        public void SetUDPSport(uint value)
        {
            value = Math.Max((uint)0, value);
            // Clamping to 65535 before the cast prevents wraparound: 70000 gives 65535, not 4464.
            value = Math.Min((uint)UInt16.MaxValue, value);

            udp_sport = (ushort)value;
        }
    }
}
