// Stand-in for FarPoint Spread for Windows Forms: the sheet model (styles, cells, rows, columns, headers),
// written from the project's callers; not the maker's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    public class StyleInfo
    {
        internal CellHorizontalAlignment? ha; internal CellVerticalAlignment? va; internal bool? locked;
        internal Color? back, fore; internal Font font; internal ICellType cellType; internal IBorder border; internal int? indent;
        public CellHorizontalAlignment HorizontalAlignment { get => ha ?? CellHorizontalAlignment.General; set { ha = value; } }
        public CellVerticalAlignment VerticalAlignment { get => va ?? CellVerticalAlignment.General; set { va = value; } }
        public bool Locked { get => locked ?? false; set { locked = value; } }
        public Color BackColor { get => back ?? Color.Empty; set { back = value; } }
        public Color ForeColor { get => fore ?? Color.Empty; set { fore = value; } }
        public Font Font { get => font; set { font = value; } }
        public ICellType CellType { get => cellType; set { cellType = value; } }
        public IBorder Border { get => border; set { border = value; } }
        public Color NoteIndicatorColor { get; set; }
        public string Parent { get; set; }
        internal StyleInfo Clone() => (StyleInfo)MemberwiseClone();
        // Takes the settings this style leaves unset from the style it inherits.
        internal void Inherit(StyleInfo s)
        {
            if (s == null) return;
            ha = ha ?? s.ha; va = va ?? s.va; locked = locked ?? s.locked; back = back ?? s.back; fore = fore ?? s.fore;
            font = font ?? s.font; cellType = cellType ?? s.cellType; border = border ?? s.border; indent = indent ?? s.indent;
        }
    }

    internal class CellData
    {
        public object Value; public string Formula; public object Tag; public int RowSpan = 1, ColumnSpan = 1;
        public StyleInfo Style = new StyleInfo();
        public CellData Clone() { var d = (CellData)MemberwiseClone(); d.Style = Style.Clone(); return d; }
    }

    // One block of cells (data area, column header, row header, footer) over a row axis and a column axis.
    internal class SheetArea
    {
        public readonly SheetView Sheet; public readonly AxisBase RowAxis, ColAxis; public readonly StyleInfo DefaultStyle;
        // A header takes styles only from its own rows or columns, not from the sheet's.
        public bool RowStyles = true, ColumnStyles = true;
        public Dictionary<long, CellData> Data = new Dictionary<long, CellData>();
        public SheetArea(SheetView sheet, AxisBase rows, AxisBase cols, StyleInfo style)
        {
            Sheet = sheet; RowAxis = rows; ColAxis = cols; DefaultStyle = style;
            rows.Areas.Add(new KeyValuePair<SheetArea, bool>(this, true)); cols.Areas.Add(new KeyValuePair<SheetArea, bool>(this, false));
        }
        static long Key(int r, int c) => ((long)r << 32) | (uint)c;
        public CellData Find(int r, int c) { Data.TryGetValue(Key(r, c), out var d); return d; }
        List<KeyValuePair<Point, CellData>> spans;
        public CellData Get(int r, int c)
        {
            spans = null;
            if (!Data.TryGetValue(Key(r, c), out var d)) Data[Key(r, c)] = d = new CellData();
            return d;
        }
        public void Set(int r, int c, CellData d) { spans = null; if (d == null) Data.Remove(Key(r, c)); else Data[Key(r, c)] = d; }
        // Moves cells at or after index by delta along rows or columns; cells falling in a removed band go.
        public void Shift(bool rows, int index, int delta)
        {
            var nd = new Dictionary<long, CellData>();
            foreach (var kv in Data)
            {
                int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key, p = rows ? r : c;
                if (p >= index) { if (delta < 0 && p < index - delta) continue; p += delta; }
                nd[rows ? Key(p, c) : Key(r, p)] = kv.Value;
            }
            Data = nd; spans = null;
        }
        public void Truncate(bool rows, int count)
        {
            var nd = new Dictionary<long, CellData>();
            foreach (var kv in Data) if ((rows ? (int)(kv.Key >> 32) : (int)(uint)kv.Key) < count) nd[kv.Key] = kv.Value;
            Data = nd; spans = null;
        }
        public IEnumerable<KeyValuePair<Point, CellData>> Entries()
        {
            foreach (var kv in Data) yield return new KeyValuePair<Point, CellData>(new Point((int)(uint)kv.Key, (int)(kv.Key >> 32)), kv.Value);
        }
        public StyleInfo Effective(int r, int c)
        {
            var s = Find(r, c)?.Style.Clone() ?? new StyleInfo();
            if (r >= 0 && RowStyles) s.Inherit(RowAxis.Peek(r)?.Style);
            if (c >= 0 && ColumnStyles) s.Inherit(ColAxis.Peek(c)?.Style);
            if (RowStyles) s.Inherit(RowAxis.Default.Style);
            if (ColumnStyles) s.Inherit(ColAxis.Default.Style);
            s.Inherit(DefaultStyle);
            if (this != Sheet.DataArea) s.Inherit(Sheet.DefaultStyle);
            s.Parent = DefaultStyle.Parent; s.NoteIndicatorColor = DefaultStyle.NoteIndicatorColor;
            return s;
        }
        public CellData SpanAnchor(int r, int c)
        {
            if (spans == null) { spans = new List<KeyValuePair<Point, CellData>>(); foreach (var e in Entries()) if (e.Value.RowSpan > 1 || e.Value.ColumnSpan > 1) spans.Add(e); }
            foreach (var e in spans)
            {
                var d = e.Value;
                if (r >= e.Key.Y && r < e.Key.Y + d.RowSpan && c >= e.Key.X && c < e.Key.X + d.ColumnSpan) return d;
            }
            return null;
        }
        public void Changed() { spans = null; Sheet.Invalidate(); }
    }

    public class Cell
    {
        internal readonly SheetArea area; internal readonly int r1, c1, r2, c2;
        internal Cell(SheetArea area, int r1, int c1, int r2, int c2) { this.area = area; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }
        CellData D => area.Find(r1, c1);
        void Each(Action<CellData, int, int> a)
        {
            for (int r = r1; r <= r2; r++) for (int c = c1; c <= c2; c++) a(area.Get(r, c), r, c);
            area.Changed();
        }
        void Style(Action<StyleInfo> a) => Each((d, r, c) => a(d.Style));
        public object Value
        {
            get => area.Sheet.GetValue(area, r1, c1);
            set => Each((d, r, c) => { d.Value = value; d.Formula = null; area.Sheet.RaiseCellChanged(area, r, c); });
        }
        public string Text
        {
            get => area.Sheet.GetText(area, r1, c1);
            set => Each((d, r, c) =>
            {
                try { d.Value = CellTypes.Of(area.Effective(r, c).cellType).Parse(value); } catch (Exception) { d.Value = value; }
                d.Formula = null; area.Sheet.RaiseCellChanged(area, r, c);
            });
        }
        public string Formula
        {
            get => D?.Formula ?? string.Empty;
            set
            {
                var f = string.IsNullOrEmpty(value) ? null : value.TrimStart('=');
                Each((d, r, c) => { d.Formula = f; area.Sheet.RaiseCellChanged(area, r, c); });
            }
        }
        public object Tag { get => D?.Tag; set => Each((d, r, c) => d.Tag = value); }
        public ICellType CellType { get => D?.Style.cellType; set => Style(s => s.cellType = value); }
        public bool Locked { get => area.Effective(r1, c1).Locked; set => Style(s => s.locked = value); }
        public Color BackColor { get => area.Effective(r1, c1).BackColor; set => Style(s => s.back = value); }
        public Color ForeColor { get => area.Effective(r1, c1).ForeColor; set => Style(s => s.fore = value); }
        public Font Font { get => D?.Style.font; set => Style(s => s.font = value); }
        public CellHorizontalAlignment HorizontalAlignment { get => area.Effective(r1, c1).HorizontalAlignment; set => Style(s => s.ha = value); }
        public CellVerticalAlignment VerticalAlignment { get => area.Effective(r1, c1).VerticalAlignment; set => Style(s => s.va = value); }
        public int TextIndent { get => area.Effective(r1, c1).indent ?? 0; set => Style(s => s.indent = value); }
        public int RowSpan { get => D?.RowSpan ?? 1; set { area.Get(r1, c1).RowSpan = Math.Max(1, value); area.Changed(); } }
        public int ColumnSpan { get => D?.ColumnSpan ?? 1; set { area.Get(r1, c1).ColumnSpan = Math.Max(1, value); area.Changed(); } }
        public Row Row => (Row)area.RowAxis.Item(r1);
        public Column Column => (Column)area.ColAxis.Item(c1);
        public void ResetCellType() => Style(s => s.cellType = null);
        public void ResetLocked() => Style(s => s.locked = null);
        public void ResetBackColor() => Style(s => s.back = null);
        public void ResetHorizontalAlignment() => Style(s => s.ha = null);
        public void ResetVerticalAlignment() => Style(s => s.va = null);
        public override string ToString() => "$" + SheetView.ColumnLetters(c1) + "$" + (r1 + 1);
    }

    public class Cells
    {
        internal readonly SheetArea area;
        internal Cells(SheetArea area) { this.area = area; }
        public Cell this[int row, int column] => new Cell(area, row, column, row, column);
        public Cell this[int row, int column, int row2, int column2] => new Cell(area, Math.Min(row, row2), Math.Min(column, column2), Math.Max(row, row2), Math.Max(column, column2));
        public Cell Get(int row, int column) => this[row, column];
    }

    public abstract class AxisItem
    {
        internal AxisBase axis; internal float? size; internal bool? visible, resizable; internal string label;
        internal StyleInfo Style = new StyleInfo();
        public int Index => axis.IndexOf(this);
        public object Tag { get; set; }
        public bool Visible { get => visible ?? (axis.Default == this || axis.Default.Visible); set { visible = value; axis.Changed(); } }
        public bool Resizable { get => resizable ?? (axis.Default == this || axis.Default.Resizable); set { resizable = value; } }
        public ICellType CellType { get => Style.cellType; set { Style.cellType = value; axis.Changed(); } }
        public bool Locked { get => Style.Locked; set { Style.locked = value; axis.Changed(); } }
        public Color BackColor { get => Style.BackColor; set { Style.back = value; axis.Changed(); } }
        public Color ForeColor { get => Style.ForeColor; set { Style.fore = value; axis.Changed(); } }
        public Font Font { get => Style.font; set { Style.font = value; axis.Changed(); } }
        public CellHorizontalAlignment HorizontalAlignment { get => Style.HorizontalAlignment; set { Style.ha = value; axis.Changed(); } }
        public CellVerticalAlignment VerticalAlignment { get => Style.VerticalAlignment; set { Style.va = value; axis.Changed(); } }
        public void ResetHorizontalAlignment() { Style.ha = null; axis.Changed(); }
        public void ResetVerticalAlignment() { Style.va = null; axis.Changed(); }
        internal float Size => size ?? axis.Default.size ?? axis.DefaultSize;
    }

    public class Row : AxisItem
    {
        public float Height { get => Size; set { size = value; axis.Changed(); } }
        public IBorder Border { get => Style.border; set { Style.border = value; axis.Changed(); } }
        // The label is the row header's text (its auto-text column) for a sheet row.
        public string Label
        {
            get { var s = axis.sheet; return s != null && axis == s.Rows && Index >= 0 ? s.RowHeader.Cells[Index, s.RowHeader.AutoTextIndex].Value as string : label; }
            set { var s = axis.sheet; if (s != null && axis == s.Rows && Index >= 0) s.RowHeader.Cells[Index, s.RowHeader.AutoTextIndex].Value = value; else label = value; axis.Changed(); }
        }
    }

    public class Column : AxisItem
    {
        public float Width { get => Size; set { size = value; axis.Changed(); } }
        public void ResetWidth() { size = null; axis.Changed(); }
        // The label is the column header's text (its auto-text row) for a sheet column.
        public string Label
        {
            get { var s = axis.sheet; return s != null && axis == s.Columns && Index >= 0 ? s.ColumnHeader.Cells[s.ColumnHeader.AutoTextIndex, Index].Value as string : label; }
            set { var s = axis.sheet; if (s != null && axis == s.Columns && Index >= 0) s.ColumnHeader.Cells[s.ColumnHeader.AutoTextIndex, Index].Value = value; else label = value; axis.Changed(); }
        }
    }

    public abstract class AxisBase : IEnumerable
    {
        internal readonly List<AxisItem> items = new List<AxisItem>();
        internal readonly List<KeyValuePair<SheetArea, bool>> Areas = new List<KeyValuePair<SheetArea, bool>>();
        internal readonly SheetView sheet; internal readonly float DefaultSize; internal int count;
        internal AxisItem Default;
        internal AxisBase(SheetView sheet, float defaultSize) { this.sheet = sheet; DefaultSize = defaultSize; Default = New(); }
        internal abstract AxisItem Create();
        AxisItem New() { var i = Create(); i.axis = this; return i; }
        internal int IndexOf(AxisItem i) => i == Default ? -1 : items.IndexOf(i);
        internal AxisItem Peek(int i) => i >= 0 && i < items.Count ? items[i] : null;
        internal AxisItem Item(int i)
        {
            if (i < 0) throw new ArgumentOutOfRangeException(nameof(i));
            while (items.Count <= i) items.Add(New());
            return items[i];
        }
        internal void Changed() => sheet?.Invalidate();
        public int Count
        {
            get => count;
            set
            {
                if (value < 0) value = 0;
                if (value < count)
                {
                    if (items.Count > value) items.RemoveRange(value, items.Count - value);
                    foreach (var a in Areas) a.Key.Truncate(a.Value, value);
                }
                count = value; Changed();
            }
        }
        public void Add(int index, int n)
        {
            if (n <= 0) return;
            index = Math.Max(0, Math.Min(index, count));
            while (items.Count < index) items.Add(New());
            for (int k = 0; k < n; k++) items.Insert(index, New());
            foreach (var a in Areas) a.Key.Shift(a.Value, index, n);
            count += n; sheet?.AxisChanged(this, index, n); Changed();
        }
        public void Remove(int index, int n)
        {
            if (index < 0 || n <= 0 || index >= count) return;
            n = Math.Min(n, count - index);
            if (items.Count > index) items.RemoveRange(index, Math.Min(n, items.Count - index));
            foreach (var a in Areas) a.Key.Shift(a.Value, index, -n);
            count -= n; sheet?.AxisChanged(this, index, -n); Changed();
        }
        internal void Move(int from, int to)
        {
            Item(Math.Max(from, to)); var it = items[from]; items.RemoveAt(from); items.Insert(to, it);
            foreach (var a in Areas)
            {
                var nd = new Dictionary<long, CellData>(); var rows = a.Value;
                foreach (var e in a.Key.Entries())
                {
                    int p = rows ? e.Key.Y : e.Key.X, q = p;
                    if (p == from) q = to; else if (from < to && p > from && p <= to) q = p - 1; else if (from > to && p >= to && p < from) q = p + 1;
                    long k = rows ? (((long)q << 32) | (uint)e.Key.X) : (((long)e.Key.Y << 32) | (uint)q);
                    nd[k] = e.Value;
                }
                a.Key.Data = nd; a.Key.Changed();
            }
            Changed();
        }
        public IEnumerator GetEnumerator() { for (int i = 0; i < count; i++) yield return Item(i); }
    }

    public class Rows : AxisBase
    {
        internal Rows(SheetView sheet, float h) : base(sheet, h) { }
        internal override AxisItem Create() => new Row();
        public Row this[int index] => (Row)Item(index);
        public Row Get(int index) => (Row)Item(index);
        public new Row Default => (Row)base.Default;
    }

    public class Columns : AxisBase
    {
        internal Columns(SheetView sheet, float w) : base(sheet, w) { }
        internal override AxisItem Create() => new Column();
        public Column this[int index] => (Column)Item(index);
        public Column Get(int index) => (Column)Item(index);
        public new Column Default => (Column)base.Default;
    }

    public class ColumnHeader
    {
        internal readonly SheetArea area; internal int? autoTextIndex;
        internal ColumnHeader(SheetView s) { area = new SheetArea(s, new Rows(s, 20) { count = 1 }, s.Columns, new StyleInfo()) { ColumnStyles = false }; }
        public Cells Cells => new Cells(area);
        public StyleInfo DefaultStyle => area.DefaultStyle;
        public Columns Columns => (Columns)area.ColAxis;
        public Rows Rows => (Rows)area.RowAxis;
        public int RowCount { get => Rows.Count; set => Rows.Count = Math.Max(1, value); }
        public bool Visible { get; set; } = true;
        public int AutoTextIndex { get => autoTextIndex ?? RowCount - 1; set { autoTextIndex = value; } }
        public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Letters;
    }

    public class RowHeader
    {
        internal readonly SheetArea area; internal int? autoTextIndex;
        internal RowHeader(SheetView s) { area = new SheetArea(s, s.Rows, new Columns(s, 40) { count = 1 }, new StyleInfo()) { RowStyles = false }; }
        public Cells Cells => new Cells(area);
        public StyleInfo DefaultStyle => area.DefaultStyle;
        public Columns Columns => (Columns)area.ColAxis;
        public Rows Rows => (Rows)area.RowAxis;
        public int ColumnCount { get => Columns.Count; set => Columns.Count = Math.Max(1, value); }
        public bool Visible { get; set; } = true;
        public int AutoTextIndex { get => autoTextIndex ?? ColumnCount - 1; set { autoTextIndex = value; } }
        public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Numbers;
    }

    public class ColumnFooter
    {
        internal readonly SheetArea area;
        internal ColumnFooter(SheetView s) { area = new SheetArea(s, new Rows(s, 20) { count = 1 }, s.Columns, new StyleInfo()) { ColumnStyles = false }; }
        public StyleInfo DefaultStyle => area.DefaultStyle;
        public Columns Columns => (Columns)area.ColAxis;
        public bool Visible { get; set; }
    }

    public class FilterBar
    {
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
    }
}
