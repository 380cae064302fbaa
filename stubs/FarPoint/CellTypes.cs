// Stand-in for FarPoint Spread for Windows Forms: cell types (formatting, painting and editors), written
// from the project's callers; not the maker's code.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// ICellType declares no members in this stub, so every cell type's painting, editing and
    /// formatting comes from BaseCellType; in Spread the interface itself carries those members.
    /// </summary>
    public interface ICellType { }
    public enum EditorValue { Index, String, ItemData, Value }
    public enum DateTimeFormat { ShortDate, LongDate, ShortDateWithTime, TimeOnly }
    public enum ColorPickerStyle { Standard }
    public enum UnknownTextStyle { Standard }

    internal static class CellTypes
    {
        internal static readonly GeneralCellType General = new GeneralCellType();
        internal static BaseCellType Of(ICellType t) => t as BaseCellType ?? General;
    }

    public abstract class BaseCellType : ICellType, ICloneable
    {
        internal Control editor;
        public object Clone() => MemberwiseClone();

        /// <summary>
        /// This stub never reads zoomFactor, so cells draw at the same size at every zoom, unlike
        /// Spread, which scales cell contents with the zoom factor.
        /// </summary>
        public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintBack(g, r, appearance);
            DrawText(g, r, appearance, Format(value), isLocked, value is IConvertible && !(value is string) && !(value is bool) && !(value is char));
        }
        internal static void PaintBack(Graphics g, Rectangle r, Appearance a)
        {
            if (!a.BackColor.IsEmpty && a.BackColor.A > 0) using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, r);
        }
        internal static void DrawText(Graphics g, Rectangle r, Appearance a, string text, bool isLocked, bool numeric)
        {
            if (string.IsNullOrEmpty(text)) return;
            var font = (isLocked ? a.LockFont : null) ?? a.Font ?? Control.DefaultFont;
            var ha = a.HAlign == CellHorizontalAlignment.General ? (numeric ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left) : a.HAlign;
            using (var sf = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            using (var b = new SolidBrush(a.ForeColor.IsEmpty ? SystemColors.WindowText : a.ForeColor))
            {
                sf.Alignment = ha == CellHorizontalAlignment.Left ? StringAlignment.Near : ha == CellHorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
                sf.LineAlignment = a.VAlign == CellVerticalAlignment.Top ? StringAlignment.Near : a.VAlign == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                var tr = Rectangle.Inflate(r, -2, -1); tr.X += a.Indent; tr.Width -= a.Indent;
                g.DrawString(text, font, b, tr, sf);
            }
        }
        internal static void PaintButton(Graphics g, Rectangle r, string text, Font font, Color back, Color textColor, bool pressed = false)
        {
            using (var b = new SolidBrush(back.IsEmpty ? SystemColors.Control : back)) g.FillRectangle(b, r);
            ControlPaint.DrawBorder3D(g, r, pressed ? Border3DStyle.Sunken : Border3DStyle.Raised);
            if (!string.IsNullOrEmpty(text))
                TextRenderer.DrawText(g, text, font ?? Control.DefaultFont, r, textColor.IsEmpty ? SystemColors.ControlText : textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        public virtual Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            var t = editor as TextBox ?? new TextBox { BorderStyle = BorderStyle.None, Multiline = false };
            if (appearance?.Font != null) t.Font = appearance.Font;
            ConfigureTextBox(t);
            return editor = t;
        }
        internal virtual void ConfigureTextBox(TextBox t) { }
        public virtual void SetEditorValue(object value) { if (editor != null) editor.Text = Format(value); }
        public virtual object GetEditorValue() => editor == null ? null : Parse(editor.Text);

        // Text shown for a value, and value taken from typed text (FormatException: text refused).
        internal virtual string Format(object value) => value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        internal virtual object Parse(string text) => string.IsNullOrEmpty(text) ? null : text;
        // Cell types that act on a click (check box, button) instead of opening an editor.
        internal virtual bool Click(FpSpread spread, SheetView sheet, int row, int column) => false;
        internal virtual bool EditDirect(FpSpread spread, SheetView sheet, int row, int column) => false;
    }

    public abstract class EditBaseCellType : BaseCellType
    {
        public string NullDisplay { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowEditorVerticalAlign { get; set; }
        internal override string Format(object value) => value == null || value is DBNull ? (NullDisplay ?? "") : base.Format(value);
        internal override void ConfigureTextBox(TextBox t) => t.ReadOnly = ReadOnly;
    }

    public class GeneralCellType : EditBaseCellType, IDisposable
    {
        public NumberFormatInfo NumberFormat { get; set; }
        public Picture BackgroundImage { get; set; }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintBack(g, r, appearance);
            BackgroundImage?.Paint(g, r);
            DrawText(g, r, appearance, Format(value), isLocked, value is IConvertible && !(value is string) && !(value is bool) && !(value is char));
        }
        internal override string Format(object value) =>
            NumberFormat != null && value is IFormattable f && !(value is DateTime) ? f.ToString(null, NumberFormat) : base.Format(value);
        public virtual void Dispose() { editor?.Dispose(); editor = null; }
    }

    public class TextCellType : EditBaseCellType
    {
        public int MaxLength { get; set; } = 255;
        internal override void ConfigureTextBox(TextBox t) { base.ConfigureTextBox(t); t.MaxLength = MaxLength; }
    }

    public class NumberCellType : EditBaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public double MinimumValue { get; set; } = -99999999999999;
        public double MaximumValue { get; set; } = 99999999999999;
        /// <summary>
        /// EnableSubEditor and DropDownButton are never read in this stub, where the editor is
        /// always the plain TextBox from BaseCellType; in Spread they bring up the calculator
        /// sub-editor and its drop-down button.
        /// </summary>
        public bool EnableSubEditor { get; set; }
        public bool DropDownButton { get; set; }
        public bool ShowSeparator { get; set; }
        internal override string Format(object value)
        {
            if (value == null || value is DBNull) return NullDisplay ?? "";
            if (value is string s && !double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out _)) return s;
            double d = Convert.ToDouble(value, CultureInfo.CurrentCulture);
            return d.ToString((ShowSeparator ? "N" : "F") + Math.Max(0, DecimalPlaces), CultureInfo.CurrentCulture);
        }
        internal override object Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            double d = double.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture);
            if (DecimalPlaces >= 0) d = Math.Round(d, Math.Min(15, DecimalPlaces));
            return Math.Max(MinimumValue, Math.Min(MaximumValue, d));
        }
    }

    public class RegularExpressionCellType : EditBaseCellType
    {
        public string RegularExpression { get; set; }
        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (!string.IsNullOrEmpty(RegularExpression) && !Regex.IsMatch(text, RegularExpression)) throw new FormatException(text);
            return text;
        }
    }

    public class MaskCellType : EditBaseCellType
    {
        public string Mask { get; set; }
        public char MaskChar { get; set; } = '_';
        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(Mask)) return string.IsNullOrEmpty(text) ? null : text;
            if (text.Length != Mask.Length) throw new FormatException(text);
            for (int i = 0; i < Mask.Length; i++)
            {
                char m = Mask[i], c = text[i];
                bool ok = m == 'H' ? Uri.IsHexDigit(c) : m == '#' || m == '0' ? char.IsDigit(c) : m == '?' || m == 'L' ? char.IsLetter(c) : m == 'A' ? char.IsLetterOrDigit(c) : c == m;
                if (!ok) throw new FormatException(text);
            }
            return text;
        }
        string Blank => string.IsNullOrEmpty(Mask) ? "" : Regex.Replace(Mask, "[H#0?LA]", MaskChar.ToString());
        public override void SetEditorValue(object value)
        {
            base.SetEditorValue(value);
            if (editor != null && value == null) editor.Text = Blank;
        }
        public override object GetEditorValue() => editor == null || editor.Text == Blank ? null : Parse(editor.Text);
    }

    public class ComboBoxCellType : EditBaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public string[] ItemData { get; set; }
        public EditorValue EditorValue { get; set; }
        public int MaxDrop { get; set; } = 8;
        public DropDownOptions DropDownOptions { get; set; }
        public bool Editable { get; set; }
        public ButtonAlign ButtonAlign { get; set; }
        public event EventHandler EditorValueChanged;
        internal void RaiseEditorValueChanged() => EditorValueChanged?.Invoke(this, EventArgs.Empty);

        int IndexOf(object value)
        {
            if (value == null) return -1;
            if (EditorValue == EditorValue.Index) { try { return Convert.ToInt32(value); } catch (Exception) { return -1; } }
            var list = EditorValue == EditorValue.ItemData && ItemData != null ? ItemData : Items;
            return Array.IndexOf(list ?? new string[0], Convert.ToString(value, CultureInfo.InvariantCulture));
        }
        object ValueAt(int i) =>
            EditorValue == EditorValue.Index ? (object)i : EditorValue == EditorValue.ItemData && ItemData != null && i < ItemData.Length ? ItemData[i] : Items[i];
        internal override string Format(object value)
        {
            if (value == null) return NullDisplay ?? "";
            int i = IndexOf(value);
            return i >= 0 && i < Items.Length ? Items[i] : EditorValue == EditorValue.Index ? "" : Convert.ToString(value);
        }
        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            int i = Array.IndexOf(Items, text);
            if (i >= 0) return ValueAt(i);
            if (Editable && EditorValue != EditorValue.Index) return text;
            throw new FormatException(text);
        }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintBack(g, r, appearance);
            int w = Math.Min(16, r.Width);
            var b = new Rectangle(ButtonAlign == ButtonAlign.Left ? r.X : r.Right - w, r.Y, w, r.Height);
            var tr = ButtonAlign == ButtonAlign.Left ? new Rectangle(r.X + w, r.Y, r.Width - w, r.Height) : new Rectangle(r.X, r.Y, r.Width - w, r.Height);
            DrawText(g, tr, appearance, Format(value), isLocked, false);
            if (!isLocked || isSelected) ControlPaint.DrawComboButton(g, b, ButtonState.Flat);
        }
        public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            var c = editor as ComboBox;
            if (c == null) { c = new ComboBox(); c.SelectionChangeCommitted += (s, e) => (c.Parent as FpSpread)?.EditorValueCommitted(this); }
            c.DropDownStyle = Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            c.MaxDropDownItems = Math.Max(1, MaxDrop);
            c.Items.Clear(); c.Items.AddRange(Items);
            if (appearance?.Font != null) c.Font = appearance.Font;
            return editor = c;
        }
        public override void SetEditorValue(object value)
        {
            if (!(editor is ComboBox c)) return;
            int i = IndexOf(value);
            if (i >= 0 && i < c.Items.Count) c.SelectedIndex = i; else if (Editable) c.Text = Format(value); else c.SelectedIndex = -1;
        }
        public override object GetEditorValue()
        {
            if (!(editor is ComboBox c)) return null;
            if (c.SelectedIndex >= 0 && (!Editable || c.Text == Items[c.SelectedIndex])) return ValueAt(c.SelectedIndex);
            return Parse(c.Text);
        }
    }

    public class CheckBoxCellType : EditBaseCellType
    {
        public event EventHandler EditorValueChanged;
        internal static bool IsChecked(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is bool b) return b;
            if (v is string s) return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1";
            try { return Convert.ToDouble(v) != 0; } catch (Exception) { return false; }
        }
        internal override string Format(object value) => IsChecked(value).ToString();
        internal override object Parse(string text) => IsChecked(text);
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintBack(g, r, appearance);
            int s = Math.Min(13, Math.Min(r.Width, r.Height));
            var box = new Rectangle(r.X + (r.Width - s) / 2, r.Y + (r.Height - s) / 2, s, s);
            ControlPaint.DrawCheckBox(g, box, (IsChecked(value) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat | (isLocked ? ButtonState.Inactive : 0));
        }
        internal override bool Click(FpSpread spread, SheetView sheet, int row, int column)
        {
            if (ReadOnly) return true;
            sheet.Cells[row, column].Value = !IsChecked(sheet.Cells[row, column].Value);
            spread.RaiseChange(row, column);
            EditorValueChanged?.Invoke(this, EventArgs.Empty);
            spread.RaiseButtonClicked(row, column);
            return true;
        }
        internal override bool EditDirect(FpSpread spread, SheetView sheet, int row, int column) => Click(spread, sheet, row, column);
    }

    public class ButtonCellType : BaseCellType
    {
        public string Text { get; set; }
        public Color ButtonColor2 { get; set; }
        public Color TextColor { get; set; }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor) =>
            PaintButton(g, Rectangle.Inflate(r, -1, -1), Text ?? Format(value), appearance.Font, ButtonColor2, TextColor);
        internal override bool Click(FpSpread spread, SheetView sheet, int row, int column) { spread.RaiseButtonClicked(row, column); return true; }
        internal override bool EditDirect(FpSpread spread, SheetView sheet, int row, int column) => Click(spread, sheet, row, column);
    }

    public class ImageCellType : BaseCellType
    {
        public static Image GetImage(object value)
        {
            if (value is Image i) return i;
            if (value is byte[] b && b.Length > 0) { try { return Image.FromStream(new MemoryStream(b)); } catch (Exception) { } }
            return null;
        }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintBack(g, r, appearance);
            var img = GetImage(value);
            if (img == null || img.Width == 0 || img.Height == 0) return;
            float k = Math.Min(1f, Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height));
            int w = (int)(img.Width * k), h = (int)(img.Height * k);
            g.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
        }
        internal override bool EditDirect(FpSpread spread, SheetView sheet, int row, int column) => true;
    }

    public class ColorPickerCellType : BaseCellType
    {
        public bool AllowFullOpen { get; set; } = true;
        public bool AnyColor { get; set; }
        public string Caption { get; set; }
        public int[] CustomColors { get; set; }
        public bool DropDown { get; set; }
        public bool FullOpen { get; set; }
        public bool SolidColorOnly { get; set; }
        public ColorPickerStyle Style { get; set; }
        public string UnknownText { get; set; }
        public UnknownTextStyle UnknownTextStyle { get; set; }
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintBack(g, r, appearance);
            if (value is Color c)
            {
                var sw = new Rectangle(r.X + 3, r.Y + 3, Math.Min(r.Height - 6, r.Width - 6), r.Height - 6);
                using (var b = new SolidBrush(c)) g.FillRectangle(b, sw);
                g.DrawRectangle(Pens.Gray, sw);
                DrawText(g, new Rectangle(sw.Right + 2, r.Y, r.Right - sw.Right - 2, r.Height), appearance, c.IsNamedColor ? c.Name : "#" + (c.ToArgb() & 0xFFFFFF).ToString("X6"), isLocked, false);
            }
            else DrawText(g, r, appearance, UnknownText, isLocked, false);
        }
        /// <summary>
        /// Editing opens a modal ColorDialog here, and Caption, DropDown, Style and
        /// UnknownTextStyle are never read, unlike Spread, whose color picker drops down from the
        /// cell.
        /// </summary>
        internal override bool EditDirect(FpSpread spread, SheetView sheet, int row, int column)
        {
            using (var d = new ColorDialog { AllowFullOpen = AllowFullOpen, AnyColor = AnyColor, FullOpen = FullOpen, SolidColorOnly = SolidColorOnly })
            {
                if (CustomColors != null) d.CustomColors = CustomColors;
                if (sheet.Cells[row, column].Value is Color c) d.Color = c;
                if (d.ShowDialog(spread) == DialogResult.OK) { sheet.Cells[row, column].Value = d.Color; spread.RaiseChange(row, column); }
            }
            return true;
        }
    }

    public class DateTimeCellType : EditBaseCellType
    {
        public DateTimeFormat DateTimeFormat { get; set; }
        string Pattern => DateTimeFormat == DateTimeFormat.ShortDateWithTime ? "g" : DateTimeFormat == DateTimeFormat.LongDate ? "D" : DateTimeFormat == DateTimeFormat.TimeOnly ? "T" : "d";
        internal override string Format(object value) => value is DateTime d ? d.ToString(Pattern, CultureInfo.CurrentCulture) : base.Format(value);
        internal override object Parse(string text) => string.IsNullOrWhiteSpace(text) ? null : (object)DateTime.Parse(text, CultureInfo.CurrentCulture);
    }
}

namespace GrapeCity.Win.Spread.InputMan.CellType
{
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    // Stand-in for GrapeCity InputMan's number cell type, written from the project's callers.
    public class DisplayNullInfo { public string Text { get; set; } }
    public class AlternateTextInfo { public DisplayNullInfo DisplayNull { get; } = new DisplayNullInfo(); }
    public class NumberIntegerPartField { public int MinDigits { get; set; } = 1; }
    public class NumberSignField { public string NegativePattern { get; set; } = "-"; }
    public class NumberFields
    {
        public NumberIntegerPartField IntegerPart { get; } = new NumberIntegerPartField();
        public NumberSignField SignSuffix { get; } = new NumberSignField();
    }
    public class ShortcutDictionaryEntry
    {
        public ShortcutDictionaryEntry(Keys key, string action) { Key = key; Action = action; }
        public Keys Key { get; }
        public string Action { get; }
    }
    public class ShortcutDictionary : System.Collections.Generic.List<ShortcutDictionaryEntry>
    {
        public new void AddRange(ShortcutDictionaryEntry[] entries) => base.AddRange(entries);
    }

    public class GcNumberCellType : EditBaseCellType
    {
        public AlternateTextInfo AlternateText { get; } = new AlternateTextInfo();
        public NumberFields Fields { get; } = new NumberFields();
        public ShortcutDictionary ShortcutKeys { get; } = new ShortcutDictionary();
        public bool ClearCollection { get; set; }
        internal override string Format(object value)
        {
            if (value == null || value is DBNull) return AlternateText.DisplayNull.Text ?? "";
            if (!(value is IConvertible) || value is string s && !decimal.TryParse(s, out _)) return Convert.ToString(value);
            decimal d = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            string digits = decimal.Truncate(Math.Abs(d)).ToString("#," + new string('0', Math.Max(1, Fields.IntegerPart.MinDigits)), CultureInfo.CurrentCulture);
            decimal frac = Math.Abs(d) - decimal.Truncate(Math.Abs(d));
            if (frac != 0) digits += frac.ToString(CultureInfo.CurrentCulture).Substring(1);
            return d < 0 ? "-" + digits + (Fields.SignSuffix.NegativePattern == "-" ? "" : Fields.SignSuffix.NegativePattern) : digits;
        }
        internal override object Parse(string text) => string.IsNullOrWhiteSpace(text) ? null : (object)decimal.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture);
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            PaintBack(g, r, appearance);
            DrawText(g, r, appearance, Format(value), isLocked, true);
        }
        public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            bool fresh = editor == null;
            var t = (TextBox)base.GetEditorControl(parent, appearance, zoomFactor);
            if (fresh) t.KeyDown += (s, e) =>
            {
                // Only the SetZero and SwitchSign actions do anything in this stub; any other
                // action name in ShortcutKeys is ignored, while InputMan defines further shortcut
                // actions.
                foreach (var k in ShortcutKeys)
                {
                    if (k.Key != e.KeyData) continue;
                    if (k.Action == "SetZero") { t.Text = "0"; e.Handled = true; }
                    else if (k.Action == "SwitchSign") { t.Text = t.Text.StartsWith("-") ? t.Text.Substring(1) : "-" + t.Text; e.SuppressKeyPress = true; }
                }
            };
            return t;
        }
    }
}
