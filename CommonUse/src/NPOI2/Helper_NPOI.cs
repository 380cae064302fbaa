using System;
using System.Data;
using System.IO;
using NPOI.HSSF.Record.Crypto;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace CommonUse.NPOI2
{
    /// <summary>Excel workbooks (.xls, or .xlsx by extension) read and written through NPOI.</summary>
    public class Helper_NPOI
    {
        /// <summary>Opens a workbook; password decrypts an encrypted .xls (null or empty for none).</summary>
        internal static IWorkbook Open(string file, string password)
        {
            Biff8EncryptionKey.CurrentUserPassword = string.IsNullOrEmpty(password) ? null : password;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                return WorkbookFactory.Create(fs);
        }

        /// <summary>The text a cell shows; formulas give their cached result, a missing cell "".</summary>
        internal static string CellText(ICell cell)
        {
            if (cell == null)
                return string.Empty;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String: return cell.StringCellValue;
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? cell.DateCellValue.ToString() : cell.NumericCellValue.ToString();
                case CellType.Boolean: return cell.BooleanCellValue.ToString();
                default: return string.Empty;
            }
        }

        /// <summary>The first sheet as a table: its first row names the columns, each further row is a row.</summary>
        public static DataTable Import(string file, string password)
        {
            ISheet sheet = Open(file, password).GetSheetAt(0);
            DataTable dt = new DataTable(sheet.SheetName);
            IRow header = sheet.GetRow(sheet.FirstRowNum);
            if (header == null)
                return dt;
            for (int c = 0; c < header.LastCellNum; c++)
            {
                string name = CellText(header.GetCell(c));
                dt.Columns.Add(name == string.Empty || dt.Columns.Contains(name) ? "Column" + c : name);
            }
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                DataRow dr = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count; c++)
                    dr[c] = CellText(row.GetCell(c));
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>Adds the table as a new sheet (column names, then the rows) to the workbook, creating the file if needed.</summary>
        public static void AddTableToFile(DataTable dt, string sheet_name, string file)
        {
            IWorkbook wb;
            if (File.Exists(file))
                wb = Open(file, null);
            else if (Path.GetExtension(file).Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                wb = new XSSFWorkbook();
            else
                wb = new HSSFWorkbook();

            string name = WorkbookUtil.CreateSafeSheetName(sheet_name);
            for (int i = 1; wb.GetSheet(name) != null; i++)
                name = WorkbookUtil.CreateSafeSheetName(sheet_name + " " + i);
            ISheet sheet = wb.CreateSheet(name);

            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < dt.Columns.Count; c++)
                header.CreateCell(c).SetCellValue(dt.Columns[c].ColumnName);
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < dt.Columns.Count; c++)
                    row.CreateCell(c).SetCellValue(dt.Rows[r][c].ToString());
            }

            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                wb.Write(fs);
        }
    }

    /// <summary>Reads the cells of one sheet of a workbook.</summary>
    public class NPOICellReader
    {
        private IWorkbook workbook_;
        private ISheet sheet_;

        /// <summary>The sheet Open selects.</summary>
        public int SheetIndex { get; set; }

        public int RowCount
        {
            get { return sheet_ == null ? 0 : sheet_.LastRowNum + 1; }
        }

        /// <summary>False when the file or the sheet cannot be read.</summary>
        public bool Open(string file)
        {
            try
            {
                workbook_ = Helper_NPOI.Open(file, null);
                sheet_ = workbook_.GetSheetAt(SheetIndex);
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        public void Close()
        {
            workbook_ = null;
            sheet_ = null;
        }

        /// <summary>The cell's text; "" for an empty or missing cell.</summary>
        public string GetCellValueAsString(int row, int col)
        {
            IRow r = sheet_.GetRow(row);
            return Helper_NPOI.CellText(r == null ? null : r.GetCell(col));
        }

        /// <summary>The cell's value as a whole number; 0 when it holds none.</summary>
        public int GetCellValueAsInt(int row, int col)
        {
            double v;
            return double.TryParse(GetCellValueAsString(row, col), out v) ? (int)v : 0;
        }
    }
}
