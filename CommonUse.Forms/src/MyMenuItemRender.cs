/*
 * Draws each menu item's text in two columns. The item's Text goes in the left half, left-aligned.
 * When Tag is set, its string goes in the right half, right-aligned. Both are centered vertically.
 */
using System.Windows.Forms;
using System.Drawing;


namespace CommonUse.Forms
{
    public class MyMenuItemRender : ToolStripProfessionalRenderer
    {
        Brush _brush = new SolidBrush(Color.Black);

        StringFormat format_left = new StringFormat();
        StringFormat format_right = new StringFormat();

        public MyMenuItemRender()
        {
            format_left.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces |
                                 StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format_left.Alignment = StringAlignment.Near;
            format_left.LineAlignment = StringAlignment.Center;

            format_right.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces |
                                 StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format_right.Alignment = StringAlignment.Far;
            format_right.LineAlignment = StringAlignment.Center;

        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            Rectangle rect = e.TextRectangle;
            // Each column gets half of the space from the text start to 10 pixels before the
            // item's right edge; e.g. item width 200 and X 30 give (200-10-30)/2 = 80.
            rect.Width = (e.Item.Width - 10 - rect.X) / 2;

            e.Graphics.DrawString(e.Item.Text, e.TextFont, _brush, rect, format_left);

            // The second column starts where the first ends and has the same width.
            rect.X += rect.Width;
            // A null Tag leaves only the left column drawn.
            if (e.Item.Tag != null)
                e.Graphics.DrawString(e.Item.Tag.ToString(), e.TextFont, _brush, rect, format_right);
        }

    }
}
