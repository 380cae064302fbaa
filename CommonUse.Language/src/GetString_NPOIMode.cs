/*
 * Answers lookups by having NPOI evaluate a VLOOKUP inside an opened .xls workbook. GetString
 * writes the key into A1 of the second sheet and a formula into B1 that searches the first sheet
 * from row 2 across its columns. It then evaluates B1 and reads the text result. The workbook
 * lives only in memory, and nothing here writes these cell changes back to the file. Open must
 * come first, and after Close most helpers return empty results.
 */
using CommonUse.NPOI2;
using NPOI.HSSF.Record.Crypto;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Eval;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CommonUse.Language
{
    public class GetString_NPOIMode : GetString_Base
    {
        private HSSFWorkbook hssfworkbook = null;

        public override void Open(string password)
        {
            // The password goes on NPOI's shared key before the workbook is built, so an encrypted
            // file can be decrypted while it is read.
            Biff8EncryptionKey.CurrentUserPassword = password;
            using (FileStream file = new FileStream(MDBFilePath, FileMode.Open, FileAccess.Read))
            {
                // The workbook is read completely into memory, so the stream can be closed
                // straight away.
                hssfworkbook = new HSSFWorkbook(file);
            }
        }
        public override void Close()
        {
            hssfworkbook = null;
        }
        public override string[] GetHeader()
        {
            List<string> temp = new List<string>();

            if (hssfworkbook == null)
            {
                temp.Add("English");
                return null;
            }
            HSSFSheet sheet = (hssfworkbook.GetSheetAt(1) as HSSFSheet);
            HSSFRow hrow = (sheet.GetRow(0) as HSSFRow);
            if (hrow == null) hrow = sheet.CreateRow(0) as HSSFRow;
            ICell scell = hrow.GetCell(0);
            return temp.ToArray();
        }
        public override string GetString(string filter_value, string filter_col_name, int filter_col, string result_col_name, int result_col)
        {
            // Order matters: the key must sit in A1 before B1 is evaluated, because the formula
            // looks up A1.
            SetFilterValue(filter_value);

            string formula = GetFormula(result_col);
            SetFormula(formula);

            string result = GetFormulaResult();
            return result;
        }
        private int RowCount
        {
            get
            {
                if (hssfworkbook == null) return 0;
                HSSFSheet sheet = (hssfworkbook.GetSheetAt(0) as HSSFSheet);
                if (sheet == null) return 0;
                // LastRowNum is zero-based, so with a header in row 0 and data in rows 1..10 this
                // gives 10.
                int rowcount = sheet.LastRowNum;
                return rowcount;
            }
        }
        private int ColumnCount
        {
            get
            {
                if (hssfworkbook == null) return 0;
                HSSFSheet sheet = (hssfworkbook.GetSheetAt(0) as HSSFSheet);
                if (sheet == null) return 0;
                HSSFRow hrow = (sheet.GetRow(0) as HSSFRow);
                if (hrow == null) return 0;
                // LastCellNum is one past the last cell index, so a header filling columns A..D
                // gives 4.
                int colcount = hrow.LastCellNum;
                return colcount;
            }
        }

        private string GetFormula(int result_col)
        {
            string first_cell = "A2";
            int first_asc = Helper_String.Letter_2_ASCIICode("A");
            // The last column's letter comes from the first letter's code plus ColumnCount - 1.
            int final_asc = first_asc + ColumnCount - 1;
            string final_cell = Helper_String.ASCIICode_2_Letter(final_asc);
            // Excel rows are 1-based, so adding 1 turns zero-based index 10 into row 11, giving a
            // range such as A2:D11.
            final_cell = final_cell + (RowCount + 1);
            // FALSE demands an exact match, and result_col is VLOOKUP's 1-based column within the
            // range, so 1 returns the key column itself.
            string formula = String.Format("VLOOKUP(A1, Sheet1!{0}:{1}, {2}, FALSE)", first_cell, final_cell, result_col);
            return formula;
        }

        private void SetFormula(string formula)
        {
            if (hssfworkbook == null) return;
            HSSFSheet sheet = (hssfworkbook.GetSheetAt(1) as HSSFSheet);
            if (sheet == null) return;
            HSSFRow hrow = (sheet.GetRow(0) as HSSFRow);
            if (hrow == null) hrow = sheet.CreateRow(0) as HSSFRow;
            ICell scell = hrow.GetCell(1);
            if (scell == null) scell = hrow.CreateCell(1);
            // Each call overwrites the same B1 cell, so only one lookup can be in flight per
            // workbook.
            scell.SetCellFormula(formula);
        }
        private string GetFormulaResult()
        {
            if (hssfworkbook == null) return String.Empty;
            HSSFSheet sheet = (hssfworkbook.GetSheetAt(1) as HSSFSheet);
            if (sheet == null) return String.Empty;
            HSSFRow hrow = (sheet.GetRow(0) as HSSFRow);
            if (hrow == null) return String.Empty;
            ICell scell = hrow.GetCell(1);
            HSSFFormulaEvaluator HSSFFormulaEvaluator = new HSSFFormulaEvaluator(hssfworkbook);
            try
            {
                var eval_cell = HSSFFormulaEvaluator.EvaluateFormulaCell(scell);
            }
            catch (EvaluationException) { }

            string sr = String.Empty;
            try
            {
                // StringCellValue throws when the cell does not hold text, such as a number or the
                // error from a missed lookup, so those cases fall back to an empty string.
                sr = scell.StringCellValue;
            }
            catch (Exception)
            {
                sr = String.Empty;
            }
            return sr;
        }
        private void SetFilterValue(string filter_value)
        {
            if (hssfworkbook == null) return;
            HSSFSheet sheet = (hssfworkbook.GetSheetAt(1) as HSSFSheet);
            HSSFRow hrow = (sheet.GetRow(0) as HSSFRow);
            if (hrow == null) hrow = sheet.CreateRow(0) as HSSFRow;
            ICell scell = hrow.GetCell(0);
            if (scell == null) scell = hrow.CreateCell(0);
            scell.SetCellValue(filter_value);
        }
    }
}
