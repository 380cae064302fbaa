using System;
using System.Globalization;
using System.Windows.Forms;

namespace CommonUse.Controls
{
    /// <summary>
    /// Common part of the address and hex editors: a text box holding a fixed number of bytes.
    /// Text that parses is taken at once; text that does not is refused and the last good value
    /// comes back when the box loses focus. Copy and Paste on the right-click menu hand the
    /// value to the owner through the editor's own copy/fetch events.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public abstract class ByteTextBoxBase : UserControl
    {
        protected readonly TextBox text_box_ = new TextBox();
        readonly ToolTip tool_tip_ = new ToolTip();
        readonly ContextMenuStrip right_click_menu_ = new ContextMenuStrip();
        byte[] value_;
        bool enable_context_menu_ = false;
        string tool_tip_text_ = string.Empty;
        bool updating_ = false;

        /// <summary>Raised whenever the value held changes.</summary>
        public event EventHandler ValueChanged;

        protected ByteTextBoxBase(int byte_count)
        {
            value_ = new byte[byte_count];
            text_box_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            text_box_.Dock = DockStyle.Fill;
            text_box_.TextChanged += (s, e) => { if (!updating_) TakeText(false); };
            text_box_.Leave += (s, e) => TakeText(true);
            text_box_.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) TakeText(true); };
            Controls.Add(text_box_);
            right_click_menu_.Items.Add("Copy", null, (s, e) => OnCopy((byte[])value_.Clone()));
            right_click_menu_.Items.Add("Paste", null, (s, e) => SetBytes(OnFetch()));
            Height = text_box_.PreferredHeight + 4;
            ShowValue();
        }

        /// <summary>The menu that Copy and Paste stand on (its texts are translated by LanguageManage).</summary>
        public ContextMenuStrip RightClickMenu { get { return right_click_menu_; } }

        public bool EnableContextMenu
        {
            get { return enable_context_menu_; }
            set
            {
                enable_context_menu_ = value;
                text_box_.ContextMenuStrip = value ? right_click_menu_ : null;
            }
        }

        public string ToolTipText
        {
            get { return tool_tip_text_; }
            set
            {
                tool_tip_text_ = value ?? string.Empty;
                tool_tip_.SetToolTip(text_box_, tool_tip_text_);
            }
        }

        protected int ByteCount
        {
            get { return value_.Length; }
            set
            {
                if (value < 0 || value == value_.Length) return;
                value_ = new byte[value];
                ShowValue();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The text of value, e.g. "192.168.0.1".</summary>
        protected abstract string Format(byte[] value);

        /// <summary>The bytes written in text, or null when text is malformed.</summary>
        protected abstract byte[] Parse(string text);

        /// <summary>Called by the Copy menu item with the value held.</summary>
        protected virtual void OnCopy(byte[] value) { }

        /// <summary>Called by the Paste menu item; returns the value to take, or null.</summary>
        protected virtual byte[] OnFetch() { return null; }

        protected byte[] GetBytes() { return (byte[])value_.Clone(); }

        /// <summary>Takes value when it has the right length; anything else is ignored.</summary>
        protected void SetBytes(byte[] value)
        {
            if (value == null || value.Length != value_.Length) return;
            bool changed = !Same(value, value_);
            value_ = (byte[])value.Clone();
            ShowValue();
            if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected string GetString() { return Format(value_); }

        /// <summary>Takes the value written in text; malformed text is ignored.</summary>
        protected void SetString(string text) { SetBytes(Parse(text)); }

        void TakeText(bool restore)
        {
            byte[] parsed = Parse(text_box_.Text);
            if (parsed != null && parsed.Length == value_.Length)
            {
                bool changed = !Same(parsed, value_);
                value_ = parsed;
                if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
                if (restore) ShowValue();
            }
            else if (restore)
            {
                ShowValue();
            }
        }

        void ShowValue()
        {
            updating_ = true;
            text_box_.Text = Format(value_);
            updating_ = false;
        }

        static bool Same(byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i]) return false;
            return true;
        }

        /// <summary>Splits text at separator into exactly count numbers of the given base, each 0..255.</summary>
        protected static byte[] ParseBytes(string text, char separator, int count, bool hex)
        {
            if (text == null) return null;
            string[] parts = text.Trim().Split(separator);
            if (parts.Length != count) return null;
            byte[] result = new byte[count];
            for (int i = 0; i < count; i++)
            {
                string p = parts[i].Trim();
                if (p.Length == 0 || p.Length > (hex ? 2 : 3)) return null;
                int v;
                bool ok = hex ? int.TryParse(p, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out v)
                              : int.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out v);
                if (!ok || v > 255) return null;
                result[i] = (byte)v;
            }
            return result;
        }

        protected static string FormatBytes(byte[] value, char separator, string format)
        {
            string[] parts = new string[value.Length];
            for (int i = 0; i < value.Length; i++) parts[i] = value[i].ToString(format, CultureInfo.InvariantCulture);
            return string.Join(separator.ToString(), parts);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tool_tip_.Dispose();
                right_click_menu_.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
