/*
 * Draws a one-level tree in a spreadsheet column and keeps the tree state that drawing needs.
 * RowItemList holds one RowItem per sheet row, so list index i describes sheet row i, and callers
 * must insert and remove items in step with sheet rows. PaintCell finds the row it is painting by
 * hit-testing the cell rectangle, looks up that row's RowItem, and draws dotted guide lines plus
 * an expand or collapse icon for parent rows. The expanded flags are changed elsewhere; painting
 * only reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace CommonUse.Spread9
{
    public class OneLevelTreeViewCellType : GeneralCellType
    {
        /// <summary>
        /// Used by PaintCell to map a cell rectangle back to a row index through HitTest.
        /// </summary>
        public FpSpread fpSpread;
        /// <summary>
        /// One entry per sheet row, in sheet order; parents and their children are told apart only
        /// by is_parent, and a parent's children are the rows after it up to the next parent.
        /// </summary>
        public List<RowItem> RowItemList = new List<RowItem>();

        public OneLevelTreeViewCellType(FpSpread fp)
        {
            fpSpread = fp;
        }

        //添加行  父节点、展开状态、和在名
        public class RowItem
        {
            public string row_label;
            public bool is_parent = false;
            /// <summary>
            /// On parent rows this picks the icon; collapse and expand code on the spread also
            /// writes it on child rows to match their parent.
            /// </summary>
            public bool is_expanded = true;
            public bool is_first = false;
            public bool is_end = false;

            public RowItem(bool parent, string lable)
            {
                is_parent = parent;
                is_expanded = true;
                row_label = lable;
            }
        }

        public int RowCount
        {
            get { return RowItemList.Count; }
        }

        /// <summary>
        /// Out-of-range indexes are clamped rather than rejected: with 4 items, index -3 becomes 0
        /// and index 10 becomes 4, which appends.
        /// </summary>
        public void InsertRow(int index, bool parent, string lable)
        {
            if (index < 0)
                index = 0;
            if (index > RowItemList.Count)
                index = RowItemList.Count;
            RowItemList.Insert(index, new RowItem(parent, lable));

            if (RowItemList.Count == 1)
                RowItemList[0].is_first = true;
        }

        /// <summary>
        /// Inserts count child rows that all share one label; a count of zero or less changes
        /// nothing.
        /// </summary>
        public void InsertRowRange(int index, int count, string lable)
        {
            if (index < 0)
                index = 0;
            if (index > RowItemList.Count)
                index = RowItemList.Count;
            if (count <= 0)
                return;

            RowItem[] items = new RowItem[count];
            for (int i = 0; i < count; i++)
                items[i] = new RowItem(false, lable);
            RowItemList.InsertRange(index, items);
        }
        public void AddRow(bool parent, bool expand, string lable)
        {
            RowItemList.Add(new RowItem(parent, lable));
        }

        public void RemoveRowAt(int index)
        {
            if (index > RowItemList.Count - 1)
                return;
            RowItemList.RemoveAt(index);
        }

        /// <summary>
        /// The count is cut to what remains after index: with 5 items, index 3 and count 5 removes
        /// only 2.
        /// </summary>
        public void RemoveRowRange(int index, int count)
        {
            if (index > RowItemList.Count - 1)
                return;

            if (index + count > RowItemList.Count)
                count = RowItemList.Count - index;

            RowItemList.RemoveRange(index, count);
        }

        public bool IsParentRow(int row)
        {
            RowItem sp = FindRow(row);
            if (sp == null)
                return false;
            return sp.is_parent;
        }

        /// <summary>
        /// The value argument is ignored and the base cell is painted with an empty string, so the
        /// only visible text is the RowItem label drawn below.
        /// </summary>
        public override void PaintCell(Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {

            base.PaintCell(g, r, appearance, "", isSelected, isLocked, zoomFactor);
            int tabsize = 20;
            // The point 2 pixels inside the cell's top-left corner is hit-tested to learn which
            // row is being painted, since the row index is not a parameter.
            HitTestInformation hitInfo = fpSpread.HitTest(r.X + 2, r.Y + 2);
            if (hitInfo == null || hitInfo.ViewportInfo == null)
            {
                return;
            }

            RowItem node = FindRow(hitInfo.ViewportInfo.Row);
            if (node == null)
                return;
            // The indent is fixed at two tab widths, so with r.X = 0 the icon centre sits at x =
            // 48, the guide lines at x = 8 and x = 28, and the label starts at x = 62 (tabsize / 3
            // is 6 in integer division).
            int level = 2;
            //判断是否为首行and尾行
            bool isFirst = (hitInfo.ViewportInfo.Row == 0);
            bool isEnd = (hitInfo.ViewportInfo.Row == RowItemList.Count - 1);

            //线的样式
            Pen pen = new Pen(new SolidBrush(Color.Gray));
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            // One-pixel dashes with one-pixel gaps give the dotted look of tree lines.
            pen.DashPattern = new float[] { 1, 1 };

            Point centerP = new Point();
            centerP.X = r.X + level * tabsize + 8;
            centerP.Y = r.Y + r.Height / 2;

            if (node.is_parent)
            {
                Image img = (node.is_expanded == true) ? Properties.Resources.collapse : Properties.Resources.expand;
                Rectangle pr = new Rectangle(centerP.X - img.Width / 2, centerP.Y - img.Height / 2, img.Width, img.Height);

                g.DrawImageUnscaledAndClipped(img, pr);

                // On the first row the vertical line runs from the cell top down to just above the
                // icon; on the last row it runs from below the icon to the cell bottom.
                if (isFirst)
                    g.DrawLine(pen, centerP.X, r.Y, centerP.X, pr.Y - 1);
                if (isEnd)
                    g.DrawLine(pen, centerP.X, pr.Y + img.Height, centerP.X, r.Y + r.Height);

                for (int i = 0; i < level; i++)
                {
                    g.DrawLine(pen, r.X + i * tabsize + 8, r.Y, r.X + i * tabsize + 8, r.Y + r.Height);//画图标左侧虚线
                }

                g.DrawLine(pen, centerP.X + img.Width / 2 + 1, centerP.Y, centerP.X + img.Width + tabsize / 3, centerP.Y);//画有右侧横向虚线
                // Subtracting 6 from the vertical centre roughly centres one line of text; with a
                // row height of 20 the text starts 4 pixels below the cell top.
                g.DrawString(node.row_label, appearance.Font, new SolidBrush(appearance.ForeColor), r.X + level * tabsize + 16 + tabsize / 3, r.Y + r.Height / 2 - 6); //填写文本
            }
            else
            {
                // Child rows have no icon, so their vertical line stops or starts at the row's
                // midpoint and a horizontal line runs from there to where the label begins.
                if (isFirst)
                    g.DrawLine(pen, centerP.X, r.Y, centerP.X, r.Y + r.Height / 2);
                if (isEnd)
                    g.DrawLine(pen, centerP.X, r.Y + r.Height / 2, centerP.X, r.Y + r.Height);
                for (int i = 0; i < level; i++)
                {
                    g.DrawLine(pen, r.X + i * tabsize + 8, r.Y, r.X + i * tabsize + 8, r.Y + r.Height);
                }

                g.DrawLine(pen, centerP.X, r.Y + r.Height / 2, r.X + level * tabsize + 16 + tabsize / 3, r.Y + r.Height / 2);
                int xx = r.X + level * tabsize + 16 + tabsize / 3;
                g.DrawString(node.row_label, appearance.Font, new SolidBrush(appearance.ForeColor), xx, r.Y + r.Height / 2 - 6); //填写文本
            }
        }

        /// <summary>
        /// Returns null past the end of the list; the spread's loops rely on this to stop walking
        /// child rows.
        /// </summary>
        public RowItem FindRow(int row)
        {
            if (row > RowItemList.Count - 1)
                return null;
            return RowItemList[row];
        }
        /// <summary>
        /// RowItem does not override Equals, so this finds the position of that exact instance, or
        /// -1.
        /// </summary>
        public int IndexOfRow(RowItem row_item)
        {
            return RowItemList.IndexOf(row_item);
        }

    }

}
