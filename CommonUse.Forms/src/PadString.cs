using System;
using System.Drawing;
using System.Diagnostics;

namespace CommonUse.Forms
{
    class PadString
    {
        Font Font;
        Graphics Graphics;
        StringFormat StringFormat;

        private PadString() { }

        /// <summary>
        /// fontName and fontSize must match that of the control to pad
        /// </summary>
        public PadString(string fontName = "Courier New", int fontSize = 9)
        {
            // initialize Graphics
            this.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Graphics = Graphics.FromHwnd(IntPtr.Zero);
            this.StringFormat = StringFormat.GenericDefault;
            this.StringFormat.FormatFlags = StringFormatFlags.FitBlackBox |
                                            StringFormatFlags.MeasureTrailingSpaces |
                                            StringFormatFlags.LineLimit |StringFormatFlags.NoClip;
            // Measured once here, since every padding count divides by it.
            SpaceWidth = StringWidth(" ");
        }

        public string PadRight(string str, int totalWidth)
        {
            return str + new string(' ', PadSpaceCount(str, totalWidth));
        }

        public string PadLeft(string str, int totalWidth)
        {
            return new string(' ', PadSpaceCount(str, totalWidth)) + str;
        }

        private float StringWidth(string str)
        {
            // Measures with this.Font, so results follow the font the constructor was given.
            SizeF stringSize = this.Graphics.MeasureString(str, this.Font);
            return stringSize.Width;
        }

        //calculates how many space characters are needed to reach the specified width
        private int PadSpaceCount(string str, int total_width)
        {
            double width = StringWidth(str);
            // Text already wider than the target gets no padding and is never truncated.
            if (width > total_width) return 0;
            Debug.WriteLine("{0} width = {1} delta = {2} space={3} ",
                str, width, total_width - width, (total_width - width) / SpaceWidth);

            // Rounds up so the padded text reaches at least total_width. For example, a gap of 30
            // with a space width of 7 gives 4.29, which becomes 5 spaces.
            return (int)Math.Ceiling(( total_width - width) / SpaceWidth);
        }

        //caches the width of a space character
        private float SpaceWidth;

    }
}
