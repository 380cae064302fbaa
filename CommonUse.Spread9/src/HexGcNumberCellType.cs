/*
 * Paints a numeric cell as decimal, hexadecimal, or both side by side, depending on ShowMode. Null
 * values, Dec mode and non-numeric type codes go to the base painter. Otherwise it finds the Cell
 * being painted by hit-testing fpSpread at the rectangle's corner, then places the text using that
 * cell's alignments. DecAndHex splits the rectangle into halves, draws decimal on the left and hex
 * on the right, and separates them with a line in the sheet's vertical grid-line colour.
 */
using System;
using GrapeCity.Win.Spread.InputMan.CellType;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

namespace CommonUse.Spread9
{
    public class HexGcNumberCellType : GcNumberCellType
    {
        public enum ShowNumberMode { Dec, Hex, DecAndHex};

        /// <summary>
        /// Starts as Dec, which leaves all painting to the base class.
        /// </summary>
        public ShowNumberMode ShowMode = ShowNumberMode.Dec;
        /// <summary>
        /// GetCell and the divider colour both read this, so it must be assigned before a numeric
        /// value is painted in Hex or DecAndHex mode.
        /// </summary>
        public FpSpread fpSpread;


        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            if (value == null || ShowMode == ShowNumberMode.Dec)
            {
                base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
            }
            else if (Convert.GetTypeCode(value) == TypeCode.Object || Convert.GetTypeCode(value) == TypeCode.DBNull || Convert.GetTypeCode(value) == TypeCode.Empty || Convert.GetTypeCode(value) == TypeCode.Char || Convert.GetTypeCode(value) == TypeCode.String)
            {
                // These type codes are not numbers, so values such as the string "12" are drawn by
                // the base class as they are.
                base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
            }
            else
            {
                // get cell
                Cell cell = GetCell(r);
                // If the hit test finds no cell, the base painter draws the value.
                if (cell == null)
                {
                    base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
                    return;
                }

                // Negative values show their 64-bit two's complement in hex; 255 gives
                // "255" and "0xFF".
                bool negative = Convert.ToDouble(value) < 0;
                // Convert rounds fractional values to the nearest integer, with halves going to
                // even: 2.5 gives 2, 3.7 gives 4. Values outside the Int64 or UInt64 range throw
                // OverflowException.
                ulong num = negative ? unchecked((ulong)Convert.ToInt64(value)) : Convert.ToUInt64(value);
                // N0 adds culture group separators and no decimals, so 1234567 gives "1,234,567"
                // under en-US.
                string dec_str = negative ? Convert.ToInt64(value).ToString("N0") : num.ToString("N0");
                // X gives uppercase hex without padding, so 4096 gives "0x1000".
                string hex_str = string.Format("0x{0:X}", num);

                // text alignment
                StringFormat align = GetTextAlignment(cell);
                // drawing
                if(ShowMode == ShowNumberMode.Hex)
                {
                    // Hex mode uses the whole cell rectangle.
                    Draw(g, r, appearance.BackColor, appearance.Font, appearance.ForeColor, align, hex_str, cell);
                }
                else
                {
                    // The halves use integer division: a width of 101 gives two halves of 50, with
                    // the right half starting at X+50.
                    RectangleF left_r = GetLeftRect(r);
                    Draw(g, left_r, appearance.BackColor, appearance.Font, appearance.ForeColor, align, dec_str, cell);

                    // draw center line
                    RectangleF right_r = GetRightRect(r);
                    System.Drawing.Pen pen = new System.Drawing.Pen(new System.Drawing.SolidBrush(fpSpread.ActiveSheet.VerticalGridLine.Color));
                    // The divider is drawn on the right half's left edge.
                    g.DrawLine(pen, right_r.X, right_r.Y, right_r.X, right_r.Y + right_r.Height);

                    // right side drawing
                    right_r.X += 1;
                    // The one-pixel shift above keeps this background fill from painting over the
                    // divider.
                    Draw(g, right_r, appearance.BackColor, appearance.Font, appearance.ForeColor, align, hex_str, cell);
                }
            }
        }

        /// <summary>
        /// Fills the whole given rectangle, then draws the text in a rectangle sized to the
        /// measured text and clamped inside it.
        /// </summary>
        private void Draw(Graphics g, RectangleF r, Color bk_cr, Font font, Color text_cr, StringFormat format, string text, Cell cell)
        {
            SizeF size = g.MeasureString(text, font);
            RectangleF corret_r = CorrectTextRect(text, r, size, font, cell.HorizontalAlignment, cell.VerticalAlignment);

            DrawBackground(g, r, bk_cr);
            DrawText(g, corret_r, font, text_cr, format, text);
        }

        private void DrawText(Graphics g, RectangleF r, Font font, Color text_color, StringFormat format, string text)
        {
            g.DrawString(text, font, new SolidBrush(text_color), r, format);
        }

        private void DrawBackground(Graphics g, RectangleF r, Color bk_color)
        {
            g.FillRectangle(new SolidBrush(bk_color), r);
        }

        private Cell GetCell(Rectangle r)
        {
            // Probes 2 pixels inside the top-left corner; it returns null when that point is
            // outside every viewport. The row and column are read from the active sheet.
            HitTestInformation hti = fpSpread.HitTest(r.X + 2, r.Y + 2);
            if (hti == null || hti.ViewportInfo == null)
                return null;

            int row = hti.ViewportInfo.Row;
            int column = hti.ViewportInfo.Column;

            Cell cell = fpSpread.ActiveSheet.Cells[row, column];

            return cell;
        }
        private StringFormat GetTextAlignment(Cell cell)
        {
            StringFormat align = null;

            StringFormat sf = new StringFormat();
            switch (cell.HorizontalAlignment)
            {
                case CellHorizontalAlignment.Left:
                    sf.Alignment = System.Drawing.StringAlignment.Near;
                    break;
                case CellHorizontalAlignment.Center:
                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    break;
                case CellHorizontalAlignment.Right:
                    sf.Alignment = System.Drawing.StringAlignment.Far;
                    break;
            }

            // Bottom is treated like General and centred, and Justify is placed at the far edge,
            // matching CorrectTextRect.
            switch (cell.VerticalAlignment)
            {
                case CellVerticalAlignment.Top:
                    sf.LineAlignment = System.Drawing.StringAlignment.Near;
                    break;
                case CellVerticalAlignment.General:
                case CellVerticalAlignment.Bottom:
                    sf.LineAlignment = System.Drawing.StringAlignment.Center;
                    break;
                case CellVerticalAlignment.Justify:
                    sf.LineAlignment = System.Drawing.StringAlignment.Far;
                    break;
            }

            return align;
        }

        private RectangleF GetLeftRect(Rectangle r)
        {
            return new RectangleF(r.X, r.Y, r.Width / 2, r.Height);
        }

        private RectangleF GetRightRect(Rectangle r)
        {
            int x = r.X + r.Width / 2;
            return new RectangleF(x, r.Y, r.Width / 2, r.Height);
        }

        /// <summary>
        /// Positions a box of the measured text size by alignment, then clamps its size and
        /// top-left corner to the cell. For a cell at X=0 with width 100 and text 40 wide, Center
        /// gives X=30 and Right gives X=60. Text 120 wide with Right alignment gives X=-20, which
        /// becomes width 100 at X=0. A horizontal alignment not listed, such as General, leaves X
        /// at 0, and the clamp below raises it to the cell's left edge.
        /// </summary>
        private RectangleF CorrectTextRect(string text, RectangleF r_cell, SizeF text_size, Font font, CellHorizontalAlignment h_alignment, CellVerticalAlignment v_alignment)
        {
            float x_cell = r_cell.X + r_cell.Width / 2;
            float y_cell = r_cell.Y + r_cell.Height / 2;

            RectangleF r;
            r = new RectangleF();
            switch (h_alignment)
            {
                case CellHorizontalAlignment.Left:
                    r.X = r_cell.X;
                    break;
                case CellHorizontalAlignment.Center:
                    r.X = x_cell - text_size.Width / 2;
                    break;
                case CellHorizontalAlignment.Right:
                    r.X = r_cell.Right - text_size.Width;
                    break;
            }

            switch (v_alignment)
            {
                case CellVerticalAlignment.Top:
                    r.Y = r_cell.Y;
                    break;
                // Bottom is centred like General; Justify sits against the bottom edge.
                case CellVerticalAlignment.General:
                case CellVerticalAlignment.Bottom:
                    r.Y = y_cell - text_size.Height / 2;
                    break;
                case CellVerticalAlignment.Justify:
                    r.Y = r_cell.Bottom - text_size.Height;
                    break;
            }

            r.Width = text_size.Width;
            r.Height = text_size.Height;

            // Text larger than the cell is cut to the cell size, which DrawString then wraps or
            // clips within.
            if (r.Width > r_cell.Width)
                r.Width = r_cell.Width;
            if (r.Height > r_cell.Height)
                r.Height = r_cell.Height;

            if (r.X < r_cell.X) r.X = r_cell.X;
            if (r.Y < r_cell.Y) r.Y = r_cell.Y;

            return r;
        }
    }
}
