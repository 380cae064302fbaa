// Stand-in for FarPoint Spread for Windows Forms (enums, delegates, event arguments, small value types),
// written from the project's callers; not the maker's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win
{
    public enum ButtonAlign { Right, Left }
    [Flags] public enum DropDownOptions { Default = 0, Centered = 1, AllowResizing = 2, OwnWidth = 4, AlwaysShow = 8, DropDownList = 16, ScrollBarControlOnly = 32, Search = 64 }
    public enum HorizontalAlignment { Left, Center, Right }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum RenderStyle { Normal, Stretch }

    public class ComplexBorderSide
    {
        public static readonly ComplexBorderSide Empty = new ComplexBorderSide(Color.Empty, 0);
        public ComplexBorderSide(Color color, int width) { Color = color; Width = width; }
        public Color Color { get; }
        public int Width { get; }
        internal void Draw(Graphics g, int x1, int y1, int x2, int y2)
        {
            if (Width <= 0 || Color.IsEmpty) return;
            using (var p = new Pen(Color, Width)) g.DrawLine(p, x1, y1, x2, y2);
        }
    }

    public interface IBorder { void Paint(Graphics g, Rectangle r); }

    public class ComplexBorder : IBorder
    {
        public ComplexBorderSide Left, Top, Right, Bottom;
        public ComplexBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public void Paint(Graphics g, Rectangle r)
        {
            Left?.Draw(g, r.Left, r.Top, r.Left, r.Bottom - 1); Top?.Draw(g, r.Left, r.Top, r.Right - 1, r.Top);
            Right?.Draw(g, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1); Bottom?.Draw(g, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
        }
    }

    public class Picture
    {
        public Picture(Image image, RenderStyle style, Color backColor, HorizontalAlignment align, VerticalAlignment valign) { Image = image; Style = style; BackColor = backColor; Align = align; VAlign = valign; }
        public Image Image { get; set; }
        public RenderStyle Style { get; set; }
        public Color BackColor { get; set; }
        public HorizontalAlignment Align { get; set; }
        public VerticalAlignment VAlign { get; set; }
        internal void Paint(Graphics g, Rectangle r)
        {
            if (!BackColor.IsEmpty) using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, r);
            if (Image == null) return;
            if (Style == RenderStyle.Stretch) { g.DrawImage(Image, r); return; }
            int x = Align == HorizontalAlignment.Left ? r.X : Align == HorizontalAlignment.Right ? r.Right - Image.Width : r.X + (r.Width - Image.Width) / 2;
            int y = VAlign == VerticalAlignment.Top ? r.Y : VAlign == VerticalAlignment.Bottom ? r.Bottom - Image.Height : r.Y + (r.Height - Image.Height) / 2;
            g.DrawImage(Image, x, y, Image.Width, Image.Height);
        }
    }
}

namespace FarPoint.CalcEngine
{
    public class FunctionInfo
    {
        public FunctionInfo(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }
}

namespace FarPoint.Win.Spread.Drawing { }
namespace GrapeCity.Win.PluginInputMan { }

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }

    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount) { Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount; }
        public int Row { get; set; }
        public int Column { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public bool Contains(int row, int column) =>
            (Row == -1 || (row >= Row && row < Row + RowCount)) && (Column == -1 || (column >= Column && column < Column + ColumnCount));
    }

    public class ParseException : Exception
    {
        public ParseException(string message) : base(message) { }
    }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom, Justify }
    public enum SplitBoxPolicy { Always, AsNeeded, Never }
    public enum ScrollBarPolicy { AsNeeded, Never, Always }
    public enum ScrollBarTrackPolicy { Off, Vertical, Horizontal, Both }
    public enum TabStripPolicy { Always, AsNeeded, Never }
    [Flags] public enum ButtonDrawModes { Always = 0, CurrentCell = 1, CurrentRow = 2, CurrentCellOnly = 4, AlwaysPrimaryButton = 8, CenteredOnCell = 16, CellFocus = 32, OtherRows = 64 }
    public enum CursorType { Normal, ColumnResize, RowResize, ColumnHeader, RowHeader, LockedCell }
    public enum HitTestType { None, Viewport, ColumnHeader, RowHeader }
    public enum HeaderAutoText { Blank, Numbers, Letters }
    [Flags] public enum SaveXMLOptions { None = 0, Formulas = 1, NamesOnly = 2, SaveFocusIndicator = 4 }
    public enum ClipboardCopyOptions { All, AsString }
    public enum ClipboardPasteOptions { All, Values, Formatting, Formulas, AsString }
    public enum HorizontalPosition { Left, Center, Right, Nearest }
    public enum DefaultSkins { Default, Classic }
    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }

    public class SheetViewEventArgs : EventArgs
    {
        public SheetViewEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }
    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
    }
    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader, bool columnFooter = false)
        { View = view; Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader; ColumnFooter = columnFooter; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
        public MouseButtons Button { get; }
        public bool ColumnHeader { get; }
        public bool RowHeader { get; }
        public bool ColumnFooter { get; }
    }
    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(SpreadView view, Control editingControl, int row, int column) { View = view; EditingControl = editingControl; Row = row; Column = column; }
        public SpreadView View { get; }
        public Control EditingControl { get; }
        public int Row { get; }
        public int Column { get; }
    }
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(SpreadView view, CellRange range) { View = view; Range = range; }
        public SpreadView View { get; }
        public CellRange Range { get; }
    }
    public class DragMoveEventArgs : CancelEventArgs
    {
        public DragMoveEventArgs(int index) { Index = index; }
        public int Index { get; }
    }
    public class DragMoveCompletedEventArgs : EventArgs
    {
        public DragMoveCompletedEventArgs(int fromIndex, int toIndex) { FromIndex = fromIndex; ToIndex = toIndex; }
        public int FromIndex { get; }
        public int ToIndex { get; }
    }
    public class LeaveCellEventArgs : EventArgs
    {
        public LeaveCellEventArgs(SpreadView view, int row, int column, int newRow, int newColumn) { View = view; Row = row; Column = column; NewRow = newRow; NewColumn = newColumn; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int NewRow { get; }
        public int NewColumn { get; }
        public bool Cancel { get; set; }
    }
    public class EnterCellEventArgs : EventArgs
    {
        public EnterCellEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
    }
    public class EditModeStartingEventArgs : CancelEventArgs
    {
        public EditModeStartingEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }
    public class TopChangeEventArgs : EventArgs
    {
        public TopChangeEventArgs(int oldTop, int newTop) { OldTop = oldTop; NewTop = newTop; }
        public int OldTop { get; }
        public int NewTop { get; }
    }
    public class UserFormulaEnteredEventArgs : EventArgs
    {
        public UserFormulaEnteredEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public delegate void SheetViewEventHandler(object sender, SheetViewEventArgs e);
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void DragMoveEventHandler(object sender, DragMoveEventArgs e);
    public delegate void DragMoveCompletedEventHandler(object sender, DragMoveCompletedEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);
    public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);
    public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);
    public delegate void UserFormulaEnteredEventHandler(object sender, UserFormulaEnteredEventArgs e);

    public class HeaderHitTestInformation
    {
        public HeaderHitTestInformation(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }
    public class ViewportHitTestInformation
    {
        public ViewportHitTestInformation(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }
    public class HitTestInformation
    {
        public HitTestInformation(HitTestType type, ViewportHitTestInformation viewport, HeaderHitTestInformation header) { Type = type; ViewportInfo = viewport; HeaderInfo = header; }
        public HitTestType Type { get; }
        public ViewportHitTestInformation ViewportInfo { get; }
        public HeaderHitTestInformation HeaderInfo { get; }
    }

    public class GridLine
    {
        public GridLine(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class Appearance
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font LockFont { get; set; }
        public Color LockForeColor { get; set; }
        public Font SelectionFont { get; set; }
        public Color SelectionForeColor { get; set; }
        internal CellHorizontalAlignment HAlign; internal CellVerticalAlignment VAlign; internal int Indent;
    }

    public class TabStrip
    {
        public bool Editable { get; set; }
    }

    // Placeholder type naming clipboard data of cells (the data object carries it as its format).
    public class CellInfoRange
    {
        internal object[,] Values, Formulas;
        internal StyleInfo[,] Styles;
    }

    public class Keystroke
    {
        public Keystroke(Keys keyCode, Keys modifiers) { KeyCode = keyCode; Modifiers = modifiers; }
        public Keys KeyCode { get; }
        public Keys Modifiers { get; }
        public override bool Equals(object o) => o is Keystroke k && k.KeyCode == KeyCode && k.Modifiers == Modifiers;
        public override int GetHashCode() => (int)KeyCode ^ ((int)Modifiers << 4);
    }
}
