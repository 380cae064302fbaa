/*
 * Lets a user map source ports to destination ports in a WinForms form. Ports handed in through
 * AddPort appear in both a left and a right tree view. Checking one node on each side and pressing
 * the > button turns them into a Pair shown in the list box, and the < or Reset buttons break
 * pairs back up. The lists left_ports, right_ports and pair_ports hold the model; each public
 * method that changes them sets dirty flags and then calls TransferDataToWindow, which rebuilds
 * only the views whose flags are set. Changes made through DelPairs or the buttons are reported to
 * EventHandler subscribers via CommonUseEventArgs.PostEvent: per-port events first, then per-pair
 * events, then one PortMapChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse.Controls;
using CommonUse.Language;

namespace CommonUse.Forms {
    /// <summary>
    /// Src端口与Dest端口同时选择
    /// </summary>
    public class OnePairPortMapForm : Form {
        #region Public
        /// <summary>
        /// 端口的映射对
        /// </summary>
        public class Pair {
            /// <summary>
            /// 左端口
            /// </summary>
            public PortBase left_port; // 左端口

            /// <summary>
            /// 右端口
            /// </summary>
            public PortBase right_port; // 右端口

            /// <summary>
            /// 端口的映射对
            /// </summary>
            public Pair() {
            }

            /// <summary>
            /// 端口的映射对
            /// </summary>
            /// <param name="left">左端口</param>
            /// <param name="right">右端口</param>
            public Pair(PortBase left, PortBase right) {
                // There is no null check here: a Pair built with a null port renders as an empty
                // string, and AddToPairPortsList refuses to store such a pair.
                this.left_port = left;
                this.right_port = right;
            }

            /// <summary>
            /// 对象的字符串，一般用于显示
            /// </summary>
            public override string ToString() {
                // This text doubles as the pair's identity: FindPair, FindPairInPairs and
                // DelPairFromPairList compare pairs by this string. Two pairs whose ports localize
                // to the same names therefore count as the same pair.
                string str = string.Empty;
                // An incomplete pair renders as an empty string instead of reading PortName from a
                // null port.
                if (left_port == null || right_port == null) return str;

                // Example: ports named COM1 and COM2 give "COM1 -> COM2", each name first passed
                // through LanguageManage.L. The list box shows its Pair items through this text.
                str = string.Format("{0} -> {1}",
                    LanguageManage.L(left_port.PortName),
                    LanguageManage.L(right_port.PortName));
                return str;
            }
        }

        /// <summary>
        /// 事件类型
        /// </summary>
        public enum EventType {
            /// <summary>
            /// 端口映射关系改变
            /// </summary>
            PortMapChanged = 0,
            /// <summary>
            /// 选择端口
            /// </summary>
            SelPort,
            /// <summary>
            /// 取消选择端口
            /// </summary>
            UnselPort,
            /// <summary>
            /// 选择端口对
            /// </summary>
            SelPair,
            /// <summary>
            /// 取消选择端口对
            /// </summary>
            UnselPair,
        }

        //--
        /// <summary>
        /// 单个互相之间映射的端口
        /// </summary>
        public OnePairPortMapForm() {
            InitializeComponent();
            // Init must follow InitializeComponent, because it sets sorters on the tree views that
            // InitializeComponent creates.
            Init();
        } //function

        /// <summary>
        /// 对控件进行初始化
        /// </summary>
        public void Init() {
            //树结构
            treeView_left.TreeViewNodeSorter = new NodeSorter();
            // With a sorter set, node order on screen comes from NodeSorter rather than from the
            // order ShowLeftPorts and ShowRightPorts add nodes.
            treeView_right.TreeViewNodeSorter = new NodeSorter();
        } //function

        /// <summary>
        /// 获取未选择的端口
        /// </summary>
        public PortBase[] GetUnselPorts() {
            // Returns every port still listed on either side, deduplicated by uid. A paired port
            // can be included: pairing A->B removes A only from left_ports and B only from
            // right_ports, so A (still on the right) and B (still on the left) are both returned.
            List<PortBase> lst_port = new List<PortBase>();

            foreach (PortBase port in left_ports) {
                if (lst_port.Exists(n => n.uid == port.uid) == false)
                    lst_port.Add(port);
            } //foreach

            foreach (PortBase port in right_ports) {
                if (lst_port.Exists(n => n.uid == port.uid) == false)
                    lst_port.Add(port);
            } //foreach
            PortBase[] ret = lst_port.ToArray();
            return ret;
        } //function

        /// <summary>
        /// 获取已选择的端口
        /// </summary>
        public PortBase[] GetSelPorts() {
            // Collects every port that takes part in at least one pair, left side first,
            // deduplicated by uid. With pairs A->B and B->A, it returns A and B once each.
            List<PortBase> lst_port = new List<PortBase>();

            foreach (Pair pair in pair_ports) {
                if (lst_port.Exists(n => n.uid == pair.left_port.uid) == false)
                    lst_port.Add(pair.left_port);
                if (lst_port.Exists(n => n.uid == pair.right_port.uid) == false)
                    lst_port.Add(pair.right_port);
            } //ops

            PortBase[] ret = lst_port.ToArray();
            return ret;
        } //ops

        /// <summary>
        /// 终端有新设备加入，将终端增加进来
        /// </summary>
        public void AddPort(PortBase port) {
            // Duplicates are dropped by uid: a port already in all_ports, in either side list or
            // in any pair changes nothing, so calling AddPort twice with the same uid is a no-op.
            if (port == null) return;
            if (all_ports.ContainsKey(port.uid)) return;
            if (FindPortInLeftPortList(port)) return;
            if (FindPortInRightPortList(port)) return;
            if (FindPortInSelPairs(port)) return;

            // A new port goes into both side lists, so it can be picked as a source or as a
            // destination.
            all_ports.Add(port.uid, port);
            sel_ports.Add(port.uid, port);
            AddToLeftPortsList(port);
            AddToRightPortsList(port);

            // Only the two trees are marked for refresh. update_ui is not set here, so checkboxes
            // and button states are not recalculated by this call.
            update_left_ports = true;
            update_right_ports = true;
            TransferDataToWindow();
        } //function

        /// <summary>
        /// 终端有新设备加入，将终端增加进来
        /// </summary>
        public void AddPorts(PortBase[] ports) {
            // Null entries inside the array reach AddPort, which skips them.
            if (ports == null || ports.Length == 0) return;
            foreach (PortBase port in ports)
                AddPort(port);
        } //function

        /// <summary>
        /// 终端有设备被移除，将终端移除掉
        /// </summary>
        public void DelPort(PortBase port) {
            // Only ports known in all_ports are removed, and the uid decides, not the object
            // reference.
            if (port == null) return;
            if (all_ports.ContainsKey(port.uid) == false) return;

            // The port leaves both side lists first. DelFromPairList then drops its pairs and
            // returns each partner to the side list it was taken from, so the partner becomes
            // selectable again.
            DelPortFromLeftPortsList(port);
            DelPortFromRightPortsList(port);
            DelFromPairList(port);
            all_ports.Remove(port.uid);
            sel_ports.Remove(port.uid);

            // A removed port must not stay recorded as checked, or the > button state and UpdateUI
            // would still refer to it.
            if (left_checked_port != null && left_checked_port.uid == port.uid) left_checked_port = null;
            if (right_checked_port != null && right_checked_port.uid == port.uid) right_checked_port = null;

            // All four flags are set, because removing a port can change the trees, the pair list
            // and the checked ports at once.
            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;

            TransferDataToWindow();
        } //function

        /// <summary>
        /// 终端有设备被移除，将终端移除掉
        /// </summary>
        public void DelPorts(PortBase[] ports) {
            if (ports == null || ports.Length == 0) return;
            foreach (PortBase port in ports)
                DelPort(port);
        } //function

        /// <summary>
        /// 删除掉所有的port
        /// </summary>
        public void DelAllPorts() {
            // The values are copied into an array first, because DelPort removes entries from
            // all_ports and would otherwise change the collection during the loop.
            PortBase[] ports = all_ports.Values.ToArray();
            foreach (PortBase port in ports)
                DelPort(port);
        } //ops

        /// <summary>
        /// 增加端口对
        /// </summary>
        public void AddPairs(Pair[] pairs) {
            // Adds pairs without posting any events; button_to_right_Click posts them after
            // calling this method.
            if (pairs == null || pairs.Length == 0) return;

            List<PortBase> lst_add = new List<PortBase>();
            List<Pair> lst_add_pair = new List<Pair>();

            for (int i = 0; i < pairs.Length; i++) {
                Pair pair = pairs[i];
                PortBase left = pair.left_port;
                PortBase right = pair.right_port;

                // Example: pairing A->B removes A from left_ports and B from right_ports, while A
                // stays in right_ports and B stays in left_ports.
                if (FindPortInLeftPortList(left)) DelPortFromLeftPortsList(left);
                if (FindPortInRightPortList(right)) DelPortFromRightPortsList(right);
                if (FindPortInSelPairs(left) == false) lst_add.Add(left);
                if (FindPortInSelPairs(right) == false) lst_add.Add(right);
                lst_add_pair.Add(pair);

                // Inside AddToPairPortsList, a pair with a null port is rejected and a pair
                // already found by FindPair is skipped.
                AddToPairPortsList(left, right); //在左边进行映射
            } //for

            // All four flags are set, so the trees, the list box, the checkboxes and the buttons
            // are all rebuilt in one TransferDataToWindow pass.
            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;
            TransferDataToWindow();
        } //function

        /// <summary>
        /// 删除一些端口映射
        /// </summary>
        public void DelPairs(Pair[] pairs) {
            // Pairs that FindPair does not find are skipped without any change, and a null or
            // empty array returns before any event is posted.
            if (pairs == null || pairs.Length == 0) return;

            List<PortBase> lst_del = new List<PortBase>();
            List<Pair> lst_del_pair = new List<Pair>();

            foreach (Pair pair in pairs) {
                if (FindPair(pair) == false) {
                    continue;
                } //endif
                // The pair's left port goes back to the left list and its right port to the right
                // list. AddToLeftPortsList and AddToRightPortsList ignore ports that are already
                // listed by uid.
                AddToLeftPortsList(pair.left_port);
                AddToRightPortsList(pair.right_port);
                DelPairFromPairList(pair);
                // A port is reported as unselected only once it sits in no remaining pair. With
                // A->B and B->A, deleting only A->B reports no UnselPort, because both ports are
                // still in B->A.
                if (FindPortInSelPairs(pair.left_port) == false)
                    if (lst_del.Exists(n => n.uid == pair.left_port.uid) == false)
                        lst_del.Add(pair.left_port);
                if (FindPortInSelPairs(pair.right_port) == false)
                    if (lst_del.Exists(n => n.uid == pair.right_port.uid) == false)
                        lst_del.Add(pair.right_port);

                lst_del_pair.Add(pair);
            } //foreach

            // The form is refreshed before PostEvent is called, so the trees and the list box
            // already reflect the deletion.
            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;
            TransferDataToWindow();

            //存在优先级问题
            foreach (PortBase port in lst_del)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPort, port, null, false);
            // Events go out in a fixed order: an UnselPort for each freed port, then an UnselPair
            // for each removed pair, then one PortMapChanged.
            foreach (Pair pair in lst_del_pair)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPair, pair, null, false);
            // PortMapChanged is posted even when none of the given pairs were found.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        } //function

        /// <summary>
        /// 删除所有已选择的端口对
        /// </summary>
        public void DelAllPairs() {
            // The checked ports are forgotten before the pairs go, so the UpdateUI run inside
            // DelPairs leaves every checkbox clear.
            if (pair_ports.Count == 0) return;
            left_checked_port = null;
            right_checked_port = null;
            // ToArray takes a snapshot, because DelPairs removes entries from pair_ports while it
            // walks its argument.
            DelPairs(pair_ports.ToArray());
        } //function

        /// <summary>
        /// 获取成对的端口对
        /// </summary>
        public Pair[] GetPairs() {
            // The array is new, but it holds the same Pair instances, so changing a returned
            // Pair's ports also changes the form's pair list.
            return pair_ports.ToArray();
        }
        #endregion

        #region Private
        /// <summary>
        /// 增加port进静态端口列表
        /// </summary>
        private void AddToLeftPortsList(PortBase port) {
            // Skips null and any port whose uid is already listed, which keeps left_ports free of
            // uid duplicates.
            if (port == null) return;
            if (FindPortInLeftPortList(port)) return;
            left_ports.Add(port);
        } //function

        /// <summary>
        /// 从静态端口列表中删除port
        /// </summary>
        private void DelPortFromLeftPortsList(PortBase port) {
            // Matching is by uid, so a different PortBase instance with the same uid removes the
            // stored one.
            if (port == null) return;
            PortBase o = left_ports.Find(n => n.uid == port.uid);
            if (o == null) return;
            left_ports.Remove(o);
        } //function

        /// <summary>
        /// 增加port进静态端口列表
        /// </summary>
        private void AddToRightPortsList(PortBase port) {
            // Same uid rules as the left list, applied to right_ports.
            if (port == null) return;
            if (FindPortInRightPortList(port)) return;
            right_ports.Add(port);
        } //function

        /// <summary>
        /// 从静态端口列表中删除port
        /// </summary>
        private void DelPortFromRightPortsList(PortBase port) {
            if (port == null) return;
            PortBase o = right_ports.Find(n => n.uid == port.uid);
            if (o == null) return;
            right_ports.Remove(o);
        } //function

        /// <summary>
        /// 将一对相映射的端口加入对应的链表
        /// </summary>
        private void AddToPairPortsList(PortBase left_port, PortBase right_port) {
            // A fresh Pair is built and tested with FindPair, which compares ToString text against
            // pair_ports, so a pair whose text already exists is not added twice.
            if (left_port == null) return;
            if (right_port == null) return;

            Pair pair = new Pair();
            pair.left_port = left_port;
            pair.right_port = right_port;
            if (FindPair(pair)) return;

            pair_ports.Add(pair);
        } //function

        /// <summary>
        /// 从映射关系列表中，删除掉某端口的关系
        /// </summary>
        private void DelFromPairList(PortBase port) {
            // Find returns only the first match, so at most one pair with the port on the left and
            // one with it on the right are removed per call.
            if (port == null) return;

            Pair base_left = pair_ports.Find(n => n.left_port.uid == port.uid);
            Pair base_right = pair_ports.Find(n => n.right_port.uid == port.uid);

            // Example: for port X in pair X->Y, the pair is dropped and Y returns to right_ports;
            // for pair Z->X, Z returns to left_ports. X itself is not re-added.
            if (base_left != null) {
                pair_ports.Remove(base_left);
                AddToRightPortsList(base_left.right_port);
            }

            if (base_right != null) {
                pair_ports.Remove(base_right);
                AddToLeftPortsList(base_right.left_port);
            }
        } //function

        /// <summary>
        /// 从映射关系列表中，删除掉某端口的关系
        /// </summary>
        private void DelPairFromPairList(Pair pair) {
            if (pair == null) return;
            // Matching is by ToString text, so the removed object may be a different Pair instance
            // with the same text, such as an item taken from listBox_pair.
            Pair o = pair_ports.Find(n => n.ToString() == pair.ToString());
            if (o == null) return;
            pair_ports.Remove(o);
        } //function

        /// <summary>
        /// 左侧是否包含该port
        /// </summary>
        private bool FindPortInLeftPortList(PortBase port) {
            if (port == null) return false;
            bool exist = left_ports.Exists(n => n.uid == port.uid);
            return exist;
        } //function

        /// <summary>
        /// 右侧是否包含该port
        /// </summary>
        private bool FindPortInRightPortList(PortBase port) {
            if (port == null) return false;
            bool exist = right_ports.Exists(n => n.uid == port.uid);
            return exist;
        } //function

        /// <summary>
        /// 配对列表中是否包含该值
        /// </summary>
        private bool FindPortInSelPairs(PortBase port) {
            // A port counts as paired if its uid appears on either side of any pair in pair_ports.
            return FindPortInPairs(port, pair_ports);
        } //function

        /// <summary>
        /// 配对列表中是否包含该值
        /// </summary>
        private bool FindPortInPairs(PortBase port, List<Pair> pairs) {
            // The list is passed in, so the auto-pair and rotate handlers can also test ports
            // against their snapshot of the old pairs.
            if (port == null) return false;
            bool a1 = pairs.Exists(n => n.left_port.uid == port.uid);
            bool a2 = pairs.Exists(n => n.right_port.uid == port.uid);
            return a1 || a2;
        } //function

        /// <summary>
        /// 配对列表中是否包含该对
        /// </summary>
        private bool FindPairInPairs(Pair pair, List<Pair> pairs) {
            bool exist = false;
            if (pair == null) return exist;

            // Pairs are compared by display text, like FindPair, but over the list passed in.
            exist = pairs.Exists(n => n.ToString() == pair.ToString());
            return exist;
        } //function

        /// <summary>
        /// 配对列表中是否包含该对
        /// </summary>
        private bool FindPair(Pair pair) {
            bool exist = false;
            if (pair == null) return exist;

            // The loop runs once per list box item, but each pass tests pair_ports rather than the
            // item. The result therefore follows pair_ports while the list box holds at least one
            // item, and it is false whenever the list box is empty.
            foreach (object o in listBox_pair.Items) {
                Pair item = o as Pair;
                exist = pair_ports.Exists(n => n.ToString() == pair.ToString());
                if (exist) {
                    break;
                }
            } //foreach

            return exist;
        } //function

        /// <summary>
        /// 查找相关的pair
        /// </summary>
        private Pair[] FindPair(PortBase port) {
            // Returns every pair that has the port on either side, matched by uid.
            List<Pair> pairs = pair_ports.FindAll(n => n.left_port.uid == port.uid || n.right_port.uid == port.uid);
            return pairs.ToArray();
        } //ops.

        /// <summary>
        /// 是否已包含该port
        /// </summary>
        private bool FindPort(PortBase port) {
            // True if the uid is in either side list or in any pair.
            bool ret = FindPortInLeftPortList(port) || FindPortInRightPortList(port) || FindPortInSelPairs(port);
            return ret;
        } //function
        #endregion

        #region UI
        /// <summary>
        /// 显示端口
        /// </summary>
        private void ShowLeftPorts() {
            // AfterSelect is detached while nodes change, so selection changes caused by removing
            // nodes do not run treeView_left_AfterSelect, which would check a node. The handler is
            // reattached on both exit paths.
            treeView_left.AfterSelect -= this.treeView_left_AfterSelect;

            for (int i = 0; i < treeView_left.Nodes.Count; i++) {
                TreeNode item = treeView_left.Nodes[i];
                PortBase port = item.Tag as PortBase;
                //需要删除
                if (FindPortInLeftPortList(port) == false) {
                    treeView_left.Nodes.Remove(item);
                    // After each removal, i-- keeps the loop on the node that slid into the freed
                    // index.
                    i--;
                    continue;
                } //endif
            } //for

            // The early return must reattach the handler as well.
            if (left_ports.Count == 0) {
                treeView_left.AfterSelect += this.treeView_left_AfterSelect;
                return;
            } //endif

            foreach (PortBase port in left_ports) {
                //如果项目已经存在，跳过
                int id = treeView_left.Nodes.IndexOfKey(LanguageManage.L(port.PortName));
                // Existing nodes are found by Name, which is the localized port name. Two ports
                // whose names localize the same share one node, and only the first port gets
                // shown.
                if (id != -1) continue;

                //加入端口到树
                TreeNode node = new TreeNode();
                node.Text = LanguageManage.L(port.PortName);
                node.Tag = port;
                // Name is set to the text so that IndexOfKey here and ContainsKey in UpdateUI can
                // find the node by its localized name.
                node.Name = node.Text;
                node.ForeColor = SystemColors.WindowText;
                node.BackColor = SystemColors.Window;
                treeView_left.Nodes.Add(node);
            } //foreach

            treeView_left.AfterSelect += this.treeView_left_AfterSelect;
        } //function

        /// <summary>
        /// 显示端口
        /// </summary>
        private void ShowRightPorts() {
            // Mirror of ShowLeftPorts for right_ports and treeView_right, with the same handler
            // detach and reattach around the changes.
            treeView_right.AfterSelect -= this.treeView_right_AfterSelect;

            for (int i = 0; i < treeView_right.Nodes.Count; i++) {
                TreeNode item = treeView_right.Nodes[i];
                PortBase port = item.Tag as PortBase;
                //需要删除
                if (FindPortInRightPortList(port) == false) {
                    treeView_right.Nodes.Remove(item);
                    i--;
                    continue;
                } //endif
            } //for

            if (right_ports.Count == 0) {
                treeView_right.AfterSelect += this.treeView_right_AfterSelect;
                return;
            } //endif

            foreach (PortBase port in right_ports) {
                //如果项目已经存在，跳过
                int id = treeView_right.Nodes.IndexOfKey(LanguageManage.L(port.PortName));
                if (id != -1) continue;

                //加入端口到树
                TreeNode node = new TreeNode();
                node.Text = LanguageManage.L(port.PortName);
                node.Tag = port;
                node.Name = node.Text;
                node.ForeColor = SystemColors.WindowText;
                node.BackColor = SystemColors.Window;
                treeView_right.Nodes.Add(node);
            } //foreach

            treeView_right.AfterSelect += this.treeView_right_AfterSelect;
        } //function

        /// <summary>
        /// 显示所选的端口对
        /// </summary>
        private void ShowPairPorts() {
            // Items whose pair FindPair no longer finds in pair_ports are removed, with i stepped
            // back after each removal.
            for (int i = 0; i < listBox_pair.Items.Count; i++) {
                Pair item = listBox_pair.Items[i] as Pair;
                //需要删除
                bool is_removed = FindPair(item) == false;
                if (is_removed) {
                    listBox_pair.Items.Remove(item);
                    i--;
                    continue;
                } //endif
            } //for

            if (pair_ports.Count == 0) return;

            for (int i = 0; i < pair_ports.Count; i++) {
                Pair pair = pair_ports[i];

                //已存在，跳过
                int id = listBox_pair.FindString(pair.ToString());
                // FindString matches the first item whose text starts with the given string,
                // ignoring case. A pair whose text is a prefix of an existing item's text
                // therefore counts as present and is not inserted.
                if (id != -1) continue;

                //加入
                listBox_pair.Items.Insert(i, pair);
            } //for
        } //function

        /// <summary>
        /// Syncs the checkboxes with left_checked_port and right_checked_port and sets the button
        /// states. Every node is unchecked, then only the node whose Name matches the recorded
        /// port's localized name is checked, so each tree shows at most one checked node.
        /// AfterCheck and AfterSelect are detached meanwhile, because setting Checked would
        /// otherwise run the handlers and overwrite the recorded ports.
        /// </summary>
        private void UpdateUI() {
            //去除自动选择事件
            treeView_left.AfterCheck -= this.treeView_left_AfterCheck;
            treeView_left.AfterSelect -= this.treeView_left_AfterSelect;

            //自动设置选项
            foreach (TreeNode item in treeView_left.Nodes) item.Checked = false;
            // If no node carries that name, no box is checked, yet left_checked_port keeps its
            // value and still counts toward enabling the > button.
            if (left_checked_port != null) {
                if (treeView_left.Nodes.ContainsKey(LanguageManage.L(left_checked_port.PortName)))
                    treeView_left.Nodes[LanguageManage.L(left_checked_port.PortName)].Checked = true;
            } //endif

            //恢复自动选择事件
            treeView_left.AfterCheck += this.treeView_left_AfterCheck;
            treeView_left.AfterSelect += this.treeView_left_AfterSelect;

            //去除自动选择事件
            treeView_right.AfterCheck -= this.treeView_right_AfterCheck;
            treeView_right.AfterSelect -= this.treeView_right_AfterSelect;

            //自动设置选项
            foreach (TreeNode item in treeView_right.Nodes) item.Checked = false;
            if (right_checked_port != null) {
                if (treeView_right.Nodes.ContainsKey(LanguageManage.L(right_checked_port.PortName)))
                    treeView_right.Nodes[LanguageManage.L(right_checked_port.PortName)].Checked = true;
            } //endif

            //恢复自动选择事件
            treeView_right.AfterCheck += this.treeView_right_AfterCheck;
            treeView_right.AfterSelect += this.treeView_right_AfterSelect;

            //按钮状态
            button_to_right.Enabled = left_checked_port != null && right_checked_port != null && left_checked_port.uid != right_checked_port.uid && pair_ports.Count == 0;
            // The > button, set just above, needs two checked ports with different uids and an
            // empty pair list, so only one pair can be made through it. The < button needs a
            // selected list item, and Reset needs at least one item.
            button_to_left.Enabled = listBox_pair.SelectedIndex != -1;
            button_remove_all.Enabled = listBox_pair.Items.Count != 0;
        } //function
        #endregion

        #region Private
        /// <summary>
        /// 在界面上体现数据
        /// </summary>
        private void TransferDataToWindow() {
            // Order matters: the trees come first, then the list box, then UpdateUI, which reads
            // nodes and items created by the earlier steps. Each flag is cleared after its step,
            // so a later call redoes only what was marked again. All flags start true, so the
            // first call rebuilds everything.
            if (update_left_ports) {
                ShowLeftPorts();
                update_left_ports = false;
            }
            if (update_right_ports) {
                ShowRightPorts();
                update_right_ports = false;
            }

            if (update_pair_ports) {
                ShowPairPorts();
                update_pair_ports = false;
            }

            if (update_ui) {
                UpdateUI();
                update_ui = false;
            }
        } //function
        #endregion

        #region 变量
        /// <summary>
        /// 所有的终端端口
        /// </summary>
        private SortedDictionary<uint, PortBase> all_ports = new SortedDictionary<uint, PortBase>();

        /// <summary>
        /// 已选的端口
        /// </summary>
        private SortedDictionary<uint, PortBase> sel_ports = new SortedDictionary<uint, PortBase>();

        /// <summary>
        /// 出发端口表
        /// </summary>
        private List<PortBase> left_ports = new List<PortBase>();

        /// <summary>
        /// 目的端口表
        /// </summary>
        private List<PortBase> right_ports = new List<PortBase>();

        /// <summary>
        /// 映射端口表
        /// </summary>
        private List<Pair> pair_ports = new List<Pair>();

        /// <summary>
        /// 当前左侧选中的端口
        /// </summary>
        private PortBase left_checked_port = null;

        /// <summary>
        /// 当前右侧选中的端口
        /// </summary>
        private PortBase right_checked_port = null;

        /// <summary>
        /// 是否需要进行端口刷新
        /// </summary>
        private bool update_left_ports = true;

        /// <summary>
        /// 是否需要进行端口刷新
        /// </summary>
        private bool update_right_ports = true;

        /// <summary>
        /// 是否需要进行端口对刷新
        /// </summary>
        private bool update_pair_ports = true;

        /// <summary>
        /// 更新UI
        /// </summary>
        private bool update_ui = true;
        #endregion

        #region 控件
        /// <summary>
        /// 由于pair关系产生的事件
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler = null; //event function

        /// <summary>
        /// 源端口标签
        /// </summary>
        private Label label1;

        /// <summary>
        /// 目的端口标签
        /// </summary>
        private Label label2;

        /// <summary>
        /// 端口映射标签
        /// </summary>
        private Label label3;

        /// <summary>
        /// 添加端口对的按钮
        /// </summary>
        private Button button_to_right;

        /// <summary>
        /// 删除所选端口对的按钮
        /// </summary>
        private Button button_to_left;

        /// <summary>
        /// 删除全部端口对的按钮
        /// </summary>
        private Button button_remove_all;

        /// <summary>
        /// 左侧配对端口容器
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// 右侧配对端口容器
        /// </summary>
        private Panel panel2;

        /// <summary>
        /// 配对结果容器
        /// </summary>
        private Panel panel3;

        /// <summary>
        /// 映射端口列表框
        /// </summary>
        private ListBox listBox_pair;

        /// <summary>
        /// 对应按钮容器
        /// </summary>
        private Panel panel4;

        /// <summary>
        /// 整理控件
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// 左侧端口枚举
        /// </summary>
        private TreeView treeView_left;

        /// <summary>
        /// 右侧端口枚举
        /// </summary>
        private TreeView treeView_right;

        /// <summary>
        /// 数据视图组件
        /// </summary>
        private C1.Data.C1DataView c1DataView1;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components holds designer-created components; base.Dispose takes care of the form's
            // child controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        } //function

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_to_right = new System.Windows.Forms.Button();
            this.button_to_left = new System.Windows.Forms.Button();
            this.button_remove_all = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView_left = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView_right = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listBox_pair = new System.Windows.Forms.ListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.c1DataView1 = new C1.Data.C1DataView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DataView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Ports";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "Destination Ports";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(241, 22);
            this.label3.TabIndex = 2;
            this.label3.Text = "Port Map";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_to_right
            // 
            this.button_to_right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_right.Location = new System.Drawing.Point(5, 130);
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
            this.button_to_left.Location = new System.Drawing.Point(5, 161);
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
            this.button_remove_all.Location = new System.Drawing.Point(5, 193);
            this.button_remove_all.Name = "button_remove_all";
            this.button_remove_all.Size = new System.Drawing.Size(84, 25);
            this.button_remove_all.TabIndex = 7;
            this.button_remove_all.Text = "<< Reset";
            this.button_remove_all.UseVisualStyleBackColor = true;
            this.button_remove_all.Click += new System.EventHandler(this.button_remove_all_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView_left);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel1.Size = new System.Drawing.Size(172, 437);
            this.panel1.TabIndex = 11;
            // 
            // treeView_left
            // 
            this.treeView_left.CheckBoxes = true;
            this.treeView_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_left.Location = new System.Drawing.Point(0, 22);
            this.treeView_left.Name = "treeView_left";
            this.treeView_left.ShowLines = false;
            this.treeView_left.ShowRootLines = false;
            this.treeView_left.Size = new System.Drawing.Size(170, 415);
            this.treeView_left.TabIndex = 1;
            this.treeView_left.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_left_AfterCheck);
            this.treeView_left.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_left_AfterSelect);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView_right);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(181, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(172, 437);
            this.panel2.TabIndex = 12;
            // 
            // treeView_right
            // 
            this.treeView_right.CheckBoxes = true;
            this.treeView_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_right.Location = new System.Drawing.Point(2, 22);
            this.treeView_right.Name = "treeView_right";
            this.treeView_right.ShowLines = false;
            this.treeView_right.ShowRootLines = false;
            this.treeView_right.Size = new System.Drawing.Size(170, 415);
            this.treeView_right.TabIndex = 2;
            this.treeView_right.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_right_AfterCheck);
            this.treeView_right.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_right_AfterSelect);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listBox_pair);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(459, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(241, 437);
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
            this.listBox_pair.Size = new System.Drawing.Size(241, 415);
            this.listBox_pair.TabIndex = 3;
            this.listBox_pair.SelectedIndexChanged += new System.EventHandler(this.listBox_pair_SelectedIndexChanged);
            this.listBox_pair.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_pair_MouseDoubleClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_to_right);
            this.panel4.Controls.Add(this.button_to_left);
            this.panel4.Controls.Add(this.button_remove_all);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(359, 3);
            this.panel4.MinimumSize = new System.Drawing.Size(78, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 437);
            this.panel4.TabIndex = 14;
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(703, 443);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // c1DataView1
            // 
            this.c1DataView1.BindingContextCtrl = this;
            this.c1DataView1.DataSet = null;
            this.c1DataView1.TableName = "";
            this.c1DataView1.TableViewName = "";
            // 
            // OnePairPortMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 443);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "OnePairPortMapForm";
            this.Text = "PortMapForm";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DataView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region 事件
        /// <summary>
        /// 按钮->右侧=>左侧，添加新端口对
        /// </summary>
        private void button_to_right_Click(object sender, EventArgs e) {
            // Builds at most one pair from the two checked ports. If either port is missing, both
            // lists stay empty, AddPairs returns at once, and only PortMapChanged is posted.
            List<Pair> lst_pair = new List<Pair>();
            List<PortBase> lst_port = new List<PortBase>();

            if (left_checked_port != null && right_checked_port != null) {
                lst_pair.Add(new Pair(left_checked_port, right_checked_port));
                lst_port.Add(left_checked_port);
                lst_port.Add(right_checked_port);
            }

            // The checked ports are cleared before AddPairs, so the UpdateUI pass inside it
            // unchecks both trees.
            left_checked_port = null;
            right_checked_port = null;
            AddPairs(lst_pair.ToArray());
            // Both trees lose their selection, so the next click on any node raises AfterSelect
            // and checks it.
            treeView_left.SelectedNode = null;
            treeView_right.SelectedNode = null;

            //存在优先级问题
            foreach (PortBase port in lst_port)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPort, port, null, false);
            // Events go out as a SelPort for each of the two ports, a SelPair for the new pair,
            // then PortMapChanged. They describe the pair built here even if AddToPairPortsList
            // skipped it as a duplicate.
            foreach (Pair pair in lst_pair)
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPair, pair, null, false);
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        } //event function

        /// <summary>
        /// 按钮->左侧=>右侧，删除端口对
        /// </summary>
        private void button_to_left_Click(object sender, EventArgs e) {
            // Every selected item is collected; each one is a Pair object, because ShowPairPorts
            // inserts Pair instances into the list box.
            ListBox.SelectedObjectCollection col = listBox_pair.SelectedItems;
            List<Pair> lst = new List<Pair>();
            foreach (object item in col) {
                Pair pair = item as Pair;
                lst.Add(pair);
            } //foreach

            // DelPairs matches these pairs by text, refreshes the form and posts the unselect
            // events.
            DelPairs(lst.ToArray());
        } //ops

        /// <summary>
        /// 恢复未设置状态
        /// </summary>
        private void button_remove_all_Click(object sender, EventArgs e) {
            // Unlike DelAllPairs, this keeps the checked ports, so UpdateUI re-checks them
            // afterwards if their nodes are shown. With no pairs, DelPairs returns without posting
            // anything.
            DelPairs(pair_ports.ToArray());
        } //event function

        /// <summary>
        /// 自动配对
        /// </summary>
        private void button_auto_pair_Click(object sender, EventArgs e) {
            // Takes a snapshot of the current pairs before AddAllPortsToOneList clears pair_ports,
            // so the old and new mappings can be compared when posting events.
            List<Pair> lst_copy_pair = new List<Pair>();

            for (int i = 0; i < pair_ports.Count; i++) {
                Pair item = pair_ports[i];
                lst_copy_pair.Add(item);
            } //for

            // With must_be_even set to true, each side contributes an even number of ports to the
            // combined list.
            List<PortBase> lst_all_port = AddAllPortsToOneList(true);
            // Fewer than two collected ports leave nothing to pair.
            if (lst_all_port.Count < 2) return;

            // Consecutive ports are paired both ways: [A,B,C,D] gives A->B, B->A, C->D and D->C.
            // With an odd count such as [A,B,C], the i + 1 test leaves C out of any pair.
            for (int i = 0; i + 1 < lst_all_port.Count; i += 2) {
                AddToPairPortsList(lst_all_port[i], lst_all_port[i + 1]);
                AddToPairPortsList(lst_all_port[i + 1], lst_all_port[i]);
            } //for

            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;

            TransferDataToWindow();

            //映射改变
            for (int i = 0; i < pair_ports.Count; i++) {
                Pair pair = pair_ports[i];
                PortBase left = pair.left_port;
                PortBase right = pair.right_port;

                // Ports that are in the new mapping but in no old pair get a SelPort. A port
                // appearing in two new pairs, as each does after A->B and B->A, gets one SelPort
                // per appearance.
                if (FindPortInPairs(left, lst_copy_pair) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPort, left, null, false);
                if (FindPortInPairs(right, lst_copy_pair) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPort, right, null, false);
            } //for

            for (int i = 0; i < lst_copy_pair.Count; i++) {
                Pair copy = lst_copy_pair[i];
                PortBase left = copy.left_port;
                PortBase right = copy.right_port;

                // Old ports absent from every new pair get an UnselPort, checked against the
                // rebuilt pair_ports.
                if (FindPortInPairs(left, pair_ports) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPort, left, null, false);
                if (FindPortInPairs(right, pair_ports) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPort, right, null, false);
            } //for

            // Pairs are compared by display text: new text missing from the snapshot gives a
            // SelPair, then old text missing from pair_ports gives an UnselPair, and one
            // PortMapChanged closes the batch.
            for (int i = 0; i < pair_ports.Count; i++) {
                Pair pair = pair_ports[i];
                if (FindPairInPairs(pair, lst_copy_pair) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPair, pair, null, false);
            } //for

            for (int i = 0; i < lst_copy_pair.Count; i++) {
                Pair copy = lst_copy_pair[i];
                if (FindPairInPairs(copy, pair_ports) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPair, copy, null, false);
            } //for

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.PortMapChanged, null, null, false);
        } //function

        /// <summary>
        /// 自动转换
        /// </summary>
        private void button_rotate_Click(object sender, EventArgs e) {
            // Uses the same snapshot-and-compare scheme as button_auto_pair_Click, but the ports
            // form a ring instead of couples.
            List<Pair> lst_copy_pair = new List<Pair>();

            for (int i = 0; i < pair_ports.Count; i++) {
                Pair item = pair_ports[i];
                lst_copy_pair.Add(item);
            } //for

            // With must_be_even set to false, every listed port on both sides is collected.
            List<PortBase> lst_all_port = AddAllPortsToOneList(false);
            if (lst_all_port.Count < 2) return;

            for (int i = 0; i < lst_all_port.Count; i++) {
                // The last port wraps around to the first: [A,B,C] gives A->B, B->C and C->A, and
                // with two ports the result is A->B and B->A.
                if (i == lst_all_port.Count - 1) AddToPairPortsList(lst_all_port[i], lst_all_port[0]);
                else AddToPairPortsList(lst_all_port[i], lst_all_port[i + 1]);
            } //for

            update_left_ports = true;
            update_right_ports = true;
            update_pair_ports = true;
            update_ui = true;

            TransferDataToWindow();

            //映射改变
            for (int i = 0; i < pair_ports.Count; i++) {
                Pair pair = pair_ports[i];
                PortBase left = pair.left_port;
                PortBase right = pair.right_port;

                // Events here are derived exactly as in button_auto_pair_Click: port differences
                // first, then pair differences, then PortMapChanged.
                if (FindPortInPairs(left, lst_copy_pair) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPort, left, null, false);
                if (FindPortInPairs(right, lst_copy_pair) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPort, right, null, false);
            } //for

            for (int i = 0; i < lst_copy_pair.Count; i++) {
                Pair copy = lst_copy_pair[i];
                PortBase left = copy.left_port;
                PortBase right = copy.right_port;

                if (FindPortInPairs(left, pair_ports) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPort, left, null, false);
                if (FindPortInPairs(right, pair_ports) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPort, right, null, false);
            } //for

            for (int i = 0; i < pair_ports.Count; i++) {
                Pair pair = pair_ports[i];
                if (FindPairInPairs(pair, lst_copy_pair) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.SelPair, pair, null, false);
            } //for

            for (int i = 0; i < lst_copy_pair.Count; i++) {
                Pair copy = lst_copy_pair[i];
                if (FindPairInPairs(copy, pair_ports) == false)
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.UnselPair, copy, null, false);
            } //for

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)OnePairPortMapForm.EventType.PortMapChanged, null, null, false);
        } //event

        /// <summary>
        /// 将所有端口收集到一个列表中
        /// </summary>
        private List<PortBase> AddAllPortsToOneList(bool must_be_even) {
            // Every pair is broken up first: its left port returns to left_ports, its right port
            // to right_ports, and pair_ports is emptied, so the result covers paired and unpaired
            // ports alike.
            foreach (Pair pair in pair_ports) {
                AddToLeftPortsList(pair.left_port);
                AddToRightPortsList(pair.right_port);
            } //foreach
            pair_ports.Clear();
            //算出需要删除的偶数端口
            left_ports.Sort();
            // Both lists are sorted with the default comparer for PortBase, so the pick order
            // below follows that comparer.
            right_ports.Sort();

            List<PortBase> lst_ret = new List<PortBase>();

            // With must_be_even, the count drops to the nearest lower even number, so 5 gives 4
            // and 1 gives 0. Example: left [A,B,C] and right [A,B,C] yield A and B from the left,
            // while A and B from the right are skipped as taken uids, giving [A,B].
            int count = must_be_even ? (left_ports.Count / 2) * 2 : left_ports.Count;
            for (int i = 0; i < count; i++) {
                PortBase port = left_ports[i];
                if (lst_ret.Exists(n => n.uid == port.uid)) continue;
                lst_ret.Add(port);
            } //for

            count = must_be_even ? (right_ports.Count / 2) * 2 : right_ports.Count;
            for (int i = 0; i < count; i++) {
                PortBase port = right_ports[i];
                if (lst_ret.Exists(n => n.uid == port.uid)) continue;
                lst_ret.Add(port);
            } //for

            // Collected ports leave both side lists, and a checked port among them is forgotten,
            // so neither tree still offers a port that the caller is about to pair.
            foreach (PortBase port in lst_ret) {
                if (FindPortInLeftPortList(port)) {
                    DelPortFromLeftPortsList(port);
                    if (left_checked_port != null && port.uid == left_checked_port.uid) left_checked_port = null;
                } //if
                if (FindPortInRightPortList(port)) {
                    DelPortFromRightPortsList(port);
                    if (right_checked_port != null && port.uid == right_checked_port.uid) right_checked_port = null;
                } //if
            } //foreach
            // The list is sorted again, because appending the right-side picks after the left-side
            // picks can break the order.
            lst_ret.Sort();

            return lst_ret;
        } //function
        #endregion

        #region 树视图事件
        /// <summary>
        /// 左侧树视图勾选端口
        /// </summary>
        private void treeView_left_AfterCheck(object sender, TreeViewEventArgs e) {
            // Checking a node also selects it and records its port as this side's only checked
            // port; UpdateUI then unchecks every other node in the tree. Unchecking a node clears
            // the record.
            treeView_left.SelectedNode = e.Node;
            if (e.Node.Checked) {
                left_checked_port = e.Node.Tag as PortBase;
            } else left_checked_port = null;
            update_ui = true;
            TransferDataToWindow();
        } //event

        /// <summary>
        /// 左侧树视图选择端口
        /// </summary>
        private void treeView_left_AfterSelect(object sender, TreeViewEventArgs e) {
            // Selecting a node checks it, which raises AfterCheck, so selecting and checking a
            // node end in the same recorded state.
            e.Node.Checked = true;
        } //event

        /// <summary>
        /// 右侧树视图勾选端口
        /// </summary>
        private void treeView_right_AfterCheck(object sender, TreeViewEventArgs e) {
            // Mirror of treeView_left_AfterCheck for treeView_right and right_checked_port.
            treeView_right.SelectedNode = e.Node;
            if (e.Node.Checked) {
                right_checked_port = e.Node.Tag as PortBase;
            } else right_checked_port = null;
            update_ui = true;
            TransferDataToWindow();
        } //event

        /// <summary>
        /// 右侧树视图选择端口
        /// </summary>
        private void treeView_right_AfterSelect(object sender, TreeViewEventArgs e) {
            e.Node.Checked = true;
        } //event

        /// <summary>
        /// 映射端口框
        /// </summary>
        private void listBox_pair_SelectedIndexChanged(object sender, EventArgs e) {
            // Only the buttons depend on the list selection, so only update_ui is set; the <
            // button becomes enabled once an item is selected.
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Double-clicking deletes the currently selected pairs through button_to_left_Click.
        /// </summary>
        private void listBox_pair_MouseDoubleClick(object sender, MouseEventArgs e) {
            int id = listBox_pair.IndexFromPoint(e.Location);
            button_to_left_Click(listBox_pair, null);
        }
        #endregion
    }
}
