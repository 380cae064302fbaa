/*
 * Builds and keeps up to date a navigation tree of the dashboard's functions. Init adds the fixed
 * branches, chassis and port branches are added and removed as they come and go, and specific
 * counters hang under Main Counter. Each node carries a TreeNodeTag with its kind and its chassis,
 * board and port numbers, and FindNode matches those four values, which is how the add and delete
 * methods find a parent. Clicks and keyboard moves become a single TreeSelEventHandler call
 * carrying the node's tag, using flags shared between the key and select handlers. Init must run
 * before the counter methods, and AddChassis before AddPort for that chassis; these methods return
 * quietly when their parent node is missing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonUse;
using CommonUse.Language;
using Knight_Dashboard.Properties;

namespace Knight_Dashboard
{
    public partial class MainTreeForm : Form
    {
        /// <summary>
        /// Per-node record kept in TreeNode.Tag and handed as is to TreeSelEventHandler
        /// subscribers, which is why it derives from EventArgs. Subscribers get the same instance
        /// the tree holds, so anything they change stays on the node. Nodes tied to no port use cid
        /// 0xFFFF, bid 0xFF and pid 0xFF, and chassis-level nodes use 0 for bid and pid.
        /// </summary>
        public class TreeNodeTag : System.EventArgs
        {
            public UInt16 cid;
            public byte bid;
            public byte pid;
            public string text;
            /// <summary>
            /// Position of the node among its parent's children, refreshed on every click or
            /// keyboard selection; root nodes have no parent, so they keep the default 0.
            /// </summary>
            public int index_in_nodes;
            /// <summary>
            /// Holds a NodeType value as an int; -1 means no type was set, and AddNode always
            /// overwrites it.
            /// </summary>
            public int nodetype = -1;
        }

        /// <summary>
        /// Positions in imageList1. Each member's implicit value must equal the order in which
        /// InitImageList adds its image, so a new icon has to be appended here and there at the
        /// same place. Example: Port is 8, so the ninth Add call supplies its icon.
        /// </summary>
        private enum ImageIndex
        {
            None = 0,
            Knight_Dashboard,
            StartPage,
            About,
            ReserveReleaseModule,
            Chassis,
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

        /// <summary>
        /// Values are implicit and stored as int in TreeNodeTag.nodetype, so inserting a member
        /// renumbers every later one; put new kinds at the end.
        /// </summary>
        public enum NodeType
        {
            DeviceName = 0,
            About,
            ReserveReleaseModule,
            ConnectToNuServer,
            ChassisID,
            SystemInformation,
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
            BrowseSetup_TrafficFlow,
            BrowseSetup_StreamConfig,
            BrowseSetup_MediaConfig,
            BrowseSetup_PortConfig,
            BrowseSetup_ArpConfig,
            BrowseSetup_StreamCounterConfig,
            BrowseSetup_CaptureConfig,
            BrowseSetup_LoopbackConfig,
            PreConfig,
            PreConfig_GetDUTMAC,
            PreConfig_RouterNAT
        }

        /// <summary>
        /// Raised once per user selection with the selected node's tag; AfterSelect handles
        /// keyboard moves and NodeMouseClick handles clicks.
        /// </summary>
        public delegate void SelChangedEventHandler(object sender, TreeNodeTag e);
        public event SelChangedEventHandler TreeSelEventHandler;

        /// <summary>
        /// Language switching runs after InitializeComponent so the designer-created controls
        /// exist; it converts from enUS to the current language type.
        /// </summary>
        public MainTreeForm()
        {
            InitializeComponent();
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.enUS, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Nodes store only image indexes, so they show their icons once the list is filled here.
        /// The tree colors are pinned to the system window colors, matching what AddNode gives each
        /// node.
        /// </summary>
        private void MainTreeForm_Load(object sender, EventArgs e)
        {
            InitImageList();
            treeView1.ForeColor = SystemColors.WindowText;
            treeView1.BackColor = SystemColors.Window;
        }

        private void InitImageList()
        {
            // Each Add takes the next index, which must line up with ImageIndex. The port resource
            // is added twice, so both ReserveReleaseModule (4) and Port (8) have an entry.
            imageList1.Images.Add(Resources.None);                          //  0
            imageList1.Images.Add(Resources.Knight_Dashboard_16);           //  1
            imageList1.Images.Add(Resources.start_page);                    //  2
            imageList1.Images.Add(Resources.about);                         //  3
            imageList1.Images.Add(Resources.port);                          //  4     ReserveReleaseModule
            imageList1.Images.Add(Resources.chassis);                       //  5     Chassis
            imageList1.Images.Add(Resources.sysinfo);                       //  6     ModuleInfo
            imageList1.Images.Add(Resources.cards);                         //  7     ReservedPorts
            imageList1.Images.Add(Resources.port);                          //  8     ReservedPorts/Port
            imageList1.Images.Add(Resources.browse_setup);                  //  9     BrowseSetup
            imageList1.Images.Add(Resources.stream_config);                 // 10     BrowseSetup/StreamConfig  
            imageList1.Images.Add(Resources.media_config);                  // 11     BrowseSetup/MediaConfig
            imageList1.Images.Add(Resources.port_config);                   // 12     BrowseSetup/PortConfig
            imageList1.Images.Add(Resources.capture_config);                // 13     BrowseSetup/CaptureConfig
            imageList1.Images.Add(Resources.arp_config);                    // 14     BrowseSetup/ArpConfig
            imageList1.Images.Add(Resources.stream_counter_config);         // 15     BrowseSetup/StreamCounterConfig
            imageList1.Images.Add(Resources.loop_back_config);              // 16     BrowseSetup/LoopBackConfig
            imageList1.Images.Add(Resources.phy_setup);                     // 17     BrowseSetup/PhyConfig
            imageList1.Images.Add(Resources.group_setup);                   // 18     BrowseSetup/GroupSetup

            imageList1.Images.Add(Resources.counter_windows);               // 19     MainCounter
            imageList1.Images.Add(Resources.chart);                         // 20     MainCounterChart
            imageList1.Images.Add(Resources.streams_cnt_tx);                // 21     TxStreamCounter
            imageList1.Images.Add(Resources.streams_cnt_rx);                // 22     RxStreamCounter
            imageList1.Images.Add(Resources.streams_cnt_win_tx_rx);         // 23     SCSummary
            imageList1.Images.Add(Resources.custom_counter);                // 24     CustomCounter
            imageList1.Images.Add(Resources.email);                         // 25     SendMessage
            imageList1.Images.Add(Resources.capture);                       // 26     CaptureBuffer
            imageList1.Images.Add(Resources.clock);                         // 27     DutClockTest
            imageList1.Images.Add(Resources.ping);                          // 28     PingFunction
            imageList1.Images.Add(Resources.ping_ipv4);                     // 29     PingIPv4
            imageList1.Images.Add(Resources.ping_ipv6);                     // 30     PingIPv6
            imageList1.Images.Add(Resources.dhcp);                          // 31     DHCP
            imageList1.Images.Add(Resources.dhcpv4_server);                 // 32     DHCPv4Server
            imageList1.Images.Add(Resources.dhcpv6_server);                 // 33     DHCPv6Server
            imageList1.Images.Add(Resources.dhcpv4_client);                 // 34     DHCPv4Client
            imageList1.Images.Add(Resources.dhcpv6_client);                 // 35     DHCPv6Client
            imageList1.Images.Add(Resources.task);                          // 36     PreConfig  
            imageList1.Images.Add(Resources.get_dut_mac);                   // 37     GetDUTMAC
            imageList1.Images.Add(Resources.router);                        // 38     RouterNAT
            imageList1.Images.Add(Resources.low_rate_pg);                   // 39     LowRatePG
        }

        /// <summary>
        /// The sorter is set first, so NodeSorter decides the order of siblings, not the order of
        /// these calls. Meant to run once: AddNode checks for no duplicates, so a second call would
        /// add every branch again.
        /// </summary>
        public void Init(string device_name)
        {
            treeView1.TreeViewNodeSorter = new NodeSorter();

            // The device node's text and Name are the untranslated device_name, which InitialShow
            // relies on when it looks the node up by key.
            TreeNode device_node = AddNode(0, 0, 0, device_name, (int)NodeType.DeviceName, ImageIndex.Knight_Dashboard, treeView1.Nodes);
            AddNode(0, 0, 0, LanguageManage.L("About"), (int)NodeType.About, ImageIndex.About, device_node.Nodes);
            // This root-level node carries (0,0,0), the same key AddChassis gives the Reserved
            // Ports node of chassis 0; FindNode returns whichever it meets first.
            AddNode(0, 0, 0, LanguageManage.L("Reserved Ports"), (int)NodeType.ReservedPorts, ImageIndex.ReservedPorts, treeView1.Nodes);

            // 0xFFFF/0xFF/0xFF marks nodes that belong to no port; InitialShow and the counter
            // methods search with exactly these values.
            TreeNodeCollection browse_setup_nodes = AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Browse Setup"), (int)NodeType.BrowseSetup, ImageIndex.BrowseSetup, treeView1.Nodes).Nodes;
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Stream Generation"), (int)NodeType.BrowseSetup_StreamConfig, ImageIndex.StreamConfig, browse_setup_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Media Type Setup"), (int)NodeType.BrowseSetup_MediaConfig, ImageIndex.MediaConfig, browse_setup_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Port Configuration"), (int)NodeType.BrowseSetup_PortConfig, ImageIndex.PortConfig, browse_setup_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Capture Criteria"), (int)NodeType.BrowseSetup_CaptureConfig, ImageIndex.CaptureConfig, browse_setup_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("ARP and NDP Configuration"), (int)NodeType.BrowseSetup_ArpConfig, ImageIndex.ArpConfig, browse_setup_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Stream Counter Setting"), (int)NodeType.BrowseSetup_StreamCounterConfig, ImageIndex.StreamCounterConfig, browse_setup_nodes);

            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Main Counter"), (int)NodeType.MainCounter, ImageIndex.Counter, treeView1.Nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Main Counter Chart"), (int)NodeType.MainCounterChart, ImageIndex.Chart, treeView1.Nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Tx Stream Counter"), (int)NodeType.TxStreamCounter, ImageIndex.TxScnt, treeView1.Nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Rx Stream Counter"), (int)NodeType.RxStreamCounter, ImageIndex.RxScnt, treeView1.Nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Stream Counter Summary"), (int)NodeType.SCSummary, ImageIndex.SCSummary, treeView1.Nodes);
            // The Custom Counter node exists only if the global flag is set when Init runs.
            if (Global_Data.use_custom_counter)
            {
                AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Custom Counter"), (int)NodeType.CustomCounter, ImageIndex.CustomCounter, treeView1.Nodes);
            }
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Send Message"), (int)NodeType.SendMessage, ImageIndex.SendMessage, treeView1.Nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Capture Buffer"), (int)NodeType.CaptureBuffer, ImageIndex.Capture, treeView1.Nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Clock Measurement"), (int)NodeType.DutClockTest, ImageIndex.DutClockTest, treeView1.Nodes);
            TreeNodeCollection pingfunction_nodes = AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Ping Function"), (int)NodeType.PingFunction, ImageIndex.Ping, treeView1.Nodes).Nodes;
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Ping IPv4 Function"), (int)NodeType.PingIPv4, ImageIndex.PingIPv4, pingfunction_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Ping IPv6 Function"), (int)NodeType.PingIPv6, ImageIndex.PingIPv6, pingfunction_nodes);

            TreeNodeCollection dhcp_nodes = AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("DHCP"), (int)NodeType.DHCP, ImageIndex.DHCP, treeView1.Nodes).Nodes;
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("DHCPv4 Server"), (int)NodeType.DHCPv4Server, ImageIndex.DHCPv4Server, dhcp_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("DHCPv6 Server"), (int)NodeType.DHCPv6Server, ImageIndex.DHCPv6Server, dhcp_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("DHCPv4 Client"), (int)NodeType.DHCPv4Client, ImageIndex.DHCPv4Client, dhcp_nodes);
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("DHCPv6 Client"), (int)NodeType.DHCPv6Client, ImageIndex.DHCPv6Client, dhcp_nodes);

            TreeNodeCollection preconfig_nodes = AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Pre-configuration"), (int)NodeType.PreConfig, ImageIndex.PreConfig, treeView1.Nodes).Nodes;
            AddNode(0xFFFF, 0xFF, 0xFF, LanguageManage.L("Router NAT"), (int)NodeType.PreConfig_RouterNAT, ImageIndex.RouterNAT, preconfig_nodes);
        }

        /// <summary>
        /// Sets the first expand and collapse state after the tree is filled. An empty name returns
        /// before anything is touched. The device node is found by its Name key, so device_name
        /// must be the string passed to Init.
        /// </summary>
        public void InitialShow(string device_name)
        {
            if (device_name == string.Empty)
            {
                return;
            }

            treeView1.Nodes[device_name].Collapse();

            // Both lookups use the no-port key Init assigned, and the results are used without a
            // null check, so Init must have run first.
            TreeNode node_tmp = FindNode(treeView1.Nodes, NodeType.BrowseSetup, 0xFFFF, 0xFF, 0xFF);
            TreeNode node_tmp2 = FindNode(treeView1.Nodes, NodeType.PreConfig, 0xFFFF, 0xFF, 0xFF);
            node_tmp.Collapse();
            node_tmp2.Collapse();

            // ExpandNode opens the first match in each collection it scans, so with several
            // chassis more than one node can end up expanded.
            ExpandNode(treeView1.Nodes, NodeType.ChassisID);
            ExpandNode(treeView1.Nodes, NodeType.ReservedPorts);
        }

        /// <summary>
        /// Depth-first walk. Within a collection, a match is expanded and ends the scan of that
        /// collection, but the subtrees of earlier siblings that did not match have already been
        /// searched and may have expanded their own matches. A node without a TreeNodeTag is
        /// skipped along with its children. Example: expanding ReservedPorts from the root can open
        /// a chassis's Reserved Ports under an earlier chassis node and then the first root-level
        /// match.
        /// </summary>
        private void ExpandNode(TreeNodeCollection nodes, NodeType nodetype)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNodeTag tag = node.Tag as TreeNodeTag;
                if (tag != null)
                {
                    if (tag.nodetype == (int)nodetype)
                    {
                        node.Expand();
                        return;
                    }
                    ExpandNode(node.Nodes, nodetype);
                }
            }
        }

        /// <summary>
        /// Returns the first node, depth-first from the given collection, whose tag matches all
        /// four of type, cid, bid and pid, or null if none does. A node without a TreeNodeTag hides
        /// its whole subtree from the search.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, NodeType nodetype, UInt16 cid, byte bid, byte pid)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNodeTag tag = node.Tag as TreeNodeTag;
                if (tag != null)
                {
                    if (tag.nodetype == (int)nodetype && tag.cid == cid && tag.bid == bid && tag.pid == pid)
                        return node;

                    if (node.Nodes.Count > 0)
                    {
                        TreeNode tmp = FindNode(node.Nodes, nodetype, cid, bid, pid);
                        if (tmp != null) return tmp;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a root node for the chassis with Module Information and Reserved Ports children,
        /// all tagged (cid,0,0); a chassis already present is left as it is. Example: cid 3 gives
        /// the text "Chassis ID : 3" in the current language, and AddPort later finds that
        /// chassis's Reserved Ports by (ReservedPorts, 3, 0, 0).
        /// </summary>
        public void AddChassis(UInt16 cid)
        {
            if (FindNode(treeView1.Nodes, NodeType.ChassisID, cid, 0, 0) != null)
            {
                return;
            }
            string chassisid = CommonUse.Language.LanguageManage.L("Chassis ID") + " : " + cid;
            AddNode(cid, 0, 0, chassisid, (int)NodeType.ChassisID, ImageIndex.Chassis, treeView1.Nodes);

            TreeNodeCollection chassis_nodes = FindNode(treeView1.Nodes, NodeType.ChassisID, cid, 0, 0).Nodes;
            AddNode(cid, 0, 0, LanguageManage.L("Module Information"), (int)NodeType.SystemInformation, ImageIndex.ModuleInfo, chassis_nodes);
            AddNode(cid, 0, 0, LanguageManage.L("Reserved Ports"), (int)NodeType.ReservedPorts, ImageIndex.ReservedPorts, chassis_nodes);
        }

        /// <summary>
        /// Removing the root node takes its Module Information, Reserved Ports and any port nodes
        /// with it; an unknown cid changes nothing. Only the root collection is removed from, which
        /// is where AddChassis puts chassis nodes.
        /// </summary>
        public void DelChassis(UInt16 cid)
        {
            TreeNode node_del = FindNode(treeView1.Nodes, NodeType.ChassisID, cid, 0, 0);
            if (node_del == null)
            {
                return;
            }
            treeView1.Nodes.Remove(node_del);
        }

        /// <summary>
        /// Hangs a port node under the Reserved Ports node keyed (cid,0,0), then adds the six
        /// configuration children every port gets and up to two optional ones. If the chassis was
        /// never added, the call does nothing. There is no duplicate check, so adding the same port
        /// twice gives two port nodes. port_name goes through the translator like the fixed labels.
        /// </summary>
        public void AddPort(UInt16 cid, byte bid, byte pid, string port_name, bool AddLoopBackSetup = false, bool AddPhySetup = false)
        {
            TreeNode rservedports_node = FindNode(treeView1.Nodes, NodeType.ReservedPorts, cid, 0, 0);
            if (rservedports_node == null)
            {
                return;
            }

            TreeNode port_node = AddNode(cid, bid, pid, LanguageManage.L(port_name), (int)NodeType.Port, ImageIndex.Port, rservedports_node.Nodes);
            // Expanded so the new port is visible right away.
            rservedports_node.Expand();

            TreeNodeCollection port_nodes = port_node.Nodes;
            AddNode(cid, bid, pid, LanguageManage.L("Stream Generation"), (int)NodeType.StreamConfig, ImageIndex.StreamConfig, port_nodes);
            AddNode(cid, bid, pid, LanguageManage.L("Media Type Setup"), (int)NodeType.MediaTypeConfig, ImageIndex.MediaConfig, port_nodes);
            AddNode(cid, bid, pid, LanguageManage.L("Port Configuration"), (int)NodeType.PortConfig, ImageIndex.PortConfig, port_nodes);
            AddNode(cid, bid, pid, LanguageManage.L("Capture Criteria"), (int)NodeType.CaptureConfig, ImageIndex.CaptureConfig, port_nodes);
            AddNode(cid, bid, pid, LanguageManage.L("ARP and NDP Configuration"), (int)NodeType.ArpConfig, ImageIndex.ArpConfig, port_nodes);
            AddNode(cid, bid, pid, LanguageManage.L("Stream Counter Setting"), (int)NodeType.StreamCounterConfig, ImageIndex.StreamCounterConfig, port_nodes);

            if (AddLoopBackSetup)
            {
                AddNode(cid, bid, pid, LanguageManage.L("Loopback Setup"), (int)NodeType.LoopbackSetup, ImageIndex.LoopbackConfig, port_nodes);
            }
            if (AddPhySetup)
            {
                AddNode(cid, bid, pid, LanguageManage.L("PHY Configuration"), (int)NodeType.PhySetup, ImageIndex.PhySetup, port_nodes);
            }
            // Repaints the form after the additions.
            Refresh();
        }

        /// <summary>
        /// Builds one node and its tag, appends it to the given collection and returns it so
        /// callers can add children. Name is set to the displayed text, so keyed lookups such as
        /// Nodes[name] find a node by its text at creation. Colors are set on each node, which is
        /// why SetColor has to reset every node later.
        /// </summary>
        private TreeNode AddNode(UInt16 cid, byte bid, byte pid, string nodeText, int nodeType, ImageIndex imgIndex, TreeNodeCollection Nodes)
        {
            TreeNodeTag tag = new TreeNodeTag();
            TreeNode node = new TreeNode();
            tag.nodetype = nodeType;
            tag.cid = cid;
            tag.bid = bid;
            tag.pid = pid;
            tag.text = nodeText;
            node.Text = tag.text;
            node.Tag = tag;
            node.Name = node.Text;
            node.ImageIndex = (int)imgIndex;
            node.SelectedImageIndex = (int)imgIndex;
            node.ForeColor = SystemColors.WindowText;
            node.BackColor = SystemColors.Window;

            Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Needs the chassis's Reserved Ports node to exist, then finds the port by its full key
        /// anywhere in the tree and removes it from that Reserved Ports collection; if either
        /// lookup fails, nothing changes.
        /// </summary>
        public void DelPort(UInt16 cid, byte bid, byte pid, string port_name)
        {
            TreeNode rservedports_node = FindNode(treeView1.Nodes, NodeType.ReservedPorts, cid, 0, 0);
            if (rservedports_node == null)
            {
                return;
            }
            TreeNode port_node = FindNode(treeView1.Nodes, NodeType.Port, cid, bid, pid);
            if (port_node == null)
            {
                return;
            }
            rservedports_node.Nodes.Remove(port_node);
            Refresh();
        }

        /// <summary>
        /// Appends a counter under Main Counter with the no-port key, so all specific counters
        /// share one key and are later addressed by position. Does nothing if Init did not create
        /// Main Counter.
        /// </summary>
        public void AddSpecificCounter(string counter_name)
        {
            TreeNode counter_node = FindNode(treeView1.Nodes, NodeType.MainCounter, 0xFFFF, 0xFF, 0xFF);
            if (counter_node == null)
            {
                return;
            }
            AddNode(0xFFFF, 0xFF, 0xFF, counter_name, (int)NodeType.SpecificCounter, ImageIndex.Counter, counter_node.Nodes);
        }

        /// <summary>
        /// index is the position among Main Counter's children and must lie between 0 and Count-1,
        /// or RemoveAt throws. Removal shifts later counters down: with three counters, deleting
        /// index 0 moves the old index 2 to 1, so callers must keep their indexes in step.
        /// </summary>
        public void DelSpecificCounter(int index)
        {
            TreeNode counter_node = FindNode(treeView1.Nodes, NodeType.MainCounter, 0xFFFF, 0xFF, 0xFF);

            if (counter_node == null)
            {
                return;
            }
            counter_node.Nodes.RemoveAt(index);
        }

        /// <summary>
        /// Only the displayed Text changes; the node's Name and tag.text keep the name given in
        /// AddSpecificCounter. The same index range applies as in DelSpecificCounter.
        /// </summary>
        public void SetSpecificCounterName(int index, string counter_name)
        {
            TreeNode counter_node = FindNode(treeView1.Nodes, NodeType.MainCounter, 0xFFFF, 0xFF, 0xFF);

            if (counter_node == null)
            {
                return;
            }
            counter_node.Nodes[index].Text = counter_name;
        }

        /// <summary>
        /// ExpandAll opens each root node and every node below it.
        /// </summary>
        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tmp in treeView1.Nodes)
            {
                tmp.ExpandAll();
            }
        }

        /// <summary>
        /// Collapses each root node, which hides its children with it.
        /// </summary>
        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tmp in treeView1.Nodes)
            {
                tmp.Collapse();
            }
        }

        /// <summary>
        /// What made the coming selection, as BeforeSelect tells it: Mono's AfterSelect reports a
        /// selection made with the keys as Unknown, and its BeforeSelect too when Right moves to the
        /// first child, so a key between PreviewKeyDown and KeyDown (the tree moves in between) counts.
        /// </summary>
        private TreeViewAction select_action_;
        /// <summary>
        /// True from PreviewKeyDown until KeyDown; any selection made in that window is treated as
        /// made by the keyboard.
        /// </summary>
        private bool key_moving_;

        /// <summary>
        /// Recorded here because AfterSelect runs next for the same change and reads this value.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            select_action_ = key_moving_ ? TreeViewAction.ByKeyboard : e.Action;
        }

        /// <summary>
        /// PreviewKeyDown fires before the tree handles the key and moves the selection, so the
        /// flag is already set when BeforeSelect runs.
        /// </summary>
        private void treeView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            key_moving_ = true;
        }

        /// <summary>
        /// Cleared afterwards so a later mouse or code-driven selection is not taken for a keyboard
        /// one.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            key_moving_ = false;
        }

        /// <summary>
        /// index_in_nodes is filled in before the handler is raised, so subscribers read the
        /// position as it is at selection time. Only a selection made with the keys raises it here:
        /// NodeMouseClick raises it for a click, and a selection the tree makes by itself (when it
        /// first takes the focus, or when collapsing hides the selected node) raises nothing.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNodeTag node_tag = e.Node.Tag as TreeNodeTag;

            if (node_tag != null && e.Node.Parent != null)
            {
                node_tag.index_in_nodes = e.Node.Parent.Nodes.IndexOf(e.Node);
            }

            // Mouse and code-driven selections leave select_action_ at something other than
            // ByKeyboard and are filtered out here.
            if (node_tag != null && TreeSelEventHandler != null && select_action_ == TreeViewAction.ByKeyboard)
            {
                TreeSelEventHandler(this, node_tag);
            }
        }
        /// <summary>
        /// Each click raises the event once, here, whether or not the node was selected: the
        /// selection a click makes (which Mono raises after this handler, even when the node is
        /// already selected) raises nothing in AfterSelect. A click on the +/- box only expands or
        /// collapses the node: it neither selects the node nor raises the event.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNodeTag node_tag = e.Node.Tag as TreeNodeTag;

            if (node_tag != null && e.Node.Parent != null)
            {
                node_tag.index_in_nodes = e.Node.Parent.Nodes.IndexOf(e.Node);
            }

            // HitTest on the click point tells a click on the +/- box apart from a click on the
            // label or icon.
            if (node_tag != null && TreeSelEventHandler != null && treeView1.HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus)
            {
                // Assigning SelectedNode goes through BeforeSelect with key_moving_ false, so it
                // is not recorded as a keyboard selection and AfterSelect does not raise the event
                // a second time.
                treeView1.SelectedNode = e.Node;
                TreeSelEventHandler(this, node_tag);
            }
        }

        /// <summary>
        /// Puts the tree and every node back to the system window colors whenever the enabled state
        /// changes, so the look stays the same either way.
        /// </summary>
        private void treeView1_EnabledChanged(object sender, EventArgs e)
        {
            treeView1.ForeColor = SystemColors.WindowText;
            treeView1.BackColor = SystemColors.Window;
            SetColor(treeView1.Nodes);
        }
        /// <summary>
        /// Reads the system colors again after they change; nodes hold their own colors from
        /// AddNode, so each one is reset.
        /// </summary>
        private void treeView1_SystemColorsChanged(object sender, EventArgs e)
        {
            treeView1.ForeColor = SystemColors.WindowText;
            treeView1.BackColor = SystemColors.Window;
            SetColor(treeView1.Nodes);
        }
        /// <summary>
        /// Recursive walk over the whole subtree of the given collection.
        /// </summary>
        private void SetColor(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                node.ForeColor = SystemColors.WindowText;
                node.BackColor = SystemColors.Window;

                if (node.Nodes.Count > 0)
                {
                    SetColor(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Switches on the item Name strings set in InitializeComponent, so renaming a button there
        /// disconnects it. BeginUpdate and EndUpdate hold off repainting until the whole tree has
        /// changed.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_CollapseAll":
                    treeView1.BeginUpdate();
                    treeView1.CollapseAll();
                    treeView1.EndUpdate();
                    break;
                case "toolStripButton_ExpandAll":
                    treeView1.BeginUpdate();
                    treeView1.ExpandAll();
                    treeView1.EndUpdate();
                    break;
            }
        }

        /// <summary>
        /// With every subscriber dropped, no selection event is raised once closing starts, since
        /// both raising paths check for null first.
        /// </summary>
        private void MainTreeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            TreeSelEventHandler = null;
        }

        /// <summary>
        /// Only the chassis node text and the context menu are translated here; other node labels
        /// keep the language they were created in.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            ChangeChassisIDText(treeView1.Nodes);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip1.Items);
        }
        
        /// <summary>
        /// Each ChassisID node in the given collection gets its text and Name rebuilt from its cid
        /// in the new language, keeping Name equal to Text, and only those nodes' children are
        /// visited. It is called with the root collection because AddChassis puts chassis nodes
        /// there.
        /// </summary>
        private void ChangeChassisIDText(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNodeTag tag = node.Tag as TreeNodeTag;
                if (tag.nodetype == (int)NodeType.ChassisID)
                {
                    node.Text = CommonUse.Language.LanguageManage.L("Chassis ID") + " : " + tag.cid;
                    node.Name = CommonUse.Language.LanguageManage.L("Chassis ID") + " : " + tag.cid;

                    if (node.Nodes.Count > 0)
                    {
                        ChangeChassisIDText(node.Nodes);
                    }
                }
            }
        }
    }
}
