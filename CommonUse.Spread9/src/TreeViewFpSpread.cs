/*
 * A FarPoint spread control that shows a tree in column 0 of its first sheet by attaching a
 * TreeViewCellType, whose TreeNodeList maps each sheet row to a node. Building from a TreeView
 * writes node texts into rows in the same pre-order the cell type uses, so row i displays
 * TreeNodeList[i]. Left clicks on a parent row toggle its expansion by hiding or showing
 * descendant rows, and each node's Checked flag decides whether its row takes part. Adding and
 * deleting by key update the cell type first, then insert or remove the matching sheet rows. Most
 * other members forward to the tree cell type found in column 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using CommonUse.Language;
using System.ComponentModel;
using FarPoint.Win.Spread.UndoRedo;

namespace CommonUse.Spread9
{
    #region TreeView spread

    public class TreeViewFpSpread : FpSpread
    {
        private IContainer components = null;

        #region 构造函数
        //构造
        public TreeViewFpSpread()
        {
            InitializeComponent();
        }

        //构造
        public TreeViewFpSpread(IContainer container)
        {
            // Registering with the container ties this control's disposal to it.
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region 基本属性
        /// <summary>
        /// 是否显示树形节点之间的连线
        /// </summary>
        public bool EnableShowLine
        {
            set
            {
                // Set-only. It changes the tree cell type in column 0 of the first sheet and is
                // ignored when another cell type is there.
                TreeViewCellType tvct = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
                if (tvct != null) tvct.ShowLine = value;
            }
        }
        #endregion        

        #region 事件处理
        //处理节点事件
        protected override void OnCellClick(CellClickEventArgs e)
        {
            // A right click moves the active cell to the clicked cell before the base handler
            // runs, so that row becomes the current one.
            if (e.Button == MouseButtons.Right)   //如果单击右键，改为选中
            {
                this.Sheets[0].ActiveRowIndex = e.Row;
                this.Sheets[0].ActiveColumnIndex = e.Column;
            }

            //处理左键
            if (!e.ColumnFooter && !e.RowHeader && !e.ColumnHeader && e.Button == MouseButtons.Left)
            {
                // Only left clicks on data cells of a tree column toggle nodes. Rows past the node
                // list are ignored, and the base click handling runs in every case.
                if (this.Sheets[0].Columns[e.Column].CellType is TreeViewCellType)
                {
                    TreeViewCellType tvct = this.Sheets[0].Columns[e.Column].CellType as TreeViewCellType;
                    if (tvct != null)
                    {
                        if (e.Row < tvct.TreeNodeList.Count)
                        {
                            //节点
                            TreeNode node = tvct.TreeNodeList[e.Row];
                            ChangeNodeState(node, tvct);
                        }
                    }
                }
            }
            base.OnCellClick(e);
        }

        /// <summary>
        /// treenode点击
        /// </summary>
        /// <param name="node"></param>
        private void ChangeNodeState(TreeNode node, TreeViewCellType tvct)
        {
            // Leaf nodes have nothing to toggle. For parents, the current IsExpanded state picks
            // collapse or expand.
            if (node.Nodes.Count == 0)            //无子节点
                return;

            if (node.IsExpanded)                //要收拢
                this.CollapseNodes(node, tvct);
            else
                this.ExpandNodes(node, tvct); //要展开                
        }
        #endregion

        #region 设置行原始数据
        /// <summary>
        /// 构造栏列表
        /// </summary>
        /// <param name="row_lables">行标签</param>
        public void BuildTreeGrid(string[] row_lables)
        {
            //加行文本
            int start_row = 0;
            // Only the text after the last '>' is shown, so "A>B>C" fills the cell with "C". A
            // label without '>' is used whole. Labels go one per row, starting at row 0.
            foreach (string row_lable in row_lables)
            {
                //找文本
                int index = row_lable.LastIndexOf(">");
                if (index != -1)
                    this.ActiveSheet.Cells[start_row++, 0].Value = row_lable.Substring(index + 1);
                else
                    this.ActiveSheet.Cells[start_row++, 0].Value = row_lable;
            }

            //自定义listbox cell type
            TreeViewCellType the_treeview_cell_type = new TreeViewCellType(row_lables);
            // The host spread is assigned here because this constructor does not receive it, and
            // PaintCell hit-tests through fpSpread.
            the_treeview_cell_type.fpSpread = this;
            this.Sheets[0].Columns[0].CellType = the_treeview_cell_type;
        }



        public void BuildTreeGrid(System.Windows.Forms.TreeView tree)
        {
            #region build table
            //加行文本
            int start_row = 0;
            // Labels are written in pre-order from row 0, the same order TreeViewCellType builds
            // its list in, so each row's text matches its node.
            SetRowLabel(ref start_row, tree.Nodes);

            //自定义listbox cell type
            TreeViewCellType the_treeview_cell_type = new TreeViewCellType(this, tree);
            // The cell type constructor overwrites every node's Tag with its row index and checks
            // all nodes.
            this.Sheets[0].Columns[0].CellType = the_treeview_cell_type;


            //  行标题单元格设置
            int toptn = the_treeview_cell_type.RowCount;
            // Rows 0 to toptn - 1 hold nodes and are left-aligned in column 0. The span from toptn
            // to the sheet's last row is passed to SetCellsToGeneralType, for example rows 5–9
            // when 5 nodes sit in a 10-row sheet.
            SpGridHelper.SetCellHorizontalAlignment(this.Sheets[0], 0, 0, toptn - 1, 0, CellHorizontalAlignment.Left);
            SpGridHelper.SetCellsToGeneralType(this.Sheets[0], toptn, 0, this.Sheets[0].RowCount - 1, 0);

            #endregion
        }

        /// <summary>
        /// 树结构加入表格行标签
        /// </summary>
        /// <param name="start_row">开始行号</param>
        /// <param name="nodes">孩子节点</param>
        public void SetRowLabel(ref int start_row, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // Each label cell is locked. start_row is passed by reference, so the recursion
                // into children keeps numbering where the parent left off.
                Cell cell = this.ActiveSheet.Cells[start_row++, 0];
                cell.Value = node.Text;  //加文本
                cell.Locked = true;
                if (node.Nodes.Count > 0) this.SetRowLabel(ref start_row, node.Nodes);
            }
        }
        #endregion        

        #region 树的按钮控制

        /// <summary>
        /// 收拢子节点
        /// </summary>
        /// <param name="node"></param>
        private void CollapseNodes(TreeNode node, TreeViewCellType tvct)
        {
            // The rows of checked children are hidden, and children that were expanded are
            // collapsed recursively. Unchecked children are skipped together with their subtrees.
            // A child already collapsed is not descended into. Each row index is the child's
            // position in TreeNodeList.
            node.Collapse();
            foreach (TreeNode sub in node.Nodes)
            {
                //隐藏
                if (sub.Checked == false) continue;
                int row_index = tvct.TreeNodeList.IndexOf(sub);
                if (this.Sheets[0].Rows[row_index].Visible)
                    this.Sheets[0].Rows[row_index].Visible = false;
                if (sub.IsExpanded)
                {
                    sub.Collapse();
                    this.CollapseNodes(sub, tvct);
                }
            }
        }

        /// <summary>
        /// 展开子节点
        /// </summary>
        /// <param name="node"></param>
        private void ExpandNodes(TreeNode node, TreeViewCellType tvct)
        {
            // The rows of checked children are shown, and the method recurses only into children
            // that were collapsed, expanding them as well. A collapsed subtree therefore opens
            // fully, while a child already marked expanded leaves its own children's rows as they
            // are.
            node.Expand();
            foreach (TreeNode sub in node.Nodes)
            {
                //隐藏
                if (sub.Checked == false) continue;
                int row_index = tvct.TreeNodeList.IndexOf(sub);
                if (!this.Sheets[0].Rows[row_index].Visible)
                    this.Sheets[0].Rows[row_index].Visible = true;

                if (!sub.IsExpanded)
                {
                    sub.Expand();
                    this.ExpandNodes(sub, tvct);
                }
            }
        }

        /// <summary>
        /// 全部吞收
        /// </summary>
        public void CollapseAllNodes()
        {
            TreeViewCellType tvct = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (tvct == null) return;
            // The list is in pre-order, so each parent is handled before its descendants, and leaf
            // entries are skipped.
            foreach (TreeNode node in tvct.TreeNodeList)
            {
                if (node.Nodes.Count == 0)
                    continue;
                // Each parent collapses its children; only a top-level parent row is forced visible,
                // nested parent rows keep the visibility set by their own parent.
                node.Collapse();
                int row_index = tvct.TreeNodeList.IndexOf(node);
                //显示
                if (node.Parent == null && !this.Sheets[0].Rows[row_index].Visible)
                    this.Sheets[0].Rows[row_index].Visible = true;
                this.CollapseNodes(node, tvct);

            }

        }

        /// <summary>
        /// 全部吐出
        /// </summary>
        public void ExpandAllNodes()
        {
            TreeViewCellType tvct = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (tvct == null) return;
            foreach (TreeNode node in tvct.TreeNodeList)
            {
                // Every row, checked or not, is made visible. ExpandAll marks the whole subtree
                // expanded first, so ExpandNodes shows only the direct checked children without
                // recursing. Deeper rows are reached by later passes of this loop.
                int row_index = tvct.TreeNodeList.IndexOf(node);
                //显示
                if (!this.Sheets[0].Rows[row_index].Visible)
                    this.Sheets[0].Rows[row_index].Visible = true;
                if (node.Nodes.Count == 0)
                    continue;
                node.ExpandAll();
                this.ExpandNodes(node, tvct);
            }
        }

        /// <summary>
        /// 展开所有选中节点
        /// </summary>
        public void ShowAllCheckedRows()
        {
            TreeViewCellType tvct = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (tvct == null) return;
            // Layout is suspended around the loop. Each checked node's row is shown and the node
            // expanded, while unchecked rows keep their current visibility.
            this.SuspendLayout();

            foreach (TreeNode node in tvct.TreeNodeList)
            {
                if (!node.Checked)
                    continue;
                int row_index = tvct.TreeNodeList.IndexOf(node);

                //显示
                if (!this.Sheets[0].Rows[row_index].Visible)
                    this.Sheets[0].Rows[row_index].Visible = true;

                node.Expand();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// 强行隐藏或展开row
        /// </summary>
        /// <param name="nodes"></param>
        private void HideShowRow(TreeNodeCollection nodes)
        {
            for (int i = 0, l = nodes.Count; i < l; i++)
            {
                TreeNode node = nodes[i];
                // Tag is read as the row number, which holds for trees bound by the
                // TreeViewCellType constructor that sets Tag to the row index. Each row's
                // visibility is set to its node's Checked flag, at every level.
                int row_index = Convert.ToInt32(node.Tag);
                //改变显示状态
                if (this.ActiveSheet.Rows[row_index].Visible != node.Checked)
                    this.ActiveSheet.Rows[row_index].Visible = node.Checked;
                if (node.Nodes.Count > 0) this.HideShowRow(node.Nodes);
            }
        }

        /// <summary>
        /// 树的拷贝
        /// </summary>
        /// <param name="src_nodes"></param>
        /// <param name="obj_nodes"></param>
        private void CopyTree(TreeNodeCollection src_nodes, TreeNodeCollection obj_nodes)
        {
            foreach (TreeNode node in src_nodes)
            {
                // Nodes are paired by position (Index) at each level, so the source must have the
                // same shape as the bound tree. Only Checked is copied.
                obj_nodes[node.Index].Checked = node.Checked;
                if (node.Nodes.Count > 0) this.CopyTree(node.Nodes, obj_nodes[node.Index].Nodes);
            }
        }

        /// <summary>
        /// 获得数控控件的treeview
        /// </summary>
        public TreeView Tree
        {
            get
            {
                // Returns null when there is no active sheet, the sheet has no columns, or column
                // 0 does not hold a tree cell type.
                if (this.ActiveSheet == null) return null;
                if (this.ActiveSheet.ColumnCount == 0) return null;
                TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
                if (the_tree_cell_type == null) return null;
                return the_tree_cell_type.Tree;
            }
            set
            {
                // The assigned tree only supplies checked flags. They are copied onto the bound
                // tree, then every row is shown or hidden to match. Without a tree cell type the
                // value is ignored.
                TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
                if (the_tree_cell_type == null) return;

                //先拷贝
                CopyTree(value.Nodes, the_tree_cell_type.Tree.Nodes);
                //然后隐藏
                HideShowRow(the_tree_cell_type.Tree.Nodes);
            }
        }
        #endregion

        #region 构造右键菜单
        private void OnAdd(object sender, EventArgs e)
        {
            MessageBox.Show("在当前所选中的下方插入行！");
        }

        private void OnDelete(object sender, System.EventArgs e)
        {
            MessageBox.Show("删除当前选中的行！");
        }

        private void OnUp(object sender, System.EventArgs e)
        {
            MessageBox.Show("将当前行上移一行！");
        }

        private void OnDown(object sender, System.EventArgs e)
        {
            MessageBox.Show("将当前行下移一行！");
        }
        #endregion

        #region 增量添加
        /// <summary>
        /// 加一行节点
        /// </summary>
        /// <param name="parent_key">父节点的key</param>
        /// <param name="key">加进去的key</param>
        /// <param name="row_label">加进去的标签</param>
        /// <returns>标签在表中的行号</returns>
        public int AddRowNode(string parent_key,string key, string row_label)
        {
            //建树形列表
            TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            // On the first add, a tree cell type with this spread as host but no tree is created.
            // Its AddRowNode then creates the tree.
            if (the_tree_cell_type == null)
            {
                the_tree_cell_type = new TreeViewCellType();
                the_tree_cell_type.fpSpread = this;
                this.Sheets[0].Columns[0].CellType = the_tree_cell_type;
            }

            //加入树节点
            int new_row = the_tree_cell_type.AddRowNode(parent_key, key, row_label);

            //加入行
            if (new_row != -1)
            {
                // The sheet row is inserted at the node's pre-order index, so the rows below shift
                // down along with their nodes. A -1 result (duplicate key or missing parent)
                // leaves the sheet unchanged.
                this.ActiveSheet.Rows.Add(new_row, 1);
                this.ActiveSheet.Cells[new_row, 0].Value = row_label;
            }
            return new_row;
        }

        /// <summary>
        /// 删除一行节点
        /// </summary>
        /// <param name="key">要删除的节点标识符</param>
        public int DelRowNode(string key)
        {
            //建树形列表
            TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (the_tree_cell_type == null) return 0;

            //获得行
            int start_row = the_tree_cell_type.GetRowIndex(key);

            // The row is looked up before deletion because DelRowNode removes the node from the
            // list. The subtree's rows run contiguously from that row, so del_count rows are
            // removed starting there. Example: a node at row 3 with three descendants removes rows
            // 3–6.
            int del_count = the_tree_cell_type.DelRowNode(key);

            //删除相应行
            if (start_row >= 0) this.ActiveSheet.Rows.Remove(start_row, del_count);
            return del_count;
        }

        /// <summary>
        /// 获取树形节点在列表中的位置
        /// </summary>
        /// <param name="key">树形节点</param>
        /// <returns>位置</returns>
        public int GetRowIndex(string key)
        {
            //建树形列表
            TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (the_tree_cell_type == null) return -1;
            return the_tree_cell_type.GetRowIndex(key);
        }

        /// <summary>
        /// 获取某节点的孩子节点的个数
        /// </summary>
        /// <param name="key">节点的key值</param>
        /// <returns>孩子节点的个数</returns>
        public int GetChildRowCount(string key)
        {
            //建树形列表
            TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (the_tree_cell_type == null) return 0;
            return the_tree_cell_type.GetChildRowCount(key);
        }

        /// <summary>
        /// 某一行是否应当显示
        /// </summary>
        /// <param name="row">行号</param>
        /// <returns>是否显示</returns>
        public bool IsRowEnableShow(int row)
        {
            //建树形列表
            TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (the_tree_cell_type == null) return false;
            // Returns false when column 0 holds no tree cell type.
            return the_tree_cell_type.IsRowEnableShow(row);
        }
        #endregion

        #region 语言
        public void ChangeRowLabelLanguage(LanguageManage.LanguageType old_lng,LanguageManage.LanguageType new_lng)
        {
            TreeViewCellType the_tree_cell_type = this.Sheets[0].Columns[0].CellType as TreeViewCellType;
            if (the_tree_cell_type == null) return ;

            the_tree_cell_type.ChangeLanguage(old_lng, new_lng);
            // Node texts and the sheet's column-0 cells for rows 0 to RowCount - 1 are translated
            // separately, because the cells hold their own copies of the labels.
            LanguageManage.ChangeLanguage_SheetCells(old_lng, new_lng, this.ActiveSheet, 0, 0, the_tree_cell_type.RowCount - 1, 0);
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
