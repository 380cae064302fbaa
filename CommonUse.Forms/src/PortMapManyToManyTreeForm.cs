/*
 * Lets a user link addresses on source ports to addresses on destination ports, and keeps those
 * links as an ordered list of pairs. Callers register ports with AddPort, give each port its
 * addresses with SetAddressConfig, and load saved links with SetConfig. all_ports_ feeds both
 * checkable trees, config_pairs holds the stored links, and pairs holds the subset whose ports are
 * present, which the list box shows through bs_pairs. Most changes set update flags and call
 * TransferDataToWindow, which redraws only the flagged stages. User edits rewrite pairs, copy it
 * into config_pairs and post PortMapChanged; GetConfig hands the result back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// The trees, the pair list and the buttons all read the same three collections, so any edit to
    /// those must be followed by the matching update flag and a TransferDataToWindow call, or the
    /// display stays stale.
    /// </summary>
    public class PortMapManyToManyTreeForm : Form
    {
        /// <summary>
        /// A port as the form holds it: the PortBase fields plus the addresses shown as child nodes
        /// under the port in both trees.
        /// </summary>
        public class Port : PortBase
        {
            /// <summary>
            /// ShowPortAddress reads this list directly to decide which address nodes to keep, add
            /// or drop.
            /// </summary>
            public List<PortAddress> port_address = new List<PortAddress>();
            public Port()
            { }

            public void ClearAddressConfig()
            {
                port_address.Clear();
            }

            /// <summary>
            /// The old addresses are dropped before the new ones are added, so the call replaces
            /// the list rather than merging into it. The array's elements are stored as given.
            /// </summary>
            public void SetAddressConfig(PortAddress[] address)
            {
                port_address.Clear();
                port_address.AddRange(address);
            }

            /// <summary>
            /// Returns a new array each call. Adding to or clearing it leaves port_address
            /// unchanged.
            /// </summary>
            public PortAddress[] GetAddressList()
            {
                List<PortAddress> result = new List<PortAddress>();
                foreach (var a in port_address)
                {
                    result.Add(a);
                }
                return result.ToArray();
            }
        }

        /// <summary>
        /// PortMapChanged is posted after each user edit of the pairs (add, remove, remove all,
        /// move up or down, direction). Calls from code such as SetConfig post nothing.
        /// </summary>
        public enum EventType
        {
            PortMapChanged,
        }

        /// <summary>
        /// Passed to CommonUseEventArgs.PostEvent together with the PortMapChanged code and null
        /// arguments.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// SortedList keeps its values in ascending uid order. That fixes the order of
        /// GetAddressList and GetAllSelAddress, and the order in which new port nodes are added.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// The stored links that GetConfig returns. GeneratePairsBeforeShowConfig reads it and
        /// never filters it.
        /// </summary>
        List<PortAddressPair> config_pairs = new List<PortAddressPair>();        
        /// <summary>
        /// The displayed links and the list behind bs_pairs. Button handlers edit this list, then
        /// copy it whole into config_pairs.
        /// </summary>
        List<PortAddressPair> pairs = new List<PortAddressPair>();
        BindingSource bs_pairs;

        /// <summary>
        /// Dirty flags read by TransferDataToWindow: update_port rebuilds the trees, update_pair
        /// rebinds the list and radios, and update_ui recomputes which buttons are enabled.
        /// </summary>
        bool update_port = true;
        bool update_pair = true;
        bool update_ui = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_pairs;
        private System.Windows.Forms.ListBox listBox_pairs;
        private System.Windows.Forms.Panel panel_sel_button;
        private System.Windows.Forms.Button button_to_right;
        private System.Windows.Forms.Button button_to_left;
        private System.Windows.Forms.Button button_remove_all;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_Unidirectional;
        private System.Windows.Forms.RadioButton radioButton_Bidirectional;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel_up_down;
        private System.Windows.Forms.Button button_down;
        private System.Windows.Forms.Button button_up;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView treeView_left;
        private System.Windows.Forms.TreeView treeView_right;

        public PortMapManyToManyTreeForm()
        {
            InitializeComponent();

            // Init must follow InitializeComponent, because it sets properties on controls created
            // there.
            Init();

            // Runs after Init so the language pass sees the fully set-up controls.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }


        public void Init()
        {
            // A sorter on each tree keeps port nodes in uid order and address nodes in AddressID
            // order as they are inserted.
            treeView_left.TreeViewNodeSorter = new TreeNodeSorter();
            treeView_right.TreeViewNodeSorter = new TreeNodeSorter();

            // After this first bind, later edits to pairs reach the list box only through the
            // ResetBindings call in ShowPairs.
            bs_pairs = new BindingSource(pairs, null);
            listBox_pairs.DataSource = bs_pairs;
        }

        /// <summary>
        /// A port whose uid is already known is ignored. The trees pick up new ports only on the
        /// next call that sets update_port.
        /// </summary>
        public void AddPort(PortBase port)
        {
            if (all_ports_.ContainsKey(port.uid))
                return;
            Port p = new Port();
            // The stored Port is a new object built from the given port's fields, not the caller's
            // object, and it starts with an empty address list.
            p.Init(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);
            all_ports_.Add(port.uid, p);
        }

        /// <summary>
        /// No update flag is set and nothing is redrawn here, so the trees keep the old address
        /// nodes until a later call sets update_port.
        /// </summary>
        public void ClearAddressConfig(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            all_ports_[uid].ClearAddressConfig();
        }

        public void SetAddressConfig(ushort cid, byte bid, byte pid, PortAddress[] address)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            all_ports_[uid].SetAddressConfig(address);

            update_port = true;
            update_ui = true;
            // update_pair is not set, so the pair list and radios are left as they are. Only the
            // trees and the button states are refreshed.
            TransferDataToWindow();
        }

        /// <summary>
        /// config_pairs keeps pairs that use the removed port. Pairs shown before that used it come
        /// back into pairs on a later regeneration once a port with the same uid and CardType is
        /// present again.
        /// </summary>
        public void DelPort(PortBase port)
        {
            if (!all_ports_.ContainsKey(port.uid))
                return;

            all_ports_.Remove(port.uid);
            
            // Pairs that used the removed port disappear from the displayed list.
            GeneratePairsBeforeShowConfig();
            update_pair = true;

            update_port = true;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// A null array empties the stored config and returns before the display is refreshed.
        /// </summary>
        public void SetConfig(PortAddressPair[] pairs)
        {
            // Emptying first means a null argument leaves no config at all rather than the
            // previous one.
            config_pairs.Clear();
            if (pairs == null)
                return;

            config_pairs.Clear();
            config_pairs.AddRange(pairs);
            // Loaded pairs that refer to ports not registered yet are kept in config_pairs but not
            // shown.
            GeneratePairsBeforeShowConfig();

            update_pair = true;
            update_ui = true;
            TransferDataToWindow();
        }
        
        /// <summary>
        /// Hands back a new array, so the caller's array does not alias config_pairs.
        /// </summary>
        public void GetConfig(ref PortAddressPair[] pairs_)
        {
            pairs_ = config_pairs.ToArray();
        }

        /// <summary>
        /// Concatenates each port's addresses port by port in ascending uid order. Within a port
        /// the order is the order given to SetAddressConfig.
        /// </summary>
        public PortAddress[] GetAddressList()
        {
            List<PortAddress> result = new List<PortAddress>();
            foreach (var p in all_ports_.Values)
            {

                result.AddRange(p.GetAddressList());
            }
            return result.ToArray();
        }


        /// <summary>
        /// Creates a node with default window colours, adds it to the given collection, and returns
        /// it so the caller can add children to it.
        /// </summary>
        private TreeNode AddNode(string text, Object tag, TreeNodeCollection Nodes)
        {
            TreeNode Node = new TreeNode();

            Node.Text = text;

            Node.Tag = tag;

            // Name repeats the text so the node can be looked up by key in its collection.
            Node.Name = Node.Text;

            Node.ForeColor = SystemColors.WindowText;

            Node.BackColor = SystemColors.Window;

            Nodes.Add(Node);

            return Node;
        }

        /// <summary>
        /// Port nodes are ordered by uid and address nodes by AddressID. A port compared with an
        /// address counts as equal.
        /// </summary>
        public class TreeNodeSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Both arguments are assumed to be TreeNodes. Example: port uids 3 and 7 give -1, and
            /// AddressIDs 9 and 2 give 1. Nodes tagged with anything else fall through to 0.
            /// </summary>
            public int Compare(System.Object x, System.Object y)
            {
                TreeNode n_0 = x as TreeNode;
                TreeNode n_1 = y as TreeNode;

                Port p0 = n_0.Tag as Port;
                Port p1 = n_1.Tag as Port;
                PortAddress a0 = n_0.Tag as PortAddress;
                PortAddress a1 = n_1.Tag as PortAddress;

                if ((p0 != null) && (p1 != null))
                {
                    if (p0.uid < p1.uid)
                        return -1;
                    if (p0.uid == p1.uid)
                        return 0;
                    if (p0.uid > p1.uid)
                        return 1;
                }
                if ((a0 != null) && (a1 != null))
                {
                    if (a0.AddressID < a1.AddressID)
                        return -1;
                    if (a0.AddressID == a1.AddressID)
                        return 0;
                    if (a0.AddressID > a1.AddressID)
                        return 1;
                }

                return 0;
            }
        };

        /// <summary>
        /// Only nodes tagged with a Port are matched. Nodes with any other tag are skipped together
        /// with their children.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, Port port)
        {
            foreach (TreeNode n in nodes)
            {
                Port port_t = n.Tag as Port;
                if (port_t == null)
                    continue;
                if (port_t.uid == port.uid)
                    return n;
                if (n.Nodes.Count > 0)
                {
                    TreeNode n_t = FindNode(n.Nodes, port);
                    if (n_t != null)
                        return n_t;
                }
            }
            return null;
        }

        /// <summary>
        /// Only nodes tagged with a PortAddress are matched, by AddressID. Other nodes are skipped
        /// without searching below them.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, PortAddress address)
        {
            foreach (TreeNode n in nodes)
            {
                PortAddress address_t = n.Tag as PortAddress;
                if (address_t == null)
                    continue;
                if (address_t.AddressID == address.AddressID)
                    return n;
                if (n.Nodes.Count > 0)
                {
                    TreeNode n_t = FindNode(n.Nodes, address);
                    if (n_t != null)
                        return n_t;
                }
            }
            return null;
        }

        /// <summary>
        /// pairs holds only those stored pairs whose two ports are both still present with the same
        /// uid and CardType. config_pairs itself is not filtered here.
        /// </summary>
        public void GeneratePairsBeforeShowConfig()
        {
            // Example: config_pairs holds A→B and A→C, but only ports A and B are registered.
            // pairs then becomes just A→B, and A→C stays in config_pairs.
            pairs.Clear();
            foreach (var pair in config_pairs)
            {
                // Both the uid and the CardType of a stored side must match a registered port. A
                // port re-added under the same uid with another CardType does not revive the pair.
                if (!Array.Exists(all_ports_.Values.ToArray(), n => (n.CardType == pair.left_port.CardType) && (n.uid == pair.left_port.uid)))
                    continue;
                if (!Array.Exists(all_ports_.Values.ToArray(), n => (n.CardType == pair.right_port.CardType) && (n.uid == pair.right_port.uid)))
                    continue;
                pairs.Add(pair);
            }
        }

        /// <summary>
        /// Works in three passes over the same all_ports_ for either tree. First it drops port
        /// nodes whose uid is gone. Then it drops address nodes the port no longer lists. Then it
        /// adds what is missing. Nodes that are kept retain their Checked state.
        /// </summary>
        private void ShowPortAddress(TreeView tree_view)
        {
            List<TreeNode> del_list = new List<TreeNode>();
            // First pass: every top-level node was created by the third pass with a Port tag, so
            // the tag is read as a Port here.
            foreach (var n in tree_view.Nodes)
            {
                TreeNode node = n as TreeNode;
                Port port = node.Tag as Port;
                if (!all_ports_.ContainsKey(port.uid))
                    del_list.Add(node);
            }
            foreach (var n in del_list)
            {
                tree_view.Nodes.Remove(n);
            }

            // Second pass: each remaining port node loses address children whose AddressID is
            // absent from its port's current list.
            foreach (var n in tree_view.Nodes)
            {
                TreeNode tnode_0 = n as TreeNode;
                Port p0 = tnode_0.Tag as Port;

                del_list = new List<TreeNode>();
                foreach (var m in tnode_0.Nodes)
                {
                    TreeNode tnode_1 = m as TreeNode;
                    PortAddress address = tnode_1.Tag as PortAddress;
                    // Only AddressID is compared, so an address whose other fields changed keeps
                    // its node and is updated in the third pass.
                    if (!p0.port_address.Exists(n_ => n_.AddressID == address.AddressID))
                        del_list.Add(tnode_1);
                }
                foreach (var m in del_list)
                {
                    tnode_0.Nodes.Remove(m);
                }

            }

            // Third pass: each port in uid order finds its node by uid or gets a new one. Then
            // each of its addresses finds its child by AddressID or gets a new one.
            foreach (var n in all_ports_.Values)
            {
                TreeNode tnode_0 = FindNode(tree_view.Nodes, n);
                if (tnode_0 == null)
                {
                    // The port node's label is the PortName passed through LanguageManage.L, and
                    // Name is set to the same text by AddNode.
                    tnode_0 = AddNode(LanguageManage.L(n.PortName), n, tree_view.Nodes);
                }
                foreach (var address in n.port_address)
                {
                    TreeNode tnode_1 = FindNode(tnode_0.Nodes, address);
                    if (tnode_1 == null)
                    {
                        tnode_1 = AddNode(address.IndexAndAddressString(), address, tnode_0.Nodes);
                    }
                    else
                    {
                        // A matching node is found by AddressID only. Its Tag is replaced so
                        // GetAllSelAddress returns the current address object.
                        tnode_1.Text = address.IndexAndAddressString();
                        tnode_1.Tag = address;
                        tnode_1.Name = tnode_1.Text;
                    }
                }
                // Expanded on every rebuild, so the address nodes stay visible under each port.
                tnode_0.ExpandAll();
            }
        }

        /// <summary>
        /// The handlers are unhooked while nodes are added or changed, so rebuilding the trees runs
        /// no check logic.
        /// </summary>
        private void ShowPort()
        {
            // Removing and then adding again keeps exactly one subscription per tree, provided one
            // existed on entry.
            treeView_left.AfterCheck -= new TreeViewEventHandler(this.treeView_AfterCheck);
            treeView_right.AfterCheck -= new TreeViewEventHandler(this.treeView_AfterCheck);
            ShowPortAddress(treeView_left);
            ShowPortAddress(treeView_right);
            treeView_left.AfterCheck += new TreeViewEventHandler(this.treeView_AfterCheck);
            treeView_right.AfterCheck += new TreeViewEventHandler(this.treeView_AfterCheck);
        }

        private bool FindPairInPairList(PortAddressPair pair)
        {
            bool result = false;
            if (pair == null)
                return result;
            // Equality is by ToString text, so two distinct pair objects with the same text count
            // as a match.
            result = Array.Exists(pairs.ToArray(), n => n.ToString() == pair.ToString());
            return result;
        }

        private bool FindPairInPairListBox(PortAddressPair pair)
        {
            bool result = false;
            if (pair == null)
                return result;
            // Matches against the list box's displayed item text. FindStringExact returns -1 when
            // no item matches.
            int index = listBox_pairs.FindStringExact(pair.ToString());
            result = index == -1 ? false : true;
            return result;
        }

        /// <summary>
        /// The handlers are detached so that rebinding and setting the radios in code neither
        /// rewrite all pairs nor post a change event. The radios follow only the first stored pair.
        /// With no pairs they keep their current state.
        /// </summary>
        private void ShowPairs()
        {
            radioButton_Unidirectional.CheckedChanged -= new System.EventHandler(this.OnDirectionChanged);
            radioButton_Bidirectional.CheckedChanged -= new System.EventHandler(this.OnDirectionChanged);
            listBox_pairs.SelectedIndexChanged -= new System.EventHandler(this.listBox_pairs_SelectedIndexChanged);

            // ResetBindings makes the list box reread pairs, because pairs raises no change
            // notices of its own.
            if (bs_pairs != null)
                bs_pairs.ResetBindings(true);

            if ((config_pairs != null) && (config_pairs.Count > 0))
            {
                // Setting both radios from one stored flag keeps exactly one of them checked.
                radioButton_Unidirectional.Checked = (config_pairs[0].twoway == false);
                radioButton_Bidirectional.Checked = (config_pairs[0].twoway == true);
            }

            radioButton_Unidirectional.CheckedChanged += new System.EventHandler(this.OnDirectionChanged);
            radioButton_Bidirectional.CheckedChanged += new System.EventHandler(this.OnDirectionChanged);
            listBox_pairs.SelectedIndexChanged += new System.EventHandler(this.listBox_pairs_SelectedIndexChanged);
        }

        /// <summary>
        /// Collects the Tag of each checked address node, port by port in uid order. The Checked
        /// state of a port node itself is not read, only its children's.
        /// </summary>
        private PortAddress[] GetAllSelAddress(TreeView tree_view)
        {
            List<PortAddress> result = new List<PortAddress>();
            foreach (var n in all_ports_.Values)
            {
                TreeNode node = FindNode(tree_view.Nodes, n);
                if (node == null)
                    continue;
                foreach (var m in node.Nodes)
                {
                    TreeNode node_sel = m as TreeNode;
                    if (node_sel.Checked)
                        result.Add(node_sel.Tag as PortAddress);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// A link needs at least one checked address on each side. It is refused when any checked
        /// source address shares a uid with a checked destination address.
        /// </summary>
        private bool CanSetPair()
        {
            // Example: a source address on port uid 5 and a destination address on the same port 5
            // are both checked, so the link is refused.
            PortAddress[] left = GetAllSelAddress(treeView_left);
            PortAddress[] right = GetAllSelAddress(treeView_right);
            // With nothing checked on one side, no pair could be made.
            if ((left.Length == 0) || (right.Length == 0))
                return false;

            foreach (var port_left in left)
            {
                if (Array.Exists(right, n => n.uid == port_left.uid))
                    return false;
            }
            return true;
        }

        private void ChangeUI()
        {
            // Re-evaluated on every check change through treeView_AfterCheck, which sets
            // update_ui.
            button_to_right.Enabled = CanSetPair();

            // Removing needs at least one selected row, and -1 means no selection.
            button_to_left.Enabled = listBox_pairs.SelectedIndex == -1 ? false : true;

            button_remove_all.Enabled = (listBox_pairs.Items.Count == 0) ? false : true;

            // a1 is the last selected index. Example: SelectedIndex 2 with 3 items selected
            // gives a1 = 4. Up and down move one contiguous block only, and down is then enabled
            // only if 4 is below Count - 1.
            int a0 = listBox_pairs.SelectedIndex;
            int a1 = (listBox_pairs.SelectedIndices.Count > 0) ? listBox_pairs.SelectedIndices[listBox_pairs.SelectedIndices.Count - 1] : -1;
            // Example: selected 1, 2 and 4 gives a0 = 1 and a1 = 4. Then 4 - 1 + 1 = 4 differs
            // from Count 3, so both move buttons stay disabled.
            bool block = (a1 - a0 + 1 == listBox_pairs.SelectedIndices.Count);
            // Up needs a row above the block, so a block that starts at index 0 cannot move up.
            button_up.Enabled = (block && (a0 > 0)) ? true : false;
            button_down.Enabled = (block && (a0 >= 0) && (a1 < (listBox_pairs.Items.Count - 1))) ? true : false;
        }

        /// <summary>
        /// Each flag runs its stage once and is then cleared. All flags start true, so the first
        /// call builds trees, pairs and button states.
        /// </summary>
        private void TransferDataToWindow()
        {
            // Stages run in a fixed order: trees, pair list, then buttons. ChangeUI therefore
            // reads the list box after it has been rebound.
            if (update_port)
            {
                ShowPort();
                update_port = false;
            }
            if (update_pair)
            {
                ShowPairs();
                update_pair = false;
            }
            if (update_ui)
            {
                ChangeUI();
                update_ui = false;
            }
        }

        /// <summary>
        /// Links every checked source address with every checked destination address. For example,
        /// 2 × 3 checked addresses add 6 pairs, all with the direction shown in the radio buttons.
        /// </summary>
        private void button_to_right_Click(object sender, EventArgs e)
        {
            // Both selections are read before any pair is added, since the trees are not changed
            // here.
            PortAddress[] sel_left = GetAllSelAddress(treeView_left);
            PortAddress[] sel_right = GetAllSelAddress(treeView_right);

            foreach (var left in sel_left)
            {
                foreach (var right in sel_right)
                {
                    // Pairs are appended after the existing ones, in the order left-address-major,
                    // then right-address.
                    pairs.Add(new PortAddressPair(radioButton_Bidirectional.Checked, left, right));
                }
            }
            // config_pairs is replaced by the displayed pairs after every edit. Pairs left out by
            // GeneratePairsBeforeShowConfig therefore drop out of the config at this point.
            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            update_pair = true;
            update_ui = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler,
                (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_to_left_Click(object sender, EventArgs e)
        {
            // Removes from the highest selected index down, so the lower indices still point at
            // the same pairs. The list box keeps its old indices until ResetBindings, because
            // pairs is a plain List and raises no change notices.
            for (int a0 = listBox_pairs.SelectedIndices.Count - 1; a0 >= 0; a0--)
            {
                // Example: rows 1 and 3 selected. Row 3 is removed first, then row 1, and both
                // removed rows are the ones the user chose.
                int a1 = listBox_pairs.SelectedIndices[a0];
                pairs.RemoveAt(a1);
            }

            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            update_pair = true;
            update_ui = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler,
                (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_remove_all_Click(object sender, EventArgs e)
        {
            // Both lists are emptied together, so even pairs hidden because their ports are absent
            // are gone from the config.
            pairs.Clear();
            config_pairs.Clear();

            update_pair = true;
            update_ui = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler,
                (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Moves the pair just above the selected block to just below it, which shifts the whole
        /// block up by one. This needs a contiguous selection: SelectedIndex is the lowest selected
        /// index and the last entry of SelectedIndices is the highest. Example: selection 3..5
        /// takes the pair at 2 and reinserts it at 5. Once it is removed, index 5 lies after the
        /// block, and the block ends up at 2..4.
        /// </summary>
        private void button_up_Click(object sender, EventArgs e)
        {
            // Despite its name this is the last selected index, which is where the moved pair is
            // reinserted.
            int index_select_begin = listBox_pairs.SelectedIndices[listBox_pairs.SelectedIndices.Count - 1];
            // SelectedIndex is the first selected row. The row above it is the one moved, which is
            // why up requires a0 > 0 in ChangeUI.
            int index_unselect_begin = listBox_pairs.SelectedIndex - 1;
            PortAddressPair pair_move = pairs[index_unselect_begin];

            // Remove takes the first equal entry. Since pair_move came from that index, it is the
            // same row as long as no earlier entry compares equal to it.
            pairs.Remove(pair_move);
            pairs.Insert(index_select_begin, pair_move);
            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            // The new selection range is worked out before the refresh, because ResetBindings
            // rebuilds the list box items. The selection is then set again by hand afterwards.
            int select_start = index_unselect_begin;
            // The selection count is still the old one here. Example: 3 rows starting at new index
            // 2 give select_end 4.
            int select_end = select_start + listBox_pairs.SelectedIndices.Count - 1;

            update_pair = true;
            update_ui = true;
            TransferDataToWindow();

            // Clearing first and then adding each index puts back exactly the moved block and
            // nothing else.
            listBox_pairs.SelectedIndices.Clear();
            for (int a0 = select_start; a0 <= select_end; a0++)
                listBox_pairs.SelectedIndices.Add(a0);

            CommonUseEventArgs.PostEvent(this, EventHandler,
                (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Mirror of the up move: the pair just below the block is reinserted at the block's first
        /// index. Example: selection 3..5 moves the pair at 6 to 3, and the block becomes 4..6.
        /// </summary>
        private void button_down_Click(object sender, EventArgs e)
        {
            int index_select_begin = listBox_pairs.SelectedIndex;
            // The row right after the last selected one is the one moved, which is why down
            // requires a1 < Count - 1 in ChangeUI.
            int index_unselect_begin = listBox_pairs.SelectedIndices[listBox_pairs.SelectedIndices.Count - 1] + 1;
            PortAddressPair pair_move = pairs[index_unselect_begin];

            pairs.Remove(pair_move);
            // Inserting at the block's first index pushes the whole block down by one without
            // touching the selected pairs themselves.
            pairs.Insert(index_select_begin, pair_move);
            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            // Example: block 3..5 with a count of 3 gives select_start 4 and select_end 6.
            int select_start = index_select_begin + 1;
            int select_end = select_start + listBox_pairs.SelectedIndices.Count - 1;

            update_pair = true;
            update_ui = true;
            TransferDataToWindow();

            listBox_pairs.SelectedIndices.Clear();
            for (int a0 = select_start; a0 <= select_end; a0++)
                listBox_pairs.SelectedIndices.Add(a0);

            CommonUseEventArgs.PostEvent(this, EventHandler,
                (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Both trees are unhooked while check states are set here, so the changes below do not
        /// re-enter this handler. A port node pushes its state to all its addresses. An address
        /// node makes its port checked when at least one sibling is checked.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeView_left.AfterCheck -= new TreeViewEventHandler(this.treeView_AfterCheck);
            treeView_right.AfterCheck -= new TreeViewEventHandler(this.treeView_AfterCheck);

            // Checking or unchecking a port node sets all its address children to the same state.
            if (e.Node.Tag is Port)
            {
                bool Checked = e.Node.Checked;
                foreach (var n in e.Node.Nodes)
                {
                    TreeNode node = n as TreeNode;
                    node.Checked = Checked;
                }
            }
            // Changing an address node sets its parent port from its siblings. Example: unchecking
            // the last checked address clears the port.
            if (e.Node.Tag is PortAddress)
            {
                // Address nodes are always children of a port node, so Parent is the port here.
                TreeNode node = e.Node.Parent;
                List<TreeNode> l = new List<TreeNode>();
                foreach (var n in node.Nodes)
                {
                    TreeNode n_t = n as TreeNode;
                    l.Add(n_t);
                }
                node.Checked = l.Exists(n => n.Checked == true);
            }

            treeView_left.AfterCheck += new TreeViewEventHandler(this.treeView_AfterCheck);
            treeView_right.AfterCheck += new TreeViewEventHandler(this.treeView_AfterCheck);

            // Only the button states are refreshed. The trees and pairs are unchanged by a check.
            update_ui = true;
            TransferDataToWindow();
        }

        private void listBox_pairs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes only affect which remove and move buttons are enabled.
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// CheckedChanged fires for the button being cleared as well. Returning when unchecked
        /// makes the update run once per switch. The chosen direction is applied to every pair.
        /// </summary>
        private void OnDirectionChanged(object sender, EventArgs e)
        {
            // Only the two radio buttons are subscribed to this handler, so sender is always one
            // of them.
            RadioButton r = sender as RadioButton;
            if (!r.Checked)
                return;
            if (sender == radioButton_Unidirectional)
            {
                foreach (var n in pairs)
                {
                    n.twoway = false;
                }
            }
            if (sender == radioButton_Bidirectional)
            {
                foreach (var n in pairs)
                {
                    n.twoway = true;
                }
            }
            // The direction is changed on the pair objects in pairs, and config_pairs is rebuilt
            // from that list. Stored pairs not shown at the moment keep their old direction until
            // this copy drops them.
            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            // update_ui is not set, since a direction change leaves the selection and the button
            // states as they were.
            update_pair = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler,
                (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base Form releases the controls.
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
        /// Builds the controls and lays them out as one row of six columns: source tree, gap,
        /// destination tree, add/remove buttons, pair list, and a last column of absolute width 0
        /// that holds the up and down buttons. The AfterCheck, Click, SelectedIndexChanged and
        /// CheckedChanged handlers are first attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_left = new System.Windows.Forms.Panel();
            this.treeView_left = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_right = new System.Windows.Forms.Panel();
            this.treeView_right = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_sel_button = new System.Windows.Forms.Panel();
            this.button_to_right = new System.Windows.Forms.Button();
            this.button_to_left = new System.Windows.Forms.Button();
            this.button_remove_all = new System.Windows.Forms.Button();
            this.panel_pairs = new System.Windows.Forms.Panel();
            this.listBox_pairs = new System.Windows.Forms.ListBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton_Unidirectional = new System.Windows.Forms.RadioButton();
            this.radioButton_Bidirectional = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_up_down = new System.Windows.Forms.Panel();
            this.button_down = new System.Windows.Forms.Button();
            this.button_up = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_left.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel_sel_button.SuspendLayout();
            this.panel_pairs.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_up_down.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.treeView_left);
            this.panel_left.Controls.Add(this.label1);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_left.Location = new System.Drawing.Point(3, 3);
            this.panel_left.Name = "panel_left";
            this.panel_left.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_left.Size = new System.Drawing.Size(154, 540);
            this.panel_left.TabIndex = 11;
            // 
            // treeView_left
            // 
            this.treeView_left.CheckBoxes = true;
            this.treeView_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_left.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.treeView_left.Location = new System.Drawing.Point(0, 26);
            this.treeView_left.Name = "treeView_left";
            this.treeView_left.Size = new System.Drawing.Size(152, 514);
            this.treeView_left.TabIndex = 2;
            this.treeView_left.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Ports";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.treeView_right);
            this.panel_right.Controls.Add(this.label2);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right.Location = new System.Drawing.Point(183, 3);
            this.panel_right.Name = "panel_right";
            this.panel_right.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel_right.Size = new System.Drawing.Size(154, 540);
            this.panel_right.TabIndex = 12;
            // 
            // treeView_right
            // 
            this.treeView_right.CheckBoxes = true;
            this.treeView_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_right.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.treeView_right.Location = new System.Drawing.Point(2, 26);
            this.treeView_right.Name = "treeView_right";
            this.treeView_right.Size = new System.Drawing.Size(152, 514);
            this.treeView_right.TabIndex = 3;
            this.treeView_right.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "Destination Ports";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_sel_button
            // 
            this.panel_sel_button.Controls.Add(this.button_to_right);
            this.panel_sel_button.Controls.Add(this.button_to_left);
            this.panel_sel_button.Controls.Add(this.button_remove_all);
            this.panel_sel_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_sel_button.Location = new System.Drawing.Point(343, 3);
            this.panel_sel_button.Name = "panel_sel_button";
            this.panel_sel_button.Size = new System.Drawing.Size(69, 540);
            this.panel_sel_button.TabIndex = 14;
            // 
            // button_to_right
            // 
            this.button_to_right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_right.Location = new System.Drawing.Point(9, 167);
            this.button_to_right.Name = "button_to_right";
            this.button_to_right.Size = new System.Drawing.Size(50, 27);
            this.button_to_right.TabIndex = 5;
            this.button_to_right.Text = ">";
            this.button_to_right.UseVisualStyleBackColor = true;
            this.button_to_right.Click += new System.EventHandler(this.button_to_right_Click);
            // 
            // button_to_left
            // 
            this.button_to_left.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_left.Location = new System.Drawing.Point(9, 203);
            this.button_to_left.Name = "button_to_left";
            this.button_to_left.Size = new System.Drawing.Size(50, 27);
            this.button_to_left.TabIndex = 6;
            this.button_to_left.Text = "<";
            this.button_to_left.UseVisualStyleBackColor = true;
            this.button_to_left.Click += new System.EventHandler(this.button_to_left_Click);
            // 
            // button_remove_all
            // 
            this.button_remove_all.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_remove_all.Location = new System.Drawing.Point(9, 241);
            this.button_remove_all.Name = "button_remove_all";
            this.button_remove_all.Size = new System.Drawing.Size(50, 27);
            this.button_remove_all.TabIndex = 7;
            this.button_remove_all.Text = "<<";
            this.button_remove_all.UseVisualStyleBackColor = true;
            this.button_remove_all.Click += new System.EventHandler(this.button_remove_all_Click);
            // 
            // panel_pairs
            // 
            this.panel_pairs.Controls.Add(this.listBox_pairs);
            this.panel_pairs.Controls.Add(this.flowLayoutPanel1);
            this.panel_pairs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_pairs.Location = new System.Drawing.Point(418, 3);
            this.panel_pairs.Name = "panel_pairs";
            this.panel_pairs.Size = new System.Drawing.Size(360, 540);
            this.panel_pairs.TabIndex = 13;
            // 
            // listBox_pairs
            // 
            this.listBox_pairs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_pairs.FormattingEnabled = true;
            this.listBox_pairs.HorizontalScrollbar = true;
            this.listBox_pairs.IntegralHeight = false;
            this.listBox_pairs.ItemHeight = 14;
            this.listBox_pairs.Location = new System.Drawing.Point(0, 29);
            this.listBox_pairs.Name = "listBox_pairs";
            this.listBox_pairs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_pairs.Size = new System.Drawing.Size(360, 511);
            this.listBox_pairs.TabIndex = 3;
            this.listBox_pairs.SelectedIndexChanged += new System.EventHandler(this.listBox_pairs_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Unidirectional);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Bidirectional);
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(360, 29);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Pair";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "(";
            // 
            // radioButton_Unidirectional
            // 
            this.radioButton_Unidirectional.AutoSize = true;
            this.radioButton_Unidirectional.Checked = true;
            this.radioButton_Unidirectional.Location = new System.Drawing.Point(53, 3);
            this.radioButton_Unidirectional.Name = "radioButton_Unidirectional";
            this.radioButton_Unidirectional.Size = new System.Drawing.Size(97, 18);
            this.radioButton_Unidirectional.TabIndex = 4;
            this.radioButton_Unidirectional.TabStop = true;
            this.radioButton_Unidirectional.Text = "Unidirectional";
            this.radioButton_Unidirectional.UseVisualStyleBackColor = true;
            this.radioButton_Unidirectional.CheckedChanged += new System.EventHandler(this.OnDirectionChanged);
            // 
            // radioButton_Bidirectional
            // 
            this.radioButton_Bidirectional.AutoSize = true;
            this.radioButton_Bidirectional.Location = new System.Drawing.Point(156, 3);
            this.radioButton_Bidirectional.Name = "radioButton_Bidirectional";
            this.radioButton_Bidirectional.Size = new System.Drawing.Size(89, 18);
            this.radioButton_Bidirectional.TabIndex = 5;
            this.radioButton_Bidirectional.TabStop = true;
            this.radioButton_Bidirectional.Text = "Bidirectional";
            this.radioButton_Bidirectional.UseVisualStyleBackColor = true;
            this.radioButton_Bidirectional.CheckedChanged += new System.EventHandler(this.OnDirectionChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(251, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = ")";
            // 
            // panel_up_down
            // 
            this.panel_up_down.Controls.Add(this.button_down);
            this.panel_up_down.Controls.Add(this.button_up);
            this.panel_up_down.Location = new System.Drawing.Point(784, 3);
            this.panel_up_down.Name = "panel_up_down";
            this.panel_up_down.Size = new System.Drawing.Size(1, 506);
            this.panel_up_down.TabIndex = 15;
            // 
            // button_down
            // 
            this.button_down.Image = global::CommonUse.Forms.Properties.Resources.down;
            this.button_down.Location = new System.Drawing.Point(8, 62);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(27, 27);
            this.button_down.TabIndex = 0;
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // button_up
            // 
            this.button_up.Image = global::CommonUse.Forms.Properties.Resources.up;
            this.button_up.Location = new System.Drawing.Point(8, 28);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(27, 27);
            this.button_up.TabIndex = 0;
            this.button_up.UseVisualStyleBackColor = true;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.36448F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.36449F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.27103F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Controls.Add(this.panel_up_down, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_left, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_right, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_sel_button, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_pairs, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(783, 546);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // PortMapManyToManyTreeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 546);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "PortMapManyToManyTreeForm";
            this.Text = "PortMapCustomForm";
            this.panel_left.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_sel_button.ResumeLayout(false);
            this.panel_pairs.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel_up_down.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
