using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CommonUse.Controls
{
    /// <summary>
    /// Editor of a 16-byte IPv6 address. It shows all eight groups
    /// ("2001:0db8:0000:0000:0000:0000:0000:0001") and reads any form that IPAddress reads,
    /// "::" included.
    /// </summary>
    public class IPv6TextBox : ByteTextBoxBase
    {
        public class ContextMenuEventArgs : EventArgs
        {
            public byte[] ipv6;
        }

        public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);

        /// <summary>Copy on the right-click menu: e.ipv6 holds the address.</summary>
        public event ContextMenuEventHandler CopyIPv6Event;

        /// <summary>Paste on the right-click menu: the handler puts the address to take in e.ipv6.</summary>
        public event ContextMenuEventHandler FetchIPv6Event;

        public IPv6TextBox() : base(16) { }

        public byte[] IPv6
        {
            get { return GetBytes(); }
            set { SetBytes(value); }
        }

        public string IPv6String
        {
            get { return GetString(); }
            set { SetString(value); }
        }

        protected override string Format(byte[] value)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 16; i += 2)
            {
                if (i != 0) sb.Append(':');
                sb.Append(value[i].ToString("x2")).Append(value[i + 1].ToString("x2"));
            }
            return sb.ToString();
        }

        protected override byte[] Parse(string text)
        {
            IPAddress address;
            if (text == null || text.IndexOf(':') < 0 || text.IndexOf('%') >= 0) return null;
            if (!IPAddress.TryParse(text.Trim(), out address) || address.AddressFamily != AddressFamily.InterNetworkV6)
                return null;
            return address.GetAddressBytes();
        }

        protected override void OnCopy(byte[] value)
        {
            CopyIPv6Event?.Invoke(this, new ContextMenuEventArgs { ipv6 = value });
        }

        protected override byte[] OnFetch()
        {
            ContextMenuEventArgs e = new ContextMenuEventArgs();
            FetchIPv6Event?.Invoke(this, e);
            return e.ipv6;
        }
    }
}
