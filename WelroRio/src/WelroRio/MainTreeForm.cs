/*
 * Shows a navigation tree of instrument functions in a docked form and reports which node the user
 * picks. Every node is built by AddNode, which attaches a TreeNodeTag holding a numeric node type
 * and a chassis/board/port key (cid, bid, pid). FindNode searches the tree by type and key, so
 * callers can add or remove chassis, ports and counters at run time without holding node
 * references. Init must run before the dynamic Add/Del methods, because they look up anchor nodes
 * it creates, such as Main Counter. Chassis added with AddChassis supply the Reserved Ports anchor
 * that AddPort needs. Clicks and selections end in one TreeSelEventHandler call that carries the
 * node's tag.
 */
using System;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using CommonUse.Language;

namespace WelroRio
{
    public class MainTreeForm : Form
    {
        /// <summary>
        /// Owns the image list and context menu built in InitializeComponent, and is disposed with
        /// the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TreeView treeView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem expandAllToolStripMenuItem;
        private ToolStripMenuItem collapseAllToolStripMenuItem;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_CollapseAll;
        private ToolStripButton toolStripButton_ExpandAll;

        /// <summary>
        /// Payload stored in each node's Tag and passed as the selection event's argument, which is
        /// why it derives from EventArgs.
        /// </summary>
        public class TreeNodeTag : EventArgs
        {
            /// <summary>
            /// Holds a NodeType value cast to int. It stays -1 only on tags not built by AddNode.
            /// </summary>
            public int nodetype = -1;
            /// <summary>
            /// Key fields compared by FindNode. Fixed function nodes use 65535/255/255, the maximum
            /// of each field type. The application and module nodes use 0/0/0, and chassis nodes
            /// and their children use cid/0/0.
            /// </summary>
            public ushort cid;
            public byte bid;
            public byte pid;
            public string text;
            /// <summary>
            /// Filled in just before the selection event is raised, as the node's position among
            /// its parent's children. Top-level nodes never update it, so they keep the int default
            /// of 0 or the last value written.
            /// </summary>
            public int index_in_nodes;
        }

        /// <summary>
        /// The integer value of each member is what tag.nodetype stores and what FindNode and
        /// ExpandNode compare, so reordering members changes the stored values.
        /// </summary>
        public enum NodeType : int
        {
            APName,
            StartPage,
            About,
            ReserveReleaseModule,
            ConnectToNuServer,
            ChassisID,
            LicenseInformation,
            ModuleInformation,
            ReservedPorts,
            Port,
            StreamConfig,
            MediaTypeConfig,
            PortConfig,
            CaptureConfig,
            ArpConfig,
            StreamCounterConfig,
            LoopbackSetup,
            PhySetup,
            TxStreamCounter,
            RxStreamCounter,
            CaptureBuffer,
            StreamCounter,
            GroupSetup,
            Report,
            MainCounter,
            SpecificCounter,
            MainCounterChart,
            SCSummary,
            CustomCounter,
            SendMessage,
            DutClockTest,
            LowRatePacketGeneration,
            PingFunction,
            PingIPv4,
            PingIPv6,
            DHCP,
            DHCPv4Server,
            DHCPv6Server,
            DHCPv4Client,
            DHCPv6Client,
            BrowseSetup,
            BrowseSetup_StreamConfig,
            BrowseSetup_MediaConfig,
            BrowseSetup_PortConfig,
            BrowseSetup_ArpConfig,
            BrowseSetup_StreamCounterConfig,
            BrowseSetup_CaptureConfig,
            BrowseSetup_LoopbackConfig,
            BrowseSetup_OscClockSetting,
            PreConfig,
            PreConfig_GetDUTMAC,
            PreConfig_RouterNAT,
        }

        /// <summary>
        /// Each value is a position in imageList1, so the order must stay in step with the Add
        /// calls in InitImageList. Chassis = 5, for example, picks the sixth image added.
        /// </summary>
        private enum ImageIndex : int
        {
            None,
            WelroRio,
            StartPage,
            About,
            ReserveReleaseModule,
            Chassis,
            LicenseInfo,
            ModuleInfo,
            ReservedPorts,
            Port,
            BrowseSetup,
            StreamConfig,
            MediaConfig,
            PortConfig,
            CaptureConfig,
            ArpConfig,
            StreamCounterConfig,
            LoopbackConfig,
            PhySetup,
            OscClockSetting,
            GroupConfig,
            Counter,
            Chart,
            TxScnt,
            RxScnt,
            SCSummary,
            CustomCounter,
            SendMessage,
            Capture,
            DutClockTest,
            Ping,
            PingIPv4,
            PingIPv6,
            DHCP,
            DHCPv4Server,
            DHCPv6Server,
            DHCPv4Client,
            DHCPv6Client,
            PreConfig,
            GetDUTMAC,
            RouterNAT,
            LowRatePG,
        }

        public MainTreeForm()
        {
            InitializeComponent();

            // Translates the designer-set texts, written in English, into the current language,
            // first for the form's controls and then for the context menu items.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            LanguageManage.ChangeLanguage_MenuStrip(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this.contextMenuStrip1.Items);
        }

        private void MainTreeForm_Load(object sender, EventArgs e)
        {
            // Fills the image list here rather than in the designer. The nodes added later in Init
            // refer to these images by index.
            InitImageList();

            this.treeView1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
        }

        private void InitImageList()
        {
            // Order matters: the n-th Add becomes index n, matching ImageIndex. Some entries
            // repeat a resource; the port image sits at both ReserveReleaseModule (4) and Port
            // (9).
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.None);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.welrorio_16);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.start_page);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.about);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.port);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.chassis);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.license);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.sysinfo);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.cards);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.port);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.browse_setup);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.stream_config);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.media_config);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.port_config);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.capture_config);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.arp_config);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.stream_counter_config);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.loop_back_config);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.phy_setup);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.osc_clock);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.group_setup);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.counter_windows);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.chart);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.streams_cnt_tx);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.streams_cnt_rx);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.streams_cnt_win_tx_rx);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.custom_counter);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.email);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.capture);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.dut_clock);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.ping);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.ping_ipv4);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.ping_ipv6);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.dhcp);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.dhcpv4_server);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.dhcpv6_server);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.dhcpv4_client);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.dhcpv6_client);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.task);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.get_dut_mac);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.router);
            this.imageList1.Images.Add(global::WelroRio.Properties.Resources.low_rate_pg);
        }

        /// <summary>
        /// Builds the fixed part of the tree. The sorter is assigned first, so WinForms orders
        /// every node added afterwards with it. This method must run before AddSpecificCounter and
        /// the other counter methods, which look up the Main Counter node created here.
        /// </summary>
        public void Init(string ap_name)
        {
            this.treeView1.TreeViewNodeSorter = new NodeSorter();

            // The root node's Name equals ap_name, because AddNode copies Text to Name.
            // InitialShow relies on this to find the root by key.
            TreeNode tn = this.AddNode(0, 0, 0, ap_name, (int)NodeType.APName, ImageIndex.WelroRio, this.treeView1.Nodes);
            this.AddNode(0, 0, 0, LanguageManage.L("About"), (int)NodeType.About, ImageIndex.About, tn.Nodes);
            this.AddNode(0, 0, 0, LanguageManage.L("Reserve/Release Module"), (int)NodeType.ReserveReleaseModule, ImageIndex.ReserveReleaseModule, this.treeView1.Nodes);

            // Parent nodes for groups are created first, and their child collections are captured
            // so that the sub-function nodes can be added beneath them.
            TreeNodeCollection tnc = this.AddNode(65535, 255, 255, LanguageManage.L("Browse Setup"), (int)NodeType.BrowseSetup, ImageIndex.BrowseSetup, this.treeView1.Nodes).Nodes;
            this.AddNode(65535, 255, 255, LanguageManage.L("Stream Generation"), (int)NodeType.BrowseSetup_StreamConfig, ImageIndex.StreamConfig, tnc);
            this.AddNode(65535, 255, 255, LanguageManage.L("Media Type Setup"), (int)NodeType.BrowseSetup_MediaConfig, ImageIndex.MediaConfig, tnc);
            this.AddNode(65535, 255, 255, LanguageManage.L("Port Configuration"), (int)NodeType.BrowseSetup_PortConfig, ImageIndex.PortConfig, tnc);
            this.AddNode(65535, 255, 255, LanguageManage.L("Capture Criteria"), (int)NodeType.BrowseSetup_CaptureConfig, ImageIndex.CaptureConfig, tnc);
            this.AddNode(65535, 255, 255, LanguageManage.L("ARP and NDP Configuration"), (int)NodeType.BrowseSetup_ArpConfig, ImageIndex.ArpConfig, tnc);
            this.AddNode(65535, 255, 255, LanguageManage.L("Stream Counter Setting"), (int)NodeType.BrowseSetup_StreamCounterConfig, ImageIndex.StreamCounterConfig, tnc);
            this.AddNode(65535, 255, 255, LanguageManage.L("Loopback Setup"), (int)NodeType.BrowseSetup_LoopbackConfig, ImageIndex.LoopbackConfig, tnc);
            this.AddNode(65535, 255, 255, LanguageManage.L("OSC Clock Setting"), (int)NodeType.BrowseSetup_OscClockSetting, ImageIndex.OscClockSetting, tnc);

            // Main Counter is the anchor that AddSpecificCounter, DelSpecificCounter and
            // SetSpecificCounterName find by the key 65535/255/255.
            this.AddNode(65535, 255, 255, LanguageManage.L("Main Counter"), (int)NodeType.MainCounter, ImageIndex.Counter, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Main Counter Chart"), (int)NodeType.MainCounterChart, ImageIndex.Chart, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Tx Stream Counter"), (int)NodeType.TxStreamCounter, ImageIndex.TxScnt, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Rx Stream Counter"), (int)NodeType.RxStreamCounter, ImageIndex.RxScnt, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Stream Counter Summary"), (int)NodeType.SCSummary, ImageIndex.SCSummary, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Send Message"), (int)NodeType.SendMessage, ImageIndex.SendMessage, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Capture Buffer"), (int)NodeType.CaptureBuffer, ImageIndex.Capture, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Clock Measurement"), (int)NodeType.DutClockTest, ImageIndex.DutClockTest, this.treeView1.Nodes);
            this.AddNode(65535, 255, 255, LanguageManage.L("Low Rate Packet Generation"), (int)NodeType.LowRatePacketGeneration, ImageIndex.LowRatePG, this.treeView1.Nodes);

            TreeNodeCollection tnc2 = this.AddNode(65535, 255, 255, LanguageManage.L("Ping Function"), (int)NodeType.PingFunction, ImageIndex.Ping, this.treeView1.Nodes).Nodes;
            this.AddNode(65535, 255, 255, LanguageManage.L("Ping IPv4 Function"), (int)NodeType.PingIPv4, ImageIndex.PingIPv4, tnc2);
            this.AddNode(65535, 255, 255, LanguageManage.L("Ping IPv6 Function"), (int)NodeType.PingIPv6, ImageIndex.PingIPv6, tnc2);

            TreeNodeCollection tnc3 = this.AddNode(65535, 255, 255, LanguageManage.L("DHCP"), (int)NodeType.DHCP, ImageIndex.DHCP, this.treeView1.Nodes).Nodes;
            this.AddNode(65535, 255, 255, LanguageManage.L("DHCPv4 Server"), (int)NodeType.DHCPv4Server, ImageIndex.DHCPv4Server, tnc3);
            this.AddNode(65535, 255, 255, LanguageManage.L("DHCPv6 Server"), (int)NodeType.DHCPv6Server, ImageIndex.DHCPv6Server, tnc3);
            this.AddNode(65535, 255, 255, LanguageManage.L("DHCPv4 Client"), (int)NodeType.DHCPv4Client, ImageIndex.DHCPv4Client, tnc3);
            this.AddNode(65535, 255, 255, LanguageManage.L("DHCPv6 Client"), (int)NodeType.DHCPv6Client, ImageIndex.DHCPv6Client, tnc3);

            TreeNodeCollection tnc4 = this.AddNode(65535, 255, 255, LanguageManage.L("Pre-configuration"), (int)NodeType.PreConfig, ImageIndex.PreConfig, this.treeView1.Nodes).Nodes;
            this.AddNode(65535, 255, 255, LanguageManage.L("Router NAT"), (int)NodeType.PreConfig_RouterNAT, ImageIndex.RouterNAT, tnc4);
        }

        /// <summary>
        /// Does nothing for an empty name. Otherwise it looks up the root by Name, collapses it,
        /// and then expands every chassis node and Reserved Ports node that exists so far.
        /// </summary>
        public void InitialShow(string ap_name)
        {
            if (ap_name == string.Empty)
                return;

            this.treeView1.Nodes[ap_name].Collapse();
            this.ExpandNode(this.treeView1.Nodes, NodeType.ChassisID);
            this.ExpandNode(this.treeView1.Nodes, NodeType.ReservedPorts);
        }

        /// <summary>
        /// Walks depth-first and expands every node of the given type. It descends only through
        /// nodes that carry a TreeNodeTag, so an untagged node hides its whole subtree.
        /// </summary>
        private void ExpandNode(TreeNodeCollection nodes, NodeType nodetype)
        {
            foreach (TreeNode tn in nodes)
            {
                TreeNodeTag tag = tn.Tag as TreeNodeTag;
                if (tag != null)
                {
                    if (tag.nodetype == (int)nodetype)
                        tn.Expand();

                    ExpandNode(tn.Nodes, nodetype);
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first node whose type and all three key fields
        /// match, or null if none does. For example, a search for (ReservedPorts, 3, 0, 0) passes
        /// the top-level "Chassis ID : 3" node, descends into it, and returns its Reserved Ports
        /// child.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, NodeType nodetype, ushort cid, byte bid, byte pid)
        {
            foreach (TreeNode tn in nodes)
            {
                TreeNodeTag tag = tn.Tag as TreeNodeTag;
                if (tag != null)
                {
                    if (tag.nodetype == (int)nodetype && tag.cid == cid && tag.bid == bid && tag.pid == pid)
                    {
                        return tn;
                    }
                    else
                    {
                        // Recurses only when the current node does not match. This stops the
                        // search from descending into a matching node.
                        if (tn.Nodes.Count > 0)
                        {
                            TreeNode child = FindNode(tn.Nodes, nodetype, cid, bid, pid);
                            if (child != null)
                                return child;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds a top-level chassis node with its License Information, Module Information and
        /// Reserved Ports children, all keyed cid/0/0. A second call with the same cid returns
        /// early, so duplicates are never created.
        /// </summary>
        public void AddChassis(ushort cid)
        {
            if (this.FindNode(this.treeView1.Nodes, NodeType.ChassisID, cid, 0, 0) != null) // is already exist
                return;

            string chassis_name = LanguageManage.L("Chassis ID")+" : " + cid.ToString();
            this.AddNode(cid, 0, 0, chassis_name, (int)NodeType.ChassisID, ImageIndex.Chassis, this.treeView1.Nodes);
            // Looks the new chassis up again to get its child collection. The same node is also
            // available from AddNode's return value.
            TreeNodeCollection tnc = this.FindNode(this.treeView1.Nodes, NodeType.ChassisID, cid, 0, 0).Nodes;
            this.AddNode(cid, 0, 0, LanguageManage.L("License Information"), (int)NodeType.LicenseInformation, ImageIndex.LicenseInfo, tnc);
            this.AddNode(cid, 0, 0, LanguageManage.L("Module Information"), (int)NodeType.ModuleInformation, ImageIndex.ModuleInfo, tnc);
            this.AddNode(cid, 0, 0, LanguageManage.L("Reserved Ports"), (int)NodeType.ReservedPorts, ImageIndex.ReservedPorts, tnc);
        }

        /// <summary>
        /// Searches only for the chassis node and removes it from the top-level collection, which
        /// is where AddChassis puts it. Its children go with it.
        /// </summary>
        public void DelChassis(ushort cid)
        {
            TreeNode tn = this.FindNode(this.treeView1.Nodes, NodeType.ChassisID, cid, 0, 0);
            if (tn == null)
                return;

            this.treeView1.Nodes.Remove(tn);
        }

        /// <summary>
        /// Requires the chassis and its Reserved Ports node to exist, and otherwise returns
        /// silently. The port node and each of its configuration children carry the full
        /// cid/bid/pid key, so a selected child identifies its port.
        /// </summary>
        public void AddPort(ushort cid, byte bid, byte pid, string port_name, bool AddLoopBackSetup=false, bool AddPhySetup=false)
        {
            if (this.FindNode(this.treeView1.Nodes, NodeType.ChassisID, cid, 0, 0) == null) // unexisted ChassisID node
                return;

            TreeNode tn = this.FindNode(this.treeView1.Nodes, NodeType.ReservedPorts, cid, 0, 0);
            if (tn == null)
                return;

            // The port name goes through the language lookup, unlike the counter names in
            // AddSpecificCounter, which are stored as given.
            TreeNode node_port = this.AddNode(cid, bid, pid, LanguageManage.L(port_name), (int)NodeType.Port, ImageIndex.Port, tn.Nodes);
            tn.Expand();

            TreeNodeCollection tnc = node_port.Nodes;
            this.AddNode(cid, bid, pid, LanguageManage.L("Stream Generation"), (int)NodeType.StreamConfig, ImageIndex.StreamConfig, tnc);
            this.AddNode(cid, bid, pid, LanguageManage.L("Media Type Setup"), (int)NodeType.MediaTypeConfig, ImageIndex.MediaConfig, tnc);
            this.AddNode(cid, bid, pid, LanguageManage.L("Port Configuration"), (int)NodeType.PortConfig, ImageIndex.PortConfig, tnc);
            this.AddNode(cid, bid, pid, LanguageManage.L("Capture Criteria"), (int)NodeType.CaptureConfig, ImageIndex.CaptureConfig, tnc);
            this.AddNode(cid, bid, pid, LanguageManage.L("ARP and NDP Configuration"), (int)NodeType.ArpConfig, ImageIndex.ArpConfig, tnc);
            this.AddNode(cid, bid, pid, LanguageManage.L("Stream Counter Setting"), (int)NodeType.StreamCounterConfig, ImageIndex.StreamCounterConfig, tnc);
            // Loopback and PHY entries are optional per port. This leaves six or up to eight
            // configuration children.
            if (AddLoopBackSetup)
                this.AddNode(cid, bid, pid, LanguageManage.L("Loopback Setup"), (int)NodeType.LoopbackSetup, ImageIndex.LoopbackConfig, tnc);
            if (AddPhySetup)
                this.AddNode(cid, bid, pid, LanguageManage.L("PHY Configuration"), (int)NodeType.PhySetup, ImageIndex.PhySetup, tnc);

            this.Refresh();
        }

        /// <summary>
        /// The single place where nodes are made, so every node it creates carries a TreeNodeTag.
        /// The tag's text is a copy of the display text, and later renames through
        /// SetSpecificCounterName do not update it.
        /// </summary>
        private TreeNode AddNode(ushort cid, byte bid, byte pid, string nodeText, int nodeType, ImageIndex imgIndex, TreeNodeCollection Nodes)
        {
            TreeNodeTag tag = new TreeNodeTag();
            TreeNode tn = new TreeNode();

            tag.nodetype = nodeType;
            tag.cid = cid;
            tag.bid = bid;
            tag.pid = pid;
            tag.text = nodeText;

            tn.Text = tag.text;
            tn.Tag = tag;
            // Setting Name lets callers reach a node through TreeNodeCollection's string indexer,
            // which InitialShow does for the root.
            tn.Name = tn.Text;
            tn.ImageIndex = (int)imgIndex;
            // The selected image is set to the same image as the normal one, so a node keeps its
            // icon when selected.
            tn.SelectedImageIndex = (int)imgIndex;
            // Explicit system colours per node. SetColor later reapplies them when the tree's
            // colours change.
            tn.ForeColor = System.Drawing.SystemColors.WindowText;
            tn.BackColor = System.Drawing.SystemColors.Window;

            Nodes.Add(tn);

            return tn;
        }

        /// <summary>
        /// Port_name is not used in the lookup. The port is located by its key alone, searching the
        /// whole tree, and is then removed from that chassis's Reserved Ports collection.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string port_name)
        {
            TreeNode tn = this.FindNode(this.treeView1.Nodes, NodeType.ReservedPorts, cid, 0, 0);
            if (tn == null)
                return;

            TreeNode tn2 = this.FindNode(this.treeView1.Nodes, NodeType.Port, cid, bid, pid);
            if (tn2 == null)
                return;

            tn.Nodes.Remove(tn2);
            this.Refresh();
        }

        /// <summary>
        /// Appends the counter as the last child of Main Counter. Its position there is the index
        /// that DelSpecificCounter and SetSpecificCounterName expect.
        /// </summary>
        public void AddSpecificCounter(string counter_name)
        {
            TreeNode tn = this.FindNode(this.treeView1.Nodes, NodeType.MainCounter, 65535, 255, 255);
            if (tn == null)
                return;

            this.AddNode(65535, 255, 255, counter_name, (int)NodeType.SpecificCounter, ImageIndex.Counter, tn.Nodes);
        }

        /// <summary>
        /// The index counts Main Counter's children. It must be within 0 and Count - 1, or the
        /// collection throws. Removing one shifts the later counters down by one.
        /// </summary>
        public void DelSpecificCounter(int index)
        {
            TreeNode tn = this.FindNode(this.treeView1.Nodes, NodeType.MainCounter, 65535, 255, 255);
            if (tn == null)
                return;

            tn.Nodes.RemoveAt(index);
        }

        /// <summary>
        /// Changes only the displayed Text, leaving the node's Name and tag.text as they were.
        /// </summary>
        public void SetSpecificCounterName(int index, string counter_name)
        {
            TreeNode tn = this.FindNode(this.treeView1.Nodes, NodeType.MainCounter, 65535, 255, 255);
            if (tn == null)
                return;

            tn.Nodes[index].Text = counter_name;
        }

        /// <summary>
        /// Expands each top-level node together with all of its descendants.
        /// </summary>
        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.treeView1.Nodes)
            {
                node.ExpandAll();
            }
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.treeView1.Nodes)
            {
                node.Collapse();
            }
        }

        /// <summary>
        /// Records the node's position before raising the event, so handlers can tell apart
        /// siblings that share a type and key, such as the specific counters.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNodeTag tag = e.Node.Tag as TreeNodeTag;
            if (tag != null && e.Node.Parent != null)
            {
                tag.index_in_nodes = e.Node.Parent.Nodes.IndexOf(e.Node);
            }

            if (tag != null && this.TreeSelEventHandler != null)
            {
                this.TreeSelEventHandler(this, tag);
            }
        }

        /// <summary>
        /// Clicking the node that is already selected raises no AfterSelect event, so this method
        /// raises the event itself. Otherwise it changes the selection and lets AfterSelect raise
        /// it, which gives exactly one event per click either way.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNodeTag tag = e.Node.Tag as TreeNodeTag;
            if (tag != null && e.Node.Parent != null)
            {
                tag.index_in_nodes = e.Node.Parent.Nodes.IndexOf(e.Node);
            }

            if (tag != null && this.TreeSelEventHandler != null)
            {
                if (this.treeView1.SelectedNode == e.Node)
                    this.TreeSelEventHandler(this, tag);
                else
                    this.treeView1.SelectedNode = e.Node;       // will invoke TreeView.AfterSelect event handler
            }
        }

        /// <summary>
        /// Restores the window colours to the tree and, through SetColor, to every node whenever
        /// the enabled state changes.
        /// </summary>
        private void treeView1_EnabledChanged(object sender, EventArgs e)
        {
            this.treeView1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            this.SetColor(this.treeView1.Nodes);
        }

        /// <summary>
        /// Reapplies the current system colours when the user's colour scheme changes, because each
        /// node stores its own colour values.
        /// </summary>
        private void treeView1_SystemColorsChanged(object sender, EventArgs e)
        {
            this.treeView1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            this.SetColor(this.treeView1.Nodes);
        }

        /// <summary>
        /// Recursive walk that sets the colours on every node at every depth.
        /// </summary>
        private void SetColor(TreeNodeCollection nodes)
        {
            foreach (TreeNode tn in nodes)
            {
                tn.ForeColor = System.Drawing.SystemColors.WindowText;
                tn.BackColor = System.Drawing.SystemColors.Window;

                if (tn.Nodes.Count > 0)
                    this.SetColor(tn.Nodes);
            }
        }

        /// <summary>
        /// Tells the buttons apart by Name. BeginUpdate and EndUpdate suppress redrawing while the
        /// whole tree expands or collapses.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;

            if (name == this.toolStripButton_CollapseAll.Name)
            {
                this.treeView1.BeginUpdate();
                this.treeView1.CollapseAll();
                this.treeView1.EndUpdate();
            }
            else if (name == this.toolStripButton_ExpandAll.Name)
            {
                this.treeView1.BeginUpdate();
                this.treeView1.ExpandAll();
                this.treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Subscribers receive the selected node's tag, which carries its type, key and position.
        /// </summary>
        public delegate void SelChangedEventHandler(object sender, TreeNodeTag e);
        public event SelChangedEventHandler TreeSelEventHandler;

        private void MainTreeForm_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // Drops all subscribers so that no selection event reaches them once the form is
            // closing.
            this.TreeSelEventHandler = null;
        }

        /// <summary>
        /// Only chassis node texts are rebuilt here, because their text mixes a translated word
        /// with the cid. The old and new languages are passed on for the menu items only.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            ChangeChassisIDText(this.treeView1.Nodes);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, this.contextMenuStrip1.Items);
        }

        /// <summary>
        /// Casts each tag without a null check, which assumes every node came from AddNode. It
        /// descends only from chassis nodes, so in practice it relabels the top-level chassis
        /// entries.
        /// </summary>
        private void ChangeChassisIDText(TreeNodeCollection nodes)
        {
            foreach (TreeNode tn in nodes)
            {
                TreeNodeTag tag = tn.Tag as TreeNodeTag;
                if (tag.nodetype == (int)NodeType.ChassisID)
                {
                    tn.Text = LanguageManage.L("Chassis ID") + " : " + tag.cid.ToString();
                    // Name is kept equal to Text, so lookups by name follow the new language.
                    tn.Name = LanguageManage.L("Chassis ID") + " : " + tag.cid.ToString();
                    if (tn.Nodes.Count > 0)
                        ChangeChassisIDText(tn.Nodes);
                }
            }
        }

        /// <summary>
        /// Disposes the component container, and with it the image list and context menu, before
        /// the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires all the event handlers used above. The tree fills the
        /// area below the tool strip, and the context menu is attached to the whole form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_CollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ExpandAll = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 25);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(407, 278);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.EnabledChanged += new System.EventHandler(this.treeView1_EnabledChanged);
            this.treeView1.SystemColorsChanged += new System.EventHandler(this.treeView1_SystemColorsChanged);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(145, 48);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.expandAllToolStripMenuItem.Text = "Expand All";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.collapseAllToolStripMenuItem.Text = "Collapse All";
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_CollapseAll,
            this.toolStripButton_ExpandAll});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(407, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_CollapseAll
            // 
            this.toolStripButton_CollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_CollapseAll.Image = global::WelroRio.Properties.Resources.collapse_all;
            this.toolStripButton_CollapseAll.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_CollapseAll.Name = "toolStripButton_CollapseAll";
            this.toolStripButton_CollapseAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_CollapseAll.Text = "Collapse All";
            // 
            // toolStripButton_ExpandAll
            // 
            this.toolStripButton_ExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ExpandAll.Image = global::WelroRio.Properties.Resources.expand_all;
            this.toolStripButton_ExpandAll.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_ExpandAll.Name = "toolStripButton_ExpandAll";
            this.toolStripButton_ExpandAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ExpandAll.Text = "Expand All";
            // 
            // MainTreeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 303);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "MainTreeForm";
            this.Text = "Function View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainTreeForm_FormClosing);
            this.Load += new System.EventHandler(this.MainTreeForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
