using System;

namespace CommonUse.Controls
{
    /// <summary>Editor of a 4-byte IPv4 address written as "192.168.0.1".</summary>
    public class IPTextBox : ByteTextBoxBase
    {
        public class ContextMenuEventArgs : EventArgs
        {
            public byte[] ipv4;
        }

        public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);

        /// <summary>Copy on the right-click menu: e.ipv4 holds the address.</summary>
        public event ContextMenuEventHandler CopyIPv4Event;

        /// <summary>Paste on the right-click menu: the handler puts the address to take in e.ipv4.</summary>
        public event ContextMenuEventHandler FetchIPv4Event;

        public IPTextBox() : base(4) { }

        public byte[] IP
        {
            get { return GetBytes(); }
            set { SetBytes(value); }
        }

        public string IPString
        {
            get { return GetString(); }
            set { SetString(value); }
        }

        protected override string Format(byte[] value) { return FormatBytes(value, '.', "D"); }

        protected override byte[] Parse(string text) { return ParseBytes(text, '.', 4, false); }

        protected override void OnCopy(byte[] value)
        {
            CopyIPv4Event?.Invoke(this, new ContextMenuEventArgs { ipv4 = value });
        }

        protected override byte[] OnFetch()
        {
            ContextMenuEventArgs e = new ContextMenuEventArgs();
            FetchIPv4Event?.Invoke(this, e);
            return e.ipv4;
        }
    }
}
