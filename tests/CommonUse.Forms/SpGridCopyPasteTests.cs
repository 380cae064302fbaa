/*
 * Exercises the spread-grid helpers against a real sheet and form. A copy-paste context menu is
 * built for a cell kind and bound to a sheet through its Tag. It is then driven through the
 * ToolStrip's own click dispatch, so the same handlers run as for a user click. The second test
 * shows the form at a non-zero screen location, so the cursor-to-cell lookup only passes if it
 * accounts for that offset.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CommonUse.Spread9;
using FarPoint.Win.Spread;
using Xunit;

[Collection("WinForms")]
public class SpGridCopyPasteTests
{
    // A click on a menu item as the menu dispatches it (Mono's PerformClick does not raise ItemClicked).
    static void Click(ToolStrip menu, int item)
    {
        // Reflection reaches the non-public OnItemClicked so that the menu's ItemClicked handlers
        // run for the chosen item; the tests use index 0 to copy and index 1 to paste.
        typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[item]) });
    }

    [Fact]
    public void MacCellsCopiedFromOneRangeArePastedRoundRobinIntoAnother()
    {
        SheetView sheet = new SheetView();
        // Two columns are generated from the row table, the first titled MAC; only that column's
        // values are expected to reach the clipboard.
        SpGridHelper.GenColumns(sheet, new object[,] { { 4, "MAC", string.Empty, 120 }, { 11, "Name", string.Empty, 60 } });
        sheet.RowCount = 5;
        sheet.Cells[0, 0].Value = "00-00-00-00-00-01";
        sheet.Cells[1, 0].Value = "00-00-00-00-00-02";
        sheet.Cells[0, 1].Value = "not copied";

        // The copy takes only the MAC cells of the selection.
        ContextMenuStrip menu = SpGridCopyPasteMenu.GetContextMenuStrip(CellType.MAC, true);
        menu.Tag = sheet;
        // The selection starts at row 0, column 0 and spans two rows and two columns, so the copy
        // sees two MAC values and one cell of the other column.
        sheet.AddSelection(0, 0, 2, 2);
        Click(menu, 0);

        sheet.ClearSelection();
        // The paste target starts at row 2 and spans three rows, one more than was copied, so the
        // values repeat: row 2 gets the first, row 3 the second and row 4 the first again.
        sheet.AddSelection(2, 0, 3, 1);
        // A fresh menu is built so that the paste item's Enabled state is taken after the copy.
        menu = SpGridCopyPasteMenu.GetContextMenuStrip(CellType.MAC, true);
        Assert.True(menu.Items[1].Enabled);
        Click(menu, 1);

        Assert.Equal("00-00-00-00-00-01", sheet.Cells[2, 0].Value);
        Assert.Equal("00-00-00-00-00-02", sheet.Cells[3, 0].Value);
        Assert.Equal("00-00-00-00-00-01", sheet.Cells[4, 0].Value);
        // A Null cell kind has no menu, so the factory returns null.
        Assert.Null(SpGridCopyPasteMenu.GetContextMenuStrip(CellType.Null, true));
    }

    [Fact]
    public void CursorToCellFindsTheCellUnderTheCursorOfAGridAwayFromTheScreenOrigin()
    {
        using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(200, 150), Size = new Size(400, 300) })
        {
            FpSpread spread = new FpSpread { Dock = DockStyle.Fill };
            SheetView sheet = new SheetView { RowCount = 5, ColumnCount = 3 };
            spread.Sheets.AddRange(new[] { sheet });
            form.Controls.Add(spread);
            form.Show();
            // DoEvents lets the form lay out before cell rectangles and screen points are read.
            Application.DoEvents();

            Rectangle r = spread.GetCellRectangle(0, 0, 1, 1);
            // The point lies two pixels inside the returned rectangle and is converted to screen
            // coordinates, which include the form's 200,150 location.
            Cursor.Position = spread.PointToScreen(new Point(r.X + 2, r.Y + 2));
            Cell cell = SpGridHelper.CurrentCursorToCell(sheet);
            Assert.NotNull(cell);
            Assert.Equal(1, cell.Row.Index);
            Assert.Equal(1, cell.Column.Index);
        }
    }
}
