/*
 * A port's list of ARP and neighbour nodes, edited by the application and sent to the device. The
 * setters copy enable flags and addresses into the list by position. The Tansfer methods give the
 * first enabled node's addresses to a ping setup, and ToNSConfig packs the enabled nodes into a
 * fixed 64-slot RMModule_STARTAUTOARPREPLY_NEW_T. SetCount stamps the ConfigBase port identity
 * into each node it creates. The address setters never add nodes, so SetEnableList, which sets the
 * count, must run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// The addresses a port answers ARP and neighbour requests for: one ArpConfigNode each.
    /// </summary>
    [Serializable]
    public class ArpConfig : ConfigBase
    {
        public List<ArpConfigNode> nodes = new List<ArpConfigNode>();

        public ArpConfig Clone()
        {
            ArpConfig result = (ArpConfig)this.MemberwiseClone();
            // MemberwiseClone copies fields shallowly, so the list is replaced by a list of node
            // clones; otherwise the copy and the original would share nodes.
            result.nodes = nodes.ConvertAll(n => n.Clone());
            return result;
        }

        /// <summary>One enabled node per ARP node the port has, on the port's own addresses.</summary>
        public override void SetToDefault(PortProperty property)
        {
            // Leaves exactly one node, freshly defaulted and enabled, whatever the list held
            // before.
            dirty = true;
            nodes.Clear();
            SetCount(1);
            nodes[0].enable = true;
        }

        public override void Compatibility_Process(PortProperty portProperty)
        {
            foreach (ArpConfigNode node in nodes)
                node.Compatibility_Process();
        }

        private void SetCount(int count)
        {
            // Nodes are removed from the end and added at the end, so the first ones keep their
            // settings. Example: going from 3 nodes to 5 adds two defaulted nodes with index 3 and
            // 4.
            while (nodes.Count > count)
                nodes.RemoveAt(nodes.Count - 1);
            while (nodes.Count < count)
            {
                ArpConfigNode node = new ArpConfigNode();
                node.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
                node.SetToDefault();
                // Set before Add, so index equals the node's position in the list.
                node.index = nodes.Count;
                nodes.Add(node);
            }
        }

        /// <summary>Sets the number of nodes to the list's length and which are enabled.</summary>
        public void SetEnableList(List<bool> list)
        {
            SetCount(list.Count);
            for (int i = 0; i < list.Count; i++)
                nodes[i].enable = list[i];
        }

        public void SetSAList(List<byte[]> list)
        {
            // Entries past the node count are ignored, and nodes past the list keep their address.
            // Each array is copied, so later edits by the caller do not reach the node.
            for (int i = 0; i < list.Count && i < nodes.Count; i++)
                nodes[i].mymac = (byte[])list[i].Clone();
        }

        public void SetSIPv4List(List<byte[]> list)
        {
            for (int i = 0; i < list.Count && i < nodes.Count; i++)
                nodes[i].network_v4 = (byte[])list[i].Clone();
        }

        public void SetSIPv6List(List<byte[]> list)
        {
            for (int i = 0; i < list.Count && i < nodes.Count; i++)
                nodes[i].network_v6 = (byte[])list[i].Clone();
        }

        /// <summary>The first enabled node gives the ping its MAC, source address, gateway and mask.</summary>
        public void TansferToPingIPv4Config(ref PingIPv4Config config)
        {
            // With no enabled node, config is left unchanged.
            ArpConfigNode node = nodes.FirstOrDefault(n => n.enable);
            if (node == null)
                return;
            config.mac = (byte[])node.mymac.Clone();
            config.sip = (byte[])node.network_v4.Clone();
            config.gateway = (byte[])node.gateway_v4.Clone();
            config.mask = node.mask_v4;
        }

        public void TansferToPingIPv6Config(ref PingIPv6Config config)
        {
            ArpConfigNode node = nodes.FirstOrDefault(n => n.enable);
            if (node == null)
                return;
            config.mac = (byte[])node.mymac.Clone();
            config.sip = (byte[])node.network_v6.Clone();
            config.gateway = (byte[])node.gateway_v6.Clone();
            config.mask = node.mask_v6;
        }

        /// <summary>
        /// The enabled nodes, at most 64, in order. ConfigBit bit 0 answers for IPv4 and bit 1 for
        /// IPv6; a VLAN tag is 81 00 and the VID.
        /// </summary>
        public RMModule_STARTAUTOARPREPLY_NEW_T ToNSConfig()
        {
            RMModule_STARTAUTOARPREPLY_NEW_T r = new RMModule_STARTAUTOARPREPLY_NEW_T();
            r.chasid = cid;
            r.boardid = bid;
            r.portid = pid;
            r.usermap = new byte[4];
            // All 64 slots are always filled; node_number tells how many slots from the start hold
            // real nodes.
            r.node_config = new RMModule_L3NODESCONFIG_T[64];
            List<ArpConfigNode> enabled = nodes.Where(n => n.enable).Take(64).ToList();
            r.node_index = 0;
            r.node_number = (ushort)enabled.Count;
            for (int i = 0; i < 64; i++)
            {
                RMModule_L3NODESCONFIG_T c = new RMModule_L3NODESCONFIG_T();
                // Each slot starts with zeroed arrays of these sizes, so unused slots and the tags
                // of a node without VLAN are zeros rather than null.
                c.SA = new byte[6]; c.vlan_tag = new byte[4]; c.vlanQinQ_tag = new byte[4];
                c.SIP = new byte[4]; c.gateway_IP = new byte[4]; c.SIPv6 = new byte[16]; c.gateway_IPv6 = new byte[16];
                if (i < enabled.Count)
                {
                    ArpConfigNode n = enabled[i];
                    c.SA = (byte[])n.mymac.Clone();
                    c.SIP = (byte[])n.network_v4.Clone();
                    c.gateway_IP = (byte[])n.gateway_v4.Clone();
                    c.SIPv6 = (byte[])n.network_v6.Clone();
                    c.gateway_IPv6 = (byte[])n.gateway_v6.Clone();
                    c.SIP_mask = n.mask_v4;
                    c.SIPv6_mask = n.mask_v6;
                    // Example: IPv4 only gives 1, IPv6 only gives 2, and both give 3.
                    c.ConfigBit = (ushort)((n.enable_v4 ? 1 : 0) | (n.enable_v6 ? 2 : 0));
                    if (n.vlan_type != (int)ArpConfigNode.VLANType.Disable)
                        c.vlan_tag = new byte[] { 0x81, 0x00, (byte)(n.vid1 >> 8), (byte)n.vid1 };
                    if (n.vlan_type == (int)ArpConfigNode.VLANType.QinQ)
                        c.vlanQinQ_tag = new byte[] { 0x81, 0x00, (byte)(n.vid2 >> 8), (byte)n.vid2 };
                }
                r.node_config[i] = c;
            }
            return r;
        }
    }
}
