/*
 * Shows a WinForms TreeView in a FarPoint Spread column, with one sheet row per tree node. The
 * nodes are flattened into TreeNodeList by a pre-order walk. A node's list index is therefore its
 * sheet row, and each node's descendants fill the consecutive rows right after it. PaintCell finds
 * the row being drawn through the host spread's hit test, then draws the expand/collapse image,
 * optional dotted connectors and the node text, indented by depth. The key-based members add,
 * remove and look up nodes and keep TreeNodeList in pre-order, while the host spread inserts or
 * removes the matching sheet rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread;
using CommonUse.Language;
using CommonUse.Properties;

namespace CommonUse.Spread9
{
    /// <summary>
    /// treeview cell type
    /// </summary>
    class TreeViewCellType : GeneralCellType
    {
        /// <summary>
        /// farpoint spread
        /// </summary>
        public TreeViewFpSpread fpSpread;

        /// <summary>
        /// 树
        /// </summary>
        private System.Windows.Forms.TreeView tree_;

        /// <summary>
        /// show line
        /// </summary>
        public bool ShowLine = false;

        /// <summary>
        /// tree node list
        /// </summary>
        public List<TreeNode> TreeNodeList = new List<TreeNode>();

        /// <summary>
        /// default cunstructor
        /// </summary>
        public TreeViewCellType()
        {
        }

        /// <summary>
        /// object constructor
        /// </summary>
        /// <param name="row_lables">row lables</param>
        public TreeViewCellType(string[] row_lables)
        {
        }

        /// <summary>
        /// 取树形列表
        /// </summary>
        public System.Windows.Forms.TreeView Tree
        {
            get { return tree_; }
        }

        /// <summary>
        /// A null tree returns at once, leaving fpSpread unset and TreeNodeList empty.
        /// </summary>
        public TreeViewCellType(TreeViewFpSpread fp, System.Windows.Forms.TreeView tree, bool Sort = false)
        {
            //参数不能为空
            if (tree == null) return;

            #region 初始化属性和内部数据
            fpSpread = fp;              //默认参数
            tree_ = tree;
            // Checkboxes are needed because each node's Checked flag decides whether its row may
            // be shown (see IsRowEnableShow).
            tree_.CheckBoxes = true;

            // NodeSorter orders sibling nodes by their Tag values read as unsigned integers. It is
            // attached before the list is built, so the rows follow the sorted order.
            if (Sort) tree_.TreeViewNodeSorter = new NodeSorter();

            //建列表
            TreeNodeList = new List<TreeNode>();
            BuildTreeList(tree.Nodes);

            //加行
            int i = 0;
            // Each node's Tag is overwritten with its row index, and HideShowRow in the host
            // spread later reads it back as a row number. Every node starts checked. The column-0
            // cell is locked only for rows whose index is below the sheet's RowCount - 1.
            foreach (TreeNode node in TreeNodeList)
            {
                //维护自身
                if (fpSpread != null && i < fpSpread.Sheets[0].RowCount - 1) fpSpread.Sheets[0].Cells[i, 0].Locked = true;
                //加行的tag
                node.Tag = i++;
                //选中
                node.Checked = true;
            }
            #endregion
        }

        /// <summary>
        /// The base cell is painted with an empty value, so the only text shown is the node text
        /// drawn here. Layout steps 20 pixels per level. Example at level 2 with r.X = 0: the image
        /// and connector centre is at 0 + 40 + 8 = 48, and the text starts at 0 + 40 + 16 + 6 = 62,
        /// since interval / 3 is 6 in integer division.
        /// </summary>
        public override void PaintCell(Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected,
            bool isLocked, float zoomFactor)
        {
            //叠底
            base.PaintCell(g, r, appearance, "", isSelected, isLocked, zoomFactor);

            //每一层的间距
            int interval = 20;

            // The row is found by hit-testing a point 2 pixels inside the cell's top-left corner.
            // If that point lies in no viewport, nothing beyond the base cell is drawn.
            HitTestInformation hitInfo = fpSpread.HitTest(r.X + 2, r.Y + 2);
            if (hitInfo == null || hitInfo.ViewportInfo == null) return;
            
            //主要数据
            TreeNode node = FindNode(hitInfo.ViewportInfo.Row);
            if (node == null) return;

            // The node's place among its siblings decides the vertical connector pieces. The upper
            // half is drawn unless the node is a first sibling with no named parent. The lower
            // half is drawn unless it is the last sibling.
            List<TreeNode> brotherNodes = FindBrotherNodes(node);
            int thisNodeIndex = brotherNodes.IndexOf(node);
            bool hasChildNode = HasChildNodes(node);
            int level = GetLevel(node);

            //划线数据
            Pen p = new Pen(new SolidBrush(Color.Gray));
            p.DashStyle = DashStyle.Custom;
            // A one-pixel dash followed by a one-pixel gap gives the dotted connector style.
            p.DashPattern = new float[] { 1.0f, 1.0f };
            Point ptexpandcollapse = new Point();
            ptexpandcollapse.X = r.X + (level * interval) + 8;
            ptexpandcollapse.Y = r.Y + r.Height / 2;

            if (hasChildNode)
            {
                // An expanded parent shows the collapse image and a collapsed one shows the expand
                // image, centred on the connector point.
                System.Drawing.Image image = node.IsExpanded ? Resources.collapse : Resources.expand;
                var imageRect = new Rectangle(ptexpandcollapse.X - (image.Width / 2), ptexpandcollapse.Y - (image.Height / 2), image.Width, image.Height);
                g.DrawImageUnscaledAndClipped(image, imageRect);

                if (ShowLine)
                {
                    //绘制竖线上
                    if (thisNodeIndex != 0 || (thisNodeIndex == 0 && this.HasParentNode(node)))
                        g.DrawLine(p, ptexpandcollapse.X, r.Y, ptexpandcollapse.X, imageRect.Y - 1);

                    //绘制竖线下
                    if (thisNodeIndex != brotherNodes.Count - 1)
                        g.DrawLine(p, ptexpandcollapse.X, imageRect.Y + image.Height, ptexpandcollapse.X, r.Y + r.Height);
                    //绘制层级
                    List<TreeNode> parents = GetAllParents(node);
                    // One vertical guide is drawn per ancestor depth i, at x = r.X + i*20 + 8. It
                    // is skipped where that ancestor is the last of its siblings, because no later
                    // sibling sits below to connect to. parents is ordered root first, so
                    // parents[i] is the ancestor at level i.
                    for (int i = 0; i < level; i++)
                    {
                        if (parents.Count > i && IsEndBrother(parents[i]))
                        { }
                        else
                            g.DrawLine(p, r.X + (i * interval) + 8, r.Y, r.X + (i * interval) + 8, r.Y + r.Height);
                    }

                    //绘制实线
                    g.DrawLine(p, ptexpandcollapse.X + (image.Width / 2) + 1, ptexpandcollapse.Y,
                        ptexpandcollapse.X + image.Width + interval / 3, ptexpandcollapse.Y);
                }
                //绘制文字
                g.DrawString(node.Text, appearance.Font, new SolidBrush(appearance.ForeColor),
                    r.X + (level * interval) + 16 + interval / 3, r.Y + r.Height / 2 - 6);

            }
            else
            {
                // Leaf rows get connectors but no image. The vertical pieces meet at mid-height,
                // and a horizontal stub runs to where the text begins.
                if (ShowLine)
                {
                    //绘制竖线上
                    if (thisNodeIndex != 0 || (thisNodeIndex == 0 && this.HasParentNode(node)))
                        g.DrawLine(p, ptexpandcollapse.X, r.Y, ptexpandcollapse.X, r.Y + r.Height / 2);
                    //绘制竖线下
                    if (thisNodeIndex != brotherNodes.Count - 1)
                        g.DrawLine(p, ptexpandcollapse.X, r.Y + r.Height / 2, ptexpandcollapse.X, r.Y + r.Height);

                    //绘制层级
                    List<TreeNode> parents = GetAllParents(node);
                    for (int i = 0; i < level; i++)
                    {
                        if (parents.Count > i && IsEndBrother(parents[i]))
                        { }
                        else
                            g.DrawLine(p, r.X + (i * interval) + 8, r.Y, r.X + (i * interval) + 8, r.Y + r.Height);
                    }
                    //绘制实线
                    g.DrawLine(p, ptexpandcollapse.X, r.Y + r.Height / 2, r.X + (level * interval) + 16 + interval / 3, r.Y + r.Height / 2);
                }
                int off_x = r.X + (level * interval) + 16 + interval / 3;
                // Without lines, leaf text moves back one 20-pixel step. At level 2 with r.X = 0
                // it starts at 42 instead of 62.
                if (!ShowLine) off_x -= interval;
                //绘制文字
                g.DrawString(node.Text, appearance.Font, new SolidBrush(appearance.ForeColor), off_x, r.Y + r.Height / 2 - 6);
            }
        }

        //生成TreeView的行号于列表中
        private void BuildTreeList(TreeNodeCollection nodes)        
        {
            // Each node is appended before its children, so every subtree takes a contiguous run
            // of rows.
            foreach (TreeNode node in nodes)
            {
                TreeNodeList.Add(node);
                this.BuildTreeList(node.Nodes);
            }
        }

        //从列表中删除节点及其全部子孙
        private void RemoveFromList(TreeNode node)
        {
            // The removal recurses so the whole subtree leaves the list. List.Remove drops only
            // the first match and does nothing when the node is absent.
            TreeNodeList.Remove(node);
            foreach (TreeNode sub_node in node.Nodes)
                RemoveFromList(sub_node);
        }

        //用行号查找节点
        private TreeNode FindNode(int row)
        {
            // Rows past the end of the list return null, and PaintCell then stops after the base
            // cell.
            if (row > TreeNodeList.Count - 1)
                return null;
            return TreeNodeList[row];
        }

        //节点层级
        private int GetLevel(TreeNode node)
        {
            return node.Level;
        }

        //节点层级0级的算法
        private void GetParentLevel(ref int n, TreeNode node)
        {
            if (node.Parent != null)
            {
                n++;
                GetParentLevel(ref n, node.Parent);
            }
        }

        //找兄弟节点
        private List<TreeNode> FindBrotherNodes(TreeNode node)
        {
            if (node == null) return null;

            List<TreeNode> nodes = new List<TreeNode>();
            // Top-level siblings come from the tree's root collection, and deeper nodes use their
            // parent's children. A node with Level above 0 but no parent is treated as its own
            // only sibling.
            if (node.Level == 0)
            {
                foreach (TreeNode sub_node in tree_.Nodes)
                    nodes.Add(sub_node);
                return nodes;
            }
            else
            {
                TreeNode parent = node.Parent;
                if (parent == null)
                {
                    nodes.Add(node);
                    return nodes;
                }
                else
                {
                    foreach (TreeNode sub_node in parent.Nodes)
                        nodes.Add(sub_node);
                    return nodes;
                }
            }
        }

        //是否是兄弟中的最后一个
        private bool IsEndBrother(TreeNode node)
        {
            List<TreeNode> bnodes = FindBrotherNodes(node);
            // Returns true when the node is the last entry in its sibling list.
            int index = bnodes.IndexOf(node);
            return index == bnodes.Count - 1;
        }

        //是否是兄弟的第一个
        private bool IsFirstBrother(TreeNode node)
        {
            List<TreeNode> bnodes = FindBrotherNodes(node);
            int index = bnodes.IndexOf(node);
            return index == 0;
        }

        //找孩子节点
        private List<TreeNode> FindChildNodes(TreeNode node)
        {
            if (node == null) return null;

            List<TreeNode> nodes = new List<TreeNode>();
            foreach (TreeNode sub_node in node.Nodes)
                nodes.Add(sub_node);
            return nodes;
        }

        //计算父亲层级的递归算法
        private void GetParent(ref List<TreeNode> parent_nodes, TreeNode node)
        {
            if (node.Parent != null)
            {
                parent_nodes.Add(node.Parent);
                GetParent(ref parent_nodes, node.Parent);
            }
        }

        //找所有父亲节点
        private List<TreeNode> GetAllParents(TreeNode node)
        {
            // GetParent collects ancestors nearest first. The loop reverses them, so index 0 is
            // the root and index i is the ancestor at level i.
            List<TreeNode> parent_nodes = new List<TreeNode>();
            GetParent(ref parent_nodes, node);
            List<TreeNode> nodes = new List<TreeNode>();
            for (int n = parent_nodes.Count - 1; n >= 0; n--)
                nodes.Add(parent_nodes[n]);
            return nodes;
        }

        //是否有子节点
        private bool HasChildNodes(TreeNode node)
        {
            if (node == null) return false;
            return (node.Nodes.Count > 0);
        }

        //是否有父节点
        private bool HasParentNode(TreeNode node)
        {
            if (node == null) return false;
            // A parent whose Text is empty is treated as no parent, which drops the upper
            // connector of its first child.
            return (node.Parent != null) && node.Parent.Text != "";
        }

        #region 树设置函数

        /// <summary>
        /// 加一行节点
        /// </summary>
        /// <param name="parent_key">父节点的key</param>
        /// <param name="key">加进去的key</param>
        /// <param name="row_label">加进去的标签</param>
        /// <returns>标签在表中的行号</returns>
        public int AddRowNode(string parent_key, string key, string row_label)
        {
            //构造树并绑定
            if (tree_ == null)
            {
                // With no tree yet, one is created with Tag-based sorting and checkboxes. Because
                // Tag is set to the key, keys must then parse as unsigned integers for
                // NodeSorter's Convert.ToUInt64.
                tree_ = new TreeView();
                tree_.TreeViewNodeSorter = new NodeSorter();
                tree_.CheckBoxes = true;
            }

            //插入新节点
            TreeNode[] parent_node = tree_.Nodes.Find(key, true);
            // Find searches Name values at every depth. Any existing node with this key makes the
            // add return -1.
            if (parent_node.Length != 0) return -1;         //已添加或键冲突
            //新建节点
            TreeNode node = new TreeNode();
            node.Text = row_label;
            node.Tag = key;
            node.Name = key;
            node.Checked = true;
            // New nodes start checked, so their rows may be shown, and expanded.
            node.Expand();

            //将该节点添加到父节点
            if (parent_key == null)
            {
                tree_.Nodes.Add(node);    //添加到树中
            }
            else
            {
                // The parent is looked up by Name at every depth and the first match receives the
                // child. A missing parent returns -1 and nothing is added.
                TreeNode[] parents_nodes = tree_.Nodes.Find(parent_key, true);
                if (parents_nodes == null) return -1;           //父亲不存在
                if (parents_nodes.Length == 0) return -1;       //父亲不存在
                parents_nodes[0].Nodes.Add(node);
            }

            //更新列表
            if (node != null)
            {
                // The list is rebuilt from scratch, so the returned index is the node's pre-order
                // row, which the host spread uses as its insert position. Example: root "1" with
                // child "11" and root "2". Adding "12" under "1" gives the order 1, 11, 12, 2 and
                // returns 2.
                TreeNodeList = new List<TreeNode>();
                BuildTreeList(tree_.Nodes);
                return TreeNodeList.IndexOf(node);
            }
            return -1;
        }

        /// <summary>
        /// 删除一行节点
        /// </summary>
        /// <param name="key">要删除的节点标识符</param>
        /// <returns>删除的行数</returns>
        public int DelRowNode(string key)
        {
            if (tree_ == null) return 0;

            // Every node whose Name equals key is removed together with its subtree.
            TreeNode[] match_nodes = tree_.Nodes.Find(key, true);
            if (match_nodes.Length == 0) return 0;

            // Each match adds itself plus all its descendants (GetNodeCount(true)). A node with
            // two children and one grandchild adds 4, the number of contiguous rows its subtree
            // fills.
            int del_count = 0;
            //依次删除
            foreach (TreeNode node in match_nodes)
            {
                //统计张数
                del_count += 1 + node.GetNodeCount(true);
                //删除列表
                TreeNodeList.Remove(node);
                foreach (TreeNode sub_node in node.Nodes)
                {
                    RemoveFromList(sub_node);
                }
                node.Remove();                  //删除树***注意从父亲删还是原始树删
            }
            return del_count;
        }

        /// <summary>
        /// 获取树形节点在列表中的位置
        /// </summary>
        /// <param name="key">树形节点</param>
        /// <returns>位置</returns>
        public int GetRowIndex(string key)
        {
            // The match is on the string form of Tag, not on Name. For nodes added by AddRowNode,
            // both hold the key.
            TreeNode node = TreeNodeList.Find(delegate(TreeNode n) { return n.Tag.ToString() == key; });
            if (node == null) return -1;
            return TreeNodeList.IndexOf(node);
        }

        /// <summary>
        /// 获取某节点的孩子节点的个数
        /// </summary>
        /// <param name="key">节点的key值</param>
        /// <returns>孩子节点的个数</returns>
        public int GetChildRowCount(string key)
        {
            TreeNode node = TreeNodeList.Find(delegate(TreeNode n) { return n.Tag.ToString() == key; });
            if (node == null) return 0;
            // Only direct children are counted. An unknown key gives 0.
            return node.Nodes.Count;
        }

        /// <summary>
        /// 某一行是否应当显示
        /// </summary>
        /// <param name="row">行号</param>
        /// <returns>是否显示</returns>
        public bool IsRowEnableShow(int row)
        {
            // Rows outside the list report false. Otherwise the node's Checked flag decides.
            if (row < 0 || row > TreeNodeList.Count - 1) return false;
            return TreeNodeList[row].Checked;
        }

        /// <summary>
        /// 获取几行
        /// </summary>
        public int RowCount
        {
            get
            {
                return TreeNodeList.Count;
            }
        }

        #endregion

        #region Sort

        public class NodeSorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;
                if (tx == null || ty == null) return 0;
                // Tags are converted with Convert.ToUInt64, so they must be numeric, and a null
                // Tag converts to 0. Arguments that are not TreeNodes compare as equal.
                ulong xx = Convert.ToUInt64(tx.Tag);
                ulong yy = Convert.ToUInt64(ty.Tag);
                if (xx < yy)
                    return -1;
                else if (xx == yy)
                    return 0;
                else if (xx > yy)
                    return 1;
                return 0;
            }
        }

        private static int SortTreeNodeCompare(TreeNode obj1, TreeNode obj2)
        {
            ulong xx = System.Convert.ToUInt64(obj1.Tag);
            ulong yy = System.Convert.ToUInt64(obj2.Tag);
            if (xx < yy)
                return -1;
            else if (xx == yy)
                return 0;
            else if (xx > yy)
                return 1;

            return 0;
        }
        #endregion

        #region 语言
        public void ChangeLanguage(LanguageManage.LanguageType old_lng,LanguageManage.LanguageType new_lng)
        {
            // Each node's text is translated in place through LanguageManage. The sheet cells
            // holding the labels are translated separately by the host spread.
            foreach (TreeNode node in TreeNodeList)
                node.Text = LanguageManage.ChangeLanguage(old_lng, new_lng, node.Text);
        }
        #endregion
    }
}
