/*
 * Turns a spreadsheet into a one-level collapsible list by pairing sheet rows with the RowItem
 * list held in column 0's tree cell type. A left click in a tree column toggles a parent row,
 * which hides or shows the child rows that follow it up to the next parent. The row add and remove
 * methods change the tree list and the sheet rows at the same index so they stay aligned. The
 * all-node and group-view methods walk every sheet row and set visibility and expanded flags
 * together. Column 0 must exist before rows are added, because the tree cell type is attached to
 * it on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;

namespace CommonUse.Spread9
{
    public class OneLevelViewFpSpread : FpSpread
    {
        public OneLevelViewFpSpread()
            : base()
        {
        }

        protected override void OnCellClick(CellClickEventArgs e)
        {
            // A right click moves the active cell to the clicked cell before the base handling
            // runs.
            if (e.Button == MouseButtons.Right)
            {
                this.Sheets[0].ActiveRowIndex = e.Row;
                this.Sheets[0].ActiveColumnIndex = e.Column;
            }

            if (!e.ColumnFooter
                && !e.RowHeader
                && !e.ColumnHeader
                && e.Button == MouseButtons.Left)
            {
                if (this.Sheets[0].Columns[e.Column].CellType is OneLevelTreeViewCellType)
                {
                    OneLevelTreeViewCellType gvct;
                    gvct = this.Sheets[0].Columns[e.Column].CellType as OneLevelTreeViewCellType;
                    if (gvct != null)
                    {
                        // Rows past the end of the tree list are ignored, so sheet rows without a
                        // RowItem never toggle anything.
                        if (e.Row < gvct.RowItemList.Count)
                        {
                            OneLevelTreeViewCellType.RowItem row_item = gvct.FindRow(e.Row);
                            ChangeNodeState(row_item, gvct);
                        }
                    }
                }
            }
            // The base handler runs after toggling, so CellClick subscribers see the rows already
            // shown or hidden.
            base.OnCellClick(e);
        }

        /// <summary>
        /// Clicks on child rows do nothing; only parent rows switch between collapsed and expanded.
        /// </summary>
        private void ChangeNodeState(OneLevelTreeViewCellType.RowItem row_item, OneLevelTreeViewCellType gvct)
        {
            if (row_item == null)
                return;

            if (!row_item.is_parent)
                return;

            if (row_item.is_expanded)
                CollapseNodes(row_item, gvct);
            else
                ExpandNodes(row_item, gvct);
        }
        /// <summary>
        /// Writes node texts depth-first into column 0 and advances start_row by reference: for
        /// nodes A (children A1, A2) then B starting at 0, A lands in row 0, A1 in 1, A2 in 2 and B
        /// in 3.
        /// </summary>
        private void SetRowLabel(ref int start_row, System.Windows.Forms.TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                Cell info = this.ActiveSheet.Cells[start_row++, 0];
                info.Value = node.Text;
                info.Locked = true;
                if (node.Nodes.Count > 0)
                    SetRowLabel(ref start_row, node.Nodes);
            }
        }

        /// <summary>
        /// Walks forward from the row after the parent until the next parent or the end of the
        /// list: for rows P0, c1, c2, P3, collapsing P0 hides rows 1 and 2 and stops at 3. The
        /// parent row itself stays visible.
        /// </summary>
        private void CollapseNodes(OneLevelTreeViewCellType.RowItem row_item, OneLevelTreeViewCellType gvct)
        {
            row_item.is_expanded = false;
            // The parent's position is looked up each time instead of being stored, so it stays
            // correct after rows are inserted or removed.
            int row = gvct.IndexOfRow(row_item) + 1;
            while (true)
            {
                OneLevelTreeViewCellType.RowItem item = gvct.FindRow(row);
                if (item == null)
                    return;
                if (item.is_parent)
                    return;
                item.is_expanded = false;
                if (this.Sheets[0].Rows[row].Visible)
                    this.Sheets[0].Rows[row].Visible = false;
                row++;
            }
        }

        /// <summary>
        /// Mirrors CollapseNodes, showing the same run of child rows and marking them expanded.
        /// </summary>
        private void ExpandNodes(OneLevelTreeViewCellType.RowItem row_item, OneLevelTreeViewCellType gvct)
        {
            row_item.is_expanded = true;
            int row = gvct.IndexOfRow(row_item) + 1;
            while (true)
            {
                OneLevelTreeViewCellType.RowItem item = gvct.FindRow(row);
                if (item == null)
                    return;
                if (item.is_parent)
                    return;
                item.is_expanded = true;
                if (!this.Sheets[0].Rows[row].Visible)
                    this.Sheets[0].Rows[row].Visible = true;
                row++;
            }
        }

        public void CollapseAllNodes()
        {
            OneLevelTreeViewCellType gvct;
            gvct = this.Sheets[0].Columns[0].CellType as OneLevelTreeViewCellType;
            if (gvct == null)
                return;
            // Loops over sheet rows rather than list items; sheet rows beyond the list get a null
            // RowItem and are skipped.
            for (int i = 0; i < this.Sheets[0].RowCount; i++)
            {
                OneLevelTreeViewCellType.RowItem item = gvct.FindRow(i);
                if (item == null)
                    continue;

                // Items already collapsed are skipped, so repeated calls do not touch row
                // visibility again.
                if (!item.is_expanded)
                    continue;

                // Parent rows stay visible and only their flag changes, so each group can later be
                // expanded with a click.
                if (item.is_parent)
                {
                    item.is_expanded = false;
                }
                else
                {
                    item.is_expanded = false;
                    if (this.Sheets[0].Rows[i].Visible)
                        this.Sheets[0].Rows[i].Visible = false;
                }
            }
        }

        public void ExpandAllNodes()
        {
            OneLevelTreeViewCellType gvct;
            gvct = this.Sheets[0].Columns[0].CellType as OneLevelTreeViewCellType;
            if (gvct == null)
                return;

            for (int i = 0; i < this.Sheets[0].RowCount; i++)
            {
                OneLevelTreeViewCellType.RowItem item = gvct.FindRow(i);
                if (item == null)
                    continue;

                if (item.is_expanded)
                    continue;

                if (item.is_parent)
                {
                    item.is_expanded = true;
                }
                else
                {
                    item.is_expanded = true;
                    if (!this.Sheets[0].Rows[i].Visible)
                        this.Sheets[0].Rows[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// Hides every parent row and shows every child row marked expanded, leaving a flat list of
        /// children without group headings.
        /// </summary>
        public void DisableGroupView()
        {
            OneLevelTreeViewCellType gvct;
            gvct = this.Sheets[0].Columns[0].CellType as OneLevelTreeViewCellType;
            if (gvct == null)
                return;
            for (int i = 0; i < this.Sheets[0].RowCount; i++)
            {
                OneLevelTreeViewCellType.RowItem item = gvct.FindRow(i);
                if (item == null)
                    continue;

                if (item.is_parent)
                {
                    if (this.Sheets[0].Rows[i].Visible)
                        this.Sheets[0].Rows[i].Visible = false;
                    item.is_expanded = true;
                    continue;
                }

                item.is_expanded = true;
                if (!this.Sheets[0].Rows[i].Visible)
                    this.Sheets[0].Rows[i].Visible = true;

            }
        }

        /// <summary>
        /// Shows parent rows again but leaves child rows and all expanded flags as they are, so
        /// after DisableGroupView every group comes back expanded.
        /// </summary>
        public void EnableGroupView()
        {
            OneLevelTreeViewCellType gvct;
            gvct = this.Sheets[0].Columns[0].CellType as OneLevelTreeViewCellType;
            if (gvct == null)
                return;
            for (int i = 0; i < this.Sheets[0].RowCount; i++)
            {
                OneLevelTreeViewCellType.RowItem item = gvct.FindRow(i);
                if (item == null)
                    continue;

                if (item.is_parent)
                {
                    if (!this.Sheets[0].Rows[i].Visible)
                        this.Sheets[0].Rows[i].Visible = true;
                    continue;
                }

            }
        }

        /// <summary>
        /// If column 0 has no tree cell type, one is created, but it is attached only when the
        /// sheet has at least one column; with no columns the call returns without adding anything.
        /// </summary>
        public void AddRow(int index, bool parent, string lable)
        {
            OneLevelTreeViewCellType gvct;
            gvct = this.Sheets[0].Columns[0].CellType as OneLevelTreeViewCellType;
            if (gvct == null)
            {
                gvct = new OneLevelTreeViewCellType(this);
                if (this.Sheets[0].ColumnCount == 0)
                    return;
                this.Sheets[0].Columns[0].CellType = gvct;
            }
            if (index < 0)
                index = 0;
            if (index > gvct.RowCount)
                index = gvct.RowCount;
            gvct.InsertRow(index, parent, lable);
            // Inserting the sheet row at the same index as the list item keeps sheet row i paired
            // with RowItem i.
            this.ActiveSheet.Rows.Add(index, 1);
            this.ActiveSheet.Cells[index, 0].Value = lable;
            // A parent row's first cell spans every column, so its painted label can run across
            // the whole row.
            if (parent)
                this.ActiveSheet.Cells[index, 0].ColumnSpan = this.ActiveSheet.ColumnCount;
        }

        public void AddChildRowRange(int index, int count, string lable)
        {

            OneLevelTreeViewCellType gvct;
            gvct = this.Sheets[0].Columns[0].CellType as OneLevelTreeViewCellType;
            if (gvct == null)
            {
                gvct = new OneLevelTreeViewCellType(this);
                if (this.Sheets[0].ColumnCount == 0)
                    return;
                this.Sheets[0].Columns[0].CellType = gvct;
            }
            if (index < 0)
                index = 0;
            if (index > gvct.RowCount)
                index = gvct.RowCount;
            // The clamped index is used for both the list and the sheet, so the new child rows
            // line up with their RowItems.
            gvct.InsertRowRange(index, count, lable);
            this.ActiveSheet.Rows.Add(index, count);
            for (int i = 0; i < count; i++)
                this.ActiveSheet.Cells[index + i, 0].Value = lable;
        }

        public void RemoveRowAt(int index)
        {
            RemoveRowRange(index, 1);
        }

        public void RemoveRowRange(int index, int count)
        {
            OneLevelTreeViewCellType gvct;
            gvct = this.Sheets[0].Columns[0].CellType as OneLevelTreeViewCellType;
            if (gvct == null)
                return;
            // Negative or past-the-end indexes leave both the list and the sheet unchanged.
            if (index < 0)
                return;
            if (index > gvct.RowCount - 1)
                return;
            gvct.RemoveRowRange(index, count);
            this.ActiveSheet.Rows.Remove(index, count);
        }
    }
}
