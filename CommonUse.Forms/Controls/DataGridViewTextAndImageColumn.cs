/*
 * Lets a grid column show an image before the text of each cell. The column installs its own cell
 * type as the template. That cell formats a TextAndImageCellValue as its Text, and when painting
 * it widens the left padding by the image width so the base text drawing leaves room, then draws
 * the image into that gap.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonUse.Controls
{
    /// <summary>The value of a DataGridViewTextAndImageColumn cell: a text and the image drawn before it.</summary>
    public class TextAndImageCellValue
    {
        public string Text;
        public Image image;

        /// <summary>
        /// Lets the value show as its text wherever it is turned into a string.
        /// </summary>
        public override string ToString() { return Text; }
    }

    /// <summary>
    /// A text column whose cells draw an image left of their text. A cell takes the image of its
    /// TextAndImageCellValue, else the column's Image.
    /// </summary>
    public class DataGridViewTextAndImageColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewTextAndImageColumn()
        {
            // Rows added to the column clone this template, so their cells are
            // DataGridViewTextAndImageCell.
            CellTemplate = new DataGridViewTextAndImageCell();
        }

        public Image Image { get; set; }
    }

    public class DataGridViewTextAndImageCell : DataGridViewTextBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // A TextAndImageCellValue returns its Text directly, without the converters; any other
            // value takes the base formatting.
            TextAndImageCellValue v = value as TextAndImageCellValue;
            if (v != null) return v.Text;
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TextAndImageCellValue v = value as TextAndImageCellValue;
            DataGridViewTextAndImageColumn column = OwningColumn as DataGridViewTextAndImageColumn;
            // The value's own image wins. If the value or its image is null, the column's Image is
            // used, and that is null when the owning column is of another type.
            Image image = (v != null && v.image != null) ? v.image : column?.Image;
            if (image != null)
            {
                Padding pad = cellStyle.Padding;
                // Cloned so the widened padding affects only this paint call, not the style shared
                // with other cells.
                cellStyle = cellStyle.Clone();
                // Worked: a 16-pixel image with left padding 0 gives left padding 20, which leaves
                // 4 pixels between the image and the text.
                cellStyle.Padding = new Padding(pad.Left + image.Width + 4, pad.Top, pad.Right, pad.Bottom);
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            // Drawn after the base paint so the cell background does not cover it.
            if (image != null)
            {
                var state = graphics.Save();
                // Clipped to the cell and restored afterwards, so a tall image stays inside this
                // cell and later painting keeps the old clip. For example, a 16-high image in a
                // 22-high cell is drawn 3 pixels down from the top and 2 pixels in from the left.
                graphics.SetClip(cellBounds);
                graphics.DrawImage(image, cellBounds.X + 2, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
                graphics.Restore(state);
            }
        }
    }
}
