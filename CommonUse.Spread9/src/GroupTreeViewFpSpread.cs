/*
 * Subclasses FpSpread so that column 0 of the first sheet acts as a collapsible group list. A left
 * click on a GroupTreeViewCellType cell toggles a header row, which hides or shows the child rows
 * below it up to the next header. The state lives in two places, the cell type's RowItemList and
 * the sheet rows' Visible flags, and every public method updates both. Rows therefore have to go
 * through AddRow, AddChildRowRange and RemoveRowRange to keep list index and sheet row aligned.
 * Header state changes are reported through TreeViewExpanded, and the first AddRow or
 * AddChildRowRange call creates the cell type.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Spread9
{
    public class GroupTreeViewFpSpread : FpSpread
    {
        #region ====Event====
        /// <summary>
        /// expand is true when a group was opened; row is the header's index in RowItemList.
        /// </summary>
        public class ExpandedEventArgs : EventArgs
        {
            public bool expand = false;
            public int row = 0;
        }
        public delegate void ExpandEventHandler(object sender, ExpandedEventArgs e);
        public event ExpandEventHandler TreeViewExpanded = null;

        private void PostExpandEvent(bool expand, int row)
        {
            // Does nothing when no handler is attached.
            if (TreeViewExpanded == null) return;

            ExpandedEventArgs e = new ExpandedEventArgs();
            e.expand = expand;
            e.row = row;
            TreeViewExpanded(this, e);
        }
        #endregion

        #region ====Constructor====
        public GroupTreeViewFpSpread() : base()
        {}
        #endregion

        #region ====Private Method====
        protected override void OnCellClick(CellClickEventArgs e)
        {
            // Only left clicks on data cells are handled. Any column whose cell type is
            // GroupTreeViewCellType toggles, and the toggle happens before the base handling runs.
            if (!e.ColumnFooter && !e.RowHeader && !e.ColumnHeader && e.Button == MouseButtons.Left)
            {
                if (Sheets[0].Columns[e.Column].CellType is GroupTreeViewCellType)
                {
                    GroupTreeViewCellType gvct = Sheets[0].Columns[e.Column].CellType as GroupTreeViewCellType;
                    if (gvct != null)
                    {
                        // Clicks below the last tracked row are ignored.
                        if (e.Row < gvct.RowItemList.Count)
                        {
                            // Moves the active cell to the clicked one before toggling.
                            Sheets[0].ActiveRowIndex = e.Row;
                            Sheets[0].ActiveColumnIndex = e.Column;
                            GroupTreeViewCellType.RowItem row_item = gvct.FindRow(e.Row);
                            ChangeNodeState(row_item, gvct);
                        }
                    }
                }
            }

            base.OnCellClick(e);
        }

        private void ChangeNodeState(GroupTreeViewCellType.RowItem row_item, GroupTreeViewCellType gvct)
        {
            // Clicks on child rows change nothing; only header rows toggle.
            if (row_item == null) return;
            if (row_item.is_parent == false) return;

            if (row_item.is_expanded)
                CollapseNodes(row_item, gvct);
            else
                ExpandNodes(row_item, gvct);

        }
        /// <summary>
        /// Writes tree node texts depth-first into column 0, locking each cell; start_row moves
        /// forward one per node, so the caller gets the next free row back. Node A with children B
        /// and C, then node D, starting at 0, fills rows 0 to 3 and leaves start_row at 4.
        /// </summary>
        private void SetRowLabel(ref int start_row, TreeNodeCollection nodes)
        {
            foreach (TreeNode  node in nodes)
            {
                Cell label_cell = base.ActiveSheet.Cells[start_row++, 0];
                label_cell.Value = node.Text;
                label_cell.Locked = true;

                if(node.Nodes.Count > 0)
                    SetRowLabel(ref start_row, node.Nodes);
            }
        }

        /// <summary>
        /// Walks the rows below the header until the list ends or the next header is reached,
        /// hiding each one. The event is raised after the rows are hidden.
        /// </summary>
        private void CollapseNodes(GroupTreeViewCellType.RowItem row_item, GroupTreeViewCellType gvct)
        {
            row_item.is_expanded = false;

            this.SuspendLayout();

            // 자식 Folder및 Item들을 Collapse
            int index = gvct.IndexOfRow(row_item) + 1;
            while (true)
            {
                GroupTreeViewCellType.RowItem child_ropw_item = gvct.FindRow(index);
                if (child_ropw_item == null) break;

                // The next header ends this group; its rows are not touched.
                if (child_ropw_item.is_parent) break;

                child_ropw_item.is_expanded = false;
                if (Sheets[0].Rows[index].Visible)
                    Sheets[0].Rows[index].Visible = false;

                index++;
            }

			this.PostExpandEvent(false, gvct.IndexOfRow(row_item));
			
			this.ResumeLayout();
        }

        private void ExpandNodes(GroupTreeViewCellType.RowItem row_item, GroupTreeViewCellType gvct)
        {
            row_item.is_expanded = true;
			// Unlike collapse, the event is raised here before the child rows are shown.
			this.PostExpandEvent(true, gvct.IndexOfRow(row_item));

            this.SuspendLayout();

            // 자식 폴더 및 아이템들만 Expand
            int index = gvct.IndexOfRow(row_item) + 1;
            while (true)
            {
                GroupTreeViewCellType.RowItem child_ropw_item = gvct.FindRow(index);
                if (child_ropw_item == null) break;

                // Stops at the next header, so only this group's children become visible.
                if (child_ropw_item.is_parent) break;

                child_ropw_item.is_expanded = true;
                if (!Sheets[0].Rows[index].Visible)
                    Sheets[0].Rows[index].Visible = true;
                
                index++;
            }

            this.ResumeLayout();
        }
        #endregion

        #region ====Public Method====
        /// <summary>
        /// Makes one pass over the sheet rows and skips rows that are already collapsed. Headers
        /// only get their flag cleared and stay visible, while child rows are hidden.
        /// </summary>
        public void CollapseAllNodes()
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null) return;

            this.SuspendLayout();
            List<int> pp = new List<int>();
            for (int i = 0; i < Sheets[0].RowCount; i++)
            {
                GroupTreeViewCellType.RowItem row = gvct.FindRow(i);
                if (row == null) continue;
                if (!row.is_expanded)  continue;

                if (row.is_parent)
                {
                    if(row.is_expanded)
                        pp.Add(i);
                    row.is_expanded = false;
                }
                else
                {
                    row.is_expanded = false;
                    if (Sheets[0].Rows[i].Visible)
                        Sheets[0].Rows[i].Visible = false;
                }
            }

            // Events are raised after every row has changed, in row order and only for headers
            // that were expanded, so handlers see the final state.
            foreach(int op in pp)
                 PostExpandEvent(false, op);

            this.ResumeLayout();
        }

        /// <summary>
        /// Mirrors CollapseAllNodes: it skips expanded rows, sets header flags, and shows child
        /// rows.
        /// </summary>
        public void ExpandAllNodes()
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null) return;

            this.SuspendLayout();
            List<int> pp = new List<int>();
            for (int i = 0; i < Sheets[0].RowCount; i++)
            {
                GroupTreeViewCellType.RowItem row = gvct.FindRow(i);
                if (row == null) continue;

                if (row.is_expanded)  continue;

                if (row.is_parent)
                {
                    if (!row.is_expanded)
                        pp.Add(i);
                    row.is_expanded = true;
                }
                else
                {
                    row.is_expanded = true;
                    if (!Sheets[0].Rows[i].Visible)
                        Sheets[0].Rows[i].Visible = true;
                }

            }

            // Events come after the loop, in row order, for headers that were collapsed.
            foreach (int op in pp)
                PostExpandEvent(true, op);

            this.ResumeLayout();
        }

        /// <summary>
        /// Produces a flat list: every header row is hidden and every child row shown and marked
        /// expanded. An expand event is raised for each header, including ones already expanded.
        /// </summary>
        public void DisableGroupView()
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null) return;

            this.SuspendLayout();

            for (int i = 0; i < Sheets[0].RowCount; i++)
            {
                GroupTreeViewCellType.RowItem row = gvct.FindRow(i);
                if (row == null) continue;

                if (row.is_parent)
                {
                    Sheets[0].Rows[i].Visible = false;
                    row.is_expanded = true;
					this.PostExpandEvent(true, i);
                }
                else
                {
                    row.is_expanded = true;
                    if (!Sheets[0].Rows[i].Visible)
                        Sheets[0].Rows[i].Visible = true;
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Only shows the header rows again; child rows keep their visibility and flags, so after
        /// DisableGroupView every group appears open.
        /// </summary>
        public void EnableGroupView()
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null) return;

            this.SuspendLayout();

            for (int i = 0; i < Sheets[0].RowCount; i++)
            {
                GroupTreeViewCellType.RowItem row = gvct.FindRow(i);
                if (row == null) continue;

                if (row.is_parent)
                {
                    if (!Sheets[0].Rows[i].Visible)
                        Sheets[0].Rows[i].Visible = true;
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// The cell type is created on first use and set on column 0. If the sheet has no columns,
        /// the method returns without inserting anything. The list insert and the sheet insert use
        /// the same clamped index.
        /// </summary>
        public void AddRow(int index, bool parent, string lable)
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null)
            {
                gvct = new GroupTreeViewCellType(this);
                if (Sheets[0].ColumnCount == 0) return;
                Sheets[0].Columns[0].CellType = gvct;
            }
            if (index < 0) index = 0;
            if (index > gvct.RowCount) index = gvct.RowCount;

            gvct.InsertRow(index, parent, lable);

            ActiveSheet.Rows.Add(index, 1);
            ActiveSheet.Cells[index, 0].Value = lable;
            if (parent)
            {
                // A header row spans the full sheet width.
                ActiveSheet.Cells[index, 0].ColumnSpan = ActiveSheet.ColumnCount;
            }
            else
            {
                // The new row is not a header, so the search finds the nearest header above it.
                // Under a collapsed header the row starts hidden and flagged collapsed; with no
                // header above it stays visible.
                int parent_index = gvct.FindParentRow(index);
                if (parent_index != -1 && !gvct.RowItemList[parent_index].is_expanded)
                {
                    ActiveSheet.Rows[index].Visible = false;
                    gvct.RowItemList[index].is_expanded = false;
                }
            }
        }

        /// <summary>
        /// Inserts count child rows with the same label. Their visibility is decided once, from the
        /// header above the first inserted row.
        /// </summary>
        public void AddChildRowRange(int index, int count, string lable)
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null)
            {
                gvct = new GroupTreeViewCellType(this);
                if (Sheets[0].ColumnCount == 0) return;
                Sheets[0].Columns[0].CellType = gvct;
            }
            if (index < 0) index = 0;
            if (index > gvct.RowCount) index = gvct.RowCount;

            this.SuspendLayout();
            gvct.InsertRowRange(index, count, lable);

            ActiveSheet.Rows.Add(index, count);
            int parent_index = gvct.FindParentRow(index);
            bool visible = true;
            // For example, with a collapsed header at 0, inserting 3 rows at 1 leaves rows 1 to 3
            // hidden and marked collapsed.
            if (parent_index != -1 && !gvct.RowItemList[parent_index].is_expanded)
                visible = false;
            for (int i = 0; i < count; i++)
            {
                ActiveSheet.Cells[index + i, 0].Value = lable;
                ActiveSheet.Rows[index + i].Visible = visible;

                gvct.RowItemList[index + i].is_expanded = visible;
            }

            this.ResumeLayout();
        }

        public void RemoveRowAt(int index)
        {
            RemoveRowRange(index, 1);
        }

        public void RemoveRowRange(int index, int count)
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null) return;

            // A negative index or one past the last tracked row does nothing; the cell type trims
            // the list removal to the end.
            if (index < 0) return;
            if (index > gvct.RowCount - 1) return;

            gvct.RemoveRowRange(index, count);
            ActiveSheet.Rows.Remove(index, count);
        }
        #endregion

        public bool IsRowCollapsed(int row)
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            // Returns false without a cell type or for an untracked row, so such rows read as
            // expanded.
            if (gvct == null) return false;

            GroupTreeViewCellType.RowItem row_item = gvct.FindRow(row);
            if (row_item == null) return false;
            else return !row_item.is_expanded;
        }

        public bool IsParentRow(int row)
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null) return false;

            return gvct.IsParentRow(row);
        }

        public void ChangeRowLabelLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            GroupTreeViewCellType gvct = Sheets[0].Columns[0].CellType as GroupTreeViewCellType;
            if (gvct == null) return;

            gvct.ChangeLanguage(old_lng, new_lng);
            // Translates the stored labels and then the column 0 cells for rows 0 to RowCount-1 of
            // the active sheet, so painted labels and cell values match.
            LanguageManage.ChangeLanguage_SheetCells(old_lng, new_lng, ActiveSheet, 0, 0, gvct.RowCount - 1, 0);
        }
    }
}
