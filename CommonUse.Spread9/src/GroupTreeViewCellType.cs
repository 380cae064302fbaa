/*
 * Keeps one RowItem per sheet row that says whether the row is a group header and whether it is
 * expanded, and paints cells from those items instead of from the cell value. PaintCell hit-tests
 * the spread to learn which row it is drawing, then draws an expand or collapse image for header
 * rows and the stored label for every row. The insert and remove methods clamp their indexes, and
 * FindParentRow scans upward to the nearest header. GroupTreeViewFpSpread changes is_expanded and
 * row visibility in step with this list.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Drawing;

using CommonUse.Properties;
using CommonUse.Language;

namespace CommonUse.Spread9
{
    public class GroupTreeViewCellType : GeneralCellType
    {
        /// <summary>
        /// One entry per sheet row; on child rows is_expanded copies the owning header's state,
        /// which the spread uses to decide their visibility.
        /// </summary>
        public class RowItem
        {
            public string row_label;
            public bool is_parent = false;
            /// <summary>
            /// Starts true and is set true again in the constructor, so every new row begins
            /// expanded.
            /// </summary>
            public bool is_expanded = true;

            public RowItem(bool parent, string lable)
            {
                is_parent = parent;
                is_expanded = true;
                row_label = lable;
            }
        }

        #region ====Variable Define====
        /// <summary>
        /// Used only by PaintCell, to hit-test the painted rectangle and find its row.
        /// </summary>
        public FpSpread fpSpread;

        /// <summary>
        /// Entry i describes sheet row i, so rows must be added and removed in both places
        /// together.
        /// </summary>
        public List<RowItem> RowItemList = new List<RowItem>();
        #endregion

        #region ====Constructor====
        public GroupTreeViewCellType(FpSpread fp)
        {
            fpSpread = fp;
        }
        #endregion

        #region ====Public Method====
        public int RowCount
        {
            get 
            {
                return RowItemList.Count;
            }
        }

        /// <summary>
        /// The index is clamped to 0..Count: -3 becomes 0, and 10 on a 4-item list becomes 4, which
        /// appends.
        /// </summary>
        public void InsertRow(int index, bool parent, string lable)
        {
            if (index < 0) index = 0;
            if (index > RowItemList.Count) index = RowItemList.Count;

            RowItemList.Insert(index, new RowItem(parent, lable));
        }

        /// <summary>
        /// Every inserted item is a child row with the same label; the index is clamped first, and
        /// a count of zero or less inserts nothing.
        /// </summary>
        public void InsertRowRange(int index, int count, string lable)
        {
            if (index < 0) index = 0;
            if (index > RowItemList.Count) index = RowItemList.Count;

            if (count <= 0) return;
            RowItem[] row_item_list = new RowItem[count];
            for (int i = 0; i < count; i++)
                row_item_list[i] = new RowItem(false, lable);
            RowItemList.InsertRange(index, row_item_list);
        }

        /// <summary>
        /// Appends at the end, and the new row starts expanded.
        /// </summary>
        public void AddRow(bool parent, bool expand, string lable)
        {
            RowItemList.Add(new RowItem(parent, lable));
        }

        public void RemoveRowAt(int index)
        {
            // An index past the last item is ignored.
            if (index > RowItemList.Count - 1) return;
                
            RowItemList.RemoveAt(index);
        }

        public void RemoveRowRange(int index, int count)
        {
            if (index > RowItemList.Count - 1) return;
            // Trims count to the end of the list: index 3 with count 5 on 6 items becomes count 3,
            // which removes items 3 to 5.
            if (index + count > RowItemList.Count)
                count = RowItemList.Count - index;

            RowItemList.RemoveRange(index, count);
        }
        #endregion

        #region ====Public Method====
        public bool IsParentRow(int row)
        {
            RowItem row_item = FindRow(row);
            // Rows outside the list count as non-header rows.
            if (row_item == null) return false;
            return row_item.is_parent;
        }

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            // The base call paints background and borders with an empty string, so the cell's own
            // value text is never drawn here.
            base.PaintCell(g, r, appearance, "", isSelected, isLocked, zoomFactor);

            // Probes 2 pixels inside the top-left corner to find the row under the rectangle; if
            // the point is outside a viewport, only the background is painted.
            HitTestInformation hti = fpSpread.HitTest(r.X + 2, r.Y + 2);
            if (hti == null || hti.ViewportInfo == null) return;

            RowItem row_item = FindRow(hti.ViewportInfo.Row);
            if (row_item == null) return;
            int y_middle = r.Y + r.Height / 2;
            if (row_item.is_parent)
            {
                // draw image
                Image img = row_item.is_expanded ? Resources.collapse : Resources.expand;
                Rectangle rect = new Rectangle(r.X + 5, y_middle - img.Height / 2, img.Width, img.Height);
                g.DrawImageUnscaledAndClipped(img, rect);

                // The label starts at the image width plus 8, so header and child labels line up
                // at the same x; y is the vertical middle minus 6.
                g.DrawString(row_item.row_label, appearance.Font, new SolidBrush(appearance.ForeColor), r.X + Resources.collapse.Width + 8, r.Y + r.Height / 2 - 6);
            }
            else
            {
                g.DrawString(row_item.row_label, appearance.Font, new SolidBrush(appearance.ForeColor), r.X + Resources.collapse.Width + 8, r.Y + r.Height / 2 - 6);
            }
        }

        public RowItem FindRow(int row)
        {
            // Returns null for negative indexes or ones past the end.
            if (row < 0 || row > RowItemList.Count - 1) return null;

            return RowItemList[row];
        }

        /// <summary>
        /// The scan starts at the row itself, so a header returns its own index. For the items [P,
        /// c, c, P, c], row 2 gives 0 and row 3 gives 3. It returns -1 when the row is past the
        /// end, is negative, or has no header above it.
        /// </summary>
        public int FindParentRow(int row)
        {
            if (row > RowItemList.Count - 1) return -1;

            for (int i = row; i >= 0; i--)
            {
                if (RowItemList[i].is_parent)
                    return i;
            }

            return -1;
        }

        public int IndexOfRow(RowItem row_item)
        {
            // RowItem does not override Equals, so this matches by reference and returns -1 for an
            // item not in the list.
            return RowItemList.IndexOf(row_item);
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // Labels are rewritten in place; the sheet's cell values are left as they are.
            foreach (RowItem row in RowItemList)
                row.row_label = LanguageManage.ChangeLanguage(old_lng, new_lng, row.row_label);
        }
        #endregion
    }
}
