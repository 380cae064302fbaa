/*
 * Provides two undo actions for FarPoint Spread's undo manager. ClearRangeUndoAction records a
 * range's values and formulas, clears the range, and writes both back on undo.
 * PropertyChangeUndoAction records a named property's current value through reflection, sets the
 * new value, and restores the old one on undo. In both, PerformUndoAction saves state first and
 * makes no change when saving fails.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.UndoRedo;
using System.Reflection;
using FarPoint.Win.Spread.Model;

namespace CommonUse.Spread9
{
    #region undo and redo

    /// <summary>
    /// 清空undo按钮
    /// </summary>
    class ClearRangeUndoAction : UndoAction
    {
        private SheetView sheet;
        private CellRange range;
        private object[,] oldvalues;
        private string[,] oldformulas;

        #region 构造函数
        public ClearRangeUndoAction()
        {
        }

        public ClearRangeUndoAction(SheetView sheet, CellRange range)
        {
            this.sheet = sheet;
            this.range = range;
        }
        #endregion

        #region 处理函数
        public override bool PerformUndoAction(object sender)
        {
            if (sender != null)
            {
                // When a spread view is the sender, its sheet and first selection replace any
                // values given to the constructor, so the range cleared is the one selected at
                // that moment.
                this.sheet = ((SpreadView)sender).GetSheetView();
                this.range = sheet.GetSelection(0);
            }
            if (SaveUndoState())
            {
                // The trailing true limits the clear to cell data.
                sheet.ClearRange(range.Row, range.Column, range.RowCount, range.ColumnCount, true);
                return true;
            }
            return false;
        }

        protected override bool SaveUndoState()
        {
            // Values are copied with GetArray. With no sheet or range, oldvalues stays as it was.
            // Formulas are then read cell by cell into an array of the same shape.
            if (sheet != null && range != null)
                oldvalues = sheet.GetArray(range.Row, range.Column, range.RowCount, range.ColumnCount);
            if (oldvalues != null)
            {
                oldformulas = new string[oldvalues.GetLength(0), oldvalues.GetLength(1)];
                for (int r = 0; r < oldvalues.GetLength(0); r++)
                    for (int c = 0; c < oldvalues.GetLength(1); c++)
                        oldformulas[r, c] = sheet.Cells[range.Row + r, range.Column + c].Formula;
            }
            return oldvalues != null;
        }

        public override bool Undo(object sender)
        {
            if (oldvalues != null)
            {
                // Values are restored first, then every non-empty formula is written over its
                // cell, so formula cells get their formulas back and not only their saved results.
                sheet.SetArray(range.Row, range.Column, oldvalues);
                if (oldformulas != null)
                    for (int r = 0; r < oldformulas.GetLength(0); r++)
                        for (int c = 0; c < oldformulas.GetLength(1); c++)
                            if (!string.IsNullOrEmpty(oldformulas[r, c]))
                                sheet.Cells[range.Row + r, range.Column + c].Formula = oldformulas[r, c];
                return true;
            }
            return false;
        }
        #endregion
    }


    public class PropertyChangeUndoAction : UndoAction
    {
        // Fields
        private object oldvalue;
        private PropertyInfo pi;
        private string property;
        private object target;
        private object newvalue;

        // Methods
        #region constructive function

        public PropertyChangeUndoAction(object target, string property, object newvalue)
        {
            this.target = target;
            this.property = property;
            this.newvalue = newvalue;
            // GetProperty returns null when the target has no public property of that name.
            // PerformUndoAction and Undo then both return false.
            pi = target.GetType().GetProperty(property);
        }
        #endregion

        #region realize function
        public override bool PerformUndoAction(object sender)
        {
            if (SaveUndoState())
            {
                // The new value is set only after the old one has been recorded.
                pi.SetValue(target, newvalue, null);
                return true;
            }
            return false;
        }

        protected override bool SaveUndoState()
        {
            if (pi != null)
            {
                oldvalue = pi.GetValue(target, null);
                return true;
            }
            return false;
        }

        public override bool Undo(object sender)
        {
            if (pi != null)
            {
                pi.SetValue(target, oldvalue, null);
                return true;
            }
            return false;
        }
        #endregion
    }
    #endregion
}
