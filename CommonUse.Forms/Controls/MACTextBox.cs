using System;

namespace CommonUse.Controls
{
    /// <summary>Editor of a MAC address written in hex as "00-11-22-33-44-55".</summary>
    public class MACTextBox : ByteTextBoxBase
    {
        public class ContextMenuEventArgs : EventArgs
        {
            public byte[] mac;
        }

        public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);

        /// <summary>Copy on the right-click menu: e.mac holds the address.</summary>
        public event ContextMenuEventHandler CopyMACEvent;

        /// <summary>Paste on the right-click menu: the handler puts the address to take in e.mac.</summary>
        public event ContextMenuEventHandler FetchMACEvent;

        public MACTextBox() : this(6) { }

        protected MACTextBox(int byte_count) : base(byte_count) { }

        public byte[] MAC
        {
            get { return GetBytes(); }
            set { SetBytes(value); }
        }

        public string MACString
        {
            get { return GetString(); }
            set { SetString(value); }
        }

        /// <summary>Whether the address can be edited.</summary>
        public bool Enable
        {
            get { return text_box_.Enabled; }
            set { text_box_.Enabled = value; }
        }

        protected override string Format(byte[] value) { return FormatBytes(value, '-', "X2"); }

        protected override byte[] Parse(string text) { return ParseBytes(text, '-', ByteCount, true); }

        protected override void OnCopy(byte[] value)
        {
            CopyMACEvent?.Invoke(this, new ContextMenuEventArgs { mac = value });
        }

        protected override byte[] OnFetch()
        {
            ContextMenuEventArgs e = new ContextMenuEventArgs();
            FetchMACEvent?.Invoke(this, e);
            return e.mac;
        }
    }

    /// <summary>The 4-byte form of the MAC editor, "00-11-22-33".</summary>
    public class FourBytesMACTextBox : MACTextBox
    {
        public FourBytesMACTextBox() : base(4) { }
    }
}
