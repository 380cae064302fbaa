// Stand-in for FarPoint Spread for Windows Forms: the FpSpread control (layout, painting, selection,
// editing through cell types, events, clipboard keys, undo), written from the project's callers; not the
// maker's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;

namespace FarPoint.Win.Spread
{
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        readonly FpSpread owner; internal readonly List<SheetView> list = new List<SheetView>();
        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }
        public SheetView this[int index] => list[index];
        public int Count => list.Count;
        internal void Add(SheetView sheet) { sheet.owner = owner; list.Add(sheet); owner.Invalidate(); }
        public void AddRange(SheetView[] sheets) { foreach (var s in sheets) Add(s); }
        public IEnumerator<SheetView> GetEnumerator() => list.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class SpreadView
    {
        readonly FpSpread owner;
        internal SpreadView(FpSpread owner) { this.owner = owner; }
        public SheetView GetSheetView() => owner.ActiveSheet;
        public Rectangle GetCellRectangle(int rowViewportIndex, int columnViewportIndex, int row, int column) => owner.GetCellRectangle(rowViewportIndex, columnViewportIndex, row, column);
        public Rectangle GetColumnHeaderCellRectangle(int columnViewportIndex, int row, int column) => owner.AreaRect(owner.ActiveSheet?.ColumnHeader.area, row, column);
        public Rectangle GetRowHeaderCellRectangle(int rowViewportIndex, int row, int column) => owner.AreaRect(owner.ActiveSheet?.RowHeader.area, row, column);
        public CellRange GetCellFromPixel(int x, int y) { var h = owner.HitTest(x, y); return h.ViewportInfo == null ? null : new CellRange(h.ViewportInfo.Row, h.ViewportInfo.Column, 1, 1); }
        public CellRange GetColumnHeaderCellFromPixel(int x, int y) { var h = owner.HitTest(x, y); return h.Type != HitTestType.ColumnHeader ? null : new CellRange(h.HeaderInfo.Row, h.HeaderInfo.Column, 1, 1); }
        public CellRange GetRowHeaderCellFromPixel(int x, int y) { var h = owner.HitTest(x, y); return h.Type != HitTestType.RowHeader ? null : new CellRange(h.HeaderInfo.Row, h.HeaderInfo.Column, 1, 1); }
    }

    public class FpSpread : Control, ISupportInitialize
    {
        readonly SpreadView view; readonly VScrollBar vbar = new VScrollBar(); readonly HScrollBar hbar = new HScrollBar();
        readonly ActionMap actionMap = new ActionMap(); readonly InputMap inputMap = new InputMap();
        readonly Dictionary<CursorType, Cursor> cursors = new Dictionary<CursorType, Cursor>();
        readonly HashSet<Control> hooked = new HashSet<Control>();
        int activeSheetIndex; BaseCellType editType; Control editor; int editRow, editCol; SheetView editSheet;
        int resizeCol = -1, resizeStart, dragCol = -1, dragRow = -1; bool selecting, layoutBusy;
        const int TabH = 20;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
            view = new SpreadView(this); Sheets = new SheetViewCollection(this); UndoManager = new UndoManager(this);
            BackColor = SystemColors.Window;
            vbar.Visible = hbar.Visible = false;
            vbar.Scroll += (s, e) => SetTop(vbar.Value); hbar.Scroll += (s, e) => SetLeft(hbar.Value);
            Controls.Add(vbar); Controls.Add(hbar);
            actionMap.Put(SpreadActions.ClipboardCopy, SpreadActions.ClipboardCopy); actionMap.Put(SpreadActions.ClipboardCut, SpreadActions.ClipboardCut);
            foreach (var a in new[] { SpreadActions.ClipboardPasteAll, SpreadActions.ClipboardPasteValues, SpreadActions.ClipboardPasteFormatting, SpreadActions.ClipboardPasteFormulas, SpreadActions.ClipboardPasteAsLink, SpreadActions.ClipboardPasteAsString, SpreadActions.ClipboardPasteShape })
                actionMap.Put(a, a);
            actionMap.Put(SpreadActions.Undo, SpreadActions.Undo); actionMap.Put(SpreadActions.Redo, SpreadActions.Redo);
            inputMap.Put(new Keystroke(Keys.C, Keys.Control), SpreadActions.ClipboardCopy); inputMap.Put(new Keystroke(Keys.X, Keys.Control), SpreadActions.ClipboardCut);
            inputMap.Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPasteAll);
            inputMap.Put(new Keystroke(Keys.Z, Keys.Control), SpreadActions.Undo); inputMap.Put(new Keystroke(Keys.Y, Keys.Control), SpreadActions.Redo);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { UpdateScrollBars(); }

        // ---- properties ----
        public SheetViewCollection Sheets { get; }
        public UndoManager UndoManager { get; }
        public TabStrip TabStrip { get; } = new TabStrip();
        public int ActiveSheetIndex
        {
            get => Math.Min(activeSheetIndex, Math.Max(0, Sheets.Count - 1));
            set { if (value == activeSheetIndex || value < 0 || value >= Sheets.Count) return; StopEdit(true); activeSheetIndex = value; ActiveSheetChanged?.Invoke(this, EventArgs.Empty); UpdateScrollBars(); Invalidate(); }
        }
        public SheetView ActiveSheet => Sheets.Count == 0 ? null : Sheets[ActiveSheetIndex];
        /// <summary>
        /// Stored but never read in this stub, so no split boxes appear and the view cannot be
        /// split, unlike Spread, where these policies control the split boxes that divide the view
        /// into several viewports.
        /// </summary>
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        /// <summary>
        /// Stored but never read in this stub; the sheet always scrolls on each Scroll event of the
        /// bars, whatever policy is set.
        /// </summary>
        public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; }
        /// <summary>
        /// Stored but never read in this stub, so this setting has no effect on how cell buttons
        /// are drawn, unlike Spread.
        /// </summary>
        public ButtonDrawModes ButtonDrawMode { get; set; }
        public TabStripPolicy TabStripPolicy { get; set; } = TabStripPolicy.AsNeeded;
        /// <summary>
        /// Stored but never read in this stub; no insert tab is drawn on the sheet tabs and none
        /// can be clicked.
        /// </summary>
        public bool TabStripInsertTab { get; set; }
        public bool AutoClipboard { get; set; } = true;
        public bool EditModeReplace { get; set; }
        public bool EditMode { get => editor != null; set { if (value) StartEdit(false, null); else StopEdit(true); } }
        public bool AllowUserFormulas { get; set; }
        public bool AllowRowMove { get; set; }
        public bool AllowColumnMove { get; set; }
        /// <summary>
        /// Stored but never read in this stub, which has no zoom at all, unlike Spread, where it
        /// lets the user zoom with Ctrl and the mouse wheel; here the wheel only scrolls rows.
        /// </summary>
        public bool AllowUserZoom { get; set; }
        public bool AllowUndo { get; set; } = true;

        // ---- events ----
        public event ChangeEventHandler Change;
        public event CellClickEventHandler CellClick;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EventHandler EditModeOn, EditModeOff, ActiveSheetChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event DragMoveEventHandler ColumnDragMove, RowDragMove;
        public event DragMoveCompletedEventHandler ColumnDragMoveCompleted, RowDragMoveCompleted;
        public event UserFormulaEnteredEventHandler UserFormulaEntered;
        public event EditModeStartingEventHandler EditModeStarting;
        public event EnterCellEventHandler EnterCell;
        public event LeaveCellEventHandler LeaveCell;
        public event TopChangeEventHandler TopChange;
        protected virtual void OnCellClick(CellClickEventArgs e) => CellClick?.Invoke(this, e);
        internal void RaiseChange(int row, int column) => Change?.Invoke(this, new ChangeEventArgs(view, row, column));
        internal void RaiseButtonClicked(int row, int column) => ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(view, editor, row, column));
        internal void RaiseSelectionChanged(SheetView s) { if (s == ActiveSheet) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(view, s.GetSelection(s.selections.Count - 1))); }

        // ---- maps, cursors, views ----
        public SpreadView GetRootWorkbook() => view;
        public ActionMap GetActionMap() => actionMap;
        /// <summary>
        /// The mode argument is ignored in this stub, so every mode gets the same map, unlike
        /// Spread, which keeps a separate input map for each InputMapMode.
        /// </summary>
        public InputMap GetInputMap(InputMapMode mode) => inputMap;
        public void SetCursor(CursorType type, Cursor cursor) { cursors[type] = cursor; if (type == CursorType.Normal) Cursor = cursor; }
        Cursor CursorOf(CursorType t, Cursor fallback) => cursors.TryGetValue(t, out var c) && c != null ? c : fallback;
        /// <summary>
        /// Always one row viewport and one column viewport in this stub, and every viewport index
        /// passed to the methods below is ignored, unlike Spread, which can split the sheet into
        /// several row and column viewports.
        /// </summary>
        public int GetRowViewportCount() => 1;
        public int GetColumnViewportCount() => 1;
        /// <summary>
        /// Gives 0 for any coordinate in this stub because only one viewport exists, whereas Spread
        /// returns the index of the viewport that lies under the given position.
        /// </summary>
        public int GetRowViewportIndexFromY(int y) => 0;
        public int GetColumnViewportIndexFromX(int x) => 0;
        /// <summary>
        /// Empty body in this stub; all arguments are ignored, while Spread makes the named
        /// viewport of the named sheet the active one.
        /// </summary>
        public void SetActiveViewport(int sheetIndex, int rowViewportIndex, int columnViewportIndex) { }
        public void SetViewportTopRow(int rowViewportIndex, int row) => SetTop(row);
        public void SetViewportLeftColumn(int columnViewportIndex, int column) => SetLeft(column);
        public void SetViewportLeftColumn(int sheetIndex, int columnViewportIndex, int column) => SetLeft(column);
        public void ShowColumn(int rowViewportIndex, int column, HorizontalPosition position)
        {
            var s = ActiveSheet; if (s == null || column < s.FrozenColumnCount) return;
            if (position == HorizontalPosition.Left) { SetLeft(column); return; }
            int room = DataRect().Width, left = column;
            for (int w = (int)s.Columns[column].Width; left > s.FrozenColumnCount && w + (int)s.Columns[left - 1].Width <= room; left--) if (s.Columns[left - 1].Visible) w += (int)s.Columns[left - 1].Width;
            SetLeft(left);
        }
        public void StopCellEditing() => StopEdit(true);

        // ---- layout ----
        struct Band { public int Index, Pos, Size; }
        int HeaderHeight(SheetView s) { int h = 0; if (s.ColumnHeader.Visible) for (int i = 0; i < s.ColumnHeader.RowCount; i++) if (s.ColumnHeader.Rows[i].Visible) h += (int)s.ColumnHeader.Rows[i].Height; return h; }
        int HeaderWidth(SheetView s) { int w = 0; if (s.RowHeader.Visible) for (int i = 0; i < s.RowHeader.ColumnCount; i++) if (s.RowHeader.Columns[i].Visible) w += (int)s.RowHeader.Columns[i].Width; return w; }
        bool TabsShown => TabStripPolicy == TabStripPolicy.Always || (TabStripPolicy == TabStripPolicy.AsNeeded && Sheets.Count > 1);
        Rectangle DataRect()
        {
            var s = ActiveSheet; var c = ClientRectangle; if (s == null) return Rectangle.Empty;
            int x = HeaderWidth(s), y = HeaderHeight(s);
            int w = c.Width - x - (vbar.Visible ? vbar.Width : 0), h = c.Height - y - (hbar.Visible || TabsShown ? hbar.Height : 0);
            return new Rectangle(x, y, Math.Max(0, w), Math.Max(0, h));
        }
        List<Band> Bands(AxisBase axis, int frozen, int first, int start, int limit)
        {
            var l = new List<Band>(); int p = start;
            for (int i = 0; i < axis.Count && p < limit; i++)
            {
                if (i >= frozen && i < first) continue;
                var it = axis.Peek(i); if (!(it?.Visible ?? axis.Default.Visible)) continue;
                int sz = (int)(it?.Size ?? axis.Default.Size); if (sz <= 0) continue;
                l.Add(new Band { Index = i, Pos = p, Size = sz }); p += sz;
            }
            return l;
        }
        List<Band> RowBands(SheetView s) { var d = DataRect(); return Bands(s.Rows, s.FrozenRowCount, s.topRow, d.Y, d.Bottom); }
        List<Band> ColBands(SheetView s) { var d = DataRect(); return Bands(s.Columns, s.FrozenColumnCount, s.leftCol, d.X, d.Right); }
        List<Band> HeaderRowBands(SheetView s) => Bands(s.ColumnHeader.Rows, 0, 0, 0, int.MaxValue);
        List<Band> HeaderColBands(SheetView s) => Bands(s.RowHeader.Columns, 0, 0, 0, int.MaxValue);
        static Band? Find(List<Band> l, int i) { foreach (var b in l) if (b.Index == i) return b; return null; }
        static int Span(List<Band> l, int i, int n) { int e = 0; foreach (var b in l) if (b.Index >= i && b.Index < i + n) e = Math.Max(e, b.Pos + b.Size); return e; }

        internal Rectangle AreaRect(SheetArea area, int row, int column)
        {
            var s = ActiveSheet; if (s == null || area == null) return Rectangle.Empty;
            var rows = area == s.ColumnHeader.area ? HeaderRowBands(s) : RowBands(s);
            var cols = area == s.RowHeader.area ? HeaderColBands(s) : ColBands(s);
            var rb = Find(rows, row); var cb = Find(cols, column);
            if (rb == null || cb == null) return Rectangle.Empty;
            var d = area.Find(row, column); int rs = d?.RowSpan ?? 1, cs = d?.ColumnSpan ?? 1;
            return Rectangle.FromLTRB(cb.Value.Pos, rb.Value.Pos, Span(cols, column, cs), Span(rows, row, rs));
        }
        public Rectangle GetCellRectangle(int rowViewportIndex, int columnViewportIndex, int row, int column) => AreaRect(ActiveSheet?.DataArea, row, column);

        public HitTestInformation HitTest(int x, int y)
        {
            var s = ActiveSheet; var none = new HitTestInformation(HitTestType.None, null, null);
            if (s == null) return none;
            var d = DataRect(); int hw = HeaderWidth(s), hh = HeaderHeight(s);
            int Pick(List<Band> l, int p) { foreach (var b in l) if (p >= b.Pos && p < b.Pos + b.Size) return b.Index; return -1; }
            if (x >= d.Right || y >= d.Bottom) return none;
            if (y < hh && x >= hw) { int r = Pick(HeaderRowBands(s), y), c = Pick(ColBands(s), x); return r < 0 || c < 0 ? none : new HitTestInformation(HitTestType.ColumnHeader, null, new HeaderHitTestInformation(r, c)); }
            if (x < hw && y >= hh) { int r = Pick(RowBands(s), y), c = Pick(HeaderColBands(s), x); return r < 0 || c < 0 ? none : new HitTestInformation(HitTestType.RowHeader, null, new HeaderHitTestInformation(r, c)); }
            if (x >= hw && y >= hh)
            {
                int r = Pick(RowBands(s), y), c = Pick(ColBands(s), x); if (r < 0 || c < 0) return none;
                var a = s.DataArea.SpanAnchor(r, c);
                if (a != null) foreach (var e in s.DataArea.Entries()) if (e.Value == a) { r = e.Key.Y; c = e.Key.X; }
                return new HitTestInformation(HitTestType.Viewport, new ViewportHitTestInformation(r, c), null);
            }
            return none;
        }

        void SetTop(int row)
        {
            var s = ActiveSheet; if (s == null) return;
            row = Math.Max(s.FrozenRowCount, Math.Min(row, Math.Max(s.FrozenRowCount, s.RowCount - 1)));
            if (row == s.topRow) return;
            int old = s.topRow; s.topRow = row; StopEdit(true); UpdateScrollBars(); Invalidate();
            TopChange?.Invoke(this, new TopChangeEventArgs(old, row));
        }
        void SetLeft(int col)
        {
            var s = ActiveSheet; if (s == null) return;
            col = Math.Max(s.FrozenColumnCount, Math.Min(col, Math.Max(s.FrozenColumnCount, s.ColumnCount - 1)));
            if (col == s.leftCol) return;
            s.leftCol = col; StopEdit(true); UpdateScrollBars(); Invalidate();
        }
        void UpdateScrollBars()
        {
            var s = ActiveSheet; if (s == null || layoutBusy) return;
            layoutBusy = true;
            try
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    var d = DataRect();
                    bool vNeed = s.RowCount > 0 && (s.topRow > s.FrozenRowCount || Span(Bands(s.Rows, 0, 0, 0, int.MaxValue), 0, s.RowCount) > d.Height);
                    bool hNeed = s.ColumnCount > 0 && (s.leftCol > s.FrozenColumnCount || Span(Bands(s.Columns, 0, 0, 0, int.MaxValue), 0, s.ColumnCount) > d.Width);
                    vbar.Visible = VerticalScrollBarPolicy == ScrollBarPolicy.Always || (VerticalScrollBarPolicy == ScrollBarPolicy.AsNeeded && vNeed);
                    hbar.Visible = HorizontalScrollBarPolicy == ScrollBarPolicy.Always || (HorizontalScrollBarPolicy == ScrollBarPolicy.AsNeeded && hNeed);
                }
                var c = ClientRectangle; int tabW = TabsShown ? c.Width / 3 : 0;
                vbar.SetBounds(c.Right - vbar.Width, 0, vbar.Width, c.Height - (hbar.Visible || TabsShown ? hbar.Height : 0));
                hbar.SetBounds(tabW, c.Bottom - hbar.Height, c.Width - tabW - (vbar.Visible ? vbar.Width : 0), hbar.Height);
                vbar.Minimum = s.FrozenRowCount; vbar.Maximum = Math.Max(s.FrozenRowCount, s.RowCount - 1); vbar.LargeChange = Math.Max(1, RowBands(s).Count - s.FrozenRowCount); vbar.Value = Math.Max(vbar.Minimum, Math.Min(s.topRow, vbar.Maximum));
                hbar.Minimum = s.FrozenColumnCount; hbar.Maximum = Math.Max(s.FrozenColumnCount, s.ColumnCount - 1); hbar.LargeChange = Math.Max(1, ColBands(s).Count - s.FrozenColumnCount); hbar.Value = Math.Max(hbar.Minimum, Math.Min(s.leftCol, hbar.Maximum));
            }
            finally { layoutBusy = false; }
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScrollBars(); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); var s = ActiveSheet; if (s != null) SetTop(s.topRow - Math.Sign(e.Delta) * 3); }

        // ---- painting ----
        Appearance AppearanceOf(SheetView s, StyleInfo st, bool header)
        {
            return new Appearance
            {
                Font = st.Font ?? Font, ForeColor = st.fore ?? (header ? SystemColors.ControlText : ForeColor),
                BackColor = st.back ?? (header ? SystemColors.Control : SystemColors.Window),
                LockFont = s.LockFont ?? st.Font ?? Font, LockForeColor = st.fore ?? ForeColor,
                SelectionFont = s.SelectionFont ?? st.Font ?? Font, SelectionForeColor = st.fore ?? ForeColor,
                HAlign = st.HorizontalAlignment == CellHorizontalAlignment.General && header ? CellHorizontalAlignment.Center : st.HorizontalAlignment,
                VAlign = st.VerticalAlignment, Indent = st.indent ?? 0
            };
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics; var s = ActiveSheet;
            g.Clear(SystemColors.AppWorkspace);
            if (s == null) return;
            if (!layoutBusy && (vbar.Maximum != Math.Max(s.FrozenRowCount, s.RowCount - 1) || hbar.Maximum != Math.Max(s.FrozenColumnCount, s.ColumnCount - 1))) UpdateScrollBars();
            var d = DataRect(); var rows = RowBands(s); var cols = ColBands(s); var hRows = HeaderRowBands(s); var hCols = HeaderColBands(s);
            using (var grid = new Pen(s.VerticalGridLine.Color))
            {
                PaintArea(g, s, s.DataArea, rows, cols, grid, false, d);
                if (s.ColumnHeader.Visible) PaintArea(g, s, s.ColumnHeader.area, hRows, cols, grid, true, new Rectangle(d.X, 0, d.Width, d.Y));
                if (s.RowHeader.Visible) PaintArea(g, s, s.RowHeader.area, rows, hCols, grid, true, new Rectangle(0, d.Y, d.X, d.Height));
                if (d.X > 0 && d.Y > 0) { var cr = new Rectangle(0, 0, d.X, d.Y); g.FillRectangle(SystemBrushes.Control, cr); ControlPaint.DrawBorder3D(g, cr, Border3DStyle.Etched); }
            }
            // Selection and active cell.
            g.SetClip(d);
            using (var sel = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
                foreach (var r in rows) foreach (var c in cols) if (s.IsSelected(r.Index, c.Index)) g.FillRectangle(sel, c.Pos, r.Pos, c.Size, r.Size);
            var ar = GetCellRectangle(0, 0, s.ActiveRowIndex, s.ActiveColumnIndex);
            if (!ar.IsEmpty && editor == null) using (var p = new Pen(Focused ? Color.Black : Color.DimGray, 2)) g.DrawRectangle(p, ar.X + 1, ar.Y + 1, ar.Width - 2, ar.Height - 2);
            g.ResetClip();
            if (TabsShown) PaintTabs(g);
        }
        void PaintArea(Graphics g, SheetView s, SheetArea area, List<Band> rows, List<Band> cols, Pen grid, bool header, Rectangle clip)
        {
            foreach (var rb in rows)
                foreach (var cb in cols)
                {
                    int r = rb.Index, c = cb.Index;
                    var anchor = area.SpanAnchor(r, c);
                    if (anchor != null && anchor != area.Find(r, c)) continue;
                    var rect = AreaRect(area, r, c); if (rect.IsEmpty) continue;
                    var st = area.Effective(r, c);
                    var ap = AppearanceOf(s, st, header);
                    object value = area.Sheet.GetValue(area, r, c);
                    if (header && value == null) value = HeaderText(s, area, r, c);
                    var region = Rectangle.Intersect(rect, clip); if (region.IsEmpty) continue;
                    g.SetClip(region);
                    try
                    {
                        if (header && st.cellType == null)
                        {
                            g.FillRectangle(SystemBrushes.Control, rect); ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Etched);
                            BaseCellType.DrawText(g, rect, ap, Convert.ToString(value), false, false);
                        }
                        else
                        {
                            bool locked = !header && st.Locked;
                            if (!header) using (var bg = new SolidBrush(ap.BackColor)) g.FillRectangle(bg, rect);
                            CellTypes.Of(st.cellType).PaintCell(g, rect, ap, value, !header && s.IsSelected(r, c), locked, 1f);
                            if (!header) { g.DrawLine(grid, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1); g.DrawLine(grid, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1); }
                            st.border?.Paint(g, rect);
                        }
                    }
                    catch (Exception) { }
                    g.ResetClip();
                }
        }
        static string HeaderText(SheetView s, SheetArea area, int r, int c)
        {
            if (area == s.ColumnHeader.area)
            {
                if (r != s.ColumnHeader.AutoTextIndex) return null;
                return s.ColumnHeader.AutoText == HeaderAutoText.Blank ? null : s.ColumnHeader.AutoText == HeaderAutoText.Numbers ? (c + 1).ToString() : SheetView.ColumnLetters(c);
            }
            if (c != s.RowHeader.AutoTextIndex) return null;
            return s.RowHeader.AutoText == HeaderAutoText.Blank ? null : s.RowHeader.AutoText == HeaderAutoText.Letters ? SheetView.ColumnLetters(r) : (r + 1).ToString();
        }
        Rectangle TabRect(int i)
        {
            var c = ClientRectangle; int w = Math.Max(40, Math.Min(100, c.Width / 3 / Math.Max(1, Sheets.Count)));
            return new Rectangle(i * w, c.Bottom - hbar.Height, w, hbar.Height);
        }
        void PaintTabs(Graphics g)
        {
            for (int i = 0; i < Sheets.Count; i++)
            {
                var r = TabRect(i);
                g.FillRectangle(i == ActiveSheetIndex ? SystemBrushes.Window : SystemBrushes.Control, r); g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(g, Sheets[i].SheetName, Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        // ---- mouse ----
        int ResizeEdge(SheetView s, int x, int y)
        {
            if (y >= HeaderHeight(s) || x < HeaderWidth(s)) return -1;
            foreach (var b in ColBands(s)) if (Math.Abs(x - (b.Pos + b.Size)) <= 3 && s.Columns[b.Index].Resizable) return b.Index;
            return -1;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e); Focus();
            var s = ActiveSheet; if (s == null) return;
            if (TabsShown) for (int i = 0; i < Sheets.Count; i++) if (TabRect(i).Contains(e.Location)) { ActiveSheetIndex = i; return; }
            if (e.Button == MouseButtons.Left && (resizeCol = ResizeEdge(s, e.X, e.Y)) >= 0) { resizeStart = e.X - (int)s.Columns[resizeCol].Width; return; }
            var h = HitTest(e.X, e.Y);
            bool left = e.Button == MouseButtons.Left;
            if (h.Type == HitTestType.Viewport)
            {
                int r = h.ViewportInfo.Row, c = h.ViewportInfo.Column;
                if (!left) { StopEdit(true); OnCellClick(new CellClickEventArgs(view, r, c, e.X, e.Y, e.Button, false, false)); return; }
                if (!MoveActive(r, c, (ModifierKeys & Keys.Shift) != 0)) return;
                selecting = true;
                OnCellClick(new CellClickEventArgs(view, r, c, e.X, e.Y, e.Button, false, false));
                if (editor == null && !s.Cells[r, c].Locked)
                {
                    var ct = CellTypes.Of(s.DataArea.Effective(r, c).cellType);
                    if (ct.Click(this, s, r, c)) return;
                    if (ct is ComboBoxCellType && e.X >= GetCellRectangle(0, 0, r, c).Right - 16) { StartEdit(false, null); if (editor is ComboBox cb) cb.DroppedDown = true; }
                }
            }
            else if (h.Type == HitTestType.ColumnHeader)
            {
                StopEdit(true);
                int c = h.HeaderInfo.Column;
                if (left) { if (AllowColumnMove) dragCol = c; s.selections.Clear(); s.AddSelection(-1, c, -1, 1); s.SetActiveCell(Math.Max(0, s.topRow), c); }
                OnCellClick(new CellClickEventArgs(view, h.HeaderInfo.Row, c, e.X, e.Y, e.Button, true, false));
            }
            else if (h.Type == HitTestType.RowHeader)
            {
                StopEdit(true);
                int r = h.HeaderInfo.Row;
                if (left) { if (AllowRowMove) dragRow = r; s.selections.Clear(); s.AddSelection(r, -1, 1, -1); s.SetActiveCell(r, Math.Max(0, s.leftCol)); }
                OnCellClick(new CellClickEventArgs(view, r, h.HeaderInfo.Column, e.X, e.Y, e.Button, false, true));
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var s = ActiveSheet; if (s == null) return;
            if (resizeCol >= 0) { s.Columns[resizeCol].Width = Math.Max(1, e.X - resizeStart); UpdateScrollBars(); return; }
            if (selecting && e.Button == MouseButtons.Left)
            {
                var h = HitTest(e.X, e.Y);
                if (h.Type == HitTestType.Viewport) SelectTo(h.ViewportInfo.Row, h.ViewportInfo.Column);
                return;
            }
            var hit = HitTest(e.X, e.Y);
            Cursor = ResizeEdge(s, e.X, e.Y) >= 0 ? CursorOf(CursorType.ColumnResize, Cursors.VSplit)
                : hit.Type == HitTestType.ColumnHeader ? CursorOf(CursorType.ColumnHeader, Cursors.Default)
                : hit.Type == HitTestType.Viewport && s.Cells[hit.ViewportInfo.Row, hit.ViewportInfo.Column].Locked ? CursorOf(CursorType.LockedCell, CursorOf(CursorType.Normal, Cursors.Default))
                : CursorOf(CursorType.Normal, Cursors.Default);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var s = ActiveSheet; selecting = false;
            if (resizeCol >= 0) { resizeCol = -1; return; }
            if (s == null) { dragCol = dragRow = -1; return; }
            var h = HitTest(e.X, e.Y);
            if (dragCol >= 0 && h.HeaderInfo != null && h.Type == HitTestType.ColumnHeader && h.HeaderInfo.Column != dragCol)
            {
                var a = new DragMoveEventArgs(dragCol); ColumnDragMove?.Invoke(this, a);
                if (!a.Cancel) { int to = h.HeaderInfo.Column; s.MoveColumn(dragCol, to, true); s.selections.Clear(); s.AddSelection(-1, to, -1, 1); ColumnDragMoveCompleted?.Invoke(this, new DragMoveCompletedEventArgs(dragCol, to)); }
            }
            if (dragRow >= 0 && h.HeaderInfo != null && h.Type == HitTestType.RowHeader && h.HeaderInfo.Row != dragRow)
            {
                var a = new DragMoveEventArgs(dragRow); RowDragMove?.Invoke(this, a);
                if (!a.Cancel) { int to = h.HeaderInfo.Row; s.Rows.Move(dragRow, to); s.selections.Clear(); s.AddSelection(to, -1, 1, -1); RowDragMoveCompleted?.Invoke(this, new DragMoveCompletedEventArgs(dragRow, to)); }
            }
            dragCol = dragRow = -1;
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            var p = PointToClient(MousePosition); var h = HitTest(p.X, p.Y);
            if (h.Type == HitTestType.Viewport && editor == null) StartEdit(false, null);
        }

        // ---- active cell and selection ----
        bool MoveActive(int r, int c, bool extend)
        {
            var s = ActiveSheet; if (s == null || r < 0 || c < 0 || r >= s.RowCount || c >= s.ColumnCount) return false;
            StopEdit(true);
            if (r != s.ActiveRowIndex || c != s.ActiveColumnIndex)
            {
                var lc = new LeaveCellEventArgs(view, s.ActiveRowIndex, s.ActiveColumnIndex, r, c); LeaveCell?.Invoke(this, lc);
                if (lc.Cancel) return false;
            }
            bool moved = r != s.ActiveRowIndex || c != s.ActiveColumnIndex;
            if (extend) { SelectTo(r, c); }
            else
            {
                s.SetActiveCell(r, c);
                s.selections.Clear(); s.AddSelection(r, c, 1, 1);
            }
            if (!extend) ScrollIntoView(r, c);
            if (moved) EnterCell?.Invoke(this, new EnterCellEventArgs(view, r, c));
            return true;
        }
        void SelectTo(int r, int c)
        {
            var s = ActiveSheet;
            int ar = s.anchorRow, ac = s.anchorColumn;
            var range = new CellRange(Math.Min(ar, r), Math.Min(ac, c), Math.Abs(ar - r) + 1, Math.Abs(ac - c) + 1);
            var cur = s.GetSelection(0);
            if (cur != null && s.selections.Count == 1 && cur.Row == range.Row && cur.Column == range.Column && cur.RowCount == range.RowCount && cur.ColumnCount == range.ColumnCount) return;
            s.selections.Clear(); s.AddSelection(range.Row, range.Column, range.RowCount, range.ColumnCount);
        }
        void ScrollIntoView(int r, int c)
        {
            var s = ActiveSheet;
            if (r >= s.FrozenRowCount) { if (r < s.topRow) SetTop(r); else { var rows = RowBands(s); var last = rows.Count > 0 ? rows[rows.Count - 1] : default(Band); if (rows.Count > 0 && (r > last.Index || (r == last.Index && last.Pos + last.Size > DataRect().Bottom && r > s.topRow))) SetTop(s.topRow + Math.Max(1, r - last.Index + (r == last.Index ? 1 : 0))); } }
            if (c >= s.FrozenColumnCount) { if (c < s.leftCol) SetLeft(c); else { var cols = ColBands(s); var last = cols.Count > 0 ? cols[cols.Count - 1] : default(Band); if (cols.Count > 0 && (c > last.Index || (c == last.Index && last.Pos + last.Size > DataRect().Right && c > s.leftCol))) SetLeft(s.leftCol + Math.Max(1, c - last.Index + (c == last.Index ? 1 : 0))); } }
        }

        // ---- keyboard ----
        protected override bool IsInputKey(Keys keyData) => (keyData & ~Keys.Shift) is Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Tab or Keys.Enter or Keys.Escape || base.IsInputKey(keyData);
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var s = ActiveSheet; if (e.Handled || s == null) return;
            if (inputMap.Get(new Keystroke(e.KeyCode, e.Modifiers)) is object key && actionMap.Get(key) is Action act)
            {
                if (act is BuiltInAction b && !b.Allowed(this)) return;
                if (act is UndoAction u && !(act is BuiltInAction bi && bi.NoUndo)) UndoManager.PerformUndoAction((UndoAction)u.Clone());
                else act.PerformAction(view);
                e.Handled = true; return;
            }
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex; bool shift = e.Shift;
            switch (e.KeyCode)
            {
                case Keys.Up: Nav(r - 1, c, shift, -1, 0); break;
                case Keys.Down: Nav(r + 1, c, shift, 1, 0); break;
                case Keys.Left: Nav(r, c - 1, shift, 0, -1); break;
                case Keys.Right: Nav(r, c + 1, shift, 0, 1); break;
                case Keys.Tab: Nav(r, c + (shift ? -1 : 1), false, 0, shift ? -1 : 1); break;
                case Keys.Enter: Nav(r + 1, c, false, 1, 0); break;
                case Keys.PageDown: Nav(Math.Min(s.RowCount - 1, r + Math.Max(1, RowBands(s).Count - 1)), c, shift, 1, 0); break;
                case Keys.PageUp: Nav(Math.Max(0, r - Math.Max(1, RowBands(s).Count - 1)), c, shift, -1, 0); break;
                case Keys.F2: StartEdit(false, null); break;
                case Keys.Space: if (CellTypes.Of(s.DataArea.Effective(r, c).cellType).Click(this, s, r, c) == false) return; break;
                case Keys.Delete:
                    foreach (var sel in s.selections.Count > 0 ? s.GetSelections() : new[] { new CellRange(r, c, 1, 1) })
                    {
                        var b = s.Bounded(sel);
                        for (int i = b.Row; i < b.Row + b.RowCount; i++) for (int j = b.Column; j < b.Column + b.ColumnCount; j++)
                                if (!s.Cells[i, j].Locked && s.Cells[i, j].Value != null) { s.Cells[i, j].Value = null; RaiseChange(i, j); }
                    }
                    break;
                default: return;
            }
            e.Handled = true;
        }
        void Nav(int r, int c, bool extend, int dr, int dc)
        {
            var s = ActiveSheet;
            while (r >= 0 && c >= 0 && r < s.RowCount && c < s.ColumnCount && (!s.Rows[r].Visible || !s.Columns[c].Visible)) { r += dr; c += dc; }
            if (r < 0 || c < 0 || r >= s.RowCount || c >= s.ColumnCount) return;
            if (extend) { SelectTo(r, c); s.MoveActive(r, c); ScrollIntoView(r, c); } else MoveActive(r, c, false);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && editor == null && !char.IsControl(e.KeyChar)) { StartEdit(true, e.KeyChar); e.Handled = true; }
        }

        // ---- editing ----
        void StartEdit(bool replace, char? first)
        {
            var s = ActiveSheet; if (s == null || editor != null) return;
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            if (r < 0 || c < 0 || r >= s.RowCount || c >= s.ColumnCount || s.Cells[r, c].Locked) return;
            var st = s.DataArea.Effective(r, c); var ct = CellTypes.Of(st.cellType);
            if (first == null && ct.EditDirect(this, s, r, c)) return;
            if (first != null && (ct is CheckBoxCellType || ct is ButtonCellType || ct is ImageCellType || ct is ColorPickerCellType)) return;
            var a = new EditModeStartingEventArgs(r, c); EditModeStarting?.Invoke(this, a); if (a.Cancel) return;
            ScrollIntoView(r, c);
            var rect = GetCellRectangle(0, 0, r, c); if (rect.IsEmpty) return;
            var ctl = ct.GetEditorControl(this, AppearanceOf(s, st, false), 1f); if (ctl == null) return;
            editType = ct; editor = ctl; editRow = r; editCol = c; editSheet = s;
            var d = s.DataArea.Find(r, c);
            if (AllowUserFormulas && d?.Formula != null && ctl is TextBox) ctl.Text = "=" + d.Formula; else ct.SetEditorValue(s.Cells[r, c].Value);
            if (ctl is TextBoxBase) { if (st.back.HasValue) ctl.BackColor = st.back.Value; if (st.fore.HasValue) ctl.ForeColor = st.fore.Value; }
            ctl.Bounds = ctl is ComboBox ? new Rectangle(rect.X, rect.Y, rect.Width, ctl.Height) : Rectangle.Inflate(rect, -1, -1);
            if (!hooked.Contains(ctl)) { hooked.Add(ctl); ctl.KeyDown += EditorKeyDown; ctl.PreviewKeyDown += (o, k) => { if (k.KeyCode == Keys.Tab || k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape) k.IsInputKey = true; }; }
            Controls.Add(ctl); ctl.BringToFront(); ctl.Focus();
            if (ctl is TextBoxBase tb) { if (first != null) tb.Text = first.ToString(); if (EditModeReplace && first == null) tb.SelectAll(); else tb.SelectionStart = tb.TextLength; }
            Invalidate(); EditModeOn?.Invoke(this, EventArgs.Empty);
        }
        void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (sender != editor) return;
            if (editor is ComboBox cb && cb.DroppedDown && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) return;
            switch (e.KeyCode)
            {
                case Keys.Escape: StopEdit(false); break;
                case Keys.Enter: StopEdit(true); Nav(editRowAfter(1, 0), editColAfter(0), false, 1, 0); break;
                case Keys.Tab: StopEdit(true); Nav(editRowAfter(0, 0), editColAfter(e.Shift ? -1 : 1), false, 0, e.Shift ? -1 : 1); break;
                case Keys.Up: case Keys.Down: if (editor is ComboBox) return; StopEdit(true); Nav(ActiveSheet.ActiveRowIndex + (e.KeyCode == Keys.Up ? -1 : 1), ActiveSheet.ActiveColumnIndex, false, e.KeyCode == Keys.Up ? -1 : 1, 0); break;
                default: return;
            }
            e.Handled = true; e.SuppressKeyPress = true;
        }
        int editRowAfter(int dr, int dc) => (ActiveSheet?.ActiveRowIndex ?? 0) + dr;
        int editColAfter(int dc) => (ActiveSheet?.ActiveColumnIndex ?? 0) + dc;
        void StopEdit(bool commit)
        {
            if (editor == null) return;
            var ctl = editor; var ct = editType; var s = editSheet; int r = editRow, c = editCol;
            editor = null; editType = null;
            if (commit) Commit(s, r, c, ct, ctl);
            Controls.Remove(ctl); if (Parent != null) Focus();
            Invalidate(); EditModeOff?.Invoke(this, EventArgs.Empty);
        }
        void Commit(SheetView s, int r, int c, BaseCellType ct, Control ctl)
        {
            var d = s.DataArea.Find(r, c);
            if (AllowUserFormulas && ctl is TextBox && ctl.Text.StartsWith("="))
            {
                string f = ctl.Text.Substring(1);
                if (f == d?.Formula) return;
                try { FormulaEngine.Parse(f); } catch (ParseException) { return; }
                s.Cells[r, c].Formula = f;
                UserFormulaEntered?.Invoke(this, new UserFormulaEnteredEventArgs(view, r, c)); RaiseChange(r, c); return;
            }
            object v;
            try { v = ct.GetEditorValue(); } catch (Exception) { return; }
            if (d?.Formula == null && (Equals(v, d?.Value) || (v != null && d?.Value != null && ct.Format(v) == ct.Format(d.Value)))) return;
            if (AllowUndo) UndoManager.PerformUndoAction(new CellValueUndoAction(s, r, c, v)); else s.Cells[r, c].Value = v;
            RaiseChange(r, c);
        }
        // A combo box choice goes into the cell at once, then the cell type reports it.
        internal void EditorValueCommitted(ComboBoxCellType ct)
        {
            if (editor == null || editType != ct) return;
            var s = editSheet; int r = editRow, c = editCol; var ctl = editor;
            Commit(s, r, c, ct, ctl);
            ct.RaiseEditorValueChanged();
            BeginInvoke(new MethodInvoker(() => { if (editor == ctl) StopEdit(false); }));
        }

        // ---- files ----
        public bool Save(string fileName) => Save(fileName, SaveXMLOptions.Formulas);
        public bool Save(string fileName, SaveXMLOptions options) { StopEdit(true); return SpreadXml.Save(this, fileName, options); }
        public bool Open(string fileName)
        {
            StopEdit(true);
            if (!SpreadXml.Open(this, fileName)) return false;
            activeSheetIndex = 0; UndoManager.Clear(); UpdateScrollBars(); Invalidate(); return true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var s in Sheets) s.Dispose();
            base.Dispose(disposing);
        }
    }
}
