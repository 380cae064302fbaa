/*
 * Static helpers for FarPoint Spread grids: they set control and sheet defaults, build row and
 * column headers from object[,] descriptor tables, put cell types on single cells or ranges, read
 * selections and editability, and export a sheet to .xls or .xlsx through NPOI. CreateCellType
 * turns a descriptor's integer code into an ICellType, and GetColType turns the same code into a
 * DataTable column type, so both switches must use the same codes. The n/a state lives on the cell
 * itself, with its previous type kept in Tag; IsNACell, the n/a setters and the read-only helpers
 * all read that marker. Most editability queries go through IsCellEditable.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using GrapeCity.Win.Spread.InputMan.CellType;
using CommonUse;
using CommonUse.Language;
using CommonUse.Properties;


namespace CommonUse.Spread9
{
    /// <summary>
    /// Holds no state of its own; every member is static and acts only on the spread, sheet, cells
    /// or arrays passed in, so the sheet itself is the only state shared between calls.
    /// </summary>
    public class SpGridHelper
    {
        #region **************************** 表格设置 ****************************
        /// <summary>
        /// 设置表格默认属性
        /// </summary>
        /// <param name="fpSpread"></param>
        public static void SetGridDefaultProperty(FpSpread fpSpread)
        {
            // A null spread returns without change instead of throwing; every property set below
            // applies to the control as a whole, not to one sheet.
            if (fpSpread == null) return;

            fpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;	// 列冻结滑块设置在列头与表格左边角，且不显示
            fpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;		// 行冻结滑块设置在行头与表格上边角，且不显示
            fpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            fpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;

            // The same Tahoma 8 pt font is created again in SetGridSheetDefaultProperty for column
            // headers and for locked, null and selected text, and again in GenRows and the
            // row-as-header helpers, so changing the typeface here alone leaves sheets with mixed
            // fonts.
            fpSpread.Font = new Font("Tahoma", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			fpSpread.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton;
            // Track policy Both makes the view follow the scroll thumb while it is dragged, on
            // either bar.
            fpSpread.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;

            //剪切板设置
            fpSpread.AutoClipboard = true;
            // With EditModeReplace, starting an edit replaces the cell's text instead of appending
            // to it; with AutoClipboard on as well, the copy, cut and paste keys work on the
            // selection without extra handlers.
            fpSpread.EditModeReplace = true;
            // User zoom is turned off, so the grid stays at the column widths and header heights
            // set by the Gen helpers.
            fpSpread.AllowUserZoom = false;
        }

        /// <summary>
        /// 设置表格SheetView属性
        /// </summary>
        /// <param name="fpSheet"></param>
        public static void SetGridSheetDefaultProperty(SheetView fpSheet)
        {
            if (fpSheet == null) return;

            fpSheet.RowHeader.Columns.Default.Resizable = false;// 拖动表头线变宽
            fpSheet.RowHeader.Rows.Default.Resizable = false;
            fpSheet.ColumnHeader.Columns.Default.Resizable = false;
            fpSheet.ColumnHeader.Rows.Default.Resizable = false;
			fpSheet.AutoGenerateColumns = false;						// 自动生成列
            fpSheet.DataAutoCellTypes = false;							// 允许自动建立单元格类型
			fpSheet.DataAutoSizeColumns = false;						// 允许自动设置列宽
			// Centre is the sheet-wide default on both axes. GenColumns and GenRows override the
			// horizontal part only for columns or rows with codes 1, 2 or 3, and the Excel export
			// maps cells centred both ways to its both-centred style.
			fpSheet.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			fpSheet.DefaultStyle.VerticalAlignment = CellVerticalAlignment.Center;

			fpSheet.ColumnHeader.DefaultStyle.Font = new Font("Tahoma", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            // Locked, empty and selected cells are drawn in the same font as the rest of the grid.
            fpSheet.LockFont = new Font("Tahoma", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))); 
            fpSheet.NullFont = new Font("Tahoma", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            fpSheet.SelectionFont = new Font("Tahoma", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            // The owning control can be missing for a sheet not yet placed in a spread; cursor
            // setup is then skipped and the other defaults still apply.
            if (fpSheet.FpSpread != null)
            {
                fpSheet.FpSpread.SetCursor(CursorType.Normal, Cursors.Default);
                // Showing the plain arrow over column borders hides the resize cue, which matches
                // the header rows and columns made non-resizable above.
                fpSheet.FpSpread.SetCursor(CursorType.ColumnResize, Cursors.Default);
            }
        }

        /// <summary>
        /// 生成列
        /// </summary>
        public static void GenColumns(SheetView fpSheet, object[,] columns)
        {
            // columns is an N×4 table with one row per grid column: [i,0] cell type code for
            // CreateCellType, [i,1] top header text, [i,2] optional second header line, [i,3]
            // width. The sheet may be null but the table may not, because GetLength is called on
            // it.
            if (fpSheet == null) return;

            // Setting the header column count to 0 first discards the old header cells and their
            // spans; the new count then recreates them, so the new header starts from fresh cells.
            fpSheet.ColumnHeader.Columns.Count = 0;
            fpSheet.ColumnHeader.Columns.Count = columns.GetLength(0);
            // All data rows are removed here, so any rows must be added after GenColumns, not
            // before.
            fpSheet.RowCount = 0;

            // One non-empty second line anywhere switches the whole header to two rows.
            // Convert.ToString turns a null entry into an empty string, so null and "" both mean
            // no second line.
            bool needRow2 = false;
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                if (Convert.ToString(columns[i, 2]) != string.Empty)
                {
                    needRow2 = true;
                    break;
                }
            }
            if (needRow2)
            {
                // Each header row is fixed at a height of 22 in both branches.
                fpSheet.ColumnHeader.RowCount = 2;
                fpSheet.ColumnHeader.Rows.Get(0).Height = 22;
                fpSheet.ColumnHeader.Rows.Get(1).Height = 22;
            }
            else
            {
                fpSheet.ColumnHeader.RowCount = 1;
                fpSheet.ColumnHeader.Rows.Get(0).Height = 22;
            }
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                // Row 0 takes the top label for every column, even in two-row mode; adjacent equal
                // labels are merged into one wide cell further down.
                fpSheet.ColumnHeader.Cells.Get(0, i).Value = Convert.ToString(columns[i, 1]);
                fpSheet.ColumnHeader.Cells.Get(0, i).Text = Convert.ToString(columns[i, 1]);
            }
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                // Convert.ToInt32 maps a null width to 0 and throws FormatException on non-numeric
                // text, so [i,3] must hold a number.
                int width = Convert.ToInt32(columns[i, 3]);
                fpSheet.Columns.Get(i).Width = width;
            }
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                // A new type instance is created for each column. Code 0 and any code without a
                // case in CreateCellType give null, which leaves the column without a type of its
                // own.
                int celltype = Convert.ToInt32(columns[i, 0]);
                fpSheet.Columns.Get(i).CellType = CreateCellType(celltype);

                // Codes 13 and 14 create plain read-only General types; the grey look comes only
                // from these colour assignments. A code-13 column gets a grey background and a
                // code-14 column gets grey text.
                if (celltype == 13) fpSheet.Columns.Get(i).BackColor = SystemColors.ButtonFace;
                if (celltype == 14) fpSheet.Columns.Get(i).ForeColor = SystemColors.ButtonFace;

                // Codes 1, 2 and 3 have no case in CreateCellType, so they give no cell type and
                // act only as left, centre and right alignment selectors for the column.
                if (celltype == 1) fpSheet.Columns.Get(i).HorizontalAlignment = CellHorizontalAlignment.Left;
                if (celltype == 2) fpSheet.Columns.Get(i).HorizontalAlignment = CellHorizontalAlignment.Center;
                if (celltype == 3) fpSheet.Columns.Get(i).HorizontalAlignment = CellHorizontalAlignment.Right;
            }
            if (needRow2)
            {
                for (int i = 0; i < columns.GetLength(0); i++)
                {
                    // Row 1 receives every sub-label, including empty ones; the empty ones are
                    // then hidden under a two-row span from row 0.
                    fpSheet.ColumnHeader.Cells.Get(1, i).Value = Convert.ToString(columns[i, 2]);
                }
                for (int i = 0; i < columns.GetLength(0); i++)
                {
                    // A column with no second line gets RowSpan 2 on its top cell, so its label
                    // fills the full header height. Example: labels Port with no second line and
                    // Rate with Tx give Port one tall cell and Rate two stacked cells.
                    if (Convert.ToString(columns[i, 2]) == string.Empty)
                        fpSheet.ColumnHeader.Cells.Get(0, i).RowSpan = 2;
                }
                // Merging pass: adjacent columns with the same top label become one header cell.
                // lastIndex marks the first column of the current run, and each repeat adds one to
                // that cell's ColumnSpan. Example: top labels A, B, B, B, C give the B at index 1
                // a span of 3, while A and C stay single.
                int lastIndex = 1;
                string lastStr = string.Empty;
                for (int i = 0; i < columns.GetLength(0); i++)
                {
                    // An empty label ends a run, and the column after it starts a new run. Only
                    // the top label is compared, never the second line.
                    if (lastStr == string.Empty)
                    {
                        lastStr = Convert.ToString(columns[i, 1]);
                        lastIndex = i;
                    }
                    else
                    {
                        // Only adjacent equality counts; a label that reappears after a different
                        // one starts a separate merged cell.
                        if (lastStr == Convert.ToString(columns[i, 1]))
                        {
                            Cell lastCell = fpSheet.ColumnHeader.Cells.Get(0, lastIndex);
                            lastCell.ColumnSpan += 1;
                        }
                        else
                        {
                            lastIndex = i;
                        }
                        lastStr = Convert.ToString(columns[i, 1]);
                    }
                }
            }
        }

        /// <summary>
        /// 生成行
        /// </summary>
        public static void GenRows(SheetView fpSheet, object[,] rows)
        {
            // Row-side mirror of GenColumns: rows is an N×3 table of [cell type code, first label,
            // second label], and no size is read from it. The sheet may be null but the table may
            // not.
            if (fpSheet == null) return;

            // Row header labels are left-aligned in 8 pt Tahoma, unlike the centred column header.
            fpSheet.RowHeader.DefaultStyle.Font = new Font("Tahoma", 8.0f, FontStyle.Regular);
            fpSheet.RowHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.Left;

            fpSheet.RowHeader.Rows.Count = 0;
            fpSheet.RowHeader.Rows.Count = rows.GetLength(0);
            // Data columns are cleared here, just as GenColumns clears data rows.
            fpSheet.ColumnCount = 0;

            bool needRow2 = false;
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                if (Convert.ToString(rows[i, 2]) != string.Empty)
                {
                    needRow2 = true;
                    break;
                }
            }
            if (needRow2)
            {
                // Any non-empty second label gives the row header two columns: first labels in
                // column 0, second labels in column 1.
                fpSheet.RowHeader.ColumnCount = 2;
            }
            else
            {
                fpSheet.RowHeader.ColumnCount = 1;
            }
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                fpSheet.RowHeader.Cells.Get(i, 0).Value = Convert.ToString(rows[i, 1]);
                fpSheet.RowHeader.Cells.Get(i, 0).Text = Convert.ToString(rows[i, 1]);
            }
            // Each row gets a new type from CreateCellType. Codes 13, 14 and 1 to 3 have the same
            // colour and alignment meaning as in GenColumns but apply to the whole row.
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                int celltype = Convert.ToInt32(rows[i, 0]);
                fpSheet.Rows.Get(i).CellType = CreateCellType(celltype);

                if (celltype == 13) fpSheet.Rows.Get(i).BackColor = SystemColors.ButtonFace;
                if (celltype == 14) fpSheet.Rows.Get(i).ForeColor = SystemColors.ButtonFace;

                if (celltype == 1) fpSheet.Rows.Get(i).HorizontalAlignment = CellHorizontalAlignment.Left;
                if (celltype == 2) fpSheet.Rows.Get(i).HorizontalAlignment = CellHorizontalAlignment.Center;
                if (celltype == 3) fpSheet.Rows.Get(i).HorizontalAlignment = CellHorizontalAlignment.Right;
            }
            if (needRow2)
            {
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    fpSheet.RowHeader.Cells.Get(i, 1).Value = Convert.ToString(rows[i, 2]);
                }
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    // A row without a second label has its column-0 header cell stretched over
                    // both header columns.
                    if (Convert.ToString(rows[i, 2]) == string.Empty)
                        fpSheet.RowHeader.Cells.Get(i, 0).ColumnSpan = 2;
                }
                // Adjacent rows with the same first label are merged through RowSpan, using the
                // same run logic as GenColumns: labels X, X, Y give the header cell of row 0 a
                // RowSpan of 2 and leave row 2 single.
                int lastIndex = 1;
                string lastStr = string.Empty;
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    if (lastStr == string.Empty)
                    {
                        lastStr = Convert.ToString(rows[i, 1]);
                        lastIndex = i;
                    }
                    else
                    {
                        if (lastStr == Convert.ToString(rows[i, 1]))
                        {
                            Cell lastCell = fpSheet.RowHeader.Cells.Get(lastIndex, 0);
                            lastCell.RowSpan += 1;
                        }
                        else
                        {
                            lastIndex = i;
                        }
                        lastStr = Convert.ToString(rows[i, 1]);
                    }
                }
            }
        }
        #endregion

        #region **************************** 单元格设置 ****************************
        /// <summary>
        /// 指定单元格设置为“按钮单元格类型 - 图片”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="click_handler">单击事件</param>
        public static void SetCellType_MulButtonType_Tx(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , MultiButtonCellType.ClickEventHandler click_handler)
        {
            // Works on the spread's ActiveSheet, not on a sheet chosen by the caller; a null
            // spread, or a row or column outside that sheet, returns with no change.
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // A cell that already holds any MultiButtonCellType keeps it, whatever button set it
            // has; only a cell without one gets the three transmit buttons from
            // CreateMulButton_Tx.
            MultiButtonCellType cellType = sheet.Cells[row, col].CellType as MultiButtonCellType;
            if (cellType == null)
            {
                cellType = CreateMulButton_Tx() as MultiButtonCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.Click += click_handler;            //! 一个单元格只能有一个事件
            // This method subscribes click_handler on every call, even when the cell type is
            // reused, so calling it twice for one cell attaches the handler twice. The Ping, DHCP
            // and GetDutMAC variants subscribe only when they create the type.
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;
        }

        /// <summary>
        /// 指定单元格设置为“按钮单元格类型 - 图片”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="click_handler">单击事件</param>
        public static void SetCellType_MulButtonType_StartStop(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , MultiButtonCellType.ClickEventHandler click_handler)
        {
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // Same flow as the transmit variant, but a new cell gets the two-button start/stop
            // set. The handler is likewise added on each call, and an existing type keeps its
            // buttons.
            MultiButtonCellType cellType = sheet.Cells[row, col].CellType as MultiButtonCellType;
            if (cellType == null)
            {
                cellType = CreateMulButton_StartStop() as MultiButtonCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.Click += click_handler;            //! 一个单元格只能有一个事件
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;
        }

        /// <summary>
        /// 指定单元格设置为“按钮单元格类型 - 图片”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="click_handler">单击事件</param>
        public static void SetCellType_MulButtonType_Cap(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , MultiButtonCellType.ClickEventHandler click_handler)
        {
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // Capture variant: reuses any multi-button type already in the cell and otherwise
            // installs the stop/start capture pair; as in the transmit variant, the handler is
            // added on every call.
            MultiButtonCellType cellType = sheet.Cells[row, col].CellType as MultiButtonCellType;
            if (cellType == null)
            {
                cellType = CreateMulButton_Cap() as MultiButtonCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.Click += click_handler;            //! 一个单元格只能有一个事件
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;
        }

        /// <summary>
        /// 指定单元格设置为“按钮单元格类型 - 图片”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="click_handler">单击事件</param>
        public static void SetCellType_MulButtonType_Ping(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , MultiButtonCellType.ClickEventHandler click_handler)
        {
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // Ping variant: a new cell gets a single ping image button.
            MultiButtonCellType cellType = sheet.Cells[row, col].CellType as MultiButtonCellType;
            if (cellType == null)
            {
                cellType = CreateMulButton_Ping() as MultiButtonCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
                // Subscribing only when the type is created means a repeat call on a configured
                // cell does not add the handler again, and it also cannot attach a different
                // handler to that cell.
                cellType.Click += click_handler;            //! 一个单元格只能有一个事件
            }
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;

            // The cell is locked on every call. IsCellEditable then reports it as not editable, so
            // bulk writers such as SetWholeColValue and CheckAllCell skip it.
            sheet.Cells[row, col].Locked = true;
        }

        /// <summary>
        /// 指定单元格设置为“按钮单元格类型 - 图片”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="click_handler">单击事件</param>
        public static void SetCellType_MulButtonType_DHCPServer(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , MultiButtonCellType.ClickEventHandler click_handler)
        {
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            MultiButtonCellType cellType = sheet.Cells[row, col].CellType as MultiButtonCellType;
            if (cellType == null)
            {
                // A new DHCP server cell gets three buttons: revoke, start and stop, in that
                // order.
                cellType = CreateMulButton_DHCPServer() as MultiButtonCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
                // The handler is attached only for a newly created type, as in the Ping variant.
                cellType.Click += click_handler;            //! 一个单元格只能有一个事件
            }
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;

            // Locked like the Ping cell, so editability checks and bulk writes pass over it.
            sheet.Cells[row, col].Locked = true;
        }

        /// <summary>
        /// 指定单元格设置为“按钮单元格类型 - 图片”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="click_handler">单击事件</param>
        public static void SetCellType_MulButtonType_DHCPClient(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , MultiButtonCellType.ClickEventHandler click_handler)
        {
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            MultiButtonCellType cellType = sheet.Cells[row, col].CellType as MultiButtonCellType;
            if (cellType == null)
            {
                // DHCP client variant: release and request buttons, the handler attached once at
                // creation, and the cell locked afterwards.
                cellType = CreateMulButton_DHCPClient() as MultiButtonCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
                cellType.Click += click_handler;            //! 一个单元格只能有一个事件
            }
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;

            sheet.Cells[row, col].Locked = true;
        }

        /// <summary>
        /// 指定单元格设置为“按钮单元格类型 - 图片”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="click_handler">单击事件</param>
        public static void SetCellType_MulButtonType_GetDutMAC(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , MultiButtonCellType.ClickEventHandler click_handler)
        {
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            MultiButtonCellType cellType = sheet.Cells[row, col].CellType as MultiButtonCellType;
            if (cellType == null)
            {
                // GetDutMAC variant: get and set buttons. Unlike the Ping and DHCP variants, it
                // leaves the cell's Locked state unchanged.
                cellType = CreateMulButton_GetDutMac() as MultiButtonCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
                cellType.Click += click_handler;            //! 一个单元格只能有一个事件
            }
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;
        }

        /// <summary>
        /// 指定单元格设置为“多按钮图片单元格类型 - GroupID”
        /// </summary>
        /// <param name="fpSpread">表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="select_changed_handler">选中改变事件</param>
        public static void SetCellType_MulImageType_GroupID(FarPoint.Win.Spread.FpSpread fpSpread, int row, int col
            , int group_id_count, GroupIDSelectCellType.SelectChangedHandler select_changed_handler)
        {
            if (fpSpread == null) return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread.ActiveSheet;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // Group ID variant: reuses any GroupIDSelectCellType already in the cell, otherwise
            // installs an empty one from CreateMulImage_GroupID.
            GroupIDSelectCellType cellType = sheet.Cells[row, col].CellType as GroupIDSelectCellType;
            if (cellType == null)
            {
                cellType = CreateMulImage_GroupID() as GroupIDSelectCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
            // GroupIDCount is applied again even for a reused type, so calling with a new count
            // updates an existing cell. SelectChanged, by contrast, gains another subscription on
            // each call.
            cellType.GroupIDCount = group_id_count;
            cellType.Spread = fpSpread;                   //! 必须调用此Spread属性，才会触发事件
            cellType.SelectChanged += select_changed_handler;            //! 一个单元格只能有一个事件
            cellType.RowIndex = row;
            cellType.ColumnIndex = col;
        }

        #region ---------- XML单元格类型(数字/IP地址/MAC) ----------
        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - 数字 - Ping计数次数”
        /// </summary>
        public static void SetCellType_Number_PingCount(SheetView sheet, int row, int col)
        {
            // Takes the SheetView directly, unlike the button helpers. A cell already holding any
            // NumberCellType keeps it, even one with a different range; only a cell without one
            // gets the ping-count type with range 1 to 999999999.
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            NumberCellType cellType = sheet.Cells[row, col].CellType as NumberCellType;
            if (cellType == null)
            {
                cellType = CreateNumberCellType_PingCount() as NumberCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }

        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - 数字 - Ping超时”
        /// </summary>
        public static void SetCellType_Number_PingTimeout(SheetView sheet, int row, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // Same reuse rule: any existing NumberCellType wins, so a cell already set with the
            // IPv4 netmask type keeps its 0 to 99 range after this call.
            NumberCellType cellType = sheet.Cells[row, col].CellType as NumberCellType;
            if (cellType == null)
            {
                cellType = CreateNumberCellType_PingTimeout() as NumberCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }

        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - 数字 - Ping间隔”
        /// </summary>
        public static void SetCellType_Number_PingInterval(SheetView sheet, int row, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // New cells get the range 1 to 999999999 with no decimals.
            NumberCellType cellType = sheet.Cells[row, col].CellType as NumberCellType;
            if (cellType == null)
            {
                cellType = CreateNumberCellType_PingInterval() as NumberCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }

        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - 数字 - IPv4 Netmask”
        /// </summary>
        public static void SetCellType_Number_NetmarskIPv4(SheetView sheet, int row, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // New cells get the range 0 to 99 with no decimals; an empty cell shows 0 through the
            // NullDisplay set in CreateNumberCellType.
            NumberCellType cellType = sheet.Cells[row, col].CellType as NumberCellType;
            if (cellType == null)
            {
                cellType = CreateNumberCellType_NetmaskIPv4() as NumberCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }

        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - 数字 - IPv6 Netmask”
        /// </summary>
        public static void SetCellType_Number_NetmarskIPv6(SheetView sheet, int row, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // New cells get the range 0 to 999; any other numeric type already in the cell is left
            // in place.
            NumberCellType cellType = sheet.Cells[row, col].CellType as NumberCellType;
            if (cellType == null)
            {
                cellType = CreateNumberCellType_NetmaskIPv6() as NumberCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }

        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - MAC”
        /// </summary>
        public static void SetCellType_MAC(SheetView sheet, int row, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // Any MaskCellType already on the cell is kept, so a cell holding the IPv6 or one-byte
            // hex mask is not switched to the MAC mask by this call.
            MaskCellType cellType = sheet.Cells[row, col].CellType as MaskCellType;
            if (cellType == null)
            {
                cellType = CreateMACCellType() as MaskCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }

        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - IPv4”
        /// </summary>
        public static void SetCellType_IPv4(SheetView sheet, int row, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // IPv4 uses a regular-expression type instead of a mask. The pattern accepts four
            // dot-separated decimal octets from 0 to 255, and an empty cell shows 0.0.0.0.
            RegularExpressionCellType cellType = sheet.Cells[row, col].CellType as RegularExpressionCellType;
            if (cellType == null)
            {
                cellType = CreateIPv4CellType() as RegularExpressionCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }

        /// <summary>
        /// 指定单元格设置为“正则文本单元格类型 - IPv6”
        /// </summary>
        public static void SetCellType_IPv6(SheetView sheet, int row, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            // IPv6 also reuses any MaskCellType, so a cell already masked for MAC stays a MAC
            // cell.
            MaskCellType cellType = sheet.Cells[row, col].CellType as MaskCellType;
            if (cellType == null)
            {
                cellType = CreateIPv6CellType() as MaskCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
            }
        }
        #endregion

        #region ---------- 动态图片单元格类型 ----------
        /// <summary>
        /// 指定单元格设置为“动态图片单元格类型”
        /// </summary>
        public static void SetCellType_Animate(SheetView sheet, int row, int col, Image img)
        {
            // Animated-image cells: the type is reused when present, and SetOwner plus the new
            // image are applied on every call, so this also swaps the picture on a cell set up
            // earlier.
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            AnimateCellType cellType = sheet.Cells[row, col].CellType as AnimateCellType;
            if (cellType == null)
            {
                // Centring is applied only when a new animate type is installed; a cell that
                // already animates keeps its alignment.
                cellType = CreateCellType_Animate() as AnimateCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
                sheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
            }
            cellType.SetOwner(sheet, row, col);
            // The image is the cell's Value, so ResetCellValue or SetCellValue on this cell also
            // removes or replaces the picture.
            sheet.Cells[row, col].Value = img;              // need init img
        }

        /// <summary>
        /// 指定单元格设置为“动态图片单元格类型 - Ping状态 - 开始”
        /// </summary>
        public static void SetCellType_Animate_PingState_Start(SheetView sheet, int row, int col)
        {
            // Ping-running picture through SetCellType_Animate; the fail, pass and stop helpers
            // below differ only in the resource image they pass.
            SetCellType_Animate(sheet, row, col, Resources.pinging);
        }

        /// <summary>
        /// 指定单元格设置为“动态图片单元格类型 - Ping状态 - 失败”
        /// </summary>
        public static void SetCellType_Animate_PingState_Fail(SheetView sheet, int row, int col)
        {
            SetCellType_Animate(sheet, row, col, Resources.ping_fail);
        }

        /// <summary>
        /// 指定单元格设置为“动态图片单元格类型 - Ping状态 - 通过”
        /// </summary>
        public static void SetCellType_Animate_PingState_Pass(SheetView sheet, int row, int col)
        {
            SetCellType_Animate(sheet, row, col, Resources.ping_pass);
        }

        /// <summary>
        /// 指定单元格设置为“动态图片单元格类型 - Ping状态 - 停止”
        /// </summary>
        public static void SetCellType_Animate_PingState_Stop(SheetView sheet, int row, int col)
        {
            SetCellType_Animate(sheet, row, col, Resources.ping_stop);
        }

        /// <summary>
        /// 指定单元格设置为“动态图片单元格类型 - Ping状态”
        /// </summary>
        public static void SetCellType_PingState(SheetView sheet, int row, int col, PingStateCellType.State state)
        {
            // Ping-state cells keep their state inside the type, not in the cell value. The type
            // is created and centred once, then given its owner and the new state on each call.
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            PingStateCellType cellType = sheet.Cells[row, col].CellType as PingStateCellType;
            if (cellType == null)
            {
                cellType = CreateCellType_PingState() as PingStateCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
                sheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
            }
            cellType.SetOwner(sheet, row, col);
            // SetState runs on every call, so this method is also how an existing cell moves from
            // one state to another.
            cellType.SetState(state);
        }
        #endregion

        #region ---------- GIF图片单元格类型 ----------
        /// <summary>
        /// 指定单元格设置为“Gif图片单元格类型”
        /// </summary>
        public static void SetCellType_GifPicture(SheetView sheet, int row, int col, List<Image> imgs, int invterval = 500)
        {
            // Same reuse rule as the other picture helpers. invterval defaults to 500 and is
            // passed with the image list to SetImages on every call.
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (row < 0 || row > sheet.RowCount - 1) return;

            GifPictureCellType cellType = sheet.Cells[row, col].CellType as GifPictureCellType;
            if (cellType == null)
            {
                cellType = CreateCellType_GifPicture() as GifPictureCellType;
                if (cellType == null) return;
                sheet.Cells[row, col].CellType = cellType;
                sheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
            }
            cellType.SetOwner(sheet, row, col);
            cellType.SetImages(imgs, invterval);
        }
        #endregion

        /// <summary>
        /// 设置表格外观样式
        /// </summary>
        /// <param name="sheet"></param>
        public static void SetGridSkin(SheetView sheet)
        {
            // Applies the built-in Classic skin. sheet must not be null, because there is no
            // guard.
            sheet.ActiveSkin = DefaultSkins.Classic;
        }

        /// <summary>
        /// 恢复表格列名称为默认值
        /// </summary>
        public static void ResetColumnNameToDefault(SheetView sheet)
        {
            // Relabels the column headers as spreadsheet-style letters from the column index: one
            // letter up to index 25, two letters after that. Example: 0 gives A, 25 gives Z, 26
            // gives AA (26/26 = 1, 26%26 = 0), 27 gives AB, and 701 gives ZZ. Labels stay within A
            // to Z up to index 701.
            foreach (Column column in sheet.Columns)
            {
                char c;
                if (column.Index / 26 != 0)
                {
                    c = Convert.ToChar(65 + column.Index / 26 - 1);
                    char c1 = Convert.ToChar(65 + column.Index % 26);
                    column.Label = string.Format("{0}{1}", c, c1);
                }
                else
                {
                    c = Convert.ToChar(65 + column.Index);
                    column.Label = string.Format("{0}", c);
                }
            }
        }

        /// <summary>
        /// 单元格是否为“n/a”
        /// </summary>
        public static bool IsNACell(SheetView fpSheet, int row, int col)
        {
            // A cell counts as n/a only when every mark set by SetCellToNA is present: General
            // type, a value reading n/a, Locked, and grey text. A user-typed n/a in an unlocked
            // cell does not count.
            if (fpSheet == null) return false;
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            // ForeColor is compared with Color equality, so a grey built from ARGB values instead
            // of Color.Gray does not match.
            if (fpSheet.Cells.Get(row, col).CellType is GeneralCellType
                && fpSheet.Cells.Get(row, col).Value != null
                && fpSheet.Cells.Get(row, col).Value.ToString() == "n/a"
                && fpSheet.Cells.Get(row, col).Locked
                && fpSheet.Cells.Get(row, col).ForeColor == Color.Gray)
                return true;

            return false;
        }

        /// <summary>
        /// 单元格设置为“n/a”
        /// </summary>
        public static void SetCellToNA(SheetView fpSheet, int row, int col)
        {
            if (fpSheet == null) return;
            if (col < 0 || col > fpSheet.ColumnCount - 1) return;
            if (row < 0 || row > fpSheet.RowCount - 1) return;

            // Returns early on a cell that is already n/a, so Tag, which holds the type from
            // before n/a, is not overwritten with the General type.
            if (IsNACell(fpSheet, row, col)) return;

            // The previous cell type is kept in Tag, where ResetNACell and the SetCellTo helpers
            // read it back. Any other Tag the caller stored on this cell is replaced.
            fpSheet.Cells.Get(row, col).Tag = fpSheet.Cells.Get(row, col).CellType;

            fpSheet.Cells.Get(row, col).CellType = new GeneralCellType() as ICellType;
            // The value and text are replaced without being saved, so leaving n/a cannot bring the
            // old value back.
            fpSheet.Cells.Get(row, col).Value = "n/a";
            fpSheet.Cells.Get(row, col).Text = "n/a";
            fpSheet.Cells.Get(row, col).Locked = true;
            fpSheet.Cells.Get(row, col).ForeColor = Color.Gray;
            // The background goes to the window colour, which also clears a grey background left
            // by SetCellToReadOnlyWithGrayBack.
            fpSheet.Cells.Get(row, col).BackColor = SystemColors.Window;
        }

        /// <summary>
        /// 设置表格单元格为“n/a”
        /// </summary>
        public static void ResetNACell(SheetView fpSheet, int row, int col)
        {
            if (fpSheet == null) return;
            if (col < 0 || col > fpSheet.ColumnCount - 1) return;
            if (row < 0 || row > fpSheet.RowCount - 1) return;

            // Cells that are not fully n/a are left untouched, including cells that show n/a text
            // without the lock or grey marks.
            if (!IsNACell(fpSheet, row, col)) return;

            // The cell's own type is dropped first and then replaced with the saved one. If Tag
            // holds no ICellType, the cell ends with no type of its own; Tag itself is left as it
            // was.
            fpSheet.Cells.Get(row, col).ResetCellType();
            fpSheet.Cells.Get(row, col).CellType = fpSheet.Cells.Get(row, col).Tag as ICellType;

            // Value and text become null instead of the pre-n/a value, and the cell is unlocked
            // with normal text colour; the background is not touched.
            fpSheet.Cells.Get(row, col).Value = null;
            fpSheet.Cells.Get(row, col).Text = null;
            fpSheet.Cells.Get(row, col).Locked = false;
            fpSheet.Cells.Get(row, col).ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// 设置表格单元格为“n/a”
        /// </summary>
        public static void SetCellsToNA(SheetView fpSheet, object[,] cells)
        {
            if (fpSheet == null) return;

            // Each row of cells is [row, col, flag]; only entries whose flag converts to false
            // become n/a, and nothing is reset here. Convert.ToBoolean of null is false, so a
            // missing flag also marks the cell, while text other than true or false throws.
            for (int i = 0; i < cells.GetLength(0); i++)
            {
                int row = Convert.ToInt32(cells[i, 0]);
                int col = Convert.ToInt32(cells[i, 1]);
                bool paraset = Convert.ToBoolean(cells[i, 2]);
                if (!paraset)// 对参数未设置的端口 勾选框设置空白
                {
                    SetCellToNA(fpSheet, row, col);
                }
            }
        }

        /// <summary>
        /// 设置单元格为可编辑
        /// </summary>
        public static void SetCellToEditable(SheetView fpSheet, int row, int col)
        {
            if (fpSheet == null) return;
            if (col < 0 || col > fpSheet.ColumnCount - 1) return;
            if (row < 0 || row > fpSheet.RowCount - 1) return;

            // Leaving n/a first restores the saved type and clears the n/a text. Then, for every
            // cell, Tag is cleared, the cell is unlocked and normal window colours are set, which
            // also undoes the locked grey states of the read-only helpers.
            if (IsNACell(fpSheet, row, col))
            {
                fpSheet.Cells[row, col].Value = null;
                fpSheet.Cells[row, col].Text = null;
                fpSheet.Cells[row, col].CellType = fpSheet.Cells.Get(row, col).Tag as ICellType;
            }

            // Tag is cleared even on cells that were never n/a, so any caller data kept in Tag is
            // lost.
            fpSheet.Cells[row, col].Tag = null;
            fpSheet.Cells[row, col].Locked = false;
            fpSheet.Cells.Get(row, col).ForeColor = SystemColors.WindowText;
            fpSheet.Cells.Get(row, col).BackColor = SystemColors.Window;
        }

        /// <summary>
        /// 设置单元格为只读
        /// </summary>
        public static void SetCellToReadOnlyGeneral(SheetView fpSheet, int row, int col)
        {
            if (fpSheet == null) return;
            if (col < 0 || col > fpSheet.ColumnCount - 1) return;
            if (row < 0 || row > fpSheet.RowCount - 1) return;

            // Locks the cell with normal colours; an n/a cell is first given back its saved type
            // and emptied, but its Tag is kept.
            if (IsNACell(fpSheet, row, col))
            {
                fpSheet.Cells[row, col].Value = null;
                fpSheet.Cells[row, col].Text = null;
                fpSheet.Cells[row, col].CellType = fpSheet.Cells.Get(row, col).Tag as ICellType;
            }

            fpSheet.Cells.Get(row, col).Locked = true;
            fpSheet.Cells.Get(row, col).ForeColor = SystemColors.WindowText;
            fpSheet.Cells.Get(row, col).BackColor = SystemColors.Window;
        }

        /// <summary>
        /// 设置单元格为只读并设置为灰色字体
        /// </summary>
        public static void SetCellToReadOnlyWithGrayText(SheetView fpSheet, int row, int col, bool lockcell)
        {
            if (fpSheet == null) return;
            if (col < 0 || col > fpSheet.ColumnCount - 1) return;
            if (row < 0 || row > fpSheet.RowCount - 1) return;

            // lockcell true gives a locked cell with grey text on the window background; false
            // gives an unlocked cell with normal text. An n/a cell is first restored to its saved
            // type and emptied.
            if (IsNACell(fpSheet, row, col))
            {
                fpSheet.Cells[row, col].Value = null;
                fpSheet.Cells[row, col].Text = null;
                fpSheet.Cells[row, col].CellType = fpSheet.Cells.Get(row, col).Tag as ICellType;
            }

            fpSheet.Cells.Get(row, col).Locked = lockcell;
            if (lockcell)
            {
                fpSheet.Cells.Get(row, col).ForeColor = Color.Gray;
                fpSheet.Cells.Get(row, col).BackColor = SystemColors.Window;
            }
            else
            {
                fpSheet.Cells.Get(row, col).ForeColor = SystemColors.WindowText;
                fpSheet.Cells.Get(row, col).BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// 设置单元格为只读并设置为灰色背景
        /// </summary>
        public static void SetCellToReadOnlyWithGrayBack(SheetView fpSheet, int row, int col, bool lockcell)
        {
            // fpSheet must not be null; unlike the sibling helpers, there is no null guard before
            // the range checks read its counts.
            if (col < 0 || col > fpSheet.ColumnCount - 1) return;
            if (row < 0 || row > fpSheet.RowCount - 1) return;

            if (IsNACell(fpSheet, row, col))
            {
                fpSheet.Cells[row, col].Value = null;
                fpSheet.Cells[row, col].Text = null;
                fpSheet.Cells[row, col].CellType = fpSheet.Cells.Get(row, col).Tag as ICellType;
            }

            // lockcell true gives the ButtonFace background, the same grey GenColumns uses for
            // code-13 columns; false restores the window background.
            fpSheet.Cells.Get(row, col).Locked = lockcell;
            if (lockcell)
            {
                fpSheet.Cells.Get(row, col).ForeColor = SystemColors.WindowText;
                fpSheet.Cells.Get(row, col).BackColor = SystemColors.ButtonFace;
            }
            else
            {
                fpSheet.Cells.Get(row, col).ForeColor = SystemColors.WindowText;
                fpSheet.Cells.Get(row, col).BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// 锁定指定行列的范围单元格，并设置为灰色
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="start_row"></param>
        /// <param name="start_col"></param>
        /// <param name="end_row"></param>
        /// <param name="end_col"></param>
        public static void LockCellsWithGrayBack(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, bool lockcell)
        {
            // Each corner must lie inside the sheet or nothing changes. A start after the end
            // passes these checks but leaves the loops empty: rows 3 to 1 touch no cell.
            if (start_row < 0 || start_row > fpSheet.RowCount - 1) return;
            if (start_col < 0 || start_col > fpSheet.ColumnCount - 1) return;
            if (end_row < 0 || end_row > fpSheet.RowCount - 1) return;
            if (end_col < 0 || end_col > fpSheet.ColumnCount - 1) return;

            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    SetCellToReadOnlyWithGrayBack(fpSheet, row, col, lockcell);
                }
            }
        }

        /// <summary>
        /// 设置单元格类型为 General
        /// </summary>
        public static void SetCellToGeneralType(SheetView fpSheet, int row, int col)
        {
            if (fpSheet == null) return;
            // No bounds check here, so row and col must be in range; a new GeneralCellType
            // replaces whatever type the cell had.
            GeneralCellType generalType = new GeneralCellType();
            fpSheet.Cells[row, col].CellType = generalType;
        }

        /// <summary>
        /// 设置单元格类型为 General
        /// </summary>
        public static void SetCellsToGeneralType(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            if (fpSheet == null) return;
            // One GeneralCellType instance is shared by every cell in the range, so a property
            // changed later on one cell's type shows on all of them, for example a background
            // image from SetCellImage.
            GeneralCellType generalType = new GeneralCellType();
            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    fpSheet.Cells[row, col].CellType = generalType;
                }
            }
        }

        /// <summary>
        /// 设置单元格值
        /// </summary>
        public static void SetCellValue(SheetView fpSheet, int row, int col, object value)
        {
            if (fpSheet == null) return;
            // The write is skipped when an index is -1 or past the last row or column, so
            // SetCellsValue can pass ranges that run beyond the sheet.
            if (row == -1 || row > fpSheet.RowCount - 1) return;
            if (col == -1 || col > fpSheet.ColumnCount - 1) return;

            fpSheet.Cells[row, col].Value = value; // 当前行赋值
        }

        /// <summary>
        /// 重置单元格类型为默认类型
        /// </summary>
        public static void ResetCellType(SheetView fpSheet, int row, int col)
        {
            if (fpSheet == null) return;
            // No bounds check; the cell loses its own type and falls back to whatever its row,
            // column or sheet supplies.
            fpSheet.Cells[row, col].ResetCellType();
        }

        /// <summary>
        /// 重置单元格类型为默认类型
        /// </summary>
        public static void ResetCellsType(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            // The range is inclusive at both ends and is not checked. A start after the end does
            // nothing, and an out-of-range index goes to the Cells indexer as is.
            if (fpSheet == null) return;

            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    fpSheet.Cells[row, col].ResetCellType();
                }
            }
        }

        /// <summary>
        /// 解锁单元格
        /// </summary>
        public static void ResetCellLocked(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            // ResetLocked clears only the cell-level lock; a locked row or column still blocks
            // editing in IsCellEditable.
            if (fpSheet == null) return;

            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    fpSheet.Cells[row, col].ResetLocked();
                }
            }
        }

        /// <summary>
        /// 设置单元格对齐方式为默认对齐方式
        /// </summary>
        public static void ResetCellVerticalAlignment(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            // Vertical alignment goes back to the inherited value: the centre default from
            // SetGridSheetDefaultProperty unless a row or column overrides it.
            if (fpSheet == null) return;

            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    fpSheet.Cells[row, col].ResetVerticalAlignment();
                }
            }
        }

        /// <summary>
        /// 设置单元格对齐方式为默认对齐方式
        /// </summary>
        public static void ResetCellHorizontalAlignment(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            // Horizontal alignment goes back the same way, so column or row alignment from codes 1
            // to 3 shows again.
            if (fpSheet == null) return;

            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    fpSheet.Cells[row, col].ResetHorizontalAlignment();
                }
            }
        }

        /// <summary>
        /// 设置单元格值
        /// </summary>
        public static void SetCellsValue(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, object value)
        {
            // Each cell goes through SetCellValue, so cells past the sheet edge are skipped one by
            // one instead of stopping the whole range.
            if (fpSheet == null) return;

            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    SetCellValue(fpSheet, row, col, value);
                }
            }
        }

        /// <summary>
        /// 清空单元格值
        /// </summary>
        public static void ClearCellsValue(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            // Clears by writing an empty string, not null, so the cells keep a value of "". The
            // Excel writers export that value as - for numeric types.
            SetCellsValue(fpSheet, start_row, start_col, end_row, end_col, string.Empty);
        }

        /// <summary>
        /// 清空单元格值
        /// </summary>
        public static void ClearCellsFormula(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            // Writing an empty Formula removes any formula from the cells; the bounds are not
            // checked, as in ResetCellsType.
            if (fpSheet == null) return;

            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    fpSheet.Cells[row, col].Formula = string.Empty;
                }
            }
        }

        /// <summary>
        /// 指定单元格是否允许编辑
        /// </summary>
        public static bool IsCellEditable(SheetView fpSheet, int row, int col)
        {
            // A cell is editable only when every check below passes, in this order: in range, no
            // lock at row, column or cell level, not a full-width merged row, value not n/a, and
            // no read-only General type at cell, row or column level.
            if (fpSheet == null) return false;
            if (row == -1 || row > fpSheet.RowCount - 1) return false;
            if (col == -1 || col > fpSheet.ColumnCount - 1) return false;

            if (fpSheet.Rows[row].Locked
                || fpSheet.Columns[col].Locked
                || fpSheet.Cells[row, col].Locked) return false;

            // A row whose first cell spans every column counts as merged and is never editable,
            // whatever the other checks say.
            if (IsColumnSpanRow(fpSheet, row)) return false;

            // Any value reading n/a blocks editing, even when the other n/a marks that IsNACell
            // needs are missing.
            if (fpSheet.Cells[row, col].Value != null
                && fpSheet.Cells[row, col].Value.ToString() == "n/a") return false;

            // // cell readonly 
            GeneralCellType cellGeneralCellType = null;
            // ReadOnly is read only when the type at a level casts to GeneralCellType, so codes 12
            // to 14 block editing whether they sit on the cell, the row or the column.
            bool cellReadonly = false;
            if (fpSheet.Cells[row, col].CellType != null)
            {
                cellGeneralCellType = fpSheet.Cells[row, col].CellType as GeneralCellType;
                if (cellGeneralCellType != null)
                    cellReadonly = cellGeneralCellType.ReadOnly;
            }

            // // row readonly
            GeneralCellType rowGeneralCellType = null;
            bool rowReadonly = false;
            if (fpSheet.Rows[row].CellType != null)
            {
                rowGeneralCellType = fpSheet.Rows[row].CellType as GeneralCellType;
                if (rowGeneralCellType != null)
                    rowReadonly = rowGeneralCellType.ReadOnly;
            }

            // // col readonly
            GeneralCellType colGeneralCellType = null;
            bool colReadonly = false;
            if (fpSheet.Columns[col].CellType != null)
            {
                colGeneralCellType = fpSheet.Columns[col].CellType as GeneralCellType;
                if (colGeneralCellType != null)
                    colReadonly = colGeneralCellType.ReadOnly;
            }

            if (cellReadonly || rowReadonly || colReadonly) return false;

            return true;
        }

        /// <summary>
        /// 是否选中了有效的单元格
        /// </summary>
        public static bool SomeCellsSelected(SheetView sheet, int col)
        {
            if (sheet == null) return false;

            // Only the first selection range is examined. A whole-column selection, reported with
            // Row -1, counts as nothing selected, and so does a range with no rows.
            CellRange range = sheet.GetSelection(0);
            if (range == null) return false;
            if (range.Row == -1) return false;
            if (range.RowCount == 0) return false;

            return true;
        }

        /// <summary>
        /// 指定单元格是否被选中
        /// </summary>
        public static bool IsCellSelected(SheetView fpSheet, int row, int col)
        {
            // fpSheet must not be null. Only the first selection range is tested, so a cell picked
            // in a later range of a multi-selection returns false.
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            CellRange range = fpSheet.GetSelection(0);
            if (range == null) return false;

            return range.Contains(row, col);
        }

        /// <summary>
        /// 获取选择整行的行索引，包括鼠标直接选中（非单元格选中）和键盘ctrl+a 产生的整行选择
        /// </summary>
        public static int[] GetSelWholeRows(SheetView sheet)
        {
            if (sheet == null) return null;
            List<int> rows = new List<int>();
            // Spread reports a whole-row range with Column -1, and a select-all with all four
            // fields at -1. The select-all is rewritten to rows 0 to RowCount-1 so that it falls
            // into the row branch below.
            CellRange[] ranges = sheet.GetSelections();

            foreach (CellRange range in ranges)
            {
                if (range.Row == -1 && range.Column == -1 && range.RowCount == -1 && range.ColumnCount == -1)
                {
                    range.Row = 0;
                    range.RowCount = sheet.RowCount;
                }

                // Indexes come out in selection order without removing duplicates, so overlapping
                // row ranges list a row more than once; GetSelectedRows sorts and removes
                // duplicates instead.
                if (range.Row != -1 && range.Column == -1)//整行被选中
                {
                    for (int i = range.Row; i < range.Row + range.RowCount; i++)
                    {
                        rows.Add(i);
                    }
                }
            }

            return rows.ToArray();
        }

        /// <summary>
        /// 获取选择整列的列索引，包括鼠标直接选中（非单元格选中）和键盘ctrl+a 产生的整列选择
        /// </summary>
        public static int[] GetSelWholeCols(SheetView sheet)
        {
            if (sheet == null) return null;
            List<int> cols = new List<int>();
            // A whole-column range has Row and RowCount at -1 and the real column span.
            CellRange[] ranges = sheet.GetSelections();

            foreach (CellRange range in ranges)
            {
                // A select-all range is not rewritten here. Its Column and ColumnCount of -1 make
                // the loop start at -1 with the bound i < -2, so it adds nothing.
                if (range.Row == -1 && range.RowCount == -1)// 整列被选中
                {
                    for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                    {
                        cols.Add(i);
                    }
                }
            }

            return cols.ToArray();
        }

        /// <summary>
        /// 获取选择整行的行索引，排除合并列
        /// </summary>
        public static int[] GetSelWholeRowsExceptColspan(SheetView sheet)
        {
            // Same as GetSelWholeRows, except that rows whose first cell spans all columns are
            // dropped.
            if (sheet == null) return null;
            List<int> rows = new List<int>();
            CellRange[] ranges = sheet.GetSelections();

            foreach (CellRange range in ranges)
            {
                if (range.Row == -1 && range.Column == -1 && range.RowCount == -1 && range.ColumnCount == -1)
                {
                    range.Row = 0;
                    range.RowCount = sheet.RowCount;
                }

                if (range.Row != -1 && range.Column == -1)//整行被选中
                {
                    for (int i = range.Row; i < range.Row + range.RowCount; )
                    {
                        // The span is compared directly, without the ColumnCount > 1 guard of
                        // IsColumnSpanRow, so on a one-column sheet every row counts as merged and
                        // is left out.
                        if (sheet.Cells[i, 0].ColumnSpan == sheet.ColumnCount)//合并列 排除
                        { }
                        else
                            rows.Add(i);

                        i = i + 1;
                    }
                }
            }

            return rows.ToArray();
        }

        /// <summary>
        /// 获取选择整行的行索引，并且此行是编辑 包括鼠标直接选中（非单元格选中）和键盘ctrl+a 产生的整行选择
        /// </summary>
        public static int[] GetEditableSelWholeRows(SheetView sheet)
        {
            if (sheet == null) return null;
            List<int> rowList = new List<int>();
            // Keeps the whole-selected rows, minus merged rows, that have at least one editable
            // cell according to IsRowEditable.
            int[] rows = GetSelWholeRowsExceptColspan(sheet);
            foreach (int index in rows)
            {
                if (IsRowEditable(sheet, index))
                    rowList.Add(index);
            }

            return rowList.ToArray();
        }

        /// <summary>
        /// 获取所有选中的行
        /// </summary>
        public static int[] GetSelectedRows(SheetView sheet)
        {
            if (sheet == null) return null;
            List<int> rows = new List<int>();
            CellRange[] ranges = sheet.GetSelections();

            // Every row touched by any range, in any column, is collected; a range with Row and
            // RowCount at -1 (whole columns or select-all) covers all rows.
            foreach (CellRange range in ranges)
            {
                if (range.Row == -1 && range.RowCount == -1)//整行被选中
                {
                    range.Row = 0;
                    range.RowCount = sheet.RowCount;
                }

                if (range.Column == -1 && range.ColumnCount == -1)//整列被选中
                {
                    range.Column = 0;
                    range.ColumnCount = sheet.ColumnCount;
                }

                for (int i = range.Row; i < range.Row + range.RowCount; i++)
                {
                    // IndexOf keeps each row once, even when ranges overlap.
                    if (rows.IndexOf(i) == -1)
                        rows.Add(i);
                }
            }

            //空选择时
            if (ranges == null || ranges.Length == 0)
            {
                // With no ranges at all, the active cell's row stands in for the selection.
                if(sheet.ActiveCell != null)
                    rows.Add(sheet.ActiveCell.Row.Index);
            }

            // Sorted ascending, so rows[0] is the topmost row; ReSetActiveCellInSpecifyColumn
            // relies on that order.
            rows.Sort();

            return rows.ToArray();
        }

        /// <summary>
        /// 获取所有选中的列
        /// </summary>
        public static int[] GetSelectedCols(SheetView sheet)
        {
            // Column mirror of GetSelectedRows: every column of every range, expanded for -1
            // ranges, without duplicates, sorted, with the active cell's column as fallback for an
            // empty selection.
            if (sheet == null) return null;
            List<int> cols = new List<int>();
            CellRange[] ranges = sheet.GetSelections();

            foreach (CellRange range in ranges)
            {
                if (range.Row == -1 && range.RowCount == -1)//整行被选中
                {
                    range.Row = 0;
                    range.RowCount = sheet.RowCount;
                }

                if (range.Column == -1 && range.ColumnCount == -1)//整列被选中
                {
                    range.Column = 0;
                    range.ColumnCount = sheet.ColumnCount;
                }

                for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                {
                    if (cols.IndexOf(i) == -1)
                        cols.Add(i);
                }
            }

            //空选择时
            if (ranges == null || ranges.Length == 0)
            {
                if (sheet.ActiveCell != null)
                    cols.Add(sheet.ActiveCell.Column.Index);
            }

            cols.Sort();

            return cols.ToArray();
        }

        /// <summary>
        /// 获取选中得单元格
        /// </summary>
        public static Cell[] GetSelectedCells(SheetView sheet)
        {
            // One Cell per position in each range, expanded as in GetSelectedRows. Overlapping
            // ranges give duplicate cells, and an empty selection gives an empty array with no
            // active-cell fallback.
            if (sheet == null) return null;
            List<Cell> cells = new List<Cell>();
            CellRange[] cellRanges = sheet.GetSelections();

            foreach (CellRange range in cellRanges)
            {
                if (range.Row == -1 && range.RowCount == -1)//整行被选中
                {
                    range.Row = 0;
                    range.RowCount = sheet.RowCount;
                }

                if (range.Column == -1 && range.ColumnCount == -1)//整列被选中
                {
                    range.Column = 0;
                    range.ColumnCount = sheet.ColumnCount;
                }

                for (int i = range.Row; i < range.Row + range.RowCount; i++)
                {
                    for (int j = range.Column; j < range.Column + range.ColumnCount; j++)
                    {
                        Cell cell = sheet.Cells.Get(i, j);
                        cells.Add(cell);
                    }
                }
            }

            return cells.ToArray();
        }

        /// <summary>
        /// 光标定位在指定列的第一个可编辑的单元格
        /// </summary>
        public static void ReSetActiveCellInSpecifyColumn(SheetView sheet, int col)
		{
			if (col < 0 || col > sheet.ColumnCount - 1) return;

			int[] cols = GetSelectedCols(sheet);
			int[] rows = GetSelectedRows(sheet);

            int start_row_index = 0;
			// rows is sorted, so rows[0] is the topmost selected row, or the active cell's row
			// when nothing is selected; with neither, the search starts at row 0.
			if (rows.Length > 0)
			{
                start_row_index = rows[0];
			}
            int i = start_row_index;
			// The search runs down col from that row. When no cell is editable, the loop leaves i
			// equal to RowCount, and that index is passed to SetActiveCell.
			for (; i < sheet.RowCount; i++)
			{
				if (IsCellEditable(sheet, i, col))
				{
                    // 设置光标位置到第一个可编辑单元格
                    break;
				}
			}
			// The selection is cleared before the move, so only the new active cell remains
			// marked.
			sheet.ClearSelection();
			sheet.SetActiveCell(i, col);

            return;
		}

        /// <summary>
        /// 光标定位在指定列的指定行区域中的第一个可编辑的单元格
        /// </summary>
        public static void ReSetActiveCellInSpecifyColumn(SheetView sheet, int col, int start_row, int end_row)
        {
            if (col < 0 || col > sheet.ColumnCount - 1) return;

            int[] cols = GetSelectedCols(sheet);
            int[] rows = GetSelectedRows(sheet);

            // Searches only start_row to end_row in col. With no editable cell, i stops at
            // end_row+1, or at RowCount when end_row runs past the sheet, and the active cell is
            // sent there.
            int i = start_row;
            for (; i < sheet.RowCount; i++)
            {
                if (i > end_row) break;

                if (IsCellEditable(sheet, i, col))
                {
                    // 设置光标位置到第一个可编辑单元格
                    break;
                }
            }
            sheet.ClearSelection();
            sheet.SetActiveCell(i, col);

            return;
        }

        /// <summary>
        /// 设置单元格图片
        /// </summary>
        public static void SetCellImage(SheetView sheet, int row, int col, Image cell_img)
        {
            // Makes sure the cell has a GeneralCellType, replacing any other type, and shows
            // cell_img centred as that type's background picture.
            GeneralCellType gType = null;
            gType = sheet.Cells[row, col].CellType as GeneralCellType;
            if (gType == null)
            {
                gType = new GeneralCellType();
                sheet.Cells[row, col].CellType = gType;
            }

            // An existing Picture is reused and only its Image swapped, so repeated calls do not
            // stack pictures. Because the picture lives on the type, cells that share one
            // GeneralCellType instance all show the same image.
            Picture img = gType.BackgroundImage;
            if (img == null)
            {
                img = new Picture(cell_img, RenderStyle.Normal, Color.Empty, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Center);
                gType.BackgroundImage = img;
            }
            img.Image = cell_img;
            gType.BackgroundImage = img;
        }

        /// <summary>
        /// 选中的指定列的单元格
        /// </summary>
        public static Cell[] GetSelectedCellsInTheCol(SheetView sheet, int col)
        {
            List<Cell> cells = new List<Cell>();
            CellRange[] cellRanges = sheet.GetSelections();

            foreach (CellRange range in cellRanges)
            {
                // Only ranges that start exactly at col are used, so a range that begins left of
                // col and covers it is ignored.
                if (range.Column != col) continue;

                // Row -1 means whole columns are selected, so every row of col is returned.
                if (range.Row == -1)//整行被选中
                {
                    foreach (Row row in sheet.Rows)
                    {
                        Cell cell = sheet.Cells[row.Index, col];
                        cells.Add(cell);
                    }
                }
                else
                {
                    // For ordinary ranges, the whole range is skipped when its first row is a
                    // full-width merged row; merged rows further down the range are still
                    // included.
                    if (IsColumnSpanRow(sheet, range.Row)) continue;

                    for (int i = range.Row; i < range.Row + range.RowCount; i++)
                    {
                        Cell cell = sheet.Cells[i, col];
                        cells.Add(cell);
                    }
                }
            }

            return cells.ToArray();
        }

        /// <summary>
        /// 选中的指定行的单元格
        /// </summary>
        public static Cell[] GetSelectedCellsInTheRow(SheetView sheet, int row)
        {
            List<Cell> cells = new List<Cell>();
            CellRange[] cellRanges = sheet.GetSelections();

            foreach (CellRange range in cellRanges)
            {
                // Only ranges that start exactly at row are used. Column -1 means whole rows are
                // selected, so every cell of row is returned; otherwise the range is dropped when
                // its first column is a full-height merged column.
                if (range.Row != row) continue;

                if (range.Column == -1)//整列被选中
                {
                    foreach (Column col in sheet.Columns)
                    {
                        Cell cell = sheet.Cells[row, col.Index];
                        cells.Add(cell);
                    }
                }
                else
                {
                    if (IsRowSpanColumn(sheet, range.Column)) continue;

                    for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                    {
                        Cell cell = sheet.Cells[row, i];
                        cells.Add(cell);
                    }
                }
            }

            return cells.ToArray();
        }

        /// <summary>
        /// 选中的全部单元格
        /// </summary>
        public static Cell[] GetAllSelectedCells(SheetView sheet)
        {
            List<Cell> cells = new List<Cell>();
            CellRange[] cellRanges = sheet.GetSelections();
            // With no ranges, the active cell alone is returned.
            if (cellRanges.Length == 0)
            {
                cells.Add(sheet.ActiveCell);
                return cells.ToArray();
            }

            foreach (CellRange range in cellRanges)
            {
                // A -1 row or column is expanded on that axis alone, without looking at the
                // matching count.
                if (range.Row == -1)//整行被选中
                {
                    range.Row = 0;
                    range.RowCount = sheet.RowCount;
                }

                if (range.Column == -1)//整列被选中
                {
                    range.Column = 0;
                    range.ColumnCount = sheet.ColumnCount;
                }

                for (int i = range.Row; i < range.Row + range.RowCount; i++)
                {
                    // Full-width merged rows are left out row by row; overlapping ranges still
                    // give duplicate cells.
                    if (IsColumnSpanRow(sheet, i)) continue;

                    for (int j = range.Column; j < range.Column + range.ColumnCount; j++)
                    {
                        Cell cell = sheet.Cells[i, j];
                        cells.Add(cell);
                    }
                }
            }

            return cells.ToArray();
        }

        /// <summary>
        /// 复制选中单元格的值
        /// </summary>
        public static void CopySelectCellsValue(SheetView sheet, int col, Clipboard.DataType type)
        {
            // Copies the values of the selected cells in col, in selection order, through
            // Clipboard tagged with type, so that PasteToSelectCells accepts them only for the
            // same type.
            Cell[] cells = GetSelectedCellsInTheCol(sheet, col);
            List<object> vals = new List<object>();
            foreach (Cell cell in cells)
            {
                vals.Add(cell.Value);
            }
            Clipboard.SetDataObject(type, vals.ToArray());
        }

        /// <summary>
        /// 粘贴内容到当前选中的单元格
        /// </summary>
        public static void PasteToSelectCells(SheetView sheet, int col, Clipboard.DataType type)
        {
            // Nothing happens unless the stored data type equals type and the stored data is a
            // non-empty List<object>.
            if (Clipboard.CopyiedDataType != type) return;
            Cell[] cells = GetSelectedCellsInTheCol(sheet, col);
            List<object> vals = Clipboard.GetData() as List<object>;
            if (vals == null) return;
            if (vals.Count == 0) return;
            // Values are written in a cycle: 2 copied values into 5 selected cells give v0, v1,
            // v0, v1, v0. Editability is not checked, so locked cells are written too.
            int n = 0;
            foreach (Cell cell in cells)
            {
                cell.Value = vals[n++];
                if (n >= vals.Count) n = 0;
            }
        }

        /// <summary>
        /// 指定列是否可编辑
        /// </summary>
        public static bool IsColEditable(SheetView sheet, int col)
        {
            if (sheet == null) return false;
            if (col < 0 || col > sheet.ColumnCount - 1) return false;

            // A locked column is rejected at once. Otherwise one editable cell in any row is
            // enough, and a sheet with no rows gives false.
            if (sheet.Columns[col].Locked) return false;

            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (IsCellEditable(sheet, i, col))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指定行是否可编辑
        /// </summary>
        public static bool IsRowEditable(SheetView sheet, int row)
        {
            if (sheet == null) return false;
            if (row < 0 || row > sheet.RowCount - 1) return false;

            // One editable cell in any column makes the row editable; a row lock is caught inside
            // IsCellEditable.
            for (int i = 0; i < sheet.ColumnCount; i++)
            {
                if (IsCellEditable(sheet, row, i))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 整行选中的行是否可编辑
        /// </summary>
        public static bool IsWholeSelectedRowsEditable(SheetView sheet)
        {
            int[] rows = GetSelWholeRows(sheet);
            if (rows == null || rows.Length == 0) return false;

            // One editable cell in any whole-selected row is enough to return true; no whole-row
            // selection gives false.
            foreach (int i in rows)
            {
                for (int j = 0; j < sheet.ColumnCount; j++)
                {
                    if (IsCellEditable(sheet, i, j))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 是否所有选中的单元格都允许编辑
        /// </summary>
        public static bool AreAllSelectedCellsEditable(SheetView sheet)
        {
            Cell[] cells = GetAllSelectedCells(sheet);

            // Array.Exists returns true when at least one selected cell is unlocked, so a mix of
            // locked and unlocked cells gives true. Only the cell's own Locked is tested, not the
            // other rules of IsCellEditable.
            return (Array.Exists(cells, n => !n.Locked));
        }
        #endregion

        #region **************************** 自定义表格控件操作 ***********************
        /// <summary>
        /// 全选指定列
        /// </summary>
        public static void CheckAllCell(SheetView sheet, int col, bool check = true)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;

			// A locked column is skipped as a whole. Otherwise every row that passes
			// IsCellEditable gets check (true by default); that test excludes n/a, locked,
			// read-only and merged rows.
			if (sheet.Columns[col].Locked) return;

            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (IsCellEditable(sheet, i, col))
                {
                    sheet.Cells.Get(i, col).Value = check;
                }
            }
        }

        /// <summary>
        /// 全部指定列
        /// </summary>
        public static void InvertCheckAllCell(SheetView sheet, int col)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;

			if (sheet.Columns[col].Locked) return;

            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (IsCellEditable(sheet, i, col))
                {
                    // Convert.ToBoolean turns null into false, so an empty cell becomes true; text
                    // other than true or false throws FormatException.
                    sheet.Cells.Get(i, col).Value = !Convert.ToBoolean(sheet.Cells.Get(i, col).Value);
                }
            }
        }

        /// <summary>
        /// 是否为有合并列的行
        /// </summary>
        public static bool IsColumnSpanRow(SheetView sheet, int row)
        {
            if (sheet == null) return false;
            if (row < 0 || row > sheet.RowCount - 1) return false;

            // More than one column is required because on a one-column sheet every cell spans all
            // columns by itself and would otherwise count as merged.
            return (sheet.ColumnCount > 1) && (sheet.Cells[row, 0].ColumnSpan == sheet.ColumnCount);
        }

        /// <summary>
        /// 是否为有合并行的列
        /// </summary>
        public static bool IsRowSpanColumn(SheetView sheet, int col)
        {
            if (sheet == null) return false;
            if (col < 0 || col > sheet.ColumnCount - 1) return false;

            // Column counterpart: the first cell must span every row of a sheet that has more than
            // one row.
            return (sheet.RowCount > 1) && (sheet.Cells[0, col].RowSpan == sheet.RowCount);
        }

        /// <summary>
        /// 当前光标沿按到的单元格
        /// </summary>
        public static FarPoint.Win.Spread.Cell CurrentCursorToCell(SheetView sheet)
        {
            // Converts the mouse position into the spread's client coordinates and hit-tests it.
            // Only a hit in the data viewport on a real row and column returns a cell; headers,
            // scroll bars and empty space give null. sheet.FpSpread must be set.
            Point pt = sheet.FpSpread.PointToClient(System.Windows.Forms.Cursor.Position);
            HitTestInformation hitInfo = sheet.FpSpread.HitTest(pt.X, pt.Y);
            if (hitInfo.Type == HitTestType.Viewport)
            {
                if (hitInfo.ViewportInfo.Row != -1 && hitInfo.ViewportInfo.Column != -1)
                {
                    return sheet.Cells[hitInfo.ViewportInfo.Row, hitInfo.ViewportInfo.Column];
                }
            }
            return null;
        }

        #region ---------- 批量添加行；抽取列 ----------
        /// <summary>
        /// 指定列，批量添加行
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="col"></param>
        /// <param name="value"></param>
        /// <param name="except_not_editable_cell">忽略不可编辑单元格</param>
        public static void SetWholeColValue(SheetView sheet, int col, object value, bool except_not_editable_cell = true)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            
            // Full-width merged rows are never written. With except_not_editable_cell true (the
            // default), only cells that pass IsCellEditable take value; with false, every other
            // row gets it, locked or not.
            for (int i = 0; i < sheet.RowCount; )
            {
                if (IsColumnSpanRow(sheet, i)) 
                { ; }//不赋值
                else if (except_not_editable_cell)
                {
                    if (IsCellEditable(sheet, i, col))
                        sheet.Cells.Get(i, col).Value = value;
                }
                else
                {
                    sheet.Cells.Get(i, col).Value = value;
                }

                i++;
            }
        }
        /// <summary>
        /// 指定列，批量添加行
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="col"></param>
        /// <param name="value"></param>
        /// <param name="except_not_editable_cell">忽略不可编辑单元格</param>
        public static void SetWholeColValue(SheetView sheet, int col, object[] value, bool except_not_editable_cell = true)
        {
            if (sheet == null) return;
            if (col < 0 || col > sheet.ColumnCount - 1) return;
            if (value == null) return;

            int index = 0;
            // Values are used only by rows that are actually written: with values a and b, and
            // rows 0 editable, 1 locked and 2 editable, row 0 gets a and row 2 gets b. Writing
            // stops when the values or the rows run out.
            for (int i = 0; i < sheet.RowCount && index< value.Length; )
            {
                // This merged-row test lacks the ColumnCount > 1 guard of IsColumnSpanRow, so on a
                // one-column sheet every row is skipped.
                if (sheet.Cells[i, 0].ColumnSpan == sheet.ColumnCount)//合并列 排除
                { ; }//不赋值
                else if (except_not_editable_cell)
                {
                    if (IsCellEditable(sheet, i, col))
                        sheet.Cells.Get(i, col).Value = value[index++];
                }
                else
                {
                    sheet.Cells.Get(i, col).Value = value[index++];
                }

                i++;
            }
        }

        /// <summary>
        /// 统计行数量
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="col"></param>
        /// <param name="except_colspan">排除合并单元格</param>
        /// <param name="except_editable">排除不可编辑单元格</param>
        /// <returns></returns>
        public static int GetRowCount(SheetView sheet, int col, bool except_colspan = true, bool except_editable = true)
        {
            int number = 0;
            // Counts rows in col. With except_colspan, the span of the cell in col itself is
            // compared with ColumnCount, not column 0 as in IsColumnSpanRow; with except_editable,
            // only IsCellEditable cells count. sheet must not be null.
            for (int i = 0; i < sheet.RowCount; )
            {
                if (except_colspan && sheet.Cells[i, col].ColumnSpan == sheet.ColumnCount)//排除合并行
                { ; }//不赋值
                else  
                {
                    if (!except_editable || IsCellEditable(sheet, i, col))
                        number++;
                }

                i++;
            }
            return number;
        }
        #endregion
 
        #region ---------- 动态添加/删除行/列 ----------
        /// <summary>
        /// 设置表格的行数
        /// </summary>
        public static void SetRowCount(SheetView sheet, PortBase[] ports)
        {
            int i = 0;
            bool changed = false;
            uint uid;
            // Rows are kept in step with ports by uid, with each row's Tag holding its port's uid.
            // The SortedList visits ports in ascending uid order, and a duplicate uid makes Add
            // throw ArgumentException.
            SortedList<uint, PortBase> ports_dic = new SortedList<uint, PortBase>();

            foreach (PortBase port in ports)
            {
                ports_dic.Add(port.uid, port);
            }

            // 删除不必要的行
            for (i = 0; i < sheet.RowCount; i++)
            {
                // First pass removes rows whose Tag uid has no matching port. A row without a Tag
                // converts to 0 and is kept only if some port has uid 0.
                uid = Convert.ToUInt32(sheet.Rows[i].Tag);
                if (!ports_dic.ContainsKey(uid))
                {
                    sheet.Rows.Remove(i, 1);
                    // i-- makes the loop test the row that moved into position i after the
                    // removal.
                    i--;
                }
            }

            // 增加不足的行
            foreach (PortBase item in ports_dic.Values)
            {
                // Second pass inserts a row at each port's sorted position when that position is
                // past the end or holds another uid. Example: row tags 3 and 7, port uids 3, 5 and
                // 7: uid 5 has index 1, where tag 7 sits, so a row tagged 5 is inserted there,
                // giving 3, 5, 7.
                changed = false;
                i = ports_dic.IndexOfKey(item.uid);
                if (i >= sheet.RowCount)
                {
                    changed = true;
                }
                else
                {
                    uid = Convert.ToUInt32(sheet.Rows[i].Tag);
                    if (uid != (item.uid)) changed = true;
                }

                if (changed)
                {
                    sheet.Rows.Add(i, 1);
                    sheet.Rows[i].Tag = item.uid;
                }
            }
        }

        /// <summary>
        /// 设置表格的列数
        /// </summary>
        public static void SetColumnCount(SheetView sheet, PortBase[] ports)
        {
            // Column twin of SetRowCount: the same uid matching, removal and sorted insertion,
            // using Columns and their Tags.
            int i = 0;
            bool changed = false;
            uint uid;
            SortedList<uint, PortBase> ports_dic = new SortedList<uint, PortBase>();

            foreach (PortBase port in ports)
            {
                ports_dic.Add(port.uid, port);
            }

            // 删除不必要的列
            for (i = 0; i < sheet.ColumnCount; i++)
            {
                uid = Convert.ToUInt32(sheet.Columns[i].Tag);
                if (!ports_dic.ContainsKey(uid))
                {
                    sheet.Columns.Remove(i, 1);
                    i--;
                }
            }

            // 增加不足的列
            foreach (PortBase item in ports_dic.Values)
            {
                changed = false;
                i = ports_dic.IndexOfKey(item.uid);
                if (i >= sheet.ColumnCount)
                {
                    changed = true;
                }
                else
                {
                    uid = Convert.ToUInt32(sheet.Columns[i].Tag);
                    if (uid != item.uid) changed = true;
                }

                if (changed)
                {
                    sheet.Columns.Add(i, 1);
                    sheet.Columns[i].Tag = item.uid;
                }
            }
        }
        #endregion

        #region ----------快捷菜单 TreeView 操作 ----------
        /// <summary>
        /// 指定列能弹出快捷菜单
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="col">指定列</param>
        /// <param name="col_head_row">指定的（鼠标点击的列头）列头行</param>
        /// <returns></returns>
        public static bool ColumnHeadcontextMenuDispalyable(SheetView sheet, int col, int col_head_row)
		{
			// Decides whether a header click at (col_head_row, col) may open the menu. One header
			// row always allows it. With two rows, a column whose top cell spans both rows allows
			// either row, while a column with a second line allows only row 1, so clicks on a
			// merged top label are refused.
			if (col < 0 || col > sheet.ColumnCount - 1) return false;
			if (col_head_row < 0 || col_head_row > sheet.ColumnHeader.RowCount - 1) return false;

            if (sheet.ColumnHeader.RowCount == 1) return true;

			Cell cell = sheet.ColumnHeader.Cells.Get(0, col);
			if (cell.RowSpan == 2) return true;// 不属于合并行中
			if (cell.RowSpan == 1 && col_head_row == 1) return true;// 属于合并行中非合并行

			return false; 
		}

		/// <summary>
		/// 指定列是否可操作全选
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		public static bool IsColCheckBoxType(SheetView sheet, int col)
		{
			if (col < 0 || col > sheet.ColumnCount - 1) return false;

			// Only the column-level type is examined after the lock test, so a checkbox set on
			// individual cells is not seen.
			if (sheet.Columns[col].Locked) return false;

			CheckBoxCellType cellType = sheet.Columns.Get(col).CellType as CheckBoxCellType;
			if (cellType != null) return true;

			return false;
		}

		/// <summary>
		/// 获取列中首个可编辑的单个格的内容
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		public static object GetFirstEditableCellValue(SheetView fpSheet, int start_row, int col)
		{
			// Returns the value of the first editable cell in col from start_row down, or null
			// when there is none. An editable cell holding null also gives null, so the two cases
			// look the same to the caller.
			if (start_row < 0 || start_row > fpSheet.RowCount - 1) return null;

			for (int i = start_row; i < fpSheet.RowCount; i++)
			{
				if (IsCellEditable(fpSheet, i, col))
				{
					return fpSheet.Cells[i, col].Value;
				}
			}
			return null;
		}

        /// <summary>
        /// 将首行或者前2行作为列头显示（即更改对应行的外观；而不是却用表头行）
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="columns"></param>
		public static void SetFirstTwoRowsAsHead(SheetView fpSheet, object[,] columns)
		{
			// Builds a header inside the data area: row 0, and row 1 when any second line exists,
			// is replaced by a new row holding locked, centred labels and frozen so it stays on
			// top while scrolling. The table layout matches GenColumns, but the cell type codes in
			// [i,0] are not applied here.
			if (fpSheet == null) return;

			// Reset heads
			fpSheet.Rows.Remove(0, 1);
			// Together with the Remove above, re-adding row 0 gives a blank row without old
			// formatting or spans, and RowCount stays the same when that row existed.
			fpSheet.Rows.Add(0, 1);
			fpSheet.FrozenRowCount = 1;

            // 查找是否包含合并列
            bool haveColspan = false;
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                if (Convert.ToString(columns[i, 2]) != string.Empty)
                {
                    haveColspan = true;
                    break;
                }
            }

            // Generate Texts & Total
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				fpSheet.Cells.Get(0, i).Value = Convert.ToString(columns[i, 1]);
				fpSheet.Cells.Get(0, i).Text = Convert.ToString(columns[i, 1]);
				fpSheet.Cells.Get(0, i).Locked = true;
				fpSheet.Cells.Get(0, i).HorizontalAlignment = CellHorizontalAlignment.Center;
				fpSheet.Cells.Get(0, i).Font = new System.Drawing.Font("Tahoma", 8.0f, FontStyle.Regular);
			}

			// Widths come from [i,3], as in GenColumns.
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				int width = Convert.ToInt32(columns[i, 3]);
				fpSheet.Columns.Get(i).Width = width;
			}

            if (haveColspan)
            {
                // FrozenRowCount goes from 1 to 2, so both header rows stay pinned.
                fpSheet.FrozenRowCount++;

                fpSheet.Rows.Remove(1, 1);
                fpSheet.Rows.Add(1, 1);

                for (int i = 0; i < columns.GetLength(0); i++)
                {
                    fpSheet.Cells.Get(1, i).Value = Convert.ToString(columns[i, 2]);
                    fpSheet.Cells.Get(1, i).Locked = true;
                    fpSheet.Cells.Get(1, i).HorizontalAlignment = CellHorizontalAlignment.Center;
                    fpSheet.Cells.Get(1, i).Font = new System.Drawing.Font("Tahoma", 8.0f, FontStyle.Regular);
                }

                // Columns without a second line get RowSpan 2 on row 0, and then equal adjacent
                // top labels are merged exactly as in GenColumns, but on data cells.
                for (int i = 0; i < columns.GetLength(0); i++)
                {
                    if (Convert.ToString(columns[i, 2]) == string.Empty)
                        fpSheet.Cells.Get(0, i).RowSpan = 2;
                }
                int lastIndex = 1;
                string lastStr = string.Empty;
                for (int i = 0; i < columns.GetLength(0); i++)
                {
                    if (lastStr == string.Empty)
                    {
                        lastStr = Convert.ToString(columns[i, 1]);
                        lastIndex = i;
                    }
                    else
                    {
                        if (lastStr == Convert.ToString(columns[i, 1]))
                        {
                            Cell lastCell = fpSheet.Cells.Get(0, lastIndex);
                            lastCell.ColumnSpan += 1;
                        }
                        else
                        {
                            lastIndex = i;
                        }
                        lastStr = Convert.ToString(columns[i, 1]);
                    }
                }
            }
        }

        /// <summary>
        /// 将第一列作为行头呈现（即更改对应行的外观；而不是却用表头列）
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="rows"></param>
        public static void SetFirstColumnAsHead(SheetView fpSheet, object[,] rows, int width)
        {
            // Replaces column 0 with a new, frozen column of the given width whose cells hold
            // locked, left-aligned, bold labels from rows[i,1]; only that entry of each table row
            // is read.
            if (fpSheet == null) return;

            // Reset heads
            fpSheet.Columns.Remove(0, 1);
            fpSheet.Columns.Add(0, 1);
            fpSheet.FrozenColumnCount = 1;
            fpSheet.Columns.Get(0).Width = width;

            // Generate Texts & Total
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                fpSheet.Cells.Get(i, 0).Value = Convert.ToString(rows[i, 1]);
                fpSheet.Cells.Get(i, 0).Text = Convert.ToString(rows[i, 1]);
                fpSheet.Cells.Get(i, 0).Locked = true;
                fpSheet.Cells.Get(i, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
                fpSheet.Cells.Get(i, 0).Font = new System.Drawing.Font("Tahoma", 8.0f, FontStyle.Bold);
            }
        }

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void LockCell(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
		{
			// Only the end corner is checked against the sheet, so start indexes must be 0 or
			// more; a start after the end returns at once.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].Locked = true;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void UnLockCell(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
		{
			// Unlocks every cell in the inclusive range; a row or column lock still blocks editing
			// in IsCellEditable.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].Locked = false;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void SetCellCellBackColor(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, Color cr)
		{
			// Same end-corner checks as LockCell; the colour is set cell by cell.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].BackColor = cr;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void ResetCellCellBackColor(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
		{
			// ResetBackColor removes the cell's own colour, so a row, column or sheet colour shows
			// again, such as the ButtonFace colour of a code-13 column.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].ResetBackColor();
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void SetCellHorizontalAlignment(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col,
			CellHorizontalAlignment alignment)
		{
			// Cell-level alignment overrides the row and column alignment set by GenColumns or
			// GenRows for codes 1 to 3.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].HorizontalAlignment = alignment;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void SetCellFont(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, Font font)
		{
			// The single Font instance is assigned to every cell in the range.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].Font = font;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void ResetCellValue(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
		{
			// Sets Value to null, so images held as values by SetCellType_Animate are removed too,
			// and numeric cells show their NullDisplay.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].Value = null;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void SetCellType_UInt64(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col,
            string null_display = "-", HexGcNumberCellType.ShowNumberMode mode = HexGcNumberCellType.ShowNumberMode.Dec)
		{
			// Builds one HexGcNumberCellType shared by all cells in the range. Cells whose type is
			// already a GcNumberCellType are skipped, so a second call with another mode or null
			// text leaves them unchanged; SetHexGcNumberShowMode changes the mode of existing
			// cells.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

            HexGcNumberCellType double_cell_type = new HexGcNumberCellType();
            double_cell_type.ShowMode = mode;
            double_cell_type.fpSpread = fpSheet.FpSpread;
            double_cell_type.ClearCollection = true;
            double_cell_type.Fields.IntegerPart.MinDigits = 1;
            double_cell_type.Fields.SignSuffix.NegativePattern = "";
            // null_display, - by default, is the text shown for an empty cell, and the Excel
            // writers export that text for null values.
            double_cell_type.AlternateText.DisplayNull.Text = null_display;
			// F2 sets zero, either minus key switches the sign, and Ctrl+Enter applies the
			// recommended value; the actions are named by strings that the GrapeCity number type
			// understands.
			double_cell_type.ShortcutKeys.AddRange(new ShortcutDictionaryEntry[] {
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.F2, "SetZero"),
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.Subtract, "SwitchSign"),
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.OemMinus, "SwitchSign"),
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Enter, "ApplyRecommendedValue"),
			});

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
                    if (fpSheet.Cells[row, col].CellType is GcNumberCellType) continue;
                    fpSheet.Cells[row, col].CellType = double_cell_type;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
        public static void SetCellType_Double(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, string null_display, int decimal_places = 2)
		{
			// One NumberCellType is shared across the range and overwrites any existing type,
			// unlike SetCellType_UInt64. decimal_places, 2 by default, also picks the export
			// format: 0, 2 and 8 have their own Excel formats, and other counts use two decimals.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			NumberCellType double_cell_type = new NumberCellType();
			double_cell_type.NullDisplay = null_display;
			double_cell_type.NullDisplay = null_display;
			double_cell_type.ShowSeparator = true;
			double_cell_type.DropDownButton = false;
			double_cell_type.DecimalPlaces = decimal_places;
			double_cell_type.EnableSubEditor = false;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].CellType = double_cell_type;
				}
			}
			return;
		}

        /// <summary>
        /// 指定的单元格
        /// </summary>
        /// <param name="cells"></param>
        /// <param name="null_display"></param>
        /// <returns></returns>
        public static void SetCellType_Double(Cell[] cells, string null_display)
        {
            // Array overload with decimals fixed at 2; null entries are skipped, and one type
            // instance is shared by all the cells.
            NumberCellType double_cell_type = new NumberCellType();
            double_cell_type.NullDisplay = null_display;
            double_cell_type.ShowSeparator = true;
            double_cell_type.DropDownButton = false;
            double_cell_type.DecimalPlaces = 2;
            double_cell_type.EnableSubEditor = false;

            foreach (Cell cell in cells)
            {
                if (cell == null)
                    continue;

                cell.CellType = double_cell_type;
            }
            return;
        }

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void SetCellType_Date(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
		{
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			// Null shows as -, values show as a short date with time, and each cell is
			// right-aligned.
			DateTimeCellType date_cell_type = new DateTimeCellType();
			date_cell_type.NullDisplay = "-";
			date_cell_type.DateTimeFormat = DateTimeFormat.ShortDateWithTime;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].CellType = date_cell_type;
					fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
        public static void SetCellType_GeneralNumber(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, string null_display = "-")
		{
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			GeneralCellType double_cell_type = new GeneralCellType();
            // The current culture's NumberFormatInfo is cloned, so the type holds its own writable
            // copy instead of the read-only CurrentInfo.
            System.Globalization.NumberFormatInfo num_fmt_info = (System.Globalization.NumberFormatInfo)System.Globalization.NumberFormatInfo.CurrentInfo.Clone();
            double_cell_type.NumberFormat = num_fmt_info;
			double_cell_type.NullDisplay = null_display;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].CellType = double_cell_type;
					fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void SetCellsHorizontalAlignment(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
		{
			// Right-aligns every cell in the range; SetCellHorizontalAlignment takes the alignment
			// as a parameter instead.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right ;
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static decimal GetTotal(SheetView sheet, int start_row, int start_col, int end_row, int end_col)
		{
			// A reversed or out-of-range end returns 0, which looks the same as a real zero total.
			if (end_row < start_row) return 0;
			if (end_row > sheet.RowCount - 1) return 0;
			if (end_col < start_col) return 0;
			if (end_col > sheet.ColumnCount - 1) return 0;

			decimal total;
			total = 0;
			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					// Convert.ToDecimal maps null to 0 and throws on text that is not a number, so
					// a single n/a cell in the range raises FormatException. Example: 1.5, null
					// and 2 sum to 3.5.
					total += Convert.ToDecimal(sheet.Cells[row, col].Value);
				}
			}
			return total;
		}

		/// <summary>
		/// 根据表格指定行来生成树结构菜单
		/// </summary>
		/// <param name="fpSheet">表格</param>
		/// <param name="start_col">指定起始列</param>
		/// <param name="end_col">指定终止列</param>
		/// <returns>树结构菜单</returns>
		public static TreeView CreateTreeFromFirst2Row(SheetView fpSheet, int start_col, int end_col)
		{
			// Builds a checkable TreeView from header text held in data rows 0 and 1, the layout
			// made by SetFirstTwoRowsAsHead. Each column becomes a top node, tagged with its index
			// and checked when visible; a merged top label becomes a parent whose children come
			// from row 1, one for each spanned column.
			if (fpSheet == null) return null;
			if (fpSheet.RowCount < 1) return null;
			if (end_col < start_col) return null;
			if (end_col > fpSheet.ColumnCount - 1) return null;

			TreeView menu = new TreeView();
			menu.CheckBoxes = true;

			// Every row-0 cell in the range must hold a value, and so must row 1 for each spanned
			// column, because Value.ToString is called on them.
			for (int col = start_col; col <= end_col; col++)
			{
				// 添加第1级菜单
				TreeNode node = menu.Nodes.Add(fpSheet.Cells.Get(0, col).Value.ToString());
				node.Checked = fpSheet.Columns[col].Visible;
				node.Tag = col;
				if (fpSheet.Cells.Get(0, col).ColumnSpan > 1)// 添加第2级菜单
				{
					bool isChecked = false;
					// The inner loop moves col itself across the span, and col-- undoes its last
					// step before the outer increment. Example: col 2 with span 3 adds children 2,
					// 3 and 4, leaves col at 4, and the outer loop goes on at 5.
					int end_col_end = col + fpSheet.Cells.Get(0, col).ColumnSpan - 1;
					for (; col <= end_col_end; col++)
					{
						TreeNode node2 = node.Nodes.Add(fpSheet.Cells.Get(1, col).Value.ToString());
						node2.Checked = fpSheet.Columns[col].Visible;
						node2.Tag = col;
						if (fpSheet.Columns[col].Visible) isChecked = true;
					}
					col--;
					// A parent is checked when at least one of its child columns is visible.
					node.Checked = isChecked;
				}
			}

            return menu;
		}

        /// <summary>
        /// 根据表格指定行来生成树结构菜单
        /// </summary>
        /// <param name="fpSheet">表格</param>
        /// <param name="start_col">指定起始列</param>
        /// <param name="end_col">指定终止列</param>
        /// <returns>树结构菜单</returns>
        public static TreeView CreateTreeFromColumnHead(SheetView fpSheet, int start_col, int end_col)
        {
            // Same tree as CreateTreeFromFirst2Row, but read from the real column header rows
            // built by GenColumns, so header row 1 must exist for merged labels.
            if (fpSheet == null) return null;
            if (end_col < start_col) return null;
            if (end_col > fpSheet.ColumnCount - 1) return null;

            TreeView menu = new TreeView();
            menu.CheckBoxes = true;

            for (int col = start_col; col <= end_col; col++)
            {
                // 添加第1级菜单
                TreeNode node = menu.Nodes.Add(fpSheet.ColumnHeader.Cells.Get(0, col).Value.ToString());
                node.Checked = fpSheet.Columns[col].Visible;
                node.Tag = col;
                if (fpSheet.ColumnHeader.Cells.Get(0, col).ColumnSpan > 1)// 添加第2级菜单
                {
                    bool isChecked = false;
                    int end_col_end = col + fpSheet.ColumnHeader.Cells.Get(0, col).ColumnSpan - 1;
                    for (; col <= end_col_end; col++)
                    {
                        TreeNode node2 = node.Nodes.Add(fpSheet.ColumnHeader.Cells.Get(1, col).Value.ToString());
                        node2.Checked = fpSheet.Columns[col].Visible;
                        node2.Tag = col;
                        if (fpSheet.Columns[col].Visible) isChecked = true;
                    }
                    col--;
                    node.Checked = isChecked;
                }
            }

            return menu;
        }

        /// <summary>
        /// 根据树结构菜单设置表格列揭晓
        /// </summary>
        public static void SetColVisibleByTreeSetting(SheetView fpSheet, TreeView tree)
        {
            // Reverses the tree builders: a top node without children sets its own column's
            // visibility, while for a parent only the children are applied and the parent's check
            // box is ignored. Tags must hold column indexes.
            foreach (TreeNode node1 in tree.Nodes)
            {
                int col = Convert.ToInt32(node1.Tag);
                if (node1.Nodes.Count == 0)
                    fpSheet.Columns[col].Visible = node1.Checked;
                else
                {
                    foreach (TreeNode node2 in node1.Nodes)
                    {
                        col = Convert.ToInt32(node2.Tag);
                        fpSheet.Columns[col].Visible = node2.Checked;
                    }
                }
            }
        }

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void AddEventHandler_Combox(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, EventHandler handler)
		{
			// Subscribes handler to the combo type of each cell in the range that has one; if
			// several cells return the same ComboBoxCellType instance, the handler is added once
			// for each such cell.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					ComboBoxCellType cellType = fpSheet.Cells[row, col].CellType as ComboBoxCellType;
					if (cellType != null)
					{
						cellType.EditorValueChanged += handler;
					}
				}
			}
			return;
		}

		/// <summary>
		/// 指定区域的单元格
		/// </summary>
		/// <param name="fpSheet"></param>
		/// <param name="start_row"></param>
		/// <param name="start_col"></param>
		/// <param name="end_row"></param>
		/// <param name="end_col"></param>
		/// <returns></returns>
		public static void DeleteEventHandler_Combox(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col, EventHandler handler)
		{
			// Unsubscribes once per matching cell, which balances AddEventHandler_Combox over the
			// same range.
			if (end_row < start_row) return;
			if (end_row > fpSheet.RowCount - 1) return;
			if (end_col < start_col) return;
			if (end_col > fpSheet.ColumnCount - 1) return;

			for (int row = start_row; row <= end_row; row++)
			{
				for (int col = start_col; col <= end_col; col++)
				{
					ComboBoxCellType cellType = fpSheet.Cells[row, col].CellType as ComboBoxCellType;
					if (cellType != null)
					{
						cellType.EditorValueChanged -= handler;
					}
				}
			}
			return;
		}
        #endregion

        #region ---------- 表格保存为Excel ---------
        public static bool SaveSheetViewToFile(SheetView fpsheet, string sheet_name, string file_path_name)
        {
            // The writer is chosen by text: any path containing .XLSX, in any case, goes to the
            // XSSF writer, and everything else goes to the legacy XLS writer.
            string file_path_name_u = file_path_name.ToUpper();
            if (file_path_name_u.Contains(".XLSX")) return SaveSheetViewToFile_XLSX(fpsheet, sheet_name, file_path_name);
            else return SaveSheetViewToFile_XLS(fpsheet, sheet_name, file_path_name);
        }

        public static int MaxSaveExcelColumnCounter
        {
            // 256 is the column limit of the legacy .xls format; both writers use it, so the .xlsx
            // export also drops columns from index 256 onward.
            get { return 256; }
        }

        public static bool SaveSheetViewToFile_XLS(SheetView fpsheet, string sheet_name, string file_path_name)
        {
            // Exports in four passes over the same rows and columns: values with formulas, merged
            // regions from spans, styles by type and alignment, then column widths; the workbook
            // is written last. Formula or file-writing errors show a message box and return false.
            NPOI.HSSF.UserModel.HSSFWorkbook wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.HSSF.UserModel.HSSFSheet sheet = wb.CreateSheet(sheet_name) as NPOI.HSSF.UserModel.HSSFSheet;
            NPOI.HSSF.UserModel.HSSFRow row;
            // Six styles are created once and shared by every exported cell, not one per cell.
            NPOI.HSSF.UserModel.HSSFCellStyle centerCellStyle = wb.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
            NPOI.HSSF.UserModel.HSSFCellStyle rightCellStyle = wb.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
            NPOI.HSSF.UserModel.HSSFCellStyle bothCenterCellStyle = wb.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
            NPOI.HSSF.UserModel.HSSFCellStyle integerCellStyle = wb.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
            NPOI.HSSF.UserModel.HSSFCellStyle decimal2CellStyle = wb.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
            NPOI.HSSF.UserModel.HSSFCellStyle decimal8CellStyle = wb.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
            centerCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            rightCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            bothCenterCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            bothCenterCellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            integerCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            decimal2CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            decimal8CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            NPOI.HSSF.UserModel.HSSFDataFormat nfmt1 = wb.CreateDataFormat() as NPOI.HSSF.UserModel.HSSFDataFormat;
            NPOI.HSSF.UserModel.HSSFDataFormat nfmt2 = wb.CreateDataFormat() as NPOI.HSSF.UserModel.HSSFDataFormat;
            // Formats: thousands separators with no decimals for integers and GcNumber cells, and
            // two or eight decimals for NumberCellType cells.
            integerCellStyle.DataFormat = nfmt1.GetFormat("#,##0");
            decimal2CellStyle.DataFormat = nfmt2.GetFormat("#,##0.00");
            decimal8CellStyle.DataFormat = nfmt2.GetFormat("#,##0.00000000");

            int maxExcelColumnCounter = MaxSaveExcelColumnCounter;
            // 填充数值
            for (int i = 0; i < fpsheet.RowCount; i++)
            {
                // Every sheet row gets an Excel row even when it is empty; the style pass depends
                // on this when it calls GetRow.
                row = sheet.CreateRow(i) as NPOI.HSSF.UserModel.HSSFRow;
                for (int j = 0; j < fpsheet.ColumnCount && j < maxExcelColumnCounter; j++)
                {
                    Cell data = fpsheet.Cells.Get(i, j);
                    if (data == null) continue;

                    NPOI.HSSF.UserModel.HSSFCell cell = row.CreateCell(j) as NPOI.HSSF.UserModel.HSSFCell;
                    // Value rules: button cells export -, locked General cells turn empty or n/a
                    // text into -, unlocked General cells export their text or the type's
                    // NullDisplay, numeric types export numbers but keep -, empty and n/a as text,
                    // other typed cells export their text or -, and untyped cells export their
                    // text when it is not empty.
                    if (data.CellType is MultiButtonCellType)
                    {
                        cell.SetCellValue("-");// 暂不赋值按钮
                    }
                    else if (data.CellType is GeneralCellType)// General
                    {
                        if (data.Locked)
                        {
                            if (data.Text == string.Empty || data.Text == "n/a") cell.SetCellValue("-");
                            else cell.SetCellValue(data.Text);
                        }
                        else
                        {
                            GeneralCellType gelltype = data.CellType as GeneralCellType;
                            // An unlocked General cell with empty text and an empty NullDisplay
                            // gets no value, which leaves a blank Excel cell.
                            if (data.Text != string.Empty) cell.SetCellValue(data.Text);
                            else if (gelltype.NullDisplay != string.Empty) cell.SetCellValue(gelltype.NullDisplay);
                        }
                    }
                    else if (data.CellType is NumberCellType)// Number
                    {
                        NumberCellType dlType = data.CellType as NumberCellType;
                        // A null value exports NullDisplay, so an empty ping-count cell from
                        // CreateNumberCellType exports the text 1, its minimum.
                        if (data.Value == null)
                        {
                            if (dlType.NullDisplay == null || dlType.NullDisplay == string.Empty) cell.SetCellValue("");
                            else cell.SetCellValue(dlType.NullDisplay);
                        }
                        else if (data.Value.ToString() == "-" || data.Value.ToString() == "") cell.SetCellValue("-");
                        else if (data.Value.ToString() == "n/a") cell.SetCellValue("n/a");
                        else cell.SetCellValue(Convert.ToDouble(data.Value));
                    }
                    else if (data.CellType is GcNumberCellType)// Number
                    {
                        GcNumberCellType nType = data.CellType as GcNumberCellType;
                        if (data.Value == null)
                        {
                            if (nType.AlternateText.DisplayNull.Text == null || nType.AlternateText.DisplayNull.Text == string.Empty) cell.SetCellValue("");
                            else cell.SetCellValue(nType.AlternateText.DisplayNull.Text);
                        }
                        else if (data.Value.ToString() == "-" || data.Value.ToString() == "") cell.SetCellValue("-");
                        else if (data.Value.ToString() == "n/a") cell.SetCellValue("n/a");
                        else cell.SetCellValue(Convert.ToDouble(data.Value));
                    }
                    else if (data.CellType != null)
                    {
                        if (data.Text == string.Empty || data.Text == "n/a") cell.SetCellValue("-");
                        else cell.SetCellValue(data.Text);
                    }
                    else if (data.Text != string.Empty)
                    {
                        cell.SetCellValue(data.Text);
                    }

                    // A formula replaces the value written above; a formula NPOI cannot parse ends
                    // the export with false before any file is opened.
                    if (data.Formula != string.Empty)
                    {
                        try
                        {
                            cell.SetCellFormula(data.Formula);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                            return false;
                        }
                    }
                }
            }

            // 合并单元格
            for (int i = 0; i < fpsheet.RowCount; i++)
            {
                for (int j = 0; j < fpsheet.ColumnCount && j < maxExcelColumnCounter; j++)
                {
                    Cell data = fpsheet.Cells.Get(i, j);
                    if (data == null) continue;

                    // RowSpan and ColumnSpan become separate regions, one along each axis.
                    // Example: a cell at row 0, column 2 with ColumnSpan 3 gives a region over row
                    // 0, columns 2 to 4.
                    if (data.RowSpan > 1)
                    {
                        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(i, i + data.RowSpan - 1, j, j));
                    }
                    if (data.ColumnSpan > 1)
                    {
                        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(i, i, j, j + data.ColumnSpan - 1));
                    }
                }
            }

            // 单元格字体
            for (int i = 0; i < fpsheet.RowCount; i++)
            {
                row = sheet.GetRow(i) as NPOI.HSSF.UserModel.HSSFRow;
                for (int j = 0; j < fpsheet.ColumnCount && j < maxExcelColumnCounter; j++)
                {
                    Cell data = fpsheet.Cells.Get(i, j);
                    if (data == null) continue;

                    NPOI.HSSF.UserModel.HSSFCell cell = row.GetCell(j) as NPOI.HSSF.UserModel.HSSFCell;
                    // The style is picked by type first, then by alignment; left-aligned or
                    // default cells keep the workbook's default style. Decimal counts other than
                    // 0, 2 or 8 fall back to two decimals.
                    if (data.CellType != null || data.Text != string.Empty)
                    {
                        if (data.CellType is NumberCellType)
                        {
                            // Number
                            NumberCellType numType = data.CellType as NumberCellType;
                            if (numType.DecimalPlaces == 0) cell.CellStyle = integerCellStyle;// integer
                            else if (numType.DecimalPlaces == 2) cell.CellStyle = decimal2CellStyle;// Decimal 2
                            else if (numType.DecimalPlaces == 8) cell.CellStyle = decimal8CellStyle;// Decimal 8
                            else cell.CellStyle = decimal2CellStyle;
                        }
                        else if (data.CellType is GcNumberCellType)
                        {
                            // HexGcNumberCellType
                            cell.CellStyle = integerCellStyle;
                        }
                        else if (data.HorizontalAlignment == CellHorizontalAlignment.Center && data.VerticalAlignment == CellVerticalAlignment.Center)
                        {
                            cell.CellStyle = bothCenterCellStyle;// Horizontal center, vertical center
                        }
                        else if (data.HorizontalAlignment == CellHorizontalAlignment.Center)
                        {
                            cell.CellStyle = centerCellStyle;// Horizontal center, vertical top
                        }
                        else if (data.HorizontalAlignment == CellHorizontalAlignment.Right)
                        {
                            cell.CellStyle = rightCellStyle;// Right, vertical top
                        }
                    }
                }
            }
            
            // Column width
            for (int i = 0; i < fpsheet.ColumnCount && i < maxExcelColumnCounter; i++)
            {
                Column data = fpsheet.Columns.Get(i);
                if (data == null) continue;
                // The width is divided by 5, truncated, and multiplied by 200 to give the NPOI
                // width in 1/256 of a character. Example: width 100 gives 20 × 200 = 4000, and 102
                // also gives 4000.
                sheet.SetColumnWidth(i, (int)(data.Width / 5) * 200);
            }

            // Save file
            using (MemoryStream ms = new MemoryStream())
            {
                // The workbook is serialized into a MemoryStream and then copied into the file;
                // FileMode.Create truncates an existing file of that name.
                try
                {
                    // Opening the file is inside the try, so a bad path or denied access is
                    // reported by a message box and false instead of being thrown.
                    using (FileStream stm = new FileStream(file_path_name, FileMode.Create, FileAccess.Write))
                    {
                        wb.Write(ms);
                        ms.Flush();
                        ms.Position = 0;

                        byte[] buf = ms.ToArray();
                        stm.Write(buf, 0, buf.Length);
                        stm.Flush();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return false;
                }
            }

            return true;
        }

        public static bool SaveSheetViewToFile_XLSX(SheetView fpsheet, string sheet_name, string file_path_name)
        {
            // Same passes and value rules as the XLS writer, using XSSF types; the main difference
            // is the final write, which goes straight into the file stream.
            NPOI.XSSF.UserModel.XSSFWorkbook wb = new NPOI.XSSF.UserModel.XSSFWorkbook();
            NPOI.XSSF.UserModel.XSSFSheet sheet = wb.CreateSheet(sheet_name) as NPOI.XSSF.UserModel.XSSFSheet;
            NPOI.XSSF.UserModel.XSSFRow row;
            NPOI.XSSF.UserModel.XSSFCellStyle centerCellStyle = wb.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
            NPOI.XSSF.UserModel.XSSFCellStyle rightCellStyle = wb.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
            NPOI.XSSF.UserModel.XSSFCellStyle bothCenterCellStyle = wb.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
            NPOI.XSSF.UserModel.XSSFCellStyle integerCellStyle = wb.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
            NPOI.XSSF.UserModel.XSSFCellStyle decimal2CellStyle = wb.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
            NPOI.XSSF.UserModel.XSSFCellStyle decimal8CellStyle = wb.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
            centerCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            rightCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            bothCenterCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            bothCenterCellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            integerCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            decimal2CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            decimal8CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            NPOI.XSSF.UserModel.XSSFDataFormat nfmt1 = wb.CreateDataFormat() as NPOI.XSSF.UserModel.XSSFDataFormat;
            NPOI.XSSF.UserModel.XSSFDataFormat nfmt2 = wb.CreateDataFormat() as NPOI.XSSF.UserModel.XSSFDataFormat;
            integerCellStyle.DataFormat = nfmt1.GetFormat("#,##0");
            decimal2CellStyle.DataFormat = nfmt2.GetFormat("#,##0.00");
            decimal8CellStyle.DataFormat = nfmt2.GetFormat("#,##0.00000000");

            int maxExcelColumnCounter = MaxSaveExcelColumnCounter;
            // 填充数值
            for (int i = 0; i < fpsheet.RowCount; i++)
            {
                // As in the XLS writer, each sheet row gets an Excel row so the later GetRow calls
                // find it.
                row = sheet.CreateRow(i) as NPOI.XSSF.UserModel.XSSFRow;
                for (int j = 0; j < fpsheet.ColumnCount && j < maxExcelColumnCounter; j++)
                {
                    Cell data = fpsheet.Cells.Get(i, j);
                    if (data == null) continue;

                    NPOI.XSSF.UserModel.XSSFCell cell = row.CreateCell(j) as NPOI.XSSF.UserModel.XSSFCell;
                    // Same value mapping as the XLS writer; keep the two in step when changing
                    // either one.
                    if (data.CellType is MultiButtonCellType)
                    {
                        cell.SetCellValue("-");// 暂不赋值按钮
                    }
                    else if (data.CellType is GeneralCellType)// General
                    {
                        if (data.Locked)
                        {
                            if (data.Text == string.Empty || data.Text == "n/a") cell.SetCellValue("-"); 
                            else cell.SetCellValue(data.Text);
                        }
                        else
                        {
                            GeneralCellType gelltype = data.CellType as GeneralCellType;
                            if (data.Text != string.Empty) cell.SetCellValue(data.Text);
                            else if (gelltype.NullDisplay != string.Empty) cell.SetCellValue(gelltype.NullDisplay);
                        }
                    }
                    else if (data.CellType is NumberCellType)// Number
                    {
                        NumberCellType dlType = data.CellType as NumberCellType;
                        if (data.Value == null)
                        {
                            if (dlType.NullDisplay == null || dlType.NullDisplay == string.Empty) cell.SetCellValue("");
                            else cell.SetCellValue(dlType.NullDisplay);
                        }
                        else if (data.Value.ToString() == "-" || data.Value.ToString() == "") cell.SetCellValue("-");
                        else if (data.Value.ToString() == "n/a") cell.SetCellValue("n/a");
                        else cell.SetCellValue(Convert.ToDouble(data.Value));
                    }
                    else if (data.CellType is GcNumberCellType)// Number
                    {
                        GcNumberCellType nType = data.CellType as GcNumberCellType;
                        if (data.Value == null)
                        {
                            if (nType.AlternateText.DisplayNull.Text == null || nType.AlternateText.DisplayNull.Text == string.Empty) cell.SetCellValue("");
                            else cell.SetCellValue(nType.AlternateText.DisplayNull.Text);
                        }
                        else if (data.Value.ToString() == "-" || data.Value.ToString() == "") cell.SetCellValue("-");
                        else if (data.Value.ToString() == "n/a") cell.SetCellValue("n/a");
                        else cell.SetCellValue(Convert.ToDouble(data.Value));
                    }
                    else if (data.CellType != null)
                    {
                        if (data.Text == string.Empty || data.Text == "n/a") cell.SetCellValue("-");
                        else cell.SetCellValue(data.Text);
                    }
                    else if (data.Text != string.Empty)
                    {
                        cell.SetCellValue(data.Text);
                    }

                    // A formula that fails to parse ends the export with false before the file is
                    // created.
                    if (data.Formula != string.Empty)
                    {
                        try
                        {
                            cell.SetCellFormula(data.Formula);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                            return false;
                        }
                    }
                }
            }

            // 合并单元格
            for (int i = 0; i < fpsheet.RowCount; i++)
            {
                for (int j = 0; j < fpsheet.ColumnCount && j < maxExcelColumnCounter; j++)
                {
                    Cell data = fpsheet.Cells.Get(i, j);
                    if (data == null) continue;

                    // Merged regions follow the same one-region-per-axis rule as the XLS writer.
                    if (data.RowSpan > 1)
                    {
                        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(i, i + data.RowSpan - 1, j, j));
                    }
                    if (data.ColumnSpan > 1)
                    {
                        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(i, i, j, j + data.ColumnSpan - 1));
                    }
                }
            }

            // 单元格字体
            for (int i = 0; i < fpsheet.RowCount; i++)
            {
                row = sheet.GetRow(i) as NPOI.XSSF.UserModel.XSSFRow;
                for (int j = 0; j < fpsheet.ColumnCount && j < maxExcelColumnCounter; j++)
                {
                    Cell data = fpsheet.Cells.Get(i, j);
                    if (data == null) continue;

                    NPOI.XSSF.UserModel.XSSFCell cell = row.GetCell(j) as NPOI.XSSF.UserModel.XSSFCell;
                    // Style choice matches the XLS writer, including the two-decimal fallback.
                    if (data.CellType != null || data.Text != string.Empty)
                    {
                        if (data.CellType is NumberCellType)
                        {
                            // Number
                            NumberCellType numType = data.CellType as NumberCellType;
                            if (numType.DecimalPlaces == 0) cell.CellStyle = integerCellStyle;// integer
                            else if (numType.DecimalPlaces == 2) cell.CellStyle = decimal2CellStyle;// Decimal 2
                            else if (numType.DecimalPlaces == 8) cell.CellStyle = decimal8CellStyle;// Decimal 8
                            else cell.CellStyle = decimal2CellStyle;
                        }
                        else if (data.CellType is GcNumberCellType)
                        {
                            // HexGcNumberCellType
                            cell.CellStyle = integerCellStyle;
                        }
                        else if (data.HorizontalAlignment == CellHorizontalAlignment.Center && data.VerticalAlignment == CellVerticalAlignment.Center)
                        {
                            cell.CellStyle = bothCenterCellStyle;// Horizontal center, vertical center
                        }
                        else if (data.HorizontalAlignment == CellHorizontalAlignment.Center)
                        {
                            cell.CellStyle = centerCellStyle;// Horizontal center, vertical top
                        }
                        else if (data.HorizontalAlignment == CellHorizontalAlignment.Right)
                        {
                            cell.CellStyle = rightCellStyle;// Right, vertical top
                        }
                    }
                }
            }

            // Column width
            for (int i = 0; i < fpsheet.ColumnCount && i < maxExcelColumnCounter; i++)
            {
                Column data = fpsheet.Columns.Get(i);
                if (data == null) continue;
                // Same width conversion as the XLS writer: width/5, truncated, times 200.
                sheet.SetColumnWidth(i, (int)(data.Width / 5) * 200);
            }

            // Save file
            using (FileStream stm = new FileStream(file_path_name, FileMode.Create, FileAccess.Write))
            {
                // Here the FileStream is opened outside this try, so an error opening the file,
                // such as a bad path or denied access, is not caught and reaches the caller;
                // errors while writing still return false.
                try
                {
                    wb.Write(stm);
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return false;
                }
            }

            return true;
        }
        #endregion
        #endregion

        #region **************************** 表格数据转换成CellType格式 ****************************
        public static ICellType CreateNullCellType()
        {
            // Code 0: returns null, so a column or row built with it keeps no type of its own.
            return null;
        }
        /// <summary>
        /// MAC地址类型
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateMACCellType()
        {
            // Six dash-separated pairs of hex digits; MaskChar fills untyped positions with 0, and
            // an empty cell shows the NullDisplay pattern.
            MaskCellType MACAddressCellType = new MaskCellType();
            MACAddressCellType.Mask = "HH-HH-HH-HH-HH-HH";
            MACAddressCellType.MaskChar = '0';
            MACAddressCellType.NullDisplay = "00-00-00-00-00-00";

            return MACAddressCellType;
        }

        /// <summary>
        /// IPv4地址类型
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateIPv4CellType()
        {
            // Unlike the mask types, this one checks the whole entry against the pattern; the
            // range of each octet is enforced by the alternatives in the expression.
            RegularExpressionCellType IPAddressCellType = new RegularExpressionCellType();
            IPAddressCellType.RegularExpression = @"^((25[0-5]|2[0-4]\d|[01]?\d\d?)\.){3}(25[0-5]|2[0-4]\d|[01]?\d\d?)$";
            IPAddressCellType.NullDisplay = "0.0.0.0";

            return IPAddressCellType;
        }

        /// <summary>
        /// IPv6地址类型
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateIPv6CellType()
        {
            // The mask fixes eight groups of four hex digits, so an address must be typed in full,
            // without :: shortening.
            MaskCellType IPAddressCellType = new MaskCellType();
            IPAddressCellType.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            IPAddressCellType.MaskChar = '0';
            IPAddressCellType.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";

            return IPAddressCellType;
        }

        /// <summary>
        /// 复选框
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateCheckBoxCellType()
        {
            // Code 16; GetColType gives this code a bool column, and IsColCheckBoxType looks for
            // this type at column level.
            CheckBoxCellType checkboxType = new CheckBoxCellType();
            return checkboxType;
        }

        public static ICellType CreateDateTimeCellType()
        {
            // Code 15: an empty cell shows n/a as display text only. The value stays null, so the
            // n/a test in IsCellEditable does not block it; SetCellType_Date shows - instead.
            DateTimeCellType datetimeType = new DateTimeCellType();
            datetimeType.NullDisplay = "n/a";
            datetimeType.DateTimeFormat = DateTimeFormat.ShortDateWithTime;
            return datetimeType;
        }

        public static ICellType CreatecolorPickerCellType()
        {
            // Code 17: a standard colour picker with full open allowed, and all sixteen custom
            // colour slots filled with one and the same value.
            ColorPickerCellType colorpicker = new ColorPickerCellType();
            colorpicker.AllowFullOpen = true;
            colorpicker.AnyColor = false;
            colorpicker.Caption = "Team Color";
            colorpicker.CustomColors = new int[] { 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215 };
            colorpicker.DropDown = false;
            colorpicker.FullOpen = false;
            colorpicker.SolidColorOnly = false;
            colorpicker.Style = ColorPickerStyle.Standard;
            colorpicker.UnknownText = "";
            colorpicker.UnknownTextStyle = UnknownTextStyle.Standard;
            return colorpicker;
        }

        /// <summary>
        /// 单字节HEX输入
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateMaskCellType_OneByteHex()
        {
            // Code 7: two hex digits, with unset positions filled with 0.
            MaskCellType OneByteHexType = new MaskCellType();
            OneByteHexType.Mask = "HH";
            OneByteHexType.MaskChar = '0';
            OneByteHexType.NullDisplay = "00";

            return OneByteHexType;
        }

        public static ICellType CreateCellType_Animate()
        {
            AnimateCellType animType = new AnimateCellType();
            return animType;
        }

        public static ICellType CreateCellType_GifPicture()
        {
            GifPictureCellType gifPictureType = new GifPictureCellType();
            return gifPictureType;
        }

        public static ICellType CreateCellType_PingState()
        {
            PingStateCellType pingStateType = new PingStateCellType();
            return pingStateType;
        }

        /// <summary>
        /// Code 18: a drop-down tree cell, created empty.
        /// </summary>
        public static ICellType CreateTreeViewCellType()
        {
            TreeViewCellType treeview = new TreeViewCellType();
            return treeview;
        }

        #region ---------- 一般单元格 ----------
        public static ICellType CreateGeneral()
        {
            GeneralCellType generalType = new GeneralCellType();
            return generalType;
        }

        /// <summary>
        /// Code 12: read-only General type; IsCellEditable treats it as not editable at cell, row
        /// or column level.
        /// </summary>
        public static ICellType CreateGeneral_Readonly()
        {
            GeneralCellType generalType = new GeneralCellType();
            generalType.ReadOnly = true;
            return generalType;
        }

        /// <summary>
        /// Codes 13 and 14 produce the same read-only type as code 12; their grey background or
        /// grey text is added by GenColumns and GenRows, not here.
        /// </summary>
        public static ICellType CreateGeneral_GrayBackReadonly()
        {
			GeneralCellType generalType = new GeneralCellType();
            generalType.ReadOnly = true;
            return generalType;
        }

        public static ICellType CreateGeneral_GrayTextReadonly()
        {
			GeneralCellType generalType = new GeneralCellType();
            generalType.ReadOnly = true;
            return generalType;
        }
        #endregion

        #region ---------- 按钮单元格 ----------
        /// <summary>
        /// Codes 19 to 23: plain button types with fixed English captions, not passed through
        /// LanguageManage.L as the image button texts are.
        /// </summary>
        public static ICellType CreateButton_General()
        {
            ButtonCellType buttonType = new ButtonCellType();
            return buttonType;
        }

        public static ICellType CreateButton_Apply()
        {
            ButtonCellType buttonType = new ButtonCellType();
            buttonType.Text = "Apply";
            return buttonType;
        }

        public static ICellType CreateButton_Edit()
        {
            ButtonCellType buttonType = new ButtonCellType();
            buttonType.Text = "Edit";
            return buttonType;
        }

        public static ICellType CreateButton_3Point()
        {
            ButtonCellType buttonType = new ButtonCellType();
            buttonType.Text = "...";
            return buttonType;
        }

        public static ICellType CreateButton_Ping()
        {
            ButtonCellType buttonType = new ButtonCellType();
            buttonType.Text = "Ping";
            return buttonType;
        }
        #endregion

        #region ---------- 按钮图片单元格 ----------
        /// <summary>
        /// Code 24: three image buttons added in the order stop, start, pause, each with a normal
        /// and a grey image and text from LanguageManage.L.
        /// </summary>
        public static ICellType CreateMulButton_Tx()
        {
            MultiButtonCellType mbColType = new MultiButtonCellType();
            mbColType.AddButton(Resources.testing_stop_16, Resources.testing_stop_16_g, LanguageManage.L("Stop Transmit"));
            mbColType.AddButton(Resources.testing_start_16, Resources.testing_start_16_g, LanguageManage.L("Start Transmit"));
            mbColType.AddButton(Resources.testing_pause_16, Resources.testing_pause_16_g, LanguageManage.L("Pause or Resume Transmit"));
            mbColType.ButtonType = MultiButtonCellType.ButtonPos.Cell;
            return mbColType;
        }

        /// <summary>
        /// Code 25: stop, then start. GetColType has no case for 25 and falls back to string.
        /// </summary>
        public static ICellType CreateMulButton_StartStop()
        {
            MultiButtonCellType mbColType = new MultiButtonCellType();
            mbColType.AddButton(Resources.testing_stop_16, Resources.testing_stop_16_g, LanguageManage.L("Stop"));
            mbColType.AddButton(Resources.testing_start_16, Resources.testing_start_16_g, LanguageManage.L("Start"));
            mbColType.ButtonType = MultiButtonCellType.ButtonPos.Cell;
            return mbColType;
        }

        public static ICellType CreateMulButton_Cap()
        {
            MultiButtonCellType mbColType = new MultiButtonCellType();
            mbColType.AddButton(Resources.testing_stop_16, Resources.testing_stop_16_g, LanguageManage.L("Stop Capture"));
            mbColType.AddButton(Resources.testing_start_16, Resources.testing_start_16_g, LanguageManage.L("Start Capture"));
            mbColType.ButtonType = MultiButtonCellType.ButtonPos.Cell;
            return mbColType;
        }

        /// <summary>
        /// Code 27: one ping button; SetCellType_MulButtonType_Ping locks the cells that use it.
        /// </summary>
        public static ICellType CreateMulButton_Ping()
        {
            MultiButtonCellType mbColType = new MultiButtonCellType();
            mbColType.AddButton(Resources.ping, Resources.ping_grey, LanguageManage.L("Execute Ping"));
            mbColType.ButtonType = MultiButtonCellType.ButtonPos.Cell;
            return mbColType;
        }

        /// <summary>
        /// Code 28: the get button uses the same image for both states, while the set button has a
        /// grey variant.
        /// </summary>
        public static ICellType CreateMulButton_GetDutMac()
        {
            MultiButtonCellType mbColType = new MultiButtonCellType();
            mbColType.AddButton(Resources.get_dut_mac, Resources.get_dut_mac, LanguageManage.L("Get DUT MAC"));
            mbColType.AddButton(Resources.set_dut_mac, Resources.set_dut_mac_grey, LanguageManage.L("Set to Stream"));
            mbColType.ButtonType = MultiButtonCellType.ButtonPos.Cell;
            return mbColType;
        }

        public static ICellType CreateMulButton_DHCPServer()
        {
            MultiButtonCellType mbColType = new MultiButtonCellType();
            mbColType.AddButton(Resources.clear, Resources.clear_grey, LanguageManage.L("Revoke Client IP"));
            mbColType.AddButton(Resources.testing_start_16, Resources.testing_start_16_g, LanguageManage.L("Start DHCP"));
            mbColType.AddButton(Resources.testing_stop_16, Resources.testing_stop_16_g, LanguageManage.L("Stop DHCP"));
            mbColType.ButtonType = MultiButtonCellType.ButtonPos.Cell;
            return mbColType;
        }

        public static ICellType CreateMulButton_DHCPClient()
        {
            MultiButtonCellType mbColType = new MultiButtonCellType();
            mbColType.AddButton(Resources.clear, Resources.clear_grey, LanguageManage.L("Release Client IP"));
            mbColType.AddButton(Resources.testing_start_16, Resources.testing_start_16_g, LanguageManage.L("Request IP"));
            mbColType.ButtonType = MultiButtonCellType.ButtonPos.Cell;
            return mbColType;
        }

        /// <summary>
        /// Code 31: created empty; SetCellType_MulImageType_GroupID supplies GroupIDCount and the
        /// handler.
        /// </summary>
        public static ICellType CreateMulImage_GroupID()
        {
            GroupIDSelectCellType mbImageType = new GroupIDSelectCellType();
            return mbImageType;
        }
        #endregion

        #region ---------- 文本框类型 ----------
        /// <summary>
        /// Code 32: free text of up to 30 characters.
        /// </summary>
        public static ICellType CreateTextbox_Alias()
        {
            TextCellType textType = new TextCellType();
            textType.MaxLength = 30;
            return textType;
        }

        /// <summary>
        /// Codes 33 and 34 build identical read-only text types.
        /// </summary>
        public static ICellType CreateTextbox_Readonly()
        {
            TextCellType textType = new TextCellType();
            textType.ReadOnly = true;
            return textType;
        }

        public static ICellType CreateTextbox_HVRange()
        {
            TextCellType textType = new TextCellType();
            textType.ReadOnly = true;
            return textType;
        }
        #endregion

        #region ---------- 数值类型 ---------
        public static ICellType CreateNumberCellType(bool isDouble, double min, double max, int DecimalPlaces)
        {
            // Shared builder for the numeric codes: the type gets the decimal places and min/max
            // bounds, and an empty cell shows the minimum as text. Example: min 0 shows 0, min 1
            // shows 1, and min 0.00001 shows 1E-05 from double.ToString.
            NumberCellType numType = new NumberCellType();
            numType.DecimalPlaces = DecimalPlaces;
            numType.MaximumValue = max;
            numType.MinimumValue = min;
            // NullDisplay is display text only; the value stays null, and the Excel writers export
            // this text for empty cells.
            numType.NullDisplay = min.ToString();
            numType.EnableSubEditor = false;

            return numType;
        }

        public static ICellType CreateNumberCellType_General()
        {
            // Code 61: General type with a writable copy of the current culture's number format.
            GeneralCellType generalType = new GeneralCellType();
            System.Globalization.NumberFormatInfo num_fmt_info = (System.Globalization.NumberFormatInfo)System.Globalization.NumberFormatInfo.CurrentInfo.Clone();
            generalType.NumberFormat = num_fmt_info;

            return generalType;
        }

        public static ICellType CreateNumberCellType_UInt32()
        {
            // Code 62: whole numbers from 0, with up to ten digits.
            return CreateNumberCellType(false, 0, 9999999999, 0);
        }

        public static ICellType CreateNumberCellType_UInt64()
        {
            // Code 63: GrapeCity number type with an empty null display and the same shortcut keys
            // as SetCellType_UInt64, but without a show mode.
            GcNumberCellType double_cell_type = new GcNumberCellType();
            double_cell_type.ClearCollection = true;
            double_cell_type.Fields.IntegerPart.MinDigits = 1;
            double_cell_type.Fields.SignSuffix.NegativePattern = "";
            double_cell_type.AlternateText.DisplayNull.Text = "";
            double_cell_type.ShortcutKeys.AddRange(new ShortcutDictionaryEntry[] {
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.F2, "SetZero"),
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.Subtract, "SwitchSign"),
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.OemMinus, "SwitchSign"),
				new ShortcutDictionaryEntry(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Enter, "ApplyRecommendedValue"),
			});

            return double_cell_type;
        }

        public static ICellType CreateNumberCellType_Int32()
        {
            // Code 64: the full Int32 range, so an empty cell shows Int32.MinValue as its null
            // text.
            return CreateNumberCellType(false, Int32.MinValue, Int32.MaxValue, 0);
        }

        public static ICellType CreateNumberCellType_Double()
        {
            // Code 65: 0.00001 to 99999999 with three decimals, which the export maps to the
            // two-decimal format.
            return CreateNumberCellType(true, 0.00001, 99999999, 3);
        }

        public static ICellType CreateNumberCellType_LineRate()
        {
            // Code 66: 0.01 to 10000 with two decimals, exported with the two-decimal Excel
            // format.
            return CreateNumberCellType(true, 0.01, 10000, 2);
        }

        public static ICellType CreateNumberCellType_PacketLength()
        {
            // Codes 67 and 68: whole numbers 0 to 99999 and 0 to 9999.
            return CreateNumberCellType(false, 0, 99999, 0);
        }

        public static ICellType CreateNumberCellType_PacketStepLength()
        {
            return CreateNumberCellType(false, 0, 9999, 0);
        }

        public static ICellType CreateNumberCellType_NetmaskIPv4()
        {
            // Codes 69 and 70 also back the IPv4 and IPv6 netmask setters, with ranges 0 to 99 and
            // 0 to 999.
            return CreateNumberCellType(false, 0, 99, 0);
        }

        public static ICellType CreateNumberCellType_NetmaskIPv6()
        {
            return CreateNumberCellType(false, 0, 999, 0);
        }

        public static ICellType CreateNumberCellType_VID()
        {
            // Codes 71 to 75 are whole-number ranges; code 74 starts at 1, so its empty cells show
            // 1.
            return CreateNumberCellType(false, 0, 9999, 0);
        }

        public static ICellType CreateNumberCellType_GAPBit()
        {
            return CreateNumberCellType(false, 0, 9999999999, 0);
        }

        public static ICellType CreateNumberCellType_GAPByte()
        {
            return CreateNumberCellType(false, 0, 999999999, 0);
        }

        public static ICellType CreateNumberCellType_BurstCnt()
        {
            return CreateNumberCellType(false, 1, 9999999999, 0);
        }

        public static ICellType CreateNumberCellType_XID()
        {
            return CreateNumberCellType(false, 0, 99999, 0);
        }

        public static ICellType CreateNumberCellType_TcpUdpPort()
        {
            // Code 76: 0 to 65535, the full 16-bit range, matching the ushort column that
            // GetColType gives it.
            return CreateNumberCellType(false, 0, 65535, 0);
        }

        public static ICellType CreateNumberCellType_DHCPTimeout()
        {
            // Code 77: 3 to 200, so an empty cell shows 3.
            return CreateNumberCellType(false, 3, 200, 0);
        }

        public static ICellType CreateNumberCellType_TxPacketsNum()
        {
            // Code 78: 1 to 999999999999999, a 15-digit bound.
            return CreateNumberCellType(false, 1, 999999999999999, 0);
        }

        public static ICellType CreateNumberCellType_TxTime()
        {
            return CreateNumberCellType(false, 1, 9999999, 0);
        }

        public static ICellType CreateNumberCellType_Utilization()
        {
            // Code 80: 0.01 to 100 with two decimals.
            return CreateNumberCellType(false, 0.01, 100, 2);
        }

        public static ICellType CreateNumberCellType_PPS()
        { 
            return CreateNumberCellType(false, 1, 99999999, 0);
        }

        public static ICellType CreateNumberCellType_PingCount()
        {
            // Codes 82 to 84 share the range 1 to 999999999 with no decimals.
            return CreateNumberCellType(false, 1, 999999999, 0);
        }

        public static ICellType CreateNumberCellType_PingTimeout()
        {
            return CreateNumberCellType(false, 1, 999999999, 0);
        }

        public static ICellType CreateNumberCellType_PingInterval()
        {
            return CreateNumberCellType(false, 1, 999999999, 0);
        }
        #endregion

        #region ---------- 下拉组合框类型 ----------
        public static ICellType CreateComboBoxCellType(string[] Items, bool Editable = false, EditorValue editorvalue = EditorValue.Index)
        {
            // EditorValue decides what the cell stores: Index stores the chosen position, ItemData
            // the item data, String the text. The right-aligned button and the resizable drop-down
            // are fixed.
            ComboBoxCellType cbType = new ComboBoxCellType();
            cbType.ButtonAlign = ButtonAlign.Right;
            cbType.EditorValue = editorvalue;
            if (Items != null && Items.Length != 0)
                cbType.Items = Items;
            cbType.Editable = Editable;
            cbType.DropDownOptions = DropDownOptions.AllowResizing;
            // In ItemData mode the item data are the display strings themselves, so the stored
            // values are whatever LanguageManage.L returned for them.
            if (editorvalue == EditorValue.ItemData && Items != null && Items.Length != 0)
                cbType.ItemData = Items;
            // The drop-down shows at least 10 rows, or every item when there are more. Example: 13
            // payload items give MaxDrop 13, and 3 items give 10.
            if (Items != null && Items.Length != 0)
                cbType.MaxDrop = Math.Max(10, Items.Length);
            else
                cbType.MaxDrop = 10;

            return cbType;
        }

        public static ICellType CreateComboBoxCellType_Empty()
        {
            // Code 35: no items, MaxDrop 10, stores the index.
            return CreateComboBoxCellType(null);
        }

        /// <summary>
        /// Offset
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_TxOffset()
        {
            string[] strs = new string[] {
                LanguageManage.L("45 Bytes"),
                LanguageManage.L("49 Bytes"),
                LanguageManage.L("65 Bytes"),
            };

            // Code 36: ItemData mode, so the cell stores the localized text of the chosen entry.
            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// check Offset
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_RxOffset()
        {
            // Code 37: the first entry selects automatic detection and the rest are fixed sizes,
            // all stored as text in ItemData mode.
            string[] strs = new string[] {
                LanguageManage.L("Auto Check"),// Detect Offset
                LanguageManage.L("41 Bytes"),
                LanguageManage.L("45 Bytes"),
                LanguageManage.L("49 Bytes"),
                LanguageManage.L("53 Bytes"),
                LanguageManage.L("57 Bytes"),
                LanguageManage.L("61 Bytes"),
                LanguageManage.L("65 Bytes"),
                LanguageManage.L("69 Bytes")
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// PPM 偏移配置
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_PPM()
        {
            string[] strs = new string[] {
                LanguageManage.L("-1.875 ppm"),
                LanguageManage.L("- 3.75 ppm"),
                LanguageManage.L(""),
                LanguageManage.L(""),
                LanguageManage.L(""),
                LanguageManage.L(""),
                LanguageManage.L(""),
                LanguageManage.L("- 120 ppm"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// Elong Gap 发送ppm配置
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_ElongGapPPM()
        {
            // Code 38: fixed literal strings, stored as an index from 0 to 7.
            string[] strs = new string[] {
                "-1.875 ppm",
                "-3.75 ppm",
                "-7.5 ppm",
                "-15 ppm",
                "-30 ppm",
                "-50 ppm",
                "-60 ppm",
                "-120 ppm"
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

	
        /// <summary>
        /// VLAN Type
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_VLANType()
        {
            // Code 39: stored as an index from 0 to 2.
            string[] strs = new string[] {
                LanguageManage.L("Disable"),
                LanguageManage.L("VLAN"),
                LanguageManage.L("Q-in-Q"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

         /// <summary>
        /// Packet length
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_PacketLength()
        {
            // Code 41: editable and in String mode, so the cell holds either a typed value or the
            // chosen item text; GetColType gives it a string column.
            string[] strs = new string[] {
                "60",
                "1514",
                LanguageManage.L("Random"),
                LanguageManage.L("Increase"),
                LanguageManage.L("Decrease"),
                LanguageManage.L("Step"),
                LanguageManage.L("IMIX"),
            };

            return CreateComboBoxCellType(strs, true, EditorValue.String);
        }

        /// <summary>
        /// Packet length Step
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_PacketLengthStep()
        {
            // Code 40: the digits 2 to 8 shown in the list are stored as indexes 0 to 6, offset by
            // 2.
            string[] strs = new string[] {
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// Payload
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_Payload()
        {
            // Code 42: thirteen entries in ItemData mode, so MaxDrop becomes 13.
            string[] strs = new string[] {
                LanguageManage.L("All 0"),
                LanguageManage.L("Increase"),
                LanguageManage.L("Decrease"),
                LanguageManage.L("Word Increase"),
                LanguageManage.L("Word Decrease"),
                LanguageManage.L("55AA"),
                LanguageManage.L("AA55"),
                LanguageManage.L("8'0 8'1"),
                LanguageManage.L("16'0 16'1"),
                LanguageManage.L("32'0 32'1"),
                LanguageManage.L("64'0 64'1"),
                LanguageManage.L("Random"),
                LanguageManage.L("All 1"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// ErrorGen
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_ErrorGen()
        {
            // Code 43: five entries, stored as their localized text.
            string[] strs = new string[] {
                LanguageManage.L("No Error"),
                LanguageManage.L("CRC Error"),
                LanguageManage.L("Dribble Bits"),
                LanguageManage.L("Alignment Error"),
                LanguageManage.L("IP Checksum Error"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// speed Mode
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_SpeedMode()
        {
            string[] strs = new string[] {
                LanguageManage.L("Auto Negotiation Mode"),
                LanguageManage.L("Manual Speed Mode"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

		/// <summary>
        /// Speed Force
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_SpeedForce()
        {
            string[] strs = new string[] {
				LanguageManage.L("Force 10M Half"),
				LanguageManage.L("Force 10M Full"),
				LanguageManage.L("Force 100M Half"),
				LanguageManage.L("Force 100M Full"),
                LanguageManage.L("Force 1000M Full"),
				LanguageManage.L("Force 10G Full"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// LinkMode
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_LinkUpDown()
        {
            // Code 46: index 0 for down and 1 for up.
            string[] strs = new string[] {
                LanguageManage.L("Link Down"),
                LanguageManage.L("Link Up"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// MDI/MDIX
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_Mdix()
        {
            string[] strs = new string[] {
                LanguageManage.L("Auto MDIX"),
                LanguageManage.L("Force MDI-II"),
                LanguageManage.L("Force MDI-X"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// FiberCopper
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_FiberCopper()
        {
            string[] strs = new string[] {
                LanguageManage.L("Fiber Mode"),
                LanguageManage.L("Copper Mode"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// MasterSlave
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_MasterSlave()
        {
            string[] strs = new string[] {
                LanguageManage.L("Auto Detect"),
                LanguageManage.L("Master"),
                LanguageManage.L("Slave"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        /// <summary>
        /// DhcpConnType
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_DHCPConnType()
        {
            string[] strs = new string[] {
                LanguageManage.L("DHCP"),
                LanguageManage.L("Static IP"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// OnOrOff
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_OnOff()
        {
            string[] strs = new string[] {
                LanguageManage.L("On"),
                LanguageManage.L("Off"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// User priority --Vlan1 QinQ1
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_UserPriority()
        {
            // Code 52: index mode, and each stored index equals the digit shown.
            string[] strs = new string[] {
                "0",
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// CFI --Vlan1 QinQ1
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_CFI()
        {
            string[] strs = new string[] {
                LanguageManage.L("Reset"),
                LanguageManage.L("Set"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// TxRateCtrl
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_TxRateCtrl()
        {
            string[] strs = new string[] {
                LanguageManage.L("Auto Generate Tx Rate"),
                LanguageManage.L("Manual Input Rate"),
                LanguageManage.L("Capped Balance Tx Rate"),
                LanguageManage.L("Cluster Balance Tx Rate"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        /// <summary>
        /// TxStreamLoopTime
        /// </summary>
        /// <returns></returns>
        public static ICellType CreateComboBoxCellType_TxStreamLoopTime()
        {
            // Code 55: ItemData stores the chosen decimal string; GetColType gives this code a
            // double column.
            string[] strs = new string[] {
                "1",
                "0.1",
                "0.01",
                "0.001",
                "0.0001",
                "0.00001",
                "0.000001",
            };

            return CreateComboBoxCellType(strs, false, EditorValue.ItemData);
        }

        public static ICellType CreateComboBoxCellType_StreamTxMode()
        {
            string[] strs = new string[] {
                LanguageManage.L("Continuous"),
                LanguageManage.L("Packets Limit"),
                LanguageManage.L("Time Mode"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        public static ICellType CreateComboBoxCellType_SFPMode()
        {
            string[] strs = new string[] {
                LanguageManage.L("Shadow Mode"),
                LanguageManage.L("Normal Mode"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        public static ICellType CreateComboBoxCellType_UDFMode()
        {
            // Code 58: starts with no items and MaxDrop 10, in ItemData mode.
            return CreateComboBoxCellType(null, false, EditorValue.ItemData);
        }

        public static ICellType CreateComboBoxCellType_ConnToRouter()
        {
            string[] strs = new string[] {
                LanguageManage.L("WAN"),
                LanguageManage.L("LAN"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }

        public static ICellType CreateComboBoxCellType_StreamGroup()
        {
            // Code 60: index 0 is None, and 1 to 5 are the groups.
            string[] strs = new string[] {
                LanguageManage.L("None"),
                LanguageManage.L("Group 1"),
                LanguageManage.L("Group 2"),
                LanguageManage.L("Group 3"),
                LanguageManage.L("Group 4"),
                LanguageManage.L("Group 5"),
            };

            return CreateComboBoxCellType(strs, false, EditorValue.Index);
        }
        #endregion

        /// <summary>
        /// 生成指定类型的单元格
        /// </summary>
        /// <param name="celltype">单元格ID</param>
        /// <returns>单元格类型</returns>
        public static ICellType CreateCellType(int celltype)
		{
			// Each call returns a new instance, so callers that assign the result per column or
			// row never share one type object. Code 0, codes 1 to 3 and unknown codes return null.
			switch (celltype)
			{
                case 0: return CreateNullCellType();                // 无任何设置
                case 4: return CreateMACCellType();                 // MAC 地址
                case 5: return CreateIPv4CellType();                // IPV4地址
                case 6: return CreateIPv6CellType();                // IPV6地址
				case 7: return CreateMaskCellType_OneByteHex();     // 单字节HEX输入
                case 11: return CreateGeneral();                    // 一般
                case 12: return CreateGeneral_Readonly();           // 只读
                case 13: return CreateGeneral_GrayBackReadonly();   // 只读灰背景
                case 14: return CreateGeneral_GrayTextReadonly();   // 只读灰文本
                case 15: return CreateDateTimeCellType();           // 日期
                case 16: return CreateCheckBoxCellType();           // 复选框
                case 17: return CreatecolorPickerCellType();        // 颜色控件
                case 18: return CreateTreeViewCellType();           // 下拉树

                case 19: return CreateButton_General();             // 一般按钮
                case 20: return CreateButton_Apply();               // 应用按钮
                case 21: return CreateButton_Edit();                // 编辑按钮
                case 22: return CreateButton_3Point();              // 点点点按扭
                case 23: return CreateButton_Ping();                // Ping按钮

                case 24: return CreateMulButton_Tx();               // 按钮图片
                case 25: return CreateMulButton_StartStop();
                case 26: return CreateMulButton_Cap();
                case 27: return CreateMulButton_Ping();
                case 28: return CreateMulButton_GetDutMac();
                case 29: return CreateMulButton_DHCPServer();
                case 30: return CreateMulButton_DHCPClient();
                case 31: return CreateMulImage_GroupID();           // 多按钮图片单元格 - GroupID

                case 32: return CreateTextbox_Alias();              // 文本框
                case 33: return CreateTextbox_Readonly();           // 只读文本框
                case 34: return CreateTextbox_HVRange();            // 带限制的只读文本框

				case 35: return CreateComboBoxCellType_Empty();       // 下拉组合框
				case 36: return CreateComboBoxCellType_TxOffset();    // TxOffset
				case 37: return CreateComboBoxCellType_RxOffset();    // RxOffset
				case 38: return CreateComboBoxCellType_ElongGapPPM(); // ElongGapPPM
				case 39: return CreateComboBoxCellType_VLANType();    // VLANType
				case 41: return CreateComboBoxCellType_PacketLength();// PacketLength
				case 40: return CreateComboBoxCellType_PacketLengthStep(); // PacketLengthStep
				case 42: return CreateComboBoxCellType_Payload();     // Payload
				case 43: return CreateComboBoxCellType_ErrorGen();    // ErrorGen
				case 44: return CreateComboBoxCellType_SpeedMode();   // SpeedMode
				case 45: return CreateComboBoxCellType_SpeedForce();  // SpeedForce
				case 46: return CreateComboBoxCellType_LinkUpDown();  // LinkUpDown
				case 47: return CreateComboBoxCellType_Mdix();        // Mdix
				case 48: return CreateComboBoxCellType_FiberCopper(); // FiberCopper
				case 49: return CreateComboBoxCellType_MasterSlave(); // MasterSlave
				case 50: return CreateComboBoxCellType_DHCPConnType();// DHCPConnType
				case 51: return CreateComboBoxCellType_OnOff();       // OnOff
				case 52: return CreateComboBoxCellType_UserPriority();// UserPriority
				case 53: return CreateComboBoxCellType_CFI();         // CFI
				case 54: return CreateComboBoxCellType_TxRateCtrl();  // TxRateCtrl
				case 55: return CreateComboBoxCellType_TxStreamLoopTime(); //TxStreamLoopTime
				case 56: return CreateComboBoxCellType_StreamTxMode();// StreamTxMode
                case 57: return CreateComboBoxCellType_SFPMode();     // SFPMode
                case 58: return CreateComboBoxCellType_UDFMode();     // UDFMode
                case 59: return CreateComboBoxCellType_ConnToRouter();// ConnToRouter
				case 60: return CreateComboBoxCellType_StreamGroup(); // StreamGroup

                case 61: return CreateNumberCellType_General();// 一般数值
                case 62: return CreateNumberCellType_UInt32(); // UInt32
                case 63: return CreateNumberCellType_UInt64(); // UInt64
                case 64: return CreateNumberCellType_Int32(); // Int32
                case 65: return CreateNumberCellType_Double(); // Double
				case 66: return CreateNumberCellType_LineRate(); // LineRate
				case 67: return CreateNumberCellType_PacketLength(); // PacketLength
				case 68: return CreateNumberCellType_PacketStepLength(); // PacketStepLength
				case 69: return CreateNumberCellType_NetmaskIPv4(); // NetmaskIpv4
                case 70: return CreateNumberCellType_NetmaskIPv6(); // NetmaskIpv6
                case 71: return CreateNumberCellType_VID(); // VID
                case 72: return CreateNumberCellType_GAPBit(); // GAPBit
                case 73: return CreateNumberCellType_GAPByte(); // Byte
                case 74: return CreateNumberCellType_BurstCnt(); // Burst
                case 75: return CreateNumberCellType_XID(); // XID
				case 76: return CreateNumberCellType_TcpUdpPort(); // TCP UDP Port
				case 77: return CreateNumberCellType_DHCPTimeout(); // DHCP Timeout
				case 78: return CreateNumberCellType_TxPacketsNum(); // TxPacketsNum
                case 79: return CreateNumberCellType_TxTime(); // TxTime
                case 80: return CreateNumberCellType_Utilization(); // Utilization
                case 81: return CreateNumberCellType_PPS(); // PPS
                case 82: return CreateNumberCellType_PingCount();   // Ping计数
                case 83: return CreateNumberCellType_PingTimeout(); // Ping超时
                case 84: return CreateNumberCellType_PingInterval();// Ping间隔
			}
			return null;
        }
        #endregion

        #region **************************** 其它 ****************************
        /// <summary>
        /// Builds an empty DataTable with one column per descriptor, named by joining the top and
        /// second labels and typed by GetColType. Example: Speed and Tx give the column SpeedTx.
        /// Two descriptors with the same joined name make Columns.Add throw DuplicateNameException.
        /// </summary>
        public static DataTable GenDataSourceTable(object[,] columns)
        {
            DataTable dataSouceTable = new DataTable();
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                int celltype = Convert.ToInt32(columns[i, 0]);
                string sCol1 = Convert.ToString(columns[i, 1]);
                string sCol2 = Convert.ToString(columns[i, 2]);
                string head = sCol1 + sCol2;
                head.Replace(" ", "");// name cannot contain empty char
                Type type = GetColType(celltype);
                dataSouceTable.Columns.Add(head, type);
            }
            return dataSouceTable;
        }

        private static Type GetColType(int celltype)
        {
            // Must follow the codes of CreateCellType; codes without a case here, such as 1 to 3
            // and 25, fall back to string.
            switch (celltype)
            {
                case 0: return typeof(string);// 无任何设置
                case 4: return typeof(string);// Mac Address
                case 5: return typeof(string);// IPv4 type
                case 6: return typeof(string);// IPv6 type
                case 7: return typeof(string);// 单字节HEX输入
                case 11: return typeof(string);// 一般
                case 12: return typeof(string);// 只读
                case 13: return typeof(string);// 只读灰背景
                case 14: return typeof(string);// 只读灰文本
                case 15: return typeof(string);// Date
                case 16: return typeof(bool);// 复选框
                case 17: return typeof(string);// colorPickerCellType
                case 18: return typeof(string);// TreeViewCellType

                case 19: return typeof(string);// 一般按钮
                case 20: return typeof(string);// 应用按钮
                case 21: return typeof(string);// 编辑按钮
                case 22: return typeof(string);// 点点点按扭
                case 23: return typeof(string);// Ping按钮

                case 24: return typeof(string);// 按钮图片
                case 26: return typeof(string);// 按钮图片 - Cap
                case 27: return typeof(string);// 按钮图片 - ping
                case 28: return typeof(string);// 按钮图片 - Get Dut Mac
                case 29: return typeof(string);// 按钮图片 - DHCP Server
                case 30: return typeof(string);// 按钮图片 - DHCP Client
                case 31: return typeof(string);// 多按钮图片单元格 - GroupID

                case 32: return typeof(string);// 文本
                case 33: return typeof(string);// 只读文本框
                case 34: return typeof(string);// 带限制的只读文本框

                // Combo codes mostly map to int; 41, 43, 44, 45 and 47 map to string.
                case 35: return typeof(int);// 下拉组合框
				case 36: return typeof(int);// TxOffset
				case 37: return typeof(int);// RxOffset
				case 38: return typeof(int);// ElongGapPPM
				case 39: return typeof(int);// VLANType
				case 41: return typeof(string);// PacketLength
				case 40: return typeof(int);// PacketLengthStep
				case 42: return typeof(int);// Payload
				case 43: return typeof(string);// ErrorGen
				case 44: return typeof(string);// SpeedMode
				case 45: return typeof(string);// SpeedForce
				case 46: return typeof(int);// LinkUpDown
				case 47: return typeof(string);// Mdix
				case 48: return typeof(int);// FiberCopper
				case 49: return typeof(int);// MasterSlave
				case 50: return typeof(int);// DHCPConnType
				case 51: return typeof(int);// OnOff
				case 52: return typeof(int);// UserPriority
				case 53: return typeof(int);// CFI
				case 54: return typeof(int);// TxRateCtrl
				case 55: return typeof(double);// TxStreamLoopTime
				case 56: return typeof(int);// StreamTxMode
                case 57: return typeof(int);// TxSFPMode
                case 58: return typeof(int);// UDFMode
                case 59: return typeof(int);// ConnToRouter
				case 60: return typeof(int);// StreamGroup

                // Numeric codes map to matching CLR types, for example 63 to ulong and 76 to
                // ushort, while the netmask codes 69 and 70 map to string.
                case 61: return typeof(decimal);// General
                case 62: return typeof(uint);// UInt32
                case 63: return typeof(ulong);// UInt64
                case 65: return typeof(double);// Double
                case 64: return typeof(int);// Int32
                case 66: return typeof(double);// LineRate
				case 67: return typeof(int);// PacketLength
				case 68: return typeof(int);// PacketLengthStep
				case 69: return typeof(string);// NetmaskIpv4
                case 70: return typeof(string);// NetmaskIpv6
                case 71: return typeof(int); // VID
                case 72: return typeof(uint); // GAPBit
                case 73: return typeof(uint); // Byte
                case 74: return typeof(uint); // Burst
                case 75: return typeof(ushort); // XID
				case 76: return typeof(ushort); // TCP UDP Port
				case 77: return typeof(ushort); // DHCP Timeout
				case 78: return typeof(ulong); // TxPacketsNum
                case 79: return typeof(int); // TxTime
                case 80: return typeof(double); // Utilization
                case 81: return typeof(int); // PPS
                case 82: return typeof(int); // Ping计数
                case 83: return typeof(int); // Ping超时
                case 84: return typeof(int); // Ping间隔
            }
            return typeof(string);
        }

        /// <summary>
        /// Changes ShowMode on cells whose type is a HexGcNumberCellType and leaves other cells
        /// alone. Because SetCellType_UInt64 shares one instance across its range, changing one of
        /// those cells changes every cell that shares the instance.
        /// </summary>
        public static void SetHexGcNumberShowMode(SheetView fpSheet, int start_row, int start_col, int end_row, int end_col,
            HexGcNumberCellType.ShowNumberMode show_mode)
        {
            // Same end-corner checks as the other range helpers: a reversed or out-of-range end
            // returns without change.
            if (end_row < start_row) return;
            if (end_row > fpSheet.RowCount - 1) return;
            if (end_col < start_col) return;
            if (end_col > fpSheet.ColumnCount - 1) return;

            HexGcNumberCellType cell_type = null;
            for (int row = start_row; row <= end_row; row++)
            {
                for (int col = start_col; col <= end_col; col++)
                {
                    cell_type = fpSheet.Cells[row, col].CellType as HexGcNumberCellType;
                    if (cell_type != null)
                        cell_type.ShowMode = show_mode;
                }
            }
            return;
        }
        #endregion
    }
}
