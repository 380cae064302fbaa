/*
 * Holds router NAT settings in dut_* and ns_* groups for the WAN and LAN sides: connection types,
 * IPv4 and MAC addresses, UDP ports, DHCP timeouts, vlan settings, packet lengths, line rates and
 * two DUT_Config blocks. For data at 1.0 or 2.0, Compatibility_Process rebuilds dut_wan and
 * dut_lan from the flat dut_* and ns_*_dhcp_timeout fields. Clone produces a copy with independent
 * arrays and DUT blocks, while SetToDefault resets only the DUT blocks and two flags.
 */
using System;
using System.Linq;

namespace Configuration
{
    [Serializable]
    public class RouterNatConfig
    {
        const int MAJOR_VERSION = 3;
        const int MINOR_VERSION = 0;

        public enum Switch { On, Off }
        public enum ConnToRouter { WAN, LAN }
        public enum ConnType { DHCP, StaticIP }
        /// <summary>
        /// Int versions of the enum values, matching how DUT_Config.dhcp_type and
        /// PerPortRouterNatConfig.conn_to_router store them as int.
        /// </summary>
        public const int ConnToRouter_WAN = (int)ConnToRouter.WAN, ConnToRouter_LAN = (int)ConnToRouter.LAN, DhcpType_DHCP = (int)ConnType.DHCP, DhcpType_StaticIP = (int)ConnType.StaticIP;

        private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);

        /// <summary>
        /// Stored as a byte; Compatibility_Process widens it into dut_wan.dhcp_type.
        /// </summary>
        public byte dut_wan_con_type = (byte)ConnType.DHCP;

        public byte dut_wan_skip_dhcp = (byte)Switch.Off;
        public byte[] dut_wan_ip = new byte[] { 192, 168, 2, 2 };

        public byte dut_lan_con_type = (byte)ConnType.DHCP;
        public byte[] dut_lan_ip = new byte[] { 192, 168, 1, 1 };

        public uint ns_wan_uid = 0;
        /// <summary>
        /// Only the last byte differs between the two sides: 1 here and 2 in ns_lan_mac.
        /// </summary>
        public byte[] ns_wan_mac = new Byte[6] { 0x00, 0x22, 0xA2, 0, 0, 1 };
        public byte[] ns_wan_ip = new byte[] { 192, 168, 2, 1 };
        public ushort ns_wan_udp_port = 9000;
        public ushort ns_wan_dhcp_timeout = 100;
        public bool ns_wan_enable_vlan = false;
        public ushort ns_wan_vlan_id = 0;

        public uint ns_lan_uid = 0;
        public byte[] ns_lan_mac = new Byte[6] { 0x00, 0x22, 0xA2, 0, 0, 2 };
        public byte[] ns_lan_ip = new byte[] { 192, 168, 1, 2 };
        public ushort ns_lan_udp_port = 8000;
        public ushort ns_lan_dhcp_timeout = 100;
        public bool ns_lan_enable_vlan = false;
        public ushort ns_lan_vlan_id = 0;

        //udp port rate and length setting
        public int wan_pkt_len = 60;
        public double wan_line_rate = 10;
        public int lan_pkt_len = 60;
        public double lan_line_rate = 10;

        /// <summary>
        /// Compatibility_Process replaces a null block with a new instance and rebuilds it for 1.0
        /// and 2.0 data.
        /// </summary>
        public DUT_Config dut_wan = new DUT_Config();
        public DUT_Config dut_lan = new DUT_Config();
        public bool keep_alive = false;
        public bool wan_first = false;

        /// <summary>
        /// Arrays and DUT configs are copied, so changes to the clone do not reach this instance;
        /// wan_pkt_len, wan_line_rate, lan_pkt_len and lan_line_rate are copied as well.
        /// </summary>
        public RouterNatConfig Clone()
        {
            RouterNatConfig cfg = new RouterNatConfig();

            cfg.version = this.version;
            cfg.dut_wan_con_type = this.dut_wan_con_type;
            cfg.dut_wan_skip_dhcp = this.dut_wan_skip_dhcp;
            cfg.dut_wan_ip = (byte[])this.dut_wan_ip.Clone();
            cfg.dut_lan_con_type = this.dut_lan_con_type;
            cfg.dut_lan_ip = (byte[])this.dut_lan_ip.Clone();
            cfg.ns_wan_uid = this.ns_wan_uid;
            cfg.ns_wan_mac = (byte[])this.ns_wan_mac.Clone();
            cfg.ns_wan_ip = (byte[])this.ns_wan_ip.Clone();
            cfg.ns_wan_udp_port = this.ns_wan_udp_port;
            cfg.ns_wan_dhcp_timeout = this.ns_wan_dhcp_timeout;
            cfg.ns_wan_enable_vlan = this.ns_wan_enable_vlan;
            cfg.ns_wan_vlan_id = this.ns_wan_vlan_id;
            cfg.ns_lan_uid = this.ns_lan_uid;
            cfg.ns_lan_mac = (byte[])this.ns_lan_mac.Clone();
            cfg.ns_lan_ip = (byte[])this.ns_lan_ip.Clone();
            cfg.ns_lan_udp_port = this.ns_lan_udp_port;
            cfg.ns_lan_dhcp_timeout = this.ns_lan_dhcp_timeout;
            cfg.ns_lan_enable_vlan = this.ns_lan_enable_vlan;
            cfg.ns_lan_vlan_id = this.ns_lan_vlan_id;
            cfg.dut_wan = this.dut_wan.Clone();
            cfg.dut_lan = this.dut_lan.Clone();
            cfg.keep_alive = keep_alive;
            cfg.wan_first = wan_first;
            cfg.wan_pkt_len = this.wan_pkt_len;
            cfg.wan_line_rate = this.wan_line_rate;
            cfg.lan_pkt_len = this.lan_pkt_len;
            cfg.lan_line_rate = this.lan_line_rate;

            return cfg;
        }

        public void SetToDefault()
        {
            // Each DUT block first takes DUT_Config's own defaults, then its static_ip is
            // overwritten for its side. Addresses, ports, packet lengths and line rates outside
            // the DUT blocks are left as they are.
            dut_wan.SetToDefault();
            dut_wan.static_ip = new byte[] { 172,168,1,2 };

            dut_lan.SetToDefault();
            dut_lan.static_ip = new byte[] { 192, 168, 1, 1 };

            keep_alive = false;
            wan_first = false;
        }

        public void Compatibility_Process()
        {
            // Both 1.0 and 2.0 rebuild dut_wan and dut_lan from the flat fields, and 1.0 also
            // clears wan_first. For 3.0 or any other string, only the version changes.
            string ver_str = version.ToString();
            version = new Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver_str == "1.0")
            {
                wan_first = false;

                // A null block is created before SetToDefault so the copy below has a target.
                // skip_dhcp_if_valid keeps its default of true, and static_ip becomes a copy of
                // the flat address array.
                if (dut_wan == null)
                    dut_wan = new DUT_Config();
                dut_wan.SetToDefault();
                dut_wan.dhcp_type = this.dut_wan_con_type;
                dut_wan.static_ip = (byte[])this.dut_wan_ip.Clone();
                // ns_wan_dhcp_timeout is a ushort, so the int cast cannot lose a value.
                dut_wan.dhcp_timeout = (int)this.ns_wan_dhcp_timeout;

                if (dut_lan == null)
                    dut_lan = new DUT_Config();
                dut_lan.SetToDefault();
                dut_lan.dhcp_type = this.dut_lan_con_type;
                dut_lan.static_ip = (byte[])this.dut_lan_ip.Clone();
                dut_lan.dhcp_timeout = (int)this.ns_lan_dhcp_timeout;
            }
            else if (ver_str == "2.0")
            {
                if (dut_wan == null)
                    dut_wan = new DUT_Config();
                dut_wan.SetToDefault();
                dut_wan.dhcp_type = this.dut_wan_con_type;
                dut_wan.static_ip = (byte[])this.dut_wan_ip.Clone();
                dut_wan.dhcp_timeout = (int)this.ns_wan_dhcp_timeout;

                if (dut_lan == null)
                    dut_lan = new DUT_Config();
                dut_lan.SetToDefault();
                dut_lan.dhcp_type = this.dut_lan_con_type;
                dut_lan.static_ip = (byte[])this.dut_lan_ip.Clone();
                dut_lan.dhcp_timeout = (int)this.ns_lan_dhcp_timeout;
            }
            else if (ver_str == "3.0")
            {
            }
        }

        /// <summary>
        /// One side's DUT connection: DHCP or static IP, whether to skip DHCP, the static address
        /// and the DHCP timeout.
        /// </summary>
        [Serializable]
        public class DUT_Config
        {
            const int MAJOR_VERSION = 2;
            const int MINOR_VERSION = 0;

            private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);

            public int dhcp_type = (int)ConnType.DHCP;
            public bool skip_dhcp_if_valid = true;
            public byte[] static_ip = new byte[4];
            public int dhcp_timeout = 100;

            public DUT_Config Clone()
            {
                // version is not copied, so the clone keeps its initial 2.0.
                DUT_Config cfg = new DUT_Config();

                cfg.dhcp_type = this.dhcp_type;
                cfg.skip_dhcp_if_valid = this.skip_dhcp_if_valid;
                cfg.static_ip = (byte[])this.static_ip.Clone();
                cfg.dhcp_timeout = this.dhcp_timeout;

                return cfg;
            }

            public void SetToDefault()
            {
                dhcp_type = (int)ConnType.DHCP;
                skip_dhcp_if_valid = true;
                // RouterNatConfig.SetToDefault overwrites this address for each side.
                static_ip = new byte[] { 192, 168, 0, 1 };
                dhcp_timeout = 100;
            }

            public void Compatibility_Process()
            {
                string ver_str = version.ToString();
                version = new Version(MAJOR_VERSION, MINOR_VERSION);

                if (ver_str == "1.0")
                {
                }
                else if (ver_str == "2.0")
                {
                }
                else if (ver_str == "3.0")
                {
                }
            }

            public void SetSIPv4(byte[] value)
            {
                // Null, or any length other than 4, is ignored; otherwise a copy is stored.
                if (value == null)
                    return;
                else if (value.Length != 4)
                    return;

                static_ip = (byte[])value.Clone();
            }

            public void SetDhcpTimeout(ushort value)
            {
                value = Math.Max((ushort)0, value);
                // Clamps to 200, e.g. 500 gives 200; the ushort widens to int on assignment.
                value = Math.Min((ushort)200, value);

                dhcp_timeout = value;
            }
        }

    }
}
