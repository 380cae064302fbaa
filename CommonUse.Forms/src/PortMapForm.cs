/*
 * Lets a user build a port map: each added port is offered both in a source tree and in a
 * destination tree, and the user pairs one checked source with one checked destination, or has the
 * form pair ports automatically or in a ring. State lives in three lists (unpaired source ports,
 * unpaired destination ports, pairs). Each mutating method edits these lists, raises dirty flags
 * and calls TransferDataToWindow, which rebuilds just the views whose flags are set. Pairs are
 * matched by their display text rather than by reference, and pairing or unpairing posts selection
 * events followed by PortMapChanged to subscribers of EventHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using CommonUse;
using CommonUse.Controls;
using CommonUse.Language;
using FarPoint.Win.Spread;

namespace CommonUse.Forms
{
    public partial class PortMapForm : Form
    {
        public PortMapForm()
        {
            // The designer must create the tree views before Init can attach sorters to them.
            InitializeComponent();

            Init();
        }

        public void Init()
        {
            // Setting a sorter makes each tree keep its nodes ordered by NodeSorter as
            // ShowLeftPorts and ShowRightPorts add them.
            treeView_left.TreeViewNodeSorter = new NodeSorter();
            treeView_right.TreeViewNodeSorter = new NodeSorter();
        }

        /// <summary>
        /// Each value is cast to int and passed as the event code to CommonUseEventArgs.PostEvent,
        /// so reordering these members changes the codes that subscribers receive.
        /// </summary>
        public enum EventType
        {
            PortMapChanged,
            SelPort,
            UnselPort,
            SelPair,
            UnselPair
        }
        /// <summary>
        /// Raised through CommonUseEventArgs.PostEvent, never invoked directly; the event object is
        /// a PortBase for SelPort and UnselPort, a Pair for SelPair and UnselPair, and null for
        /// PortMapChanged.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// A directed mapping from a source port to a destination port, used both as a list box
        /// item and as the unit reported in SelPair and UnselPair events.
        /// </summary>
        public class Pair
        {
            public PortBase left_port;
            public PortBase right_port;

            public Pair()
            {
            }

            public Pair(PortBase left, PortBase right)
            {
                left_port = left;
                right_port = right;
            }

            /// <summary>
            /// This text is also the identity of a pair: FindPair, FindPairInPairs,
            /// DelPairFromPairList and the list box all compare pairs by it. Two pairs whose ports
            /// have the same localized names therefore count as equal, and a pair missing either
            /// port yields an empty string.
            /// </summary>
            public override string ToString()
            {
                string str = string.Empty;

                if (left_port == null || right_port == null)
                    return str;

                // For ports named "A" and "B" whose localized names are unchanged, this gives "A
                // -> B".
                str = string.Format("{0} -> {1}", LanguageManage.L(left_port.PortName), LanguageManage.L(right_port.PortName));

                return str;
            }
        }

        /// <summary>
        /// Every port known to the form, keyed by uid; AddPort uses it to reject duplicates and
        /// DelAllPorts enumerates it.
        /// </summary>
        private SortedDictionary<uint, PortBase> all_ports = new SortedDictionary<uint, PortBase>();
        private SortedDictionary<uint, PortBase> sel_ports = new SortedDictionary<uint, PortBase>();
        /// <summary>
        /// Ports not currently mapped as a source. A port may sit here and in right_ports at once,
        /// since AddPort puts each new port into both lists.
        /// </summary>
        private List<PortBase> left_ports = new List<PortBase>();
        private List<PortBase> right_ports = new List<PortBase>();
        /// <summary>
        /// Current mappings in display order; ShowPairPorts inserts list box items at the same
        /// indices.
        /// </summary>
        private List<Pair> pair_ports = new List<Pair>();

        /// <summary>
        /// The port whose node is checked in the source tree, or null; UpdateUI keeps at most one
        /// node per tree checked to match it.
        /// </summary>
        PortBase left_checked_port = null;
        PortBase right_checked_port = null;

        /// <summary>
        /// Dirty flags read by TransferDataToWindow, which refreshes each flagged view and then
        /// clears its flag, so a mutating method must set the flag for every view it changed before
        /// calling it.
        /// </summary>
        private bool update_left_ports = true;
        private bool update_right_ports = true;
        private bool update_pair_ports = true;
        private bool update_ui = true;

        public void AddPort(PortBase port)
        {
            if (port == null)
                return;

            // A port is rejected if its uid is already registered or if it already appears in any
            // list or pair, so adding the same port twice is a no-op.
            if (all_ports.ContainsKey(port.uid))
                return;

            if (FindPortInLeftPortList(port))
                return;

            if (FindPortInRightPortList(port))
                return;

            if (FindPortInSelPairs(port))
                return;

            all_ports.Add(port.uid, port);
            sel_ports.Add(port.uid, port);

            // A new port starts unpaired and can be picked either as a source or as a destination.
            AddToLeftPortsList(port);
            AddToRightPortsList(port);

            update_left_ports = true;
            update_right_ports = true;
            // Only the two trees are flagged here; the pair list and button states are left as
            // they were.
            TransferDataToWindow();
        }

        public void AddPorts(PortBase[] ports)
        {
            if (ports == null || ports.Length == 0)
                return;

            foreach (PortBase port in ports)
                AddPort(port);
        }

        /// <summary>
        /// Removes the port everywhere; if it was in a pair, the partner port of that pair is
        /// returned to its own unpaired list by DelFromPairList.
        /// </summary>
        public void DelPort(PortBase port)
        {
            if (port == null)
                return;

            if (!all_ports.ContainsKey(port.uid))
                return;

            DelPortFromLeftPortsList(port);
            DelPortFromRightPortsList(port);

            DelFromPairList(port);

            all_ports.Remove(port.uid);
            sel_ports.Remove(port.uid);

            // A checked reference to a deleted port is cleared so UpdateUI does not look for a
            // node that no longer exists.
            if (left_checked_port != null && left_checked_port.uid == port.uid)
                left_checked_port = null;
            if (right_checked_port != null && right_checked_port.uid == port.uid)
                right_checked_port = null;

            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;
            TransferDataToWindow();
        }

        public void DelPorts(PortBase[] ports)
        {
            if (ports == null || ports.Length == 0)
                return;

            foreach (PortBase port in ports)
                DelPort(port);
        }

        public void DelAllPorts()
        {
            // Copies the values first because DelPort removes entries from all_ports, and a
            // SortedDictionary cannot be modified while it is being enumerated.
            PortBase[] ports = all_ports.Values.ToArray();

            foreach (PortBase port in ports)
                DelPort(port);
        }

        /// <summary>
        /// Moves each pair's left port out of the source list and its right port out of the
        /// destination list and records the pair. No events are posted here; button_to_right_Click
        /// posts them after calling this method.
        /// </summary>
        public void AddPairs(Pair[] pairs)
        {
            if (pairs == null || pairs.Length == 0)
                return;

            List<PortBase> p_ports = new List<PortBase>();
            List<Pair> p_pairs = new List<Pair>();
            for (int i = 0; i < pairs.Length; i++)
            {
                Pair pair = pairs[i];
                PortBase left_port = pair.left_port;
                PortBase right_port = pair.right_port;

                if (FindPortInLeftPortList(left_port))
                    DelPortFromLeftPortsList(left_port);

                if (FindPortInRightPortList(right_port))
                    DelPortFromRightPortsList(right_port);

                if (!FindPortInSelPairs(left_port))
                    p_ports.Add(left_port);

                if (!FindPortInSelPairs(right_port))
                    p_ports.Add(right_port);

                p_pairs.Add(pair);

                // AddToPairPortsList skips null ports and pairs whose text already exists, so a
                // pair that is already mapped is not added twice.
                AddToPairPortsList(left_port, right_port);
            }

            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Undoes pairs: each pair that is still mapped returns its left port to the source list
        /// and its right port to the destination list, and then the lists, trees and events are
        /// updated.
        /// </summary>
        public void DelPairs(Pair[] pairs)
        {
            if (pairs == null || pairs.Length == 0)
                return;

            List<PortBase> p_ports = new List<PortBase>();
            List<Pair> p_pairs = new List<Pair>();

            foreach (Pair pair in pairs)
            {
                // Pairs not found by text are skipped, so stale or duplicate entries in the
                // argument add no events.
                if (!FindPair(pair))
                    continue;

                AddToLeftPortsList(pair.left_port);
                AddToRightPortsList(pair.right_port);

                DelPairFromPairList(pair);

                // A port is reported as unselected only if no remaining pair still uses it and it
                // has not been collected already; for example, undoing A -> B while B -> A stays
                // mapped reports neither A nor B.
                if (!FindPortInSelPairs(pair.left_port) && !p_ports.Exists(n => n.uid == pair.left_port.uid))
                    p_ports.Add(pair.left_port);

                if (!FindPortInSelPairs(pair.right_port) && !p_ports.Exists(n => n.uid == pair.right_port.uid))
                    p_ports.Add(pair.right_port);

                p_pairs.Add(pair);
            }

            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;
            TransferDataToWindow();

            // Events are posted only after the window has been refreshed, so handlers see the
            // updated trees and list; the order is UnselPort events, then UnselPair events, then
            // one PortMapChanged.
            foreach (PortBase port in p_ports)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.UnselPort, port, null, false);

            foreach (Pair pair in p_pairs)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.UnselPair, pair, null, false);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        public void DelAllPairs()
        {
            if (pair_ports.Count == 0)
                return;

            // Both checks are cleared before the pairs are removed so the UpdateUI pass inside
            // DelPairs leaves both trees unchecked.
            left_checked_port = null;
            right_checked_port = null;

            // A copy is passed because DelPairs removes items from pair_ports as it iterates.
            DelPairs(pair_ports.ToArray());
        }

        public Pair[] GetPairs()
        {
            return pair_ports.ToArray();
        }

        /// <summary>
        /// Collects the union by uid of the source and destination lists, source ports first; a
        /// port present in both lists appears once.
        /// </summary>
        public PortBase[] GetUnselPorts()
        {
            List<PortBase> ports = new List<PortBase>();

            foreach (var port in left_ports)
            {
                if (!ports.Exists(n => n.uid == port.uid))
                    ports.Add(port);
            }

            foreach (var port in right_ports)
            {
                if (!ports.Exists(n => n.uid == port.uid))
                    ports.Add(port);
            }

            PortBase[] sel_ports_arr = ports.ToArray();
            return sel_ports_arr;
        }

        /// <summary>
        /// Collects every port that takes part in a pair, on either side, each uid once, in pair
        /// order.
        /// </summary>
        public PortBase[] GetSelPorts()
        {
            List<PortBase> ports = new List<PortBase>();

            foreach (var pair in pair_ports)
            {
                if (!ports.Exists(n => n.uid == pair.left_port.uid))
                    ports.Add(pair.left_port);
                if (!ports.Exists(n => n.uid == pair.right_port.uid))
                    ports.Add(pair.right_port);
            }

            PortBase[] sel_ports_arr = ports.ToArray();
            return sel_ports_arr;
        }

        private void AddToLeftPortsList(PortBase port)
        {
            if (port == null)
                return;

            if (FindPortInLeftPortList(port))
                return;

            left_ports.Add(port);
        }

        private void DelPortFromLeftPortsList(PortBase port)
        {
            if (port == null)
                return;

            // Matching is by uid, so a different PortBase instance with the same uid still removes
            // the stored one.
            PortBase del_port = left_ports.Find(n => n.uid == port.uid);
            if (del_port == null)
                return;

            left_ports.Remove(del_port);
        }

        private void AddToRightPortsList(PortBase port)
        {
            if (port == null)
                return;

            if (FindPortInRightPortList(port))
                return;

            right_ports.Add(port);
        }

        private void DelPortFromRightPortsList(PortBase port)
        {
            if (port == null)
                return;

            PortBase del_port = right_ports.Find(n => n.uid == port.uid);
            if (del_port == null)
                return;

            right_ports.Remove(del_port);
        }

        /// <summary>
        /// Builds the pair first because duplicate detection compares display text through
        /// FindPair.
        /// </summary>
        private void AddToPairPortsList(PortBase left_port, PortBase right_port)
        {
            if (left_port == null)
                return;

            if (right_port == null)
                return;

            Pair pair = new Pair();
            pair.left_port = left_port;
            pair.right_port = right_port;

            if (FindPair(pair))
                return;

            pair_ports.Add(pair);
        }

        private void DelFromPairList(PortBase port)
        {
            if (port == null)
                return;

            // Only the first pair having the port on each side is found; the partner of a removed
            // pair goes back to its unpaired list so it can be mapped again.
            Pair left_pair = pair_ports.Find(n => n.left_port.uid == port.uid);
            Pair right_pair = pair_ports.Find(n => n.right_port.uid == port.uid);

            if (left_pair != null)
            {
                pair_ports.Remove(left_pair);

                AddToRightPortsList(left_pair.right_port);
            }

            if (right_pair != null)
            {
                pair_ports.Remove(right_pair);

                AddToLeftPortsList(right_pair.left_port);
            }
        }

        private void DelPairFromPairList(Pair pair)
        {
            if (pair == null)
                return;

            // Removal is by display text, so a Pair object taken from the list box or built anew
            // with the same port names still removes the stored entry.
            Pair del_pair = pair_ports.Find(n => n.ToString() == pair.ToString());
            if (del_pair == null)
                return;

            pair_ports.Remove(del_pair);
        }

        private bool FindPortInLeftPortList(PortBase port)
        {
            if (port == null)
                return false;

            bool b = left_ports.Exists(n => n.uid == port.uid);
            return b;
        }

        private bool FindPortInRightPortList(PortBase port)
        {
            if (port == null)
                return false;

            bool b = right_ports.Exists(n => n.uid == port.uid);
            return b;
        }

        private bool FindPortInSelPairs(PortBase port)
        {
            return FindPortInPairs(port, pair_ports);
        }

        private bool FindPortInPairs(PortBase port, List<Pair> pairs)
        {
            if (port == null)
                return false;

            // A port counts as used if it is on either side of any pair in the given list; a null
            // port is never found.
            bool left_b = pairs.Exists(n => n.left_port.uid == port.uid);
            bool right_b = pairs.Exists(n => n.right_port.uid == port.uid);
            return left_b || right_b;
        }

        private bool FindPairInPairs(Pair pair, List<Pair> pairs)
        {
            bool b = false;

            if (pair == null)
                return b;

            b = pairs.Exists(n => n.ToString() == pair.ToString());
            return b;
        }

        /// <summary>
        /// Returns true when pair_ports holds a pair with the same text as the given one. The test
        /// is made inside a loop over the list box items, so it runs, and can return true, only
        /// while the list box has at least one item.
        /// </summary>
        private bool FindPair(Pair pair)
        {
            bool b = false;

            if (pair == null)
                return b;

            foreach (var item in listBox_pair.Items)
            {
                Pair p = item as Pair;
                b = pair_ports.Exists(n => n.ToString() == pair.ToString());
                if (b)
                    break;
            }

            return b;
        }

        private Pair[] FindPair(PortBase port)
        {
            // Returns every pair that uses the port on either side, possibly none; port must not
            // be null because its uid is read directly.
            List<Pair> pairs = pair_ports.FindAll(n => n.left_port.uid == port.uid || n.right_port.uid == port.uid);
            return pairs.ToArray();
        }

        /// <summary>
        /// True if the port is anywhere in the form's unpaired lists or pairs, matched by uid.
        /// </summary>
        private bool FindPort(PortBase port)
        {
            bool b = FindPortInLeftPortList(port) || FindPortInRightPortList(port) ||
                     FindPortInSelPairs(port);
            return b;
        }

        private void ShowLeftPorts()
        {
            // AfterSelect is detached while nodes are removed and added so that selection changes
            // caused by the rebuild do not check nodes through treeView_left_AfterSelect.
            treeView_left.AfterSelect -= treeView_left_AfterSelect;

            // Removes nodes whose port has left the source list; the index steps back after each
            // removal because the next node shifts into the freed slot.
            for (int i = 0; i < treeView_left.Nodes.Count; i++)
            {
                TreeNode node = treeView_left.Nodes[i];
                PortBase port = node.Tag as PortBase;
                if (!FindPortInLeftPortList(port))
                {
                    treeView_left.Nodes.Remove(node);
                    i--;
                    continue;
                }
            }

            if (left_ports.Count == 0)
            {
                // The handler is reattached on this early exit too, or the tree would stop
                // responding to selection.
                treeView_left.AfterSelect += treeView_left_AfterSelect;
                return;
            }

            foreach (PortBase port in left_ports)
            {
                // Nodes are keyed by localized port name, so a port whose name already has a node
                // is not added again.
                if (treeView_left.Nodes.IndexOfKey(LanguageManage.L(port.PortName)) != -1)
                    continue;

                TreeNode node = new TreeNode();
                node.Text = LanguageManage.L(port.PortName);
                node.Tag = port;
                // The node Name doubles as the key used by IndexOfKey here and by ContainsKey in
                // UpdateUI.
                node.Name = node.Text;
                node.ForeColor = SystemColors.WindowText;
                node.BackColor = SystemColors.Window;
                treeView_left.Nodes.Add(node);
            }

            treeView_left.AfterSelect += treeView_left_AfterSelect;
        }

        /// <summary>
        /// Mirrors ShowLeftPorts for the destination tree and right_ports.
        /// </summary>
        private void ShowRightPorts()
        {
            treeView_right.AfterSelect -= treeView_right_AfterSelect;

            for(int i = 0; i < treeView_right.Nodes.Count; i ++)
            {
                TreeNode node = treeView_right.Nodes[i];
                PortBase port = node.Tag as PortBase;
                if (!FindPortInRightPortList(port))
                {
                    treeView_right.Nodes.Remove(node);
                    i--;
                    continue;
                }
            }

            if (right_ports.Count == 0)
            {
                treeView_right.AfterSelect += treeView_right_AfterSelect;
                return;
            }

            foreach (PortBase port in right_ports)
            {
                if (treeView_right.Nodes.IndexOfKey(LanguageManage.L(port.PortName)) != -1)
                    continue;

                TreeNode node = new TreeNode();
                node.Text = LanguageManage.L(port.PortName);
                node.Tag = port;
                node.Name = node.Text;
                node.ForeColor = SystemColors.WindowText;
                node.BackColor = SystemColors.Window;
                treeView_right.Nodes.Add(node);
            }

            treeView_right.AfterSelect += treeView_right_AfterSelect;
        }

        private void ShowPairPorts()
        {
            // Drops list box items whose text no longer matches any mapped pair, stepping the
            // index back after each removal.
            for (int i = 0; i < listBox_pair.Items.Count; i ++)
            {
                Pair p = listBox_pair.Items[i] as Pair;
                if (!FindPair(p))
                {
                    listBox_pair.Items.Remove(p);
                    i--;
                    continue;
                }
            }

            if (pair_ports.Count == 0)
                return;

            // Inserting at index i keeps the list box in pair_ports order; for pairs A -> B and C
            // -> D where only A -> B is shown, C -> D is inserted at index 1.
            for (int i = 0; i < pair_ports.Count; i ++)
            {
                Pair p = pair_ports[i];
                if (listBox_pair.FindStringExact(p.ToString()) != -1)
                    continue;

                listBox_pair.Items.Insert(i, p);
            }
        }

        private void UpdateUI()
        {
            // Both handlers are detached so that setting Checked below does not run
            // treeView_left_AfterCheck and overwrite left_checked_port.
            treeView_left.AfterCheck -= treeView_left_AfterCheck;
            treeView_left.AfterSelect -= treeView_left_AfterSelect;

            // Unchecking every node and then rechecking only the stored port gives single-choice
            // behaviour: checking a second node clears the first.
            foreach (TreeNode node in treeView_left.Nodes)
                node.Checked = false;

            if (left_checked_port != null)
            {
                if (treeView_left.Nodes.ContainsKey(LanguageManage.L(left_checked_port.PortName)))
                    treeView_left.Nodes[LanguageManage.L(left_checked_port.PortName)].Checked = true;
            }

            treeView_left.AfterCheck += treeView_left_AfterCheck;
            treeView_left.AfterSelect += treeView_left_AfterSelect;

            treeView_right.AfterCheck -= treeView_right_AfterCheck;
            treeView_right.AfterSelect -= treeView_right_AfterSelect;

            foreach (TreeNode node in treeView_right.Nodes)
                node.Checked = false;

            if (right_checked_port != null)
            {
                if (treeView_right.Nodes.ContainsKey(LanguageManage.L(right_checked_port.PortName)))
                    treeView_right.Nodes[LanguageManage.L(right_checked_port.PortName)].Checked = true;
            }

            treeView_right.AfterCheck += treeView_right_AfterCheck;
            treeView_right.AfterSelect += treeView_right_AfterSelect;

            // A pair can be made only from two checked ports with different uids, so a port cannot
            // be mapped onto itself from the trees.
            button_to_right.Enabled = (left_checked_port != null && right_checked_port != null && left_checked_port.uid != right_checked_port.uid);
            button_to_left.Enabled = listBox_pair.SelectedIndex != -1;
            // Reset is enabled while any pair is listed; the auto-pair and rotate buttons are
            // never disabled here.
            button_remove_all.Enabled = listBox_pair.Items.Count != 0;
        }

        /// <summary>
        /// Applies the dirty flags in a fixed order: trees first, then pairs, then check states and
        /// buttons, so UpdateUI sees the nodes and items just rebuilt.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_left_ports)
            {
                ShowLeftPorts();
                update_left_ports = false;
            }

            if (update_right_ports)
            {
                ShowRightPorts();
                update_right_ports = false;
            }

            if (update_pair_ports)
            {
                ShowPairPorts();
                update_pair_ports = false;
            }

            if (update_ui)
            {
                UpdateUI();
                update_ui = false;
            }
        }

        /// <summary>
        /// Turns the two checked ports into one pair, then posts SelPort for both ports, SelPair
        /// for the pair and finally PortMapChanged.
        /// </summary>
        private void button_to_right_Click(object sender, EventArgs e)
        {
            List<Pair> p_pairs = new List<Pair>();
            List<PortBase> p_ports = new List<PortBase>();

            if (left_checked_port != null && right_checked_port != null)
            {
                p_pairs.Add(new Pair(left_checked_port, right_checked_port));

                p_ports.Add(left_checked_port);
                p_ports.Add(right_checked_port);
            }

            // The checks are cleared before AddPairs so its UpdateUI pass leaves both trees
            // unchecked.
            left_checked_port = null;
            right_checked_port = null;

            // With no checked pair this passes an empty array, which AddPairs ignores, yet
            // PortMapChanged is still posted below.
            AddPairs(p_pairs.ToArray());

            treeView_left.SelectedNode = null;
            treeView_right.SelectedNode = null;

            foreach (PortBase port in p_ports)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SelPort, port, null, false);

            foreach (Pair pair in p_pairs)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SelPair, pair, null, false);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Passes the selected pairs to DelPairs, which skips any it cannot find and posts the
        /// unselect events.
        /// </summary>
        private void button_to_left_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListBox.SelectedObjectCollection items = listBox_pair.SelectedItems;

            List<Pair> pairs = new List<Pair>();
            foreach (object item in items)
            {
                Pair p = item as Pair;
                pairs.Add(p);
            }
            
            DelPairs(pairs.ToArray());
        }

        private void button_remove_all_Click(object sender, EventArgs e)
        {
            // A copy is passed because DelPairs removes items from pair_ports as it iterates.
            DelPairs(pair_ports.ToArray());
        }

        /// <summary>
        /// Discards all current pairs and pairs the gathered ports two at a time in both
        /// directions, then posts events describing the difference from the old map.
        /// </summary>
        private void button_auto_pair_Click(object sender, EventArgs e)
        {
            // Snapshot of the pairs before they are cleared, used below to work out which ports
            // and pairs are new or dropped.
            List<Pair> old_pairs = new List<Pair>();
            for (int i = 0; i < pair_ports.Count; i ++)
            {
                Pair pair = pair_ports[i];
                old_pairs.Add(pair);
            }

            // Passing true trims each unpaired list to an even count before the ports are
            // gathered.
            List<PortBase> p_ports = AddAllPortsToOneList(true);

            if (p_ports.Count < 2)
                return;

            // Pairs neighbours both ways; for sorted ports A, B, C, D this yields A -> B, B -> A,
            // C -> D and D -> C.
            for (int i = 0; i + 1 < p_ports.Count; i += 2)
            {
                AddToPairPortsList(p_ports[i], p_ports[i + 1]);
                AddToPairPortsList(p_ports[i + 1], p_ports[i]);
            }

            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;
            TransferDataToWindow();

            // The four diffs compare the new pair_ports with old_pairs: ports by uid on either
            // side, pairs by display text.
            List<PortBase> p_new_ports = new List<PortBase>();
            List<Pair> p_del_pairs = new List<Pair>();
            List<PortBase> p_del_ports = new List<PortBase>();
            List<Pair> p_new_pairs = new List<Pair>();
            for (int i = 0; i < pair_ports.Count; i ++)
            {
                Pair pair = pair_ports[i];
                PortBase left_port = pair.left_port;
                PortBase right_port = pair.right_port;
                if (!FindPortInPairs(left_port, old_pairs))
                    p_new_ports.Add(left_port);
                if (!FindPortInPairs(right_port, old_pairs))
                    p_new_ports.Add(right_port);
            }
            for (int i = 0; i < old_pairs.Count; i++)
            {
                Pair pair = old_pairs[i];
                PortBase left_port = pair.left_port;
                PortBase right_port = pair.right_port;
                if (!FindPortInPairs(left_port, pair_ports))
                    p_del_ports.Add(left_port);
                if (!FindPortInPairs(right_port, pair_ports))
                    p_del_ports.Add(right_port);
            }

            for (int i = 0; i < pair_ports.Count; i ++)
            {
                Pair pair = pair_ports[i];
                if (!FindPairInPairs(pair, old_pairs))
                    p_new_pairs.Add(pair);
            }
            for (int i = 0; i < old_pairs.Count; i ++)
            {
                Pair pair = old_pairs[i];
                if (!FindPairInPairs(pair, pair_ports))
                    p_del_pairs.Add(pair);
            }

            // Events are posted in this order: SelPort, UnselPort, SelPair, UnselPair, then one
            // PortMapChanged.
            foreach (PortBase port in p_new_ports)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SelPort, port, null, false);

            foreach (PortBase port in p_del_ports)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.UnselPort, port, null, false);

            foreach (Pair pair in p_new_pairs)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SelPair, pair, null, false);

            foreach (Pair pair in p_del_pairs)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.UnselPair, pair, null, false);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Discards all current pairs and chains the gathered ports into a ring, then posts events
        /// describing the difference from the old map.
        /// </summary>
        private void button_rotate_Click(object sender, EventArgs e)
        {
            List<Pair> old_pairs = new List<Pair>();
            for (int i = 0; i < pair_ports.Count; i++)
            {
                Pair pair = pair_ports[i];
                old_pairs.Add(pair);
            }


            // Passing false keeps every unpaired port, so an odd count still joins the ring.
            List<PortBase> p_ports = AddAllPortsToOneList(false);

            // With fewer than two ports no ring is possible; the gathered ports go back to both
            // unpaired lists and the trees are refreshed, with no events posted.
            if (p_ports.Count < 2)
            {
                foreach (PortBase port in p_ports)
                {
                    AddToLeftPortsList(port);
                    AddToRightPortsList(port);
                }

                update_left_ports = true;
                update_right_ports = true;
                update_pair_ports = true;
                update_ui = true;
                TransferDataToWindow();
                return;
            }

            // Each port maps to the next and the last wraps to the first; for A, B, C this yields
            // A -> B, B -> C and C -> A.
            for (int i = 0; i < p_ports.Count; i++)
            {
                if (i == (p_ports.Count - 1))
                    AddToPairPortsList(p_ports[i], p_ports[0]);
                else
                    AddToPairPortsList(p_ports[i], p_ports[i + 1]);
            }

            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;
            TransferDataToWindow();

            // Same diff as in button_auto_pair_Click: ports by uid, pairs by display text, against
            // the snapshot in old_pairs.
            List<PortBase> p_new_ports = new List<PortBase>();
            List<Pair> p_del_pairs = new List<Pair>();
            List<PortBase> p_del_ports = new List<PortBase>();
            List<Pair> p_new_pairs = new List<Pair>();
            for (int i = 0; i < pair_ports.Count; i++)
            {
                Pair pair = pair_ports[i];
                PortBase left_port = pair.left_port;
                PortBase right_port = pair.right_port;
                if (!FindPortInPairs(left_port, old_pairs))
                    p_new_ports.Add(left_port);
                if (!FindPortInPairs(right_port, old_pairs))
                    p_new_ports.Add(right_port);
            }
            for (int i = 0; i < old_pairs.Count; i++)
            {
                Pair pair = old_pairs[i];
                PortBase left_port = pair.left_port;
                PortBase right_port = pair.right_port;
                if (!FindPortInPairs(left_port, pair_ports))
                    p_del_ports.Add(left_port);
                if (!FindPortInPairs(right_port, pair_ports))
                    p_del_ports.Add(right_port);
            }

            for (int i = 0; i < pair_ports.Count; i++)
            {
                Pair pair = pair_ports[i];
                if (!FindPairInPairs(pair, old_pairs))
                    p_new_pairs.Add(pair);
            }
            for (int i = 0; i < old_pairs.Count; i++)
            {
                Pair pair = old_pairs[i];
                if (!FindPairInPairs(pair, pair_ports))
                    p_del_pairs.Add(pair);
            }

            foreach (PortBase port in p_new_ports)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SelPort, port, null, false);

            foreach (PortBase port in p_del_ports)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.UnselPort, port, null, false);

            foreach (Pair pair in p_new_pairs)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SelPair, pair, null, false);

            foreach (Pair pair in p_del_pairs)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.UnselPair, pair, null, false);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// 把所有端口放到一个端口列表里面(不重复，没有交集), must_be_even表示端口总数必须为偶数，否则删除最后一个端口
        /// </summary>
        private List<PortBase> AddAllPortsToOneList(bool must_be_even)
        {
            // Every pair is first broken up, returning its ports to the unpaired lists, so the
            // gathered list covers all known ports that are still in a list.
            foreach (Pair pair in pair_ports)
            {
                AddToLeftPortsList(pair.left_port);
                AddToRightPortsList(pair.right_port);
            }
            pair_ports.Clear();

            // Both lists are sorted with PortBase's default comparison so the gathered order does
            // not depend on the order in which ports were added or unpaired.
            left_ports.Sort();
            right_ports.Sort();

            List<PortBase> p_ports = new List<PortBase>();

            // Integer division drops an odd last entry: with 5 source ports cnt is 5 / 2 * 2 = 4,
            // so the fifth port stays unpaired in left_ports.
            int cnt = must_be_even ? left_ports.Count / 2 * 2 : left_ports.Count;
            for(int i = 0; i < cnt; i ++)
            {
                PortBase port = left_ports[i];
                if (p_ports.Exists(n => n.uid == port.uid))
                    continue;
                p_ports.Add(port);
            }

            cnt = must_be_even ? right_ports.Count / 2 * 2 : right_ports.Count;
            for (int i = 0; i < cnt; i++)
            {
                PortBase port = right_ports[i];
                // A port already taken from the source list is skipped, so a port held in both
                // lists is gathered once.
                if (p_ports.Exists(n => n.uid == port.uid))
                    continue;
                p_ports.Add(port);
            }

            // Gathered ports leave both unpaired lists, and a checked reference to any of them is
            // cleared so UpdateUI will not recheck a node that is gone.
            foreach(var port in p_ports)
            {
                if(FindPortInLeftPortList(port))
                {
                    DelPortFromLeftPortsList(port);

                    if (left_checked_port != null && port.uid == left_checked_port.uid)
                        left_checked_port = null;
                }

                if(FindPortInRightPortList(port))
                {
                    DelPortFromRightPortsList(port);

                    if (right_checked_port != null && port.uid == right_checked_port.uid)
                        right_checked_port = null;
                }
            }

            // The final sort fixes the order in which the callers pair neighbours.
            p_ports.Sort();
            return p_ports;
        }

        private void treeView_left_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Selecting the node keeps the highlight on the node whose check box was just clicked.
            treeView_left.SelectedNode = e.Node;

            if (e.Node.Checked)
            {
                // Unchecking any node clears the choice; checking stores its port, and UpdateUI
                // then unchecks every other node.
                left_checked_port = e.Node.Tag as PortBase;
            }
            else
                left_checked_port = null;

            update_ui = true;
            TransferDataToWindow();
        }

        private void treeView_left_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a node by click or keyboard checks it, which raises AfterCheck and so
            // records the port.
            e.Node.Checked = true;
        }

        /// <summary>
        /// Mirrors treeView_left_AfterCheck for the destination tree and right_checked_port.
        /// </summary>
        private void treeView_right_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeView_right.SelectedNode = e.Node;

            if (e.Node.Checked)
            {
                right_checked_port = e.Node.Tag as PortBase;
            }
            else
                right_checked_port = null;

            update_ui = true;
            TransferDataToWindow();
        }

        private void treeView_right_AfterSelect(object sender, TreeViewEventArgs e)
        {
            e.Node.Checked = true;
        }

        private void listBox_pair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of list box selection only affects the state of the unpair button, so just
            // the UI flag is set.
            update_ui = true;
            TransferDataToWindow();
        }

        private void listBox_pair_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = listBox_pair.IndexFromPoint(e.Location);

            // A double click unpairs whatever is selected in the list box, via the same path as
            // the "<" button.
            button_to_left_Click(listBox_pair, null);
        }
    }
}
