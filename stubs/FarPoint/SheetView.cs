// Stand-in for FarPoint Spread for Windows Forms: SheetView (one sheet of cells, its selection, clipboard
// and formula values), written from the project's callers; not the maker's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public class SheetView : ISupportInitialize, IDisposable
    {
        internal SheetArea DataArea; internal FpSpread owner;
        internal readonly List<CellRange> selections = new List<CellRange>();
        readonly Dictionary<string, FunctionInfo> customFunctions = new Dictionary<string, FunctionInfo>(StringComparer.OrdinalIgnoreCase);
        int activeRow, activeColumn; internal int topRow, leftCol, anchorRow, anchorColumn;

        public SheetView() { Reset(); }

        public void Reset()
        {
            Rows = new Rows(this, 20); Columns = new Columns(this, 60);
            DefaultStyle = new StyleInfo(); DataArea = new SheetArea(this, Rows, Columns, DefaultStyle);
            ColumnHeader = new ColumnHeader(this); RowHeader = new RowHeader(this); ColumnFooter = new ColumnFooter(this);
            FilterBar = new FilterBar(); SheetCornerStyle = new StyleInfo(); ColumnFooterSheetCornerStyle = new StyleInfo(); FilterBarHeaderStyle = new StyleInfo();
            VerticalGridLine = new GridLine(Color.FromArgb(208, 215, 229));
            selections.Clear(); activeRow = activeColumn = topRow = leftCol = 0; FrozenRowCount = FrozenColumnCount = 0;
            // A new sheet has room to work in: the counter layouts address rows up to 75 without setting RowCount.
            RowCount = 500; ColumnCount = 26;
            Invalidate();
        }

        public string SheetName { get; set; } = "Sheet1";
        public ReferenceStyle ReferenceStyle { get; set; }
        public FpSpread FpSpread => owner;
        public Cells Cells => new Cells(DataArea);
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public int RowCount { get => Rows.Count; set => Rows.Count = value; }
        public int ColumnCount { get => Columns.Count; set => Columns.Count = value; }
        public ColumnHeader ColumnHeader { get; private set; }
        public RowHeader RowHeader { get; private set; }
        public ColumnFooter ColumnFooter { get; private set; }
        public FilterBar FilterBar { get; private set; }
        public StyleInfo DefaultStyle { get; private set; }
        public StyleInfo SheetCornerStyle { get; private set; }
        public StyleInfo ColumnFooterSheetCornerStyle { get; private set; }
        public StyleInfo FilterBarHeaderStyle { get; private set; }
        public GridLine VerticalGridLine { get; private set; }
        public int FrozenRowCount { get; set; }
        public int FrozenColumnCount { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public bool DataAutoCellTypes { get; set; }
        public bool DataAutoSizeColumns { get; set; }
        public Font LockFont { get; set; }
        public Font NullFont { get; set; }
        public Font SelectionFont { get; set; }
        public DefaultSkins ActiveSkin { get; set; }

        public event EventHandler Disposing;
        public event SheetViewEventHandler CellChanged;
        public void Dispose() => Disposing?.Invoke(this, EventArgs.Empty);
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal void Invalidate() => owner?.Invalidate();
        internal void RaiseCellChanged(SheetArea area, int r, int c) { if (area == DataArea) CellChanged?.Invoke(this, new SheetViewEventArgs(r, c)); }
        internal void AxisChanged(AxisBase axis, int index, int delta)
        {
            if (axis == Rows && activeRow >= index) activeRow = Math.Max(0, Math.Min(activeRow + delta, RowCount - 1));
            if (axis == Columns && activeColumn >= index) activeColumn = Math.Max(0, Math.Min(activeColumn + delta, ColumnCount - 1));
        }

        // ---- active cell and selection ----
        public int ActiveRowIndex { get => activeRow; set { activeRow = anchorRow = value; Invalidate(); } }
        public int ActiveColumnIndex { get => activeColumn; set { activeColumn = anchorColumn = value; Invalidate(); } }
        public Cell ActiveCell => RowCount > 0 && ColumnCount > 0 ? Cells[activeRow, activeColumn] : null;
        public void SetActiveCell(int row, int column) { anchorRow = row; anchorColumn = column; MoveActive(row, column); }
        // Moves the active cell of an extended selection, keeping its anchor.
        internal void MoveActive(int row, int column) { activeRow = row; activeColumn = column; Invalidate(); }
        public CellRange[] GetSelections() => selections.ConvertAll(s => new CellRange(s.Row, s.Column, s.RowCount, s.ColumnCount)).ToArray();
        public CellRange GetSelection(int index) => index >= 0 && index < selections.Count ? selections[index] : null;
        public void AddSelection(int row, int column, int rowCount, int columnCount) { selections.Add(new CellRange(row, column, rowCount, columnCount)); owner?.RaiseSelectionChanged(this); Invalidate(); }
        public void ClearSelection() { selections.Clear(); Invalidate(); }
        internal bool IsSelected(int r, int c) { foreach (var s in selections) if (s.Contains(r, c)) return true; return false; }
        // A whole row or column selection (-1) spans the sheet.
        internal CellRange Bounded(CellRange s) => new CellRange(s.Row < 0 ? 0 : s.Row, s.Column < 0 ? 0 : s.Column, s.Row < 0 ? RowCount : s.RowCount, s.Column < 0 ? ColumnCount : s.ColumnCount);
        internal CellRange CurrentRange() => selections.Count > 0 ? Bounded(selections[0]) : new CellRange(activeRow, activeColumn, 1, 1);

        // ---- values ----
        internal object GetValue(SheetArea area, int r, int c)
        {
            var d = area.Find(r, c);
            if (d?.Formula == null) return d?.Value;
            try { return FormulaEngine.Evaluate(d.Formula, this, r, c); } catch (ParseException) { return "#NAME?"; } catch (Exception) { return "#VALUE!"; }
        }
        internal string GetText(SheetArea area, int r, int c) => CellTypes.Of(area.Effective(r, c).cellType).Format(GetValue(area, r, c));
        public StyleInfo GetStyleInfo(int row, int column) => DataArea.Effective(row, column);
        public object[,] GetArray(int row, int column, int rowCount, int columnCount)
        {
            var a = new object[rowCount, columnCount];
            for (int r = 0; r < rowCount; r++) for (int c = 0; c < columnCount; c++) a[r, c] = DataArea.Find(row + r, column + c)?.Value;
            return a;
        }
        public void SetArray(int row, int column, object[,] values)
        {
            for (int r = 0; r < values.GetLength(0); r++) for (int c = 0; c < values.GetLength(1); c++) Cells[row + r, column + c].Value = values[r, c];
        }
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            var b = Bounded(new CellRange(row, column, rowCount, columnCount));
            for (int r = b.Row; r < b.Row + b.RowCount; r++)
                for (int c = b.Column; c < b.Column + b.ColumnCount; c++)
                {
                    var d = DataArea.Find(r, c); if (d == null) continue;
                    if (dataOnly) { d.Value = null; d.Formula = null; } else DataArea.Set(r, c, null);
                    RaiseCellChanged(DataArea, r, c);
                }
            Invalidate();
        }
        public void MoveColumn(int fromIndex, int toIndex, bool moveHeader)
        {
            if (fromIndex == toIndex || fromIndex < 0 || toIndex < 0) return;
            // The moveHeader argument is ignored in this stub: the column header shares the
            // sheet's Columns axis, so its cells always move with the column, while Spread uses
            // moveHeader to choose whether the header moves too.
            Columns.Move(fromIndex, toIndex);
        }

        // ---- formulas ----
        public IEnumerator GetCustomFunctionEnumerator() => customFunctions.Keys.GetEnumerator();
        /// <summary>
        /// Nothing in this stub ever adds to customFunctions, so this always gives null, unlike
        /// Spread, whose SheetView registers functions through AddCustomFunction and returns them
        /// here.
        /// </summary>
        public FunctionInfo GetCustomFunction(string name) { customFunctions.TryGetValue(name, out var f); return f; }

        // ---- clipboard ----
        public IDataObject GetClipDataObject(bool cut, CellRange range, ClipboardCopyOptions options)
        {
            if (range == null) range = CurrentRange();
            var b = Bounded(range);
            var info = new CellInfoRange { Values = new object[b.RowCount, b.ColumnCount], Formulas = new object[b.RowCount, b.ColumnCount], Styles = new StyleInfo[b.RowCount, b.ColumnCount] };
            var sb = new StringBuilder();
            for (int r = 0; r < b.RowCount; r++)
            {
                for (int c = 0; c < b.ColumnCount; c++)
                {
                    var d = DataArea.Find(b.Row + r, b.Column + c);
                    info.Values[r, c] = d?.Value; info.Formulas[r, c] = d?.Formula; info.Styles[r, c] = d?.Style.Clone();
                    if (c > 0) sb.Append('\t');
                    sb.Append(GetText(DataArea, b.Row + r, b.Column + c));
                }
                sb.Append("\r\n");
            }
            var o = new DataObject();
            o.SetData(typeof(CellInfoRange).FullName, false, info);
            o.SetData(DataFormats.UnicodeText, sb.ToString());
            if (cut) ClearRange(b.Row, b.Column, b.RowCount, b.ColumnCount, false);
            return o;
        }
        internal void ClipboardCopy() { try { Clipboard.SetDataObject(GetClipDataObject(false, CurrentRange(), ClipboardCopyOptions.All), false); } catch (Exception) { } }
        public void ClipboardCut(ClipboardCopyOptions options)
        {
            try { Clipboard.SetDataObject(GetClipDataObject(true, CurrentRange(), options), false); } catch (Exception) { }
        }
        public void ClipboardPaste(ClipboardPasteOptions options, IDataObject data)
        {
            if (data == null) return;
            int row = activeRow, col = activeColumn;
            if (data.GetDataPresent(typeof(CellInfoRange).FullName) && options != ClipboardPasteOptions.AsString && data.GetData(typeof(CellInfoRange).FullName) is CellInfoRange info)
            {
                for (int r = 0; r < info.Values.GetLength(0); r++)
                    for (int c = 0; c < info.Values.GetLength(1); c++)
                    {
                        if (row + r >= RowCount || col + c >= ColumnCount) continue;
                        var d = DataArea.Get(row + r, col + c);
                        if (options != ClipboardPasteOptions.Formatting) { d.Value = info.Values[r, c]; d.Formula = options == ClipboardPasteOptions.Values ? null : (string)info.Formulas[r, c]; }
                        if ((options == ClipboardPasteOptions.All || options == ClipboardPasteOptions.Formatting) && info.Styles[r, c] != null) d.Style = info.Styles[r, c].Clone();
                        RaiseCellChanged(DataArea, row + r, col + c);
                    }
            }
            else if (data.GetData(DataFormats.UnicodeText) is string text)
            {
                var lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
                for (int r = 0; r < lines.Length; r++)
                {
                    var parts = lines[r].Split('\t');
                    for (int c = 0; c < parts.Length; c++)
                        if (row + r < RowCount && col + c < ColumnCount && !Cells[row + r, col + c].Locked) Cells[row + r, col + c].Text = parts[c];
                }
            }
            Invalidate();
        }

        internal static string ColumnLetters(int c)
        {
            string s = "";
            for (c++; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }
    }
}
