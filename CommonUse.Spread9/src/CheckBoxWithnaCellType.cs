/*
 * Check box cell type that, when Drawna is set, paints the text n/a centred in the cell instead of
 * the check box, and otherwise paints as a normal check box.
 */
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System.Drawing;

namespace CommonUse.Spread9
{
    class CheckBoxWithnaCellType:CheckBoxCellType
    {
        /// <summary>
        /// Held per cell type instance, so every cell using this instance shows n/a together.
        /// </summary>
        public bool Drawna = false;
        public CheckBoxWithnaCellType()
        {
        }

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {

            if (Drawna)
            {
                Font font;
                SolidBrush brush;
                // Locked styling wins over selected styling, which wins over the plain appearance.
                if (isLocked)
                {
                    font = appearance.LockFont;
                    brush = new SolidBrush(appearance.LockForeColor);
                }
                else if (isSelected)
                {
                    font = appearance.SelectionFont;
                    brush = new SolidBrush(appearance.SelectionForeColor);
                }
                else
                {
                    font = appearance.Font;
                    brush = new SolidBrush(appearance.ForeColor);
                }
                int text_height = (int)g.MeasureString("n/a", font).Height;
                int text_width = (int)g.MeasureString("n/a", font).Width;
                // Centres the text with integer division: a 100-pixel-wide cell and 30-pixel-wide
                // text give an X offset of 35.
                PointF text_point = new PointF(r.X + (r.Width - text_width) / 2, r.Y + (r.Height - text_height) / 2);
                g.DrawString("n/a", font, brush, text_point);

            }
            else
                base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
        }

    }
}
