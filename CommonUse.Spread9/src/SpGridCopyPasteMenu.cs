/*
 * Shows a right-click copy/paste menu for spreadsheet cells that hold MAC, IPv4 or IPv6 addresses,
 * and copies or pastes those values through the Clipboard class. DoCopyPaste works out which
 * address type the click is about, from the clicked cell or else from the current selection. It
 * then fetches a cached menu for that type, stores the sheet in the menu's Tag and shows the menu.
 * When an item is clicked, the shared handler reads the sheet back from Tag and runs the copy or
 * paste routine. Address type is recognised only by the exact mask or regular expression on the
 * cell, or on its column or row. All state is static: three cached menus and one callback, shared
 * by every sheet that uses this class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using System.Windows.Forms;

namespace CommonUse.Spread9
{
    /// <summary>
    /// All members are static, so every sheet that calls DoCopyPaste shares one set of cached menus
    /// and one paste callback.
    /// </summary>
    public class SpGridCopyPasteMenu
    {
        /// <summary>
        /// Callback signature raised once for each cell that receives a pasted value. It is given
        /// the sheet and that cell's row and column. Inside this class the name hides
        /// System.EventHandler.
        /// </summary>
        public delegate void EventHandler(object sender, SheetViewEventArgs e);

        //-------------------------------------------------------------------------------------
        // copy/paste一覧を表示し、選択された値をコピー/ペーストさせる
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// target_cellsのMAC/IPアドレス部分をコピー/ペーストできるよう表示
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public static void DoCopyPaste(SheetView fpSheet, int row, int col, EventHandler event_handler)
        {
            // 操作の対象となるCellTypeを特定する
            CellType operate_celltype = SpecifyOperateCellType(fpSheet, row, col);
            // Nothing happens when neither the clicked cell nor the selection resolves to an
            // address type.
            if (operate_celltype == CellType.Null) return;

            // eventhandlerをセットしておく
            event_handler_ = event_handler;

            // 対象のCellTypeのみ編集できることを表示
            bool availableCopy = SelectedCellsAvailableForCopy(fpSheet, operate_celltype);

            // The second argument only decides whether the paste item can be enabled. It is true
            // when at least one selected cell has the chosen type and is editable.
            ContextMenuStrip cms = GetContextMenuStrip(operate_celltype, availableCopy);
            if (cms == null) return;
            // Tag must be set before Show. The menus are shared between sheets, and the click
            // handler finds its target sheet only through Tag.
            cms.Tag = fpSheet;
            cms.Show(Cursor.Position);
        }

        /// <summary>
        /// 対象となるCellTypeとペースト可否から編集メニューを右クリックメニュー
        /// </summary>
        /// <param name="celltype"></param>
        /// <param name="enable_paste"></param>
        /// <returns></returns>
        public static ContextMenuStrip GetContextMenuStrip(CellType celltype, bool enable_paste)
        {
            // Stays null for CellType.Null or if menu creation fails, and null tells DoCopyPaste
            // not to show anything.
            ContextMenuStrip cms = null;

            // Each address type gets one menu, built on first use and reused afterwards. Only the
            // paste item's Enabled state is refreshed on every call.
            switch (celltype)
            {
                case CellType.MAC:
                    // 右クリック可能なコンテキストメニュー
                    if (contextMenuStrip_mac == null) contextMenuStrip_mac = CreateCopyPasteMenu(celltype);
                    if (contextMenuStrip_mac == null) break;
                    // Items[1] is the paste item because CreateCopyPasteMenu adds copy first and
                    // paste second. The non-short-circuit & evaluates both operands, and paste is
                    // enabled only when MAC data was copied and an editable MAC cell is selected.
                    contextMenuStrip_mac.Items[1].Enabled = (Clipboard.IsMacCopied() & enable_paste);
                    cms = contextMenuStrip_mac;
                    break;

                case CellType.IPv4:
                    // 右クリック可能なコンテキストメニュー
                    if (contextMenuStrip_ipv4 == null) contextMenuStrip_ipv4 = CreateCopyPasteMenu(celltype);
                    if (contextMenuStrip_ipv4 == null) break;
                    // Same refresh as the MAC case, using the IPv4 clipboard test.
                    contextMenuStrip_ipv4.Items[1].Enabled = (Clipboard.IsIPv4Copied() & enable_paste);
                    cms = contextMenuStrip_ipv4;
                    break;

                case CellType.IPv6:
                    // 右クリック可能なコンテキストメニュー
                    if (contextMenuStrip_ipv6 == null) contextMenuStrip_ipv6 = CreateCopyPasteMenu(celltype);
                    if (contextMenuStrip_ipv6 == null) break;
                    // Same refresh as the MAC case, using the IPv6 clipboard test.
                    contextMenuStrip_ipv6.Items[1].Enabled = (Clipboard.IsIPv6Copied() & enable_paste);
                    cms = contextMenuStrip_ipv6;
                    break;
            }

            return cms;
        }

        /// <summary>
        /// col列がMACアドレスCellTypeを持つか返す
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static bool IsColMACType(SheetView fpSheet, int col)
        {
            // 範囲指定
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            MaskCellType mct = fpSheet.Columns[col].CellType as MaskCellType;
            // A column with no cell type, or a different kind, is treated as not MAC.
            if (mct == null) return false;

            // 6バイト入力できるようになっているか
            if (mct.Mask != "HH-HH-HH-HH-HH-HH") return false;

            // Recognition is an exact string match on the mask, so any other spelling of the same
            // format is not treated as MAC. MAC and IPv6 share MaskCellType and differ only by
            // this mask.
            return true;
        }

        /// <summary>
        /// col列がIPv4アドレスCellTypeを持つか返す
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static bool IsColIPv4Type(SheetView fpSheet, int col)
        {
            // 範囲指定
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            RegularExpressionCellType retct = fpSheet.Columns[col].CellType as RegularExpressionCellType;
            // IPv4 is the only one of the three types that uses RegularExpressionCellType rather
            // than a mask.
            if (retct == null) return false;

            // ドットつきの12桁入力できるようになっているか
            // ・FP9でのRegularExpressionCellTypeでの入力はテキストが左詰/右詰の場合制限文字数を超える入力ができない
            // ・ある程度の制限チェックようにRegularExpressionCellTypeを使用する
            // ・文字の追加くらいは不可能ではないようにしておく
            if (retct.RegularExpression != @"^((25[0-5]|2[0-4]\d|[01]?\d\d?)\.){3}(25[0-5]|2[0-4]\d|[01]?\d\d?)$") return false;

            // The expression must match character for character; it accepts four dot-separated
            // numbers from 0 to 255.
            return true;
        }

        /// <summary>
        /// col列がIPv6アドレスCellTypeを持つか返す
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static bool IsColIPv6Type(SheetView fpSheet, int col)
        {
            // 範囲指定
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            MaskCellType mct = fpSheet.Columns[col].CellType as MaskCellType;
            // Same as the column MAC test, except that the mask must be the eight-group colon
            // form.
            if (mct == null) return false;

            // 16バイト入力できるようになっているか
            if (mct.Mask != "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH") return false;

            // A MaskCellType with the MAC mask reaches this point as false, so a column is never
            // reported as both MAC and IPv6.
            return true;
        }

        /// <summary>
        /// row列がMACアドレスCellTypeを持つか返す
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private static bool IsRowMACType(SheetView fpSheet, int row)
        {
            // 範囲指定
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            MaskCellType mct = fpSheet.Rows[row].CellType as MaskCellType;
            // Same checks as IsColMACType, applied to the row's cell type.
            if (mct == null) return false;

            // 6バイト入力できるようになっているか
            if (mct.Mask != "HH-HH-HH-HH-HH-HH") return false;

            // Used by GetCellType only when neither the cell nor the column gives a match.
            return true;
        }

        /// <summary>
        /// row列がIPv4アドレスCellTypeを持つか返す
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private static bool IsRowIPv4Type(SheetView fpSheet, int row)
        {
            // 範囲指定
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            RegularExpressionCellType retct = fpSheet.Rows[row].CellType as RegularExpressionCellType;
            // Row-level counterpart of IsColIPv4Type.
            if (retct == null) return false;

            // ドットつきの12桁入力できるようになっているか
            // ・FP9でのRegularExpressionCellTypeでの入力はテキストが左詰/右詰の場合制限文字数を超える入力ができない
            // ・ある程度の制限チェックようにRegularExpressionCellTypeを使用する
            // ・文字の追加くらいは不可能ではないようにしておく
            if (retct.RegularExpression != @"^((25[0-5]|2[0-4]\d|[01]?\d\d?)\.){3}(25[0-5]|2[0-4]\d|[01]?\d\d?)$") return false;

            // Returns true only for the exact IPv4 expression string.
            return true;
        }

        /// <summary>
        /// row列がIPv6アドレスCellTypeを持つか返す
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private static bool IsRowIPv6Type(SheetView fpSheet, int row)
        {
            // 範囲指定
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            MaskCellType mct = fpSheet.Rows[row].CellType as MaskCellType;
            // Row-level counterpart of IsColIPv6Type.
            if (mct == null) return false;

            // 16バイト入力できるようになっているか
            if (mct.Mask != "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH") return false;

            // Returns true only for the exact eight-group mask.
            return true;
        }

        /// <summary>
        /// Cellの入力形式がMACアドレスになっているかをチェック
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static bool IsCellMACType(SheetView fpSheet, int row, int col)
        {
            // 範囲指定
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;
            // Both bounds are checked because the cell lookup needs a valid row and column.
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            MaskCellType mct = fpSheet.Cells.Get(row, col).CellType as MaskCellType;
            // Reads the type set on the cell itself.
            if (mct == null) return false;

            // 6バイト入力できるようになっているか
            if (mct.Mask != "HH-HH-HH-HH-HH-HH") return false;

            // Called only when the cell has its own type, so this result decides MAC without any
            // column or row fallback.
            return true;
        }

        /// <summary>
        /// Cellの入力形式がIPv4アドレスになっているかをチェック
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static bool IsCellIPv4Type(SheetView fpSheet, int row, int col)
        {
            // 範囲指定
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;
            // Same bounds rule as IsCellMACType.
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            RegularExpressionCellType retct = fpSheet.Cells.Get(row, col).CellType as RegularExpressionCellType;
            // A cell with a non-regex type cannot be IPv4 here.
            if (retct == null) return false;

            // ドットつきの12桁入力できるようになっているか
            // ・FP9でのRegularExpressionCellTypeでの入力はテキストが左詰/右詰の場合制限文字数を超える入力ができない
            // ・ある程度の制限チェックようにRegularExpressionCellTypeを使用する
            // ・文字の追加くらいは不可能ではないようにしておく
            if (retct.RegularExpression != @"^((25[0-5]|2[0-4]\d|[01]?\d\d?)\.){3}(25[0-5]|2[0-4]\d|[01]?\d\d?)$") return false;

            // Exact expression match on the cell's own type.
            return true;
        }

        /// <summary>
        /// Cellの入力形式がIPv6アドレスになっているかをチェック
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static bool IsCellIPv6Type(SheetView fpSheet, int row, int col)
        {
            // 範囲指定
            if (col < 0 || col > fpSheet.ColumnCount - 1) return false;
            // Same bounds rule as IsCellMACType.
            if (row < 0 || row > fpSheet.RowCount - 1) return false;

            // true/falseを返すのはおかしいが、列値がNullの可能性があるのでここで殺しておく
            MaskCellType mct = fpSheet.Cells.Get(row, col).CellType as MaskCellType;
            // A cell with a non-mask type cannot be IPv6 here.
            if (mct == null) return false;

            // 16バイト入力できるようになっているか
            if (mct.Mask != "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH") return false;

            // Exact mask match on the cell's own type.
            return true;
        }

        /// <summary>
        /// SHEETを選んだデータ型のデータでコピー
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="celltype"></param>
        private static void CopySelectedCellsValue(SheetView fpSheet, CellType cell_type)
        {
            // 選択されているセルの値をリストとして取得
            Cell[] selected_cells = SpGridHelper.GetAllSelectedCells(fpSheet);

            // Values are gathered in the order GetAllSelectedCells returns the cells, and paste
            // hands them out in that same order.
            List<object> copied_values = new List<object>();

            foreach (Cell selected_cell in selected_cells)
            {
                CellType celltype = GetCellType(fpSheet, selected_cell.Row.Index, selected_cell.Column.Index);
                // Selected cells of other types are skipped, so a mixed selection copies only the
                // chosen type. Editability is not checked here, so read-only cells are copied as
                // well.
                if (celltype != cell_type) continue;

                // 選択したCellTypeにより規定値を設定
                if (selected_cell.Value == null)
                {
                    // An empty cell is filled with an all-zero address of its type. This default
                    // is written into the sheet cell itself before it is copied.
                    switch (cell_type)
                    {
                        case CellType.MAC:
                            selected_cell.Value = "00-00-00-00-00-00";
                            break;
                        case CellType.IPv4:
                            selected_cell.Value = "0.0.0.0";
                            break;
                        case CellType.IPv6:
                            selected_cell.Value = "0000:0000:0000:0000:0000:0000:0000:0000";
                            break;
                    }
                }

                // For example, selecting three MAC cells where the middle one is empty copies
                // three strings, the middle one being all zeros.
                copied_values.Add(selected_cell.Value);
            }

            // SheetViewのクリップボードへ指定のCellTypeのデータ型でコピーする
                   if (cell_type == CellType.MAC)  Clipboard.SetDataObject(Clipboard.DataType.MACStringArr, copied_values.ToArray());
              else if (cell_type == CellType.IPv4) Clipboard.SetDataObject(Clipboard.DataType.IPv4StringArr, copied_values.ToArray());
              else if (cell_type == CellType.IPv6) Clipboard.SetDataObject(Clipboard.DataType.IPv6StringArr, copied_values.ToArray());
        }

        /// <summary>
        /// 選択したCellTypeのクリップボードをペースト
        /// </summary>
        /// <param name="fpSheet"></param>
        private static void PasteToSelectedCellsValue(SheetView fpSheet, CellType cell_type)
        {
            // 選択されているセルの値をリストとして取得
            Cell[] selected_cells = SpGridHelper.GetAllSelectedCells(fpSheet);
            // Filled from whichever clipboard list matches the requested type.
            List<string> values = null;
                   if (cell_type == CellType.MAC)  values = Clipboard.GetDataAsMACStringList();
              else if (cell_type == CellType.IPv4) values = Clipboard.GetDataAsIPv4StringList();
              else if (cell_type == CellType.IPv6) values = Clipboard.GetDataAsIPv6StringList();

            // Index into the clipboard values, wrapped back to zero so the values repeat across
            // the target cells.
            int next_value_pos = 0;
            foreach (Cell selected_cell in selected_cells)
            {
                // Read-only cells are skipped and do not use up a clipboard value.
                if (!SpGridHelper.IsCellEditable(fpSheet, selected_cell.Row.Index, selected_cell.Column.Index)) continue;

                CellType celltype = GetCellType(fpSheet, selected_cell.Row.Index, selected_cell.Column.Index);
                // Cells of another address type, or of no address type, keep their value and also
                // do not use up a value.
                if (celltype != cell_type) continue;

                // Values are assigned in selection order. With two copied values and five matching
                // editable cells, the cells receive v0, v1, v0, v1, v0.
                selected_cell.Value = values[next_value_pos++];

                // イベント発行
                if (event_handler_ != null)
                {
                    // The callback runs once for each written cell, right after that cell's value
                    // changes, with the cell's own row and column.
                    event_handler_(fpSheet, new SheetViewEventArgs(selected_cell.Row.Index, selected_cell.Column.Index));
                }

                // The check runs after the increment: with two values, the index goes 0, 1, then
                // back to 0.
                if (next_value_pos > values.Count - 1) next_value_pos = 0;
            }
        }

        /// <summary>
        /// col列(セル)のCellTypeを調べ操作するCellTypeを特定する。
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static CellType GetCellType(SheetView fpSheet, int row, int col)
        {
            // 範囲指定
            if (col < 0 || col > fpSheet.ColumnCount - 1) return CellType.Null;
            // Out-of-range coordinates map to Null rather than throwing.
            if (row < 0 || row > fpSheet.RowCount - 1) return CellType.Null;

            // セルでの設定が優先 nullの場合Columnを調べる
            if (fpSheet.Cells.Get(row, col).CellType == null)
            {
                     if (IsColMACType(fpSheet, col)) return CellType.MAC;
                else if (IsColIPv4Type(fpSheet, col)) return CellType.IPv4;
                else if (IsColIPv6Type(fpSheet, col)) return CellType.IPv6;

                     // The row is consulted only if the column matched none of the three formats.
                     if (IsRowMACType(fpSheet, row)) return CellType.MAC;
                else if (IsRowIPv4Type(fpSheet, row)) return CellType.IPv4;
                else if (IsRowIPv6Type(fpSheet, row)) return CellType.IPv6;
            }
            else
            {
                     // A cell with its own type that is not an address format returns Null. The
                     // column or row is not consulted in that case.
                     if (IsCellMACType(fpSheet, row, col)) return CellType.MAC;
                else if (IsCellIPv4Type(fpSheet, row, col)) return CellType.IPv4;
                else if (IsCellIPv6Type(fpSheet, row, col)) return CellType.IPv6;
            }

            // Null means "not an address cell", and callers treat it as nothing to act on.
            return CellType.Null;
        }

        /// <summary>
        /// ドラッグ中のセル(もしくはどこかのセル)のCellTypeを調べる
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <returns></returns>
        private static CellType GetSelectedCellsType(SheetView fpSheet)
        {
            // The first address-typed cell in selection order decides the type, even if later
            // cells have other types.
            Cell[] selected_cells = SpGridHelper.GetAllSelectedCells(fpSheet);
            CellType celltype;
            foreach (Cell selected_cell in selected_cells)
            {
                celltype = GetCellType(fpSheet, selected_cell.Row.Index, selected_cell.Column.Index);
                if (celltype != CellType.Null) return celltype;
            }

            // Null if no selected cell has an address type, or nothing is selected.
            return CellType.Null;
        }

        /// <summary>
        /// 編集可能かつ操作対象のCellTypeが選択されているか
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="operate_celltype"></param>
        /// <returns></returns>
        private static bool SelectedCellsAvailableForCopy(SheetView fpSheet, CellType operate_celltype)
        {
            // Despite the name, DoCopyPaste passes this result in as enable_paste, so it gates
            // only the paste item.
            Cell[] selected_cells = SpGridHelper.GetAllSelectedCells(fpSheet);
            CellType celltype;
            foreach (Cell selected_cell in selected_cells)
            {
                celltype = GetCellType(fpSheet, selected_cell.Row.Index, selected_cell.Column.Index);

                if (celltype == operate_celltype &&
                    SpGridHelper.IsCellEditable(fpSheet, selected_cell.Row.Index, selected_cell.Column.Index)) return true;
            }
            // False when no selected cell is both of the chosen type and editable.
            return false;
        }

        //-------------------------------------------------------------------------------------
        // 右クリックメニュー生成
        //-------------------------------------------------------------------------------------
        private static ContextMenuStrip contextMenuStrip_mac = null;
        /// <summary>
        /// These fields are the per-type menu cache filled lazily by GetContextMenuStrip. Once
        /// assigned, they are never rebuilt.
        /// </summary>
        private static ContextMenuStrip contextMenuStrip_ipv4 = null;
        private static ContextMenuStrip contextMenuStrip_ipv6 = null;

        /// <summary>
        /// Builds a two-item menu with copy first and paste second. GetContextMenuStrip relies on
        /// that order when it uses Items[1]. The item Name strings are the keys that
        /// contextMenuStrip_ItemClicked switches on, so the two must change together.
        /// </summary>
        private static ContextMenuStrip CreateCopyPasteMenu(CellType celltype)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Name = "contextMenuStrip_copy_paste";
            cms.Size = new System.Drawing.Size(153, 92);
            // Every menu shares one click handler, which finds the target sheet from the menu's
            // Tag.
            cms.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip_ItemClicked);

            if (celltype == CellType.MAC)
            {
                ToolStripMenuItem conv = new ToolStripMenuItem();
                conv.Name = "toolStripMenuItem_copy_mac";
                conv.Size = new System.Drawing.Size(152, 22);
                conv.Text = "Copy MAC Address";

                ToolStripMenuItem sign = new ToolStripMenuItem();
                sign.Name = "toolStripMenuItem_paste_mac";
                sign.Size = new System.Drawing.Size(152, 22);
                sign.Text = "Paste MAC Address";
                // This initial Enabled value is overwritten by GetContextMenuStrip before each
                // showing.
                sign.Enabled = Clipboard.IsMacCopied();

                cms.Items.Add(conv);
                cms.Items.Add(sign);
            }

            if (celltype == CellType.IPv4)
            {
                ToolStripMenuItem conv = new ToolStripMenuItem();
                conv.Name = "toolStripMenuItem_copy_ipv4";
                conv.Size = new System.Drawing.Size(152, 22);
                conv.Text = "Copy IPv4 Address";

                ToolStripMenuItem sign = new ToolStripMenuItem();
                sign.Name = "toolStripMenuItem_paste_ipv4";
                sign.Size = new System.Drawing.Size(152, 22);
                sign.Text = "Paste IPv4 Address";
                sign.Enabled = Clipboard.IsIPv4Copied();

                cms.Items.Add(conv);
                cms.Items.Add(sign);
            }
            if (celltype == CellType.IPv6)
            {
                ToolStripMenuItem conv = new ToolStripMenuItem();
                conv.Name = "toolStripMenuItem_copy_ipv6";
                conv.Size = new System.Drawing.Size(152, 22);
                conv.Text = "Copy IPv6 Address";

                ToolStripMenuItem sign = new ToolStripMenuItem();
                sign.Name = "toolStripMenuItem_paste_ipv6";
                sign.Size = new System.Drawing.Size(152, 22);
                sign.Text = "Paste IPv6 Address";
                sign.Enabled = Clipboard.IsIPv6Copied();

                cms.Items.Add(conv);
                cms.Items.Add(sign);
            }
            // For CellType.Null no block adds items, so the method returns null instead of an
            // empty menu.
            if (cms.Items.Count == 0) return null;

            return cms;
        }

        private static void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The sender is the shared cached menu, and its Tag holds the sheet from the most
            // recent DoCopyPaste call.
            ContextMenuStrip cms = sender as ContextMenuStrip;
            if (cms == null) return;
            SheetView fpSheet = cms.Tag as SheetView;
            if (fpSheet == null) return;

            // Dispatch is by item Name. A name that matches no case does nothing.
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_copy_mac":
                    CopySelectedCellsValue(fpSheet, CellType.MAC);
                    break;
                case "toolStripMenuItem_paste_mac":
                    PasteToSelectedCellsValue(fpSheet, CellType.MAC);
                    break;
                case "toolStripMenuItem_copy_ipv4":
                    CopySelectedCellsValue(fpSheet, CellType.IPv4);
                    break;
                case "toolStripMenuItem_paste_ipv4":
                    PasteToSelectedCellsValue(fpSheet, CellType.IPv4);
                    break;
                case "toolStripMenuItem_copy_ipv6":
                    CopySelectedCellsValue(fpSheet, CellType.IPv6);
                    break;
                case "toolStripMenuItem_paste_ipv6":
                    PasteToSelectedCellsValue(fpSheet, CellType.IPv6);
                    break;
            }
        }

        /// <summary>
        /// Holds the handler from the most recent DoCopyPaste call. It is replaced on every call,
        /// even with null, and null means pasted cells raise no notification.
        /// </summary>
        private static EventHandler event_handler_ = null;

        //-------------------------------------------------------------------------------------
        // 右クリック時での動作の流れ
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// 操作対象のCellTypeを特定する
        /// </summary>
        /// <param name="fpSheet"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static CellType SpecifyOperateCellType(SheetView fpSheet, int row, int col)
        {
            // Resolved before the selection is touched, and used when the clicked cell is already
            // selected.
            CellType celltype = GetCellType(fpSheet, row, col);
            // Right-clicking inside the selection keeps that selection, so copy and paste act on
            // all selected cells.
            if (SpGridHelper.IsCellSelected(fpSheet, row, col))
            {
                if (celltype != CellType.Null)
                {
                    return celltype;
                }
                else
                {
                    // 右クリックしたセルはCellTypeなし、選択セル内の型を調べる
                    CellType ct = GetSelectedCellsType(fpSheet);
                    if (ct != CellType.Null) return ct;
                }
            }
            else
            {
                // 選択を解除
                fpSheet.SetActiveCell(0, col);
                fpSheet.AddSelection(row, col, 1, 1);
                celltype = GetCellType(fpSheet, row, col);
                // 右クリックしたセルの型を返す
                return celltype;
            }
            // Reached when the clicked cell is selected but neither it nor any other selected cell
            // has an address type.
            return CellType.Null;
        }
    }
}
