/*
 * Spreadsheet that puts back a number cell the user left empty. When edit mode ends, it checks the
 * active cell and, if its column uses a NumberCellType and the cell value becomes an empty string,
 * writes that column's minimum value.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace CommonUse.Spread9
{
    public class SpConfigGridBase : FpSpread
    {
        public SpConfigGridBase()
            : base()
        {
            this.EditModeOff += new EventHandler(fpSpread1_EditModeOff);
        }

        void fpSpread1_EditModeOff(object sender, EventArgs e)
        {

            // The active cell at this moment is the cell that was just edited.
            int row = this.Sheets[0].ActiveRowIndex;
            int col = this.Sheets[0].ActiveColumnIndex;
            SheetView sheets = this.Sheets[0];
            FarPoint.Win.Spread.CellType.NumberCellType numbercell = sheets.Columns.Get(col).CellType as FarPoint.Win.Spread.CellType.NumberCellType;
            if (numbercell != null)
            {
                // Convert.ToString turns a null value into an empty string, so both cleared and
                // never-set cells take the minimum value.
                string value = Convert.ToString(sheets.Cells.Get(row, col).Value);
                if (value == string.Empty)
                {
                    sheets.Cells.Get(row, col).Value = numbercell.MinimumValue;
                }
            }
        }
    }
}
