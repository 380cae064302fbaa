// Stand-in for FarPoint Spread for Windows Forms: actions, key and action maps, undo, written from the
// project's callers; not the maker's code.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;

namespace FarPoint.Win.Spread
{
    public abstract class Action : ICloneable
    {
        public abstract void PerformAction(object sender);
        public virtual object Clone() => MemberwiseClone();
    }

    public class ActionMap
    {
        readonly Dictionary<object, Action> map = new Dictionary<object, Action>();
        public Action Get(object key) { if (key != null && map.TryGetValue(key, out var a)) return a; return null; }
        public void Put(object key, Action action) { if (action == null) map.Remove(key); else map[key] = action; }
    }

    public class InputMap
    {
        readonly Dictionary<Keystroke, object> map = new Dictionary<Keystroke, object>();
        public void Put(Keystroke keystroke, object actionKey) { if (actionKey == null) map.Remove(keystroke); else map[keystroke] = actionKey; }
        public object Get(Keystroke keystroke) { map.TryGetValue(keystroke, out var a); return a; }
    }

    public static class SpreadActions
    {
        public static readonly Action ClipboardCopy = new BuiltInAction(BuiltInAction.Kind.Copy, ClipboardPasteOptions.All);
        public static readonly Action ClipboardCut = new BuiltInAction(BuiltInAction.Kind.Cut, ClipboardPasteOptions.All);
        public static readonly Action ClipboardPasteAll = new BuiltInAction(BuiltInAction.Kind.Paste, ClipboardPasteOptions.All);
        public static readonly Action ClipboardPasteValues = new BuiltInAction(BuiltInAction.Kind.Paste, ClipboardPasteOptions.Values);
        public static readonly Action ClipboardPasteFormatting = new BuiltInAction(BuiltInAction.Kind.Paste, ClipboardPasteOptions.Formatting);
        public static readonly Action ClipboardPasteFormulas = new BuiltInAction(BuiltInAction.Kind.Paste, ClipboardPasteOptions.Formulas);
        /// <summary>
        /// Paste as link and paste shape run the same full paste as ClipboardPasteAll in this stub,
        /// so no cell link or shape is created, unlike Spread.
        /// </summary>
        public static readonly Action ClipboardPasteAsLink = new BuiltInAction(BuiltInAction.Kind.Paste, ClipboardPasteOptions.All);
        public static readonly Action ClipboardPasteAsString = new BuiltInAction(BuiltInAction.Kind.Paste, ClipboardPasteOptions.AsString);
        public static readonly Action ClipboardPasteShape = new BuiltInAction(BuiltInAction.Kind.Paste, ClipboardPasteOptions.All);
        public static readonly Action Undo = new BuiltInAction(BuiltInAction.Kind.Undo, ClipboardPasteOptions.All);
        public static readonly Action Redo = new BuiltInAction(BuiltInAction.Kind.Redo, ClipboardPasteOptions.All);
    }

    // The control's own clipboard and undo actions; a paste keeps the cells it covered so it can be undone.
    internal class BuiltInAction : UndoAction
    {
        internal enum Kind { Copy, Cut, Paste, Undo, Redo }
        readonly Kind kind; readonly ClipboardPasteOptions options;
        SheetView sheet; IDataObject data; CellRange area; CellData[,] saved;
        internal BuiltInAction(Kind kind, ClipboardPasteOptions options) { this.kind = kind; this.options = options; }
        internal bool NoUndo => kind != Kind.Paste;
        internal bool Allowed(FpSpread s) => kind == Kind.Undo || kind == Kind.Redo ? s.AllowUndo : s.AutoClipboard;
        public override void PerformAction(object sender)
        {
            var view = sender as SpreadView; var sh = view?.GetSheetView(); if (sh == null) return;
            switch (kind)
            {
                case Kind.Copy: sh.ClipboardCopy(); break;
                case Kind.Cut: sh.ClipboardCut(ClipboardCopyOptions.All); break;
                case Kind.Undo: if (sh.FpSpread.UndoManager.CanUndo) sh.FpSpread.UndoManager.Undo(); break;
                case Kind.Redo: if (sh.FpSpread.UndoManager.CanRedo) sh.FpSpread.UndoManager.Redo(); break;
                default: PerformUndoAction(sender); break;
            }
        }
        public override bool PerformUndoAction(object sender)
        {
            if (kind != Kind.Paste) { PerformAction(sender); return false; }
            if (sender is SpreadView v) { sheet = v.GetSheetView(); try { data = Clipboard.GetDataObject(); } catch (Exception) { data = null; } }
            if (sheet == null || data == null) return false;
            int rows = 1, cols = 1;
            if (data.GetData(typeof(CellInfoRange).FullName) is CellInfoRange info) { rows = info.Values.GetLength(0); cols = info.Values.GetLength(1); }
            else if (data.GetData(DataFormats.UnicodeText) is string t) { var l = t.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'); rows = l.Length; foreach (var x in l) cols = Math.Max(cols, x.Split('\t').Length); }
            area = new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, rows, cols);
            if (!SaveUndoState()) return false;
            sheet.ClipboardPaste(options, data);
            return true;
        }
        protected override bool SaveUndoState()
        {
            saved = new CellData[area.RowCount, area.ColumnCount];
            for (int r = 0; r < area.RowCount; r++) for (int c = 0; c < area.ColumnCount; c++) saved[r, c] = sheet.DataArea.Find(area.Row + r, area.Column + c)?.Clone();
            return true;
        }
        public override bool Undo(object sender)
        {
            if (saved == null) return false;
            for (int r = 0; r < area.RowCount; r++)
                for (int c = 0; c < area.ColumnCount; c++) { sheet.DataArea.Set(area.Row + r, area.Column + c, saved[r, c]?.Clone()); sheet.RaiseCellChanged(sheet.DataArea, area.Row + r, area.Column + c); }
            sheet.Invalidate(); return true;
        }
    }

    // A value typed into a cell.
    internal class CellValueUndoAction : UndoAction
    {
        readonly SheetView sheet; readonly int row, column; readonly object value; CellData old;
        internal CellValueUndoAction(SheetView sheet, int row, int column, object value) { this.sheet = sheet; this.row = row; this.column = column; this.value = value; }
        public override bool PerformUndoAction(object sender) { SaveUndoState(); sheet.Cells[row, column].Value = value; return true; }
        protected override bool SaveUndoState() { old = sheet.DataArea.Find(row, column)?.Clone(); return true; }
        public override bool Undo(object sender) { sheet.DataArea.Set(row, column, old?.Clone()); sheet.RaiseCellChanged(sheet.DataArea, row, column); sheet.Invalidate(); return true; }
    }
}

namespace FarPoint.Win.Spread.UndoRedo
{
    public abstract class UndoAction : Action
    {
        public override void PerformAction(object sender) => PerformUndoAction(sender);
        public abstract bool PerformUndoAction(object sender);
        protected virtual bool SaveUndoState() => true;
        public virtual bool Undo(object sender) => false;
    }

    public class UndoManager
    {
        readonly FpSpread owner; readonly Stack<UndoAction> undo = new Stack<UndoAction>(), redo = new Stack<UndoAction>();
        internal UndoManager(FpSpread owner) { this.owner = owner; }
        public bool CanUndo => undo.Count > 0;
        public bool CanRedo => redo.Count > 0;
        public bool PerformUndoAction(UndoAction action)
        {
            if (action == null || !action.PerformUndoAction(owner.GetRootWorkbook())) return false;
            if (owner.AllowUndo) { undo.Push(action); redo.Clear(); }
            owner.Invalidate(); return true;
        }
        public void Undo() { if (!CanUndo) return; var a = undo.Pop(); if (a.Undo(owner.GetRootWorkbook())) redo.Push(a); owner.Invalidate(); }
        public void Redo() { if (!CanRedo) return; var a = redo.Pop(); if (a.PerformUndoAction(null)) undo.Push(a); owner.Invalidate(); }
        internal void Clear() { undo.Clear(); redo.Clear(); }
    }
}
