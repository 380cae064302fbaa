using System;

namespace CommonUse.Controls
{
    /// <summary>
    /// Editor of Length bytes written in hex, the bytes parted by Separator ("00:1A:FF").
    /// Setting Length starts again from a value of zeros.
    /// </summary>
    public class HexTextBox : ByteTextBoxBase
    {
        char separator_ = ':';

        public HexTextBox() : base(1) { }

        public int Length
        {
            get { return ByteCount; }
            set { ByteCount = value; }
        }

        public char Separator
        {
            get { return separator_; }
            set
            {
                separator_ = value;
                SetBytes(GetBytes());
            }
        }

        public byte[] Value
        {
            get { return GetBytes(); }
            set { SetBytes(value); }
        }

        public string ValueString
        {
            get { return GetString(); }
            set { SetString(value); }
        }

        protected override string Format(byte[] value) { return FormatBytes(value, separator_, "X2"); }

        protected override byte[] Parse(string text) { return ParseBytes(text, separator_, ByteCount, true); }
    }

    /// <summary>The older hex editor of the frame forms; the same editor, its change event named TextChanged.</summary>
    public class HexMaskedTextBox : HexTextBox
    {
        public delegate void TextChangedHandler(object sender, EventArgs e);

        /// <summary>Raised whenever the value held changes.</summary>
        public new event TextChangedHandler TextChanged;

        public HexMaskedTextBox()
        {
            ValueChanged += (s, e) => TextChanged?.Invoke(this, e);
        }
    }
}
