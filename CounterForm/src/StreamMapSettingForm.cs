/*
 * Lets the user map transmit streams to receive streams across ports and edit that mapping in a
 * dialog. Host code registers ports with AddPort, fills each port's stream lists with SetTxStream
 * and SetRxStream, loads existing mappings with SetPairs and reads them back with GetPairs. Two
 * checkbox trees show the tx and rx streams of each port, and a list box shows the pairs. Every
 * user action changes Port and Pair state, sets update flags, and then calls TransferDataToWindow,
 * which redraws only the flagged parts. Pairing an rx stream hides it from the right tree until
 * that pair is removed. Ports are kept in a SortedList by uid, and that order decides how manual,
 * neighbour and rotate pairing match streams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace CounterForm
{
    /// <summary>
    /// The ports and pairs fields are the model. TransferDataToWindow redraws the trees and the
    /// list box from them, and the control event handlers write the user's changes back into the
    /// model before asking for a redraw.
    /// </summary>
    public class StreamMapSettingForm : Form
    {
        
        /// <summary>
        /// One tx or rx stream of a port. uid holds the owning port's uid, so streams of one port
        /// share it and differ only by index. DelPort, GetPairs and CanSetPair all compare stream
        /// uids with port uids on this basis.
        /// </summary>
        public class Stream
        {
            /// <summary>
            /// Used as the stream's tree node text and as the tail of ToString. FindPairInPairList
            /// compares pairs through that text, so the condition takes part in pair equality.
            /// </summary>
            public string condition; // (port-1 sched)
            public uint uid; // encodeUid(cid, bid, pid)
            /// <summary>
            /// Mirrors the stream's checkbox in its tree. GetAllSelTxStreams and GetAllSelRxStreams
            /// collect the streams with this flag set, and manual pairing uses what they return.
            /// </summary>
            public bool check = false;
            /// <summary>
            /// Must equal the stream's position in its port's tx_scnt or rx_scnt. SetTxCheck,
            /// SetRxCheck and SetRxVisible address the list by this value, and an out-of-range
            /// value makes them do nothing.
            /// </summary>
            public int index = -1; // check or visible index
            /// <summary>
            /// When false, the redraw removes the stream's node from its tree. An rx stream that
            /// belongs to a pair is kept false until the pair is removed.
            /// </summary>
            public bool visible = true;
            /// <summary>
            /// Gives the decoded port triple followed by the condition, for example "( 1, 2, 3 ) -
            /// text". The list box shows this text, and pairs are matched by it.
            /// </summary>
            public override string ToString()
            {
                ushort cid; byte bid, pid;
                CommonUse.PortBase.decodeUid(uid, out cid, out bid, out pid);
                return string.Format("( {0}, {1}, {2} ) - {3}", cid, bid, pid, condition);
            }
            /// <summary>
            /// Recomputed on every access from uid and index. If index changes after a node has
            /// been created, FindNode no longer matches that node.
            /// </summary>
            public UInt64 StreamID
            {
                get
                {
                    // The uid goes to bits 16..47 and the index to bits 0..15. For example, uid
                    // 0x00010203 with index 5 gives 0x0000000102030005. An index of -1 becomes
                    // 0xFFFF. Tree nodes are matched and sorted by this value, so two streams of
                    // one port must not share an index.
                    return (((UInt64)this.uid) << 16 & 0x0000FFFFFFFF0000) | (((UInt64)this.index) & 0x000000000000FFFF);
                }
            }
        }
        /// <summary>
        /// A port with its tx and rx stream lists and four per-direction flags. tx_check and
        /// rx_check mirror the port node's checkbox, and tx_visible and rx_visible decide whether
        /// the port node exists at all. The Update methods recompute these flags from the streams
        /// after a single stream changes.
        /// </summary>
        private class Port : CommonUse.PortBase
        {
            /// <summary>
            /// A stream's position in this list is the index that SetTxCheck and SetTxVisible take.
            /// It is also the order in which the automatic pairing methods match streams.
            /// </summary>
            public List<Stream> tx_scnt = new List<Stream>();
            public List<Stream> rx_scnt = new List<Stream>();
            /// <summary>
            /// Starts true, so a port that is redrawn before SetTxStream runs shows as checked.
            /// SetTxStream and Reset set it back to false.
            /// </summary>
            public bool tx_check = true;
            public bool rx_check = true;
            /// <summary>
            /// When false, ShowTxStream removes the port node together with all of its stream
            /// nodes.
            /// </summary>
            public bool tx_visible = true;
            public bool rx_visible = true;
            /// <summary>
            /// Returns the tx side to the state it has right after SetTxStream: no stream checked
            /// and every stream visible.
            /// </summary>
            public void ResetTx()
            {
                this.SetAllTxCheck (false);
                this.SetAllTxVisible(true);
            }
            public void ResetRx()
            {
                this.SetAllRxCheck (false);
                this.SetAllRxVisible(true);
            }
            /// <summary>
            /// Called by ResetPair for every port after the pair list is cleared, so rx streams
            /// that pairs had hidden come back.
            /// </summary>
            public void Reset()
            {
                this.ResetTx();
                this.ResetRx();
            }
            /// <summary>
            /// Driven by a click on the port node. It sets the flag directly instead of recomputing
            /// it, so checking a port with no streams still leaves tx_check true.
            /// </summary>
            public void SetAllTxCheck(bool check)
            {
                this.tx_check = check;
                foreach (Stream stream in this.tx_scnt) stream.check = check;
            }
            /// <summary>
            /// Hidden rx streams stay unchecked, so ticking a port node cannot select an rx stream
            /// that is already in a pair. The port flag still takes the given value even when every
            /// stream is hidden.
            /// </summary>
            public void SetAllRxCheck(bool check)
            {
                this.rx_check = check;
                foreach (Stream stream in this.rx_scnt) stream.check = check && stream.visible;
            }
            /// <summary>
            /// The parameter is a visibility value despite its name.
            /// </summary>
            public void SetAllTxVisible(bool check)
            {
                this.tx_visible = check;
                foreach (Stream stream in this.tx_scnt) stream.visible = check;
            }
            public void SetAllRxVisible(bool check)
            {
                this.rx_visible = check;
                foreach (Stream stream in this.rx_scnt) stream.visible = check;
            }
            /// <summary>
            /// Changes one stream, found by its list position, and then recomputes tx_check from
            /// all streams so that the port node follows its children.
            /// </summary>
            public void SetTxCheck(int index, bool check)
            {
                // Out-of-range indexes are ignored.
                if (index < 0 || index > this.tx_scnt.Count - 1) return;
                this.tx_scnt[index].check = check;
                this.UpdateTxCheck();
            }
            /// <summary>
            /// Rx counterpart of SetTxCheck. The pairing code also calls it with false to uncheck
            /// an rx stream as it enters a pair.
            /// </summary>
            public void SetRxCheck(int index, bool check)
            {
                if (index < 0 || index > this.rx_scnt.Count - 1) return;
                this.rx_scnt[index].check = check;
                this.UpdateRxCheck();
            }
            /// <summary>
            /// Recomputes tx_visible afterwards, so hiding the last visible stream removes the port
            /// node on the next redraw.
            /// </summary>
            public void SetTxVisible(int index, bool visible)
            {
                if (index < 0 || index > this.tx_scnt.Count - 1) return;
                this.tx_scnt[index].visible = visible;
                this.UpdateTxVisible();
            }
            /// <summary>
            /// Called with false when an rx stream enters a pair and with true when that pair is
            /// removed. Through UpdateRxVisible, the port node disappears once all of its rx
            /// streams are paired.
            /// </summary>
            public void SetRxVisible(int index, bool visible)
            {
                if (index < 0 || index > this.rx_scnt.Count - 1) return;
                this.rx_scnt[index].visible = visible;
                this.UpdateRxVisible();
            }
            public void UpdateTxCheck()
            {
                // True when any tx stream is checked. An empty list gives false.
                this.tx_check = false;
                foreach (Stream stream in this.tx_scnt)
                {
                    if (stream.check)
                    {
                        this.tx_check = true;
                        break;
                    }
                }
            }
            /// <summary>
            /// Rx counterpart of UpdateTxCheck.
            /// </summary>
            public void UpdateRxCheck()
            {
                this.rx_check = false;
                foreach (Stream stream in this.rx_scnt)
                {
                    if (stream.check)
                    {
                        this.rx_check = true;
                        break;
                    }
                }
            }
            public void UpdateTxVisible()
            {
                // True when any tx stream is visible. An empty list gives false, which removes the
                // port's node.
                this.tx_visible = false;
                foreach (Stream stream in this.tx_scnt)
                {
                    if (stream.visible)
                    {
                        this.tx_visible = true;
                        break;
                    }
                }
            }
            /// <summary>
            /// Rx counterpart of UpdateTxVisible. A port whose rx streams are all in pairs leaves
            /// the right tree.
            /// </summary>
            public void UpdateRxVisible()
            {
                this.rx_visible = false;
                foreach (Stream stream in this.rx_scnt)
                {
                    if (stream.visible)
                    {
                        this.rx_visible = true;
                        break;
                    }
                }
            }
            /// <summary>
            /// The list keeps references to the caller's Stream objects. Later check and visibility
            /// changes are therefore made on those same objects.
            /// </summary>
            public void SetTxStream(Stream[] tx_streams)
            {
                // Clearing first makes a repeated call replace the streams instead of appending to
                // them.
                this.tx_scnt.Clear();
                this.tx_scnt.AddRange(tx_streams);
                // New streams start unchecked and visible.
                this.SetAllTxCheck ( false);
                this.SetAllTxVisible(true);
            }
            /// <summary>
            /// Same as SetTxStream for rx. SetAllRxCheck reads each stream's visible flag, but
            /// because it is passed false here, every stream ends up unchecked whatever that flag
            /// holds.
            /// </summary>
            public void SetRxStream(Stream[] rx_streams)
            {
                this.rx_scnt.Clear();
                this.rx_scnt.AddRange(rx_streams);
                this.SetAllRxCheck(false);
                this.SetAllRxVisible(true);
            }
        }
        /// <summary>
        /// Maps one tx stream to one rx stream. selected mirrors the list box selection and is
        /// rebuilt by listBox_pair_SelectedIndexChanged each time that selection changes.
        /// </summary>
        public class Pair
        {
            public Stream tx_stream;
            public Stream rx_stream;
            public bool selected;
            /// <summary>
            /// Leaves both streams null. AddToPairList fills them with the ports' own Stream
            /// objects right after construction.
            /// </summary>
            public Pair()
            {

            }
            /// <summary>
            /// Builds fresh Stream objects that are not in any port's lists. SetPairs and DelPort
            /// therefore find the matching port stream by uid and index, not by reference.
            /// </summary>
            public Pair(string tx_condition, uint tx_port_uid, int tx_index, string rx_condition, uint rx_port_uid, int rx_index)
            {
                this.tx_stream = new Stream();
                this.rx_stream = new Stream();
                this.tx_stream.condition = tx_condition;
                this.tx_stream.uid = tx_port_uid;
                this.tx_stream.index = tx_index;
                this.rx_stream.condition = rx_condition;
                this.rx_stream.uid = rx_port_uid;
                this.rx_stream.index = rx_index;
            }
            /// <summary>
            /// This text is both what the list box displays and the key that FindPairInPairList and
            /// the list box handler use to match pairs.
            /// </summary>
            public override string ToString()
            {
                return this.tx_stream.ToString() + " -> " + this.rx_stream.ToString();
            }
            public UInt64 PairID()
            {
                // Packs four 16-bit fields, highest first: tx uid, tx index, rx uid, rx index.
                // Only the low 16 bits of each take part, so uids that differ only above bit 15
                // give the same ID. For example, tx uid 0x00010203 with index 5 and rx uid
                // 0x00010204 with index 7 gives 0x0203000502040007. Convert.ToUInt64 throws
                // OverflowException on a negative index, so both streams must have index >= 0.
                return (((UInt64)this.tx_stream.uid & 0x000000000000FFFF) << 48 & 0xFFFF000000000000) |
                    ((((UInt64)Convert.ToUInt64(this.tx_stream.index))&0x00000000FFFFFFFF) << 32 & 0x0000FFFFFFFF0000) |
                    (((UInt64)this.rx_stream.uid & 0x000000000000FFFF) << 16 & 0x00000000FFFF0000) |
                    ((UInt64)Convert.ToUInt64(this.rx_stream.index) & 0x000000000000FFFF);
            }
        }
        /// <summary>
        /// Orders pairs by PairID, which sorts them by tx uid, then tx index, then rx uid, then rx
        /// index.
        /// </summary>
        public class PairCompare : IComparer<Pair>
        {
            /// <summary>
            /// List.Sort calls this after additions, so the pair list, and through ShowPairs the
            /// list box, follow PairID order.
            /// </summary>
            public int Compare(Pair tx, Pair ty)
            {
                // A null on either side counts as equal.
                if (tx == null || ty == null) return 0;
                if (tx.PairID() < ty.PairID())
                {
                    return -1;
                }
                else if (tx.PairID() == ty.PairID())
                {
                    return 0;
                }
                else if (tx.PairID() > ty.PairID())
                {
                    return 1;
                }
                // Not reached in practice, because less, equal and greater cover every pair of
                // UInt64 values.
                return 0;
            }
        }
        /// <summary>
        /// Installed on both trees in the constructor, so port and stream nodes are ordered by uid
        /// and StreamID rather than by the order they were added.
        /// </summary>
        public class TreeNodeSorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                // Ports are ordered by uid and streams by StreamID. A port compared with a stream
                // counts as equal.
                TreeNode ttx = x as TreeNode;
                TreeNode tty = y as TreeNode;
                // AddNode sets every Tag to a Port or a Stream. For each node one of these two
                // casts succeeds and the other leaves its local null.
                Port px = ttx.Tag as Port;
                Port py = tty.Tag as Port;
                Stream sx = ttx.Tag as Stream;
                Stream sy = tty.Tag as Stream;
                if (px != null && py != null)
                {
                    if (px.uid < py.uid)
                    {
                        return -1;
                    }
                    else if (px.uid == py.uid)
                    {
                        return 0;
                    }
                    else if (px.uid > py.uid)
                    {
                        return 1;
                    }
                }
                if (sx != null && sy != null)
                {
                    if (sx.StreamID < sy.StreamID)
                    {
                        return -1;
                    }
                    else if (sx.StreamID == sy.StreamID)
                    {
                        return 0;
                    }
                    else if (sx.StreamID > sy.StreamID)
                    {
                        return 1;
                    }
                }
                // Reached when one node holds a Port and the other a Stream. Siblings in these
                // trees always share a tag type, since ports sit at the top and streams beneath
                // them.
                return 0;
            }
        }
        /// <summary>
        /// SortedList keeps keys ascending. Keys and Values are therefore in uid order, which
        /// defines the "previous" and "neighbour" ports and the order of checked streams.
        /// </summary>
        SortedList<uint, Port> ports = new SortedList<uint, Port>();
        /// <summary>
        /// Sorted by PairCompare after each batch of additions. ShowPairs rebuilds the list box
        /// from it, and GetPairs returns its contents.
        /// </summary>
        List<Pair> pairs = new List<Pair>();

        /// <summary>
        /// Each flag selects one part of TransferDataToWindow and is cleared only there, after that
        /// part has been redrawn.
        /// </summary>
        bool update_tx_stream = true; // ui need update when true
        bool update_rx_stream = true; // ui need update when true
        bool update_pairs = true; // ui need update when true
        bool update_ui = true; // ui need update when true
        /// <summary>
        /// Draws the empty views once. update_ui is still true from its initializer, so UpdateUI
        /// runs too, and with no ports, no pairs and no checked streams every pairing button starts
        /// disabled.
        /// </summary>
        public StreamMapSettingForm()
        {
            this.InitializeComponent();
            // The sorters are set before the first fill so that nodes are ordered from the start.
            this.treeView_left.TreeViewNodeSorter = new TreeNodeSorter();
            this.treeView_right.TreeViewNodeSorter = new TreeNodeSorter();
            this.update_tx_stream = true;
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.TransferDataToWindow();
            // Runs after InitializeComponent and the first fill, so all controls exist by the time
            // it is called.
            CommonUse.Language.LanguageManage.ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.ENGLISH,
                CommonUse.Language.LanguageManage.CurrentLanguageType, this);
        }
        public void AddPort(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;
            // A port already present is ignored. Adding a port sets no update flag, so nothing is
            // redrawn until a later change.
            if (this.ports.ContainsKey(uid))
            {
                return;
            }
            // A new Port is built from the given port's fields rather than keeping the caller's
            // object. Its stream lists stay empty until SetTxStream and SetRxStream fill them.
            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            this.ports.Add(port.uid, port);
        }
        /// <summary>
        /// The port's nodes are removed before the port leaves the table, because FindNode needs
        /// the Port object to match on.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            // An unknown uid is ignored. Otherwise every view and the buttons are redrawn.
            if (!this.ports.ContainsKey(uid))
            {
                return;
            }
            Port port = this.ports[uid];
            TreeNode node = this.FindNode(this.treeView_left.Nodes, port);
            if (node != null) this.treeView_left.Nodes.Remove(node);
            node = this.FindNode(this.treeView_right.Nodes, port);
            if (node != null) this.treeView_right.Nodes.Remove(node);
            this.ports.Remove(uid);
            // Before dropping the pairs that touch this port, their rx streams on other ports are
            // made visible again. An rx stream on the deleted port is skipped, because that port
            // is already gone from the table.
            foreach (Pair pair in this.pairs.FindAll(n => n.tx_stream.uid == uid || n.rx_stream.uid == uid))
            {
                if (this.ports.ContainsKey(pair.rx_stream.uid)) this.ports[pair.rx_stream.uid].SetRxVisible(pair.rx_stream.index, true);
            }
            // Removes exactly the set of pairs that the loop above walked.
            this.pairs.RemoveAll(n => n.tx_stream.uid == uid || n.rx_stream.uid == uid);
            this.update_tx_stream = true;
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        /// <summary>
        /// Unknown ports are ignored, so AddPort must run before streams are set for a port.
        /// </summary>
        public void SetTxStream(ushort cid, byte bid, byte pid, Stream[] tx_streams)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!this.ports.ContainsKey(uid))
            {
                return;
            }
            // The new streams replace the old ones, with every stream unchecked and visible. A
            // stream hidden by an existing pair becomes visible again.
            this.ports[uid].SetTxStream(tx_streams);
            this.update_tx_stream = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        public void SetRxStream(ushort cid, byte bid, byte pid, Stream[] rx_streams)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!this.ports.ContainsKey(uid))
            {
                return;
            }
            // As with tx, this reshows rx streams that are still in pairs.
            this.ports[uid].SetRxStream(rx_streams);
            this.update_rx_stream = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        /// <summary>
        /// Replaces the whole pair list. Rx streams hidden by the previous pair list stay hidden
        /// unless SetRxStream has reset them first, because clearing the list restores no
        /// visibility.
        /// </summary>
        public void SetPairs(Pair[] pairs) // when open device
        {
            this.pairs.Clear();
            foreach (Pair pair in pairs)
            {
                this.pairs.Add(pair);
                // Paired rx streams are unchecked and hidden, just as with manual pairing. Pairs
                // whose rx port is unknown are kept but hide nothing.
                if (this.ports.ContainsKey(pair.rx_stream.uid))
                {
                    Port port = this.ports[pair.rx_stream.uid];
                    port.SetRxCheck(pair.rx_stream.index, false);
                    port.SetRxVisible(pair.rx_stream.index, false);
                }
            }
            PairCompare comparer = new PairCompare();
            this.pairs.Sort(comparer);
            // Only the rx tree, the pair list and the buttons change here, so the tx tree flag is
            // left unset.
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        /// <summary>
        /// Returns a new array that holds the same Pair objects, so changing a returned Pair also
        /// changes the form's list.
        /// </summary>
        public Pair[] GetPairs() // get all pairs
        {
            return this.pairs.ToArray();
        }
        /// <summary>
        /// An unknown port gives an empty array rather than null.
        /// </summary>
        public Pair[] GetPairs(ushort cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            List<Pair> pairs = new List<Pair>();
            foreach (Pair pair in this.pairs)
            {
                // Pairs are selected by their rx port only.
                if (pair.rx_stream.uid == uid) pairs.Add(pair);
            }
            return pairs.ToArray();
        }
        /// <summary>
        /// Tag links the node back to its Port or Stream. FindNode, the sorter and both AfterCheck
        /// handlers depend on it. Name is set from the text but is not used for lookup here.
        /// </summary>
        TreeNode AddNode(string text, object tag, TreeNodeCollection Nodes)
        {
            TreeNode node = new TreeNode();
            node.Text = text;
            node.Tag = tag;
            node.Name = node.Text;
            node.ForeColor = System.Drawing.SystemColors.WindowText;
            node.BackColor = System.Drawing.SystemColors.Window;
            Nodes.Add(node);
            return node;
        }
        void ShowTxStream() // show all tx streams
        {
            // Setting Checked below raises AfterCheck. The handler is detached so a redraw cannot
            // call back into itself. Existing nodes are reused through FindNode, and only
            // visibility changes add or remove nodes.
            this.treeView_left.AfterCheck -= new TreeViewEventHandler(this.treeView_left_AfterCheck);
            foreach (Port port in this.ports.Values)
            {
                TreeNode port_node = FindNode(this.treeView_left.Nodes, port);
                if (port.tx_visible)
                {
                    if (port_node == null)
                    {
                        port_node = AddNode(CommonUse.Language.LanguageManage.L(port.PortName), port, this.treeView_left.Nodes);
                    }
                    if (port_node.Checked != port.tx_check) port_node.Checked = port.tx_check;
                }
                else
                {
                    if (port_node != null)
                    {
                        this.treeView_left.Nodes.Remove(port_node);
                        port_node = null;
                    }
                }
                if (port_node != null)
                {
                    // Each stream node is looked up by StreamID among this port node's children
                    // only.
                    foreach (Stream stream in port.tx_scnt)
                    {
                        TreeNode stream_node = FindNode(port_node.Nodes, stream);
                        if (stream.visible)
                        {
                            if (stream_node == null)
                            {
                                stream_node = AddNode(stream.condition, stream, port_node.Nodes);
                            }
                            if (stream_node.Checked != stream.check) stream_node.Checked = stream.check;
                        }
                        else
                        {
                            if (stream_node != null)
                            {
                                port_node.Nodes.Remove(stream_node);
                            }
                        }
                    }
                    // Expanded on every redraw, so a port the user collapsed opens again.
                    port_node.ExpandAll();
                }
            }
            this.treeView_left.AfterCheck += new TreeViewEventHandler(this.treeView_left_AfterCheck);
        }
        void ShowRxStream() // show all rx streams
        {
            // Detached for the same reason as in ShowTxStream.
            this.treeView_right.AfterCheck -= new TreeViewEventHandler(this.treeView_right_AfterCheck);
            foreach (Port port in this.ports.Values)
            {
                TreeNode port_node = FindNode(this.treeView_right.Nodes, port);
                if (port.rx_visible)
                {
                    if (port_node == null)
                    {
                        port_node = AddNode(CommonUse.Language.LanguageManage.L(port.PortName), port, this.treeView_right.Nodes);
                    }
                    if (port_node.Checked != port.rx_check) port_node.Checked = port.rx_check;
                }
                else
                {
                    if (port_node != null)
                    {
                        this.treeView_right.Nodes.Remove(port_node);
                        port_node = null;
                    }
                }
                if (port_node != null)
                {
                    // Paired rx streams have visible false, so their nodes are removed in this
                    // loop.
                    foreach (Stream stream in port.rx_scnt)
                    {
                        TreeNode stream_node = FindNode(port_node.Nodes, stream);
                        if (stream.visible)
                        {
                            if (stream_node == null)
                            {
                                stream_node = AddNode(stream.condition, stream, port_node.Nodes);
                            }
                            if (stream_node.Checked != stream.check) stream_node.Checked = stream.check;
                        }
                        else
                        {
                            if (stream_node != null)
                            {
                                port_node.Nodes.Remove(stream_node);
                            }
                        }
                    }
                    port_node.ExpandAll();
                }
            }
            this.treeView_right.AfterCheck += new TreeViewEventHandler(this.treeView_right_AfterCheck);
        }
        void ShowPairs() // show pairs in ListBox
        {
            // Remove and Insert would otherwise raise SelectedIndexChanged and reset the selected
            // flags midway. Every return path must re-attach the handler.
            this.listBox_pair.SelectedIndexChanged -= new EventHandler(this.listBox_pair_SelectedIndexChanged);
            for (int i = 0; i < this.listBox_pair.Items.Count; i++)
            {
                // Items are compared by text, not by reference. After a removal, i steps back so
                // the item that slid into slot i is still checked.
                Pair item_pair = this.listBox_pair.Items[i] as Pair;
                if (!this.FindPairInPairList(item_pair))
                {
                    this.listBox_pair.Items.Remove(item_pair);
                    i--;
                }
            }
            if (this.pairs.Count == 0)
            {
                this.listBox_pair.SelectedIndexChanged += new EventHandler(this.listBox_pair_SelectedIndexChanged);
                return;
            }
            // Inserting at i keeps the list box in the sorted order of pairs, provided the items
            // kept above are already in that order.
            for (int i = 0; i < this.pairs.Count; i++)
            {
                Pair pair = this.pairs[i];
                // FindString matches items that start with the given text, ignoring case. A pair
                // whose text begins with another pair's text is treated as already shown.
                if (this.listBox_pair.FindString(pair.ToString()) == -1)
                    this.listBox_pair.Items.Insert(i, pair);
            }
            this.listBox_pair.SelectedIndexChanged += new EventHandler(this.listBox_pair_SelectedIndexChanged);
        }
        /// <summary>
        /// CanSetPair depends on the stream check flags, so the buttons must be updated after any
        /// check change.
        /// </summary>
        void UpdateUI() // update buttons ...
        {
            this.button_to_right.Enabled = this.CanSetPair();
            this.button_to_left.Enabled = this.SomePairSelected();
            this.button_remove_all.Enabled = this.pairs.Count != 0;
            // Pairing and rotating need at least two ports.
            this.button_auto_pair.Enabled = this.ports.Count >= 2;
            this.button_rotate.Enabled = this.ports.Count >= 2;
        }

        /// <summary>
        /// 查找与制定 pair 相同的 pair 是否存在于 ListBox
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        bool FindPairInTree(Pair pair)
        {
            bool find_pair = false;
            if (pair == null) return find_pair;
            foreach (object o in this.listBox_pair.Items)
            {
                find_pair = Array.Exists(this.pairs.ToArray(), n => n.ToString() == pair.ToString());
                if (find_pair) break;
            }
            return find_pair;
        }

        /// <summary>
        /// 查找与制定 pair 相同的 pair 是否存在于点对配对表 this.pairs
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        bool FindPairInPairList(Pair pair) 
        {
            // Pairs count as equal when their text is equal, that is, the same ports and
            // conditions. Stream index is not compared.
            bool find_pair = false;
            if (pair == null) return find_pair;
            find_pair = Array.Exists(this.pairs.ToArray(), n => n.ToString() == pair.ToString());
            return find_pair;
        }
        /// <summary>
        /// 查找绑定指定 port 的 node
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        TreeNode FindNode(TreeNodeCollection nodes, Port port)
        {
            // Only Port-tagged nodes are matched or searched below.
            foreach (TreeNode node in nodes)
            {
                Port node_port = node.Tag as Port;
                if (node_port != null)
                {
                    if (node_port.uid == port.uid)
                    {
                        return node;
                    }
                    else
                    {
                        if (node.Nodes.Count > 0)
                        {
                            TreeNode tn = this.FindNode(node.Nodes, port);
                            if (tn != null) return tn;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 查找绑定指定 stream 的 node
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        TreeNode FindNode(TreeNodeCollection nodes, Stream stream)
        {
            // Streams are matched by StreamID, so a new Stream object with the same uid and index
            // reuses the existing node.
            foreach (TreeNode node in nodes)
            {
                Stream node_stream = node.Tag as Stream;
                if (node_stream != null)
                {
                    if (node_stream.StreamID == stream.StreamID)
                    {
                        return node;
                    }
                    else
                    {
                        if (node.Nodes.Count > 0)
                        {
                            TreeNode tn = this.FindNode(node.Nodes, stream);
                            if (tn != null) return tn;
                        }
                    }
                }
            }
            return null;
        }
        void UpdatePairs()
        {
            for (int i = 0; i < this.pairs.Count; i++)
            {
                if (Array.Exists(this.ports.Values.ToArray(), n => n.uid == this.pairs[i].tx_stream.uid))
                {
                    this.pairs.RemoveAt(i);
                    i--;
                    continue;
                }
                if (Array.Exists(this.ports.Values.ToArray(), n => n.uid == this.pairs[i].rx_stream.uid))
                {
                    this.pairs.RemoveAt(i);
                    i--;
                    continue;
                }
            }
        }

        /// <summary>
        /// 更新叶结点 check
        /// </summary>
        /// <param name="Nodes">叶结点</param>
        void UpdateTxTree(TreeNodeCollection Nodes) 
        {
            // Setting Checked raises AfterCheck, so the handler has to be detached while this
            // runs.
            foreach (TreeNode node in Nodes)
            {
                Port port = node.Tag as Port;
                if (port != null)
                {
                    if (node.Checked != port.tx_check) node.Checked = port.tx_check;
                }
                Stream stream = node.Tag as Stream;
                if (stream != null)
                {
                    if (node.Checked != stream.check) node.Checked = stream.check;
                }
                // Recurses into every node's children, so the whole subtree below the given
                // collection is refreshed from the model.
                this.UpdateTxTree(node.Nodes);
            }
        }

        /// <summary>
        /// 更新叶结点 check
        /// </summary>
        /// <param name="Nodes">叶结点</param>
        void UpdateRxTree(TreeNodeCollection Nodes)
        {
            // Rx counterpart of UpdateTxTree. Port nodes are compared with rx_check instead of
            // tx_check.
            foreach (TreeNode node in Nodes)
            {
                Port port = node.Tag as Port;
                if (port != null)
                {
                    if (node.Checked != port.rx_check) node.Checked = port.rx_check;
                }
                Stream stream = node.Tag as Stream;
                if (stream != null)
                {
                    if (node.Checked != stream.check) node.Checked = stream.check;
                }
                this.UpdateRxTree(node.Nodes);
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        void TransferDataToWindow()
        {
            // Each part is redrawn only when its flag is set, and the flag is cleared afterwards.
            // Callers set the flags first and then call this method. The buttons go last because
            // UpdateUI reads the check state that the trees have just shown.
            if (this.update_tx_stream)
            {
                this.ShowTxStream();
                this.update_tx_stream = false;
            }
            if (this.update_rx_stream)
            {
                this.ShowRxStream();
                this.update_rx_stream = false;
            }
            if (this.update_pairs)
            {
                this.ShowPairs();
                this.update_pairs = false;
            }
            if (this.update_ui)
            {
                this.UpdateUI();
                this.update_ui = false;
            }
        }

        Port GetRotatePort(ushort cid, byte bid, byte pid)
        {
            // Ports are taken in ascending uid order, and each maps to the one before it, with the
            // first wrapping to the last. For example, [A, B, C] gives A->C, B->A, C->B. With a
            // single port, that port maps to itself.
            UInt32[] uids = this.ports.Keys.ToArray();
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            int index = Array.IndexOf(uids, uid);
            // An unknown port gives null, and the callers skip it.
            if (index == -1) return null;
            if (index == 0)
            {
                // to last
                return ports[uids[uids.Length-1]];
            }
            else
            {
                // to previous
                return ports[uids[index - 1]];
            }
        }
        Port GetPairPort(ushort cid, byte bid, byte pid)
        {
            // Index 0 goes with 1, 2 with 3, and so on. With five ports, index 4 has no partner
            // and null is returned.
            UInt32[] uids = this.ports.Keys.ToArray();
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            int index = Array.IndexOf(uids, uid);
            if (index == -1) return null;
            // Even positions look forward and odd positions look back, so the two ports of a
            // couple point at each other.
            if (index % 2 == 0) // odd
            {
                if (index + 1 >= uids.Length) return null;
                return ports[uids[index + 1]];
            }
            else // even
            {
                return ports[uids[index - 1]];
            }
        }
        
        /// <summary>
        /// Duplicates are detected by text, so a second pair with the same ports and conditions is
        /// dropped and its rx stream is left unchanged. Otherwise the rx stream is unchecked and
        /// hidden and the list is re-sorted. Callers pass streams taken from ports in the table, so
        /// the indexer finds the rx port.
        /// </summary>
        void AddToPairList(Stream tx, Stream rx)
        {
            Pair pair = new Pair();
            pair.tx_stream = tx;
            pair.rx_stream = rx;
            if (!this.FindPairInPairList(pair))
            {
                Port port = this.ports[pair.rx_stream.uid];
                port.SetRxCheck (pair.rx_stream.index, false);
                port.SetRxVisible(pair.rx_stream.index, false);
                this.pairs.Add(pair);
                PairCompare comparer = new PairCompare();
                this.pairs.Sort(comparer);
            }
        }
        /// <summary>
        /// Clears all pairs, then pairs each port's rx streams with the tx streams of its rotate
        /// port, position by position, up to the shorter list. For example, a port with 3 rx
        /// streams whose rotate port has 2 tx streams gets 2 pairs.
        /// </summary>
        void AddToPairs_Rotate()
        {
            this.ResetPair();
            foreach (Port port in this.ports.Values)
            {
                Port rotate_port = this.GetRotatePort(port.cid, port.bid, port.pid);
                if (rotate_port != null)
                {
                    for (int i = 0; i < port.rx_scnt.Count && i < rotate_port.tx_scnt.Count; i++)
                    {
                        Stream rx = port.rx_scnt[i];
                        Stream tx = rotate_port.tx_scnt[i];
                        this.AddToPairList(tx, rx);
                    }
                }
            }
        }
        /// <summary>
        /// Works like AddToPairs_Rotate, but each port takes its tx streams from its GetPairPort
        /// neighbour. With an odd number of ports, the last port gets no pairs.
        /// </summary>
        void AddToPairs_Pair()
        {
            this.ResetPair();
            foreach (Port port in this.ports.Values)
            {
                Port rotate_port = this.GetPairPort(port.cid, port.bid, port.pid);
                if (rotate_port != null)
                {
                    for (int i = 0; i < port.rx_scnt.Count && i < rotate_port.tx_scnt.Count; i++)
                    {
                        Stream rx = port.rx_scnt[i];
                        Stream tx = rotate_port.tx_scnt[i];
                        this.AddToPairList(tx, rx);
                    }
                }
            }
        }

        /// <summary>
        /// Every port is reset as well, so all streams become unchecked and visible, including the
        /// rx streams that pairs had hidden.
        /// </summary>
        void ResetPair()
        {
            this.pairs.Clear();
            foreach (Port port in this.ports.Values)
            {
                port.Reset();
            }
        }
        void RemoveSelectedPairss()
        {
            for (int i = 0; i < this.pairs.Count; i++)
            {
                Pair pair = this.pairs[i];
                if (pair.selected)
                {
                    // Capture the pair before RemoveAt, then step back so the next element is not
                    // skipped. Only visibility is restored, because the check was already cleared
                    // when the pair was added.
                    this.pairs.RemoveAt(i);
                    i--;

                    if (this.ports.ContainsKey(pair.rx_stream.uid))
                        this.ports[pair.rx_stream.uid].SetRxVisible(pair.rx_stream.index, true);
                }
            }
        }
        /// <summary>
        /// Walks the ports in ascending uid order and each port's list in order. This fixes the
        /// positions by which AddToPairs_User matches tx to rx.
        /// </summary>
        Stream[] GetAllSelTxStreams()
        {
            List<Stream> streams = new List<Stream>();
            foreach (Port port in this.ports.Values)
            {
                foreach (Stream stream in port.tx_scnt)
                {
                    if (stream.check) streams.Add(stream);
                }
            }
            return streams.ToArray();
        }
        /// <summary>
        /// Rx counterpart of GetAllSelTxStreams. An rx stream is unchecked at the moment it is
        /// paired.
        /// </summary>
        Stream[] GetAllSelRxStreams()
        {
            List<Stream> streams = new List<Stream>();
            foreach (Port port in this.ports.Values)
            {
                foreach (Stream stream in port.rx_scnt)
                {
                    if (stream.check) streams.Add(stream);
                }
            }
            return streams.ToArray();
        }
        void SetParentCheckByChild()
        {
            foreach (Port port in this.ports.Values)
            {
                // A port counts as checked when any of its streams is checked. An empty list gives
                // false.
                port.tx_check = Array.Exists(port.tx_scnt.ToArray(), n => n.check);
                port.rx_check = Array.Exists(port.rx_scnt.ToArray(), n => n.check);
            }
        }
        void AddToPairs_User()
        {
            // Both arrays run in port uid order and then in list order. The i-th checked tx stream
            // is paired with the i-th checked rx stream, and the surplus on the longer side is
            // dropped. For example, tx [a, b, c] and rx [x, y] give a->x and b->y.
            Stream[] tx_streams = this.GetAllSelTxStreams();
            Stream[] rx_streams = this.GetAllSelRxStreams();
            for (int i = 0; i < tx_streams.Length && i < rx_streams.Length; i++)
            {
                Stream tx = tx_streams[i];
                Stream rx = rx_streams[i];
                // A tx and an rx stream on the same port are not paired. The position still
                // advances, so that position yields no pair at all.
                if (tx.uid != rx.uid)
                {
                    this.AddToPairList(tx, rx);
                }
            }
        }
        /// <summary>
        /// 判断是否允许添加一对点对
        /// </summary>
        /// <returns></returns>
        bool CanSetPair()
        {
            // Needs at least one checked stream on each side and no port with checked streams on
            // both sides. For example, tx checked on port A and rx checked on ports A and B gives
            // false.
            Stream[] tx_streams = this.GetAllSelTxStreams();
            Stream[] rx_streams = this.GetAllSelRxStreams();
            if (tx_streams.Length == 0) return false;
            if (rx_streams.Length == 0) return false;
            foreach (Stream tx_stream in tx_streams)
            {
                if (Array.Exists(rx_streams, n => n.uid == tx_stream.uid))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 判断是否有选中的点对
        /// </summary>
        /// <returns></returns>
        bool SomePairSelected()
        {
            // Reads the selected flags that the list box handler rebuilds on every selection
            // change.
            foreach (Pair pair in this.pairs)
            {
                if (pair.selected) return true;
            }
            return false;
        }
        /// <summary>
        /// Runs only for user clicks during redraws, because ShowTxStream detaches this handler
        /// while it writes Checked.
        /// </summary>
        private void treeView_left_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.treeView_left.SelectedNode = e.Node;
            Port port = e.Node.Tag as Port;
            // A port node checks or unchecks all of its tx streams.
            if (port != null)
            {
                port.SetAllTxCheck(e.Node.Checked);
            }
            Stream stream = e.Node.Tag as Stream;
            // A stream node's parent is its port node. SetTxCheck also recomputes the port's own
            // flag.
            if (stream != null)
            {
                port = e.Node.Parent.Tag as Port;
                if (port != null)
                {
                    port.SetTxCheck(stream.index, e.Node.Checked);
                }
            }
            // The redraw pushes the new port and stream states back into the nodes.
            this.update_tx_stream = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        private void treeView_left_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
        private void treeView_right_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.treeView_right.SelectedNode = e.Node;
            Port port = e.Node.Tag as Port;
            if (port != null)
            {
                // Same as the tx side, for rx streams.
                port.SetAllRxCheck(e.Node.Checked);
            }
            Stream stream = e.Node.Tag as Stream;
            if (stream != null)
            {
                port = e.Node.Parent.Tag as Port;
                if (port != null)
                {
                    port.SetRxCheck(stream.index, e.Node.Checked);
                }
            }
            this.update_rx_stream = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        private void treeView_right_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// Tx checks stay set after pairing, so the same tx streams remain selected for the next
        /// pairing. The rx streams that were paired disappear from the right tree.
        /// </summary>
        private void button_to_right_Click(object sender, EventArgs e)
        {
            this.AddToPairs_User();
            this.update_tx_stream = true;
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        /// <summary>
        /// Removing the selected pairs brings their rx streams back into the right tree, still
        /// unchecked.
        /// </summary>
        private void button_to_left_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedPairss();
            this.update_tx_stream = true;
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        /// <summary>
        /// Clears every pair and resets every port, which unchecks all streams in both trees and
        /// shows them all again.
        /// </summary>
        private void button_remove_all_Click(object sender, EventArgs e)
        {
            this.ResetPair();
            this.update_tx_stream = true;
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        /// <summary>
        /// Replaces the whole pair list with neighbour pairs built by AddToPairs_Pair.
        /// </summary>
        private void button_auto_pair_Click(object sender, EventArgs e)
        {
            this.AddToPairs_Pair();
            this.update_tx_stream = true;
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        /// <summary>
        /// Replaces the whole pair list with rotated pairs built by AddToPairs_Rotate.
        /// </summary>
        private void button_rotate_Click(object sender, EventArgs e)
        {
            this.AddToPairs_Rotate();
            this.update_tx_stream = true;
            this.update_rx_stream = true;
            this.update_pairs = true;
            this.update_ui = true;
            this.TransferDataToWindow();
        }
        private void listBox_pair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection flags are rebuilt from the list box each time. Items are matched by
            // reference, or else by their text.
            foreach (Pair pair in this.pairs)
            {
                pair.selected = false;
            }
            foreach (object item in this.listBox_pair.SelectedItems)
            {
                Pair item_pair = item as Pair;
                if (item_pair != null)
                {
                    // Find by reference covers items that are the pair objects themselves.
                    // FindLast by text covers an item that is a different object with the same
                    // text.
                    Pair pair = this.pairs.Find(n => ReferenceEquals(n, item_pair)) ?? this.pairs.FindLast( n => n.ToString() == item_pair.ToString());
                    if (pair != null)
                    {
                        pair.selected = true;
                    }
                }
            }
            this.update_ui = true;
            this.TransferDataToWindow();

        }
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// The button also has DialogResult Cancel set in InitializeComponent and is the form's
        /// CancelButton, so Escape closes the form the same way.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Disposes the designer component container. The base Form disposes the child controls.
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
        /// Builds a four-column table holding the tx tree, the rx tree, a fixed 100-pixel button
        /// column and the pair list, above a bottom panel with Apply and Cancel. Both trees have
        /// checkboxes, the list box allows extended multi-selection, and the event handlers are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView_left = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView_right = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listBox_pair = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_to_right = new System.Windows.Forms.Button();
            this.button_to_left = new System.Windows.Forms.Button();
            this.button_remove_all = new System.Windows.Forms.Button();
            this.button_rotate = new System.Windows.Forms.Button();
            this.button_auto_pair = new System.Windows.Forms.Button();
            this.panel_buttons.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.button_cancel);
            this.panel_buttons.Controls.Add(this.button_ok);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttons.Location = new System.Drawing.Point(0, 463);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(840, 40);
            this.panel_buttons.TabIndex = 9;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(433, 7);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 27);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(326, 7);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.59184F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.59184F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.81633F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(840, 463);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView_left);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel1.Size = new System.Drawing.Size(212, 457);
            this.panel1.TabIndex = 11;
            // 
            // treeView_left
            // 
            this.treeView_left.CheckBoxes = true;
            this.treeView_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_left.Location = new System.Drawing.Point(0, 22);
            this.treeView_left.Name = "treeView_left";
            this.treeView_left.Size = new System.Drawing.Size(210, 435);
            this.treeView_left.TabIndex = 1;
            this.treeView_left.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_left_AfterCheck);
            this.treeView_left.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_left_AfterSelect);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tx Stream";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView_right);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(221, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(212, 457);
            this.panel2.TabIndex = 12;
            // 
            // treeView_right
            // 
            this.treeView_right.CheckBoxes = true;
            this.treeView_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_right.Location = new System.Drawing.Point(2, 22);
            this.treeView_right.Name = "treeView_right";
            this.treeView_right.Size = new System.Drawing.Size(210, 435);
            this.treeView_right.TabIndex = 2;
            this.treeView_right.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_right_AfterCheck);
            this.treeView_right.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_right_AfterSelect);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "Rx Stream";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listBox_pair);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(539, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(298, 457);
            this.panel3.TabIndex = 13;
            // 
            // listBox_pair
            // 
            this.listBox_pair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_pair.FormattingEnabled = true;
            this.listBox_pair.HorizontalScrollbar = true;
            this.listBox_pair.IntegralHeight = false;
            this.listBox_pair.ItemHeight = 14;
            this.listBox_pair.Location = new System.Drawing.Point(0, 22);
            this.listBox_pair.Name = "listBox_pair";
            this.listBox_pair.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_pair.Size = new System.Drawing.Size(298, 435);
            this.listBox_pair.TabIndex = 3;
            this.listBox_pair.SelectedIndexChanged += new System.EventHandler(this.listBox_pair_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(298, 22);
            this.label3.TabIndex = 2;
            this.label3.Text = "Stream Map";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_to_right);
            this.panel4.Controls.Add(this.button_to_left);
            this.panel4.Controls.Add(this.button_remove_all);
            this.panel4.Controls.Add(this.button_rotate);
            this.panel4.Controls.Add(this.button_auto_pair);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(439, 3);
            this.panel4.MinimumSize = new System.Drawing.Size(78, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 457);
            this.panel4.TabIndex = 14;
            // 
            // button_to_right
            // 
            this.button_to_right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_right.Location = new System.Drawing.Point(5, 140);
            this.button_to_right.Name = "button_to_right";
            this.button_to_right.Size = new System.Drawing.Size(84, 25);
            this.button_to_right.TabIndex = 5;
            this.button_to_right.Text = ">";
            this.button_to_right.UseVisualStyleBackColor = true;
            this.button_to_right.Click += new System.EventHandler(this.button_to_right_Click);
            // 
            // button_to_left
            // 
            this.button_to_left.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_left.Location = new System.Drawing.Point(5, 171);
            this.button_to_left.Name = "button_to_left";
            this.button_to_left.Size = new System.Drawing.Size(84, 25);
            this.button_to_left.TabIndex = 6;
            this.button_to_left.Text = "<";
            this.button_to_left.UseVisualStyleBackColor = true;
            this.button_to_left.Click += new System.EventHandler(this.button_to_left_Click);
            // 
            // button_remove_all
            // 
            this.button_remove_all.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_remove_all.Location = new System.Drawing.Point(5, 203);
            this.button_remove_all.Name = "button_remove_all";
            this.button_remove_all.Size = new System.Drawing.Size(84, 25);
            this.button_remove_all.TabIndex = 7;
            this.button_remove_all.Text = "<< Reset";
            this.button_remove_all.UseVisualStyleBackColor = true;
            this.button_remove_all.Click += new System.EventHandler(this.button_remove_all_Click);
            // 
            // button_rotate
            // 
            this.button_rotate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_rotate.Location = new System.Drawing.Point(5, 265);
            this.button_rotate.Name = "button_rotate";
            this.button_rotate.Size = new System.Drawing.Size(84, 25);
            this.button_rotate.TabIndex = 8;
            this.button_rotate.Text = "Rotate >";
            this.button_rotate.UseVisualStyleBackColor = true;
            this.button_rotate.Click += new System.EventHandler(this.button_rotate_Click);
            // 
            // button_auto_pair
            // 
            this.button_auto_pair.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_auto_pair.Location = new System.Drawing.Point(5, 234);
            this.button_auto_pair.Name = "button_auto_pair";
            this.button_auto_pair.Size = new System.Drawing.Size(84, 25);
            this.button_auto_pair.TabIndex = 9;
            this.button_auto_pair.Text = "Pair >";
            this.button_auto_pair.UseVisualStyleBackColor = true;
            this.button_auto_pair.Click += new System.EventHandler(this.button_auto_pair_Click);
            // 
            // StreamMapSettingForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(840, 503);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel_buttons);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "StreamMapSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Stream Map Setting";
            this.panel_buttons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null in this form, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_buttons;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Tx tree. The tags on its nodes are the Port and Stream objects held in the ports table.
        /// </summary>
        private System.Windows.Forms.TreeView treeView_left;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Rx tree. Its tags are the same Port objects as in the tx tree, together with their rx
        /// Stream objects.
        /// </summary>
        private System.Windows.Forms.TreeView treeView_right;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Its items are the Pair objects themselves, shown through Pair.ToString.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_pair;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button_to_right;
        private System.Windows.Forms.Button button_to_left;
        private System.Windows.Forms.Button button_remove_all;
        private System.Windows.Forms.Button button_rotate;
        private System.Windows.Forms.Button button_auto_pair;
    }
}
