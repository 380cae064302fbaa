/*
 * Round-trips data through the NPOI helpers and the language table. The first test writes a
 * DataTable twice into one .xls file, then reads it back with Helper_NPOI.Import and with the
 * sheet-indexed NPOICellReader. The second test builds a Language sheet at the path LanguageManage
 * reads, then checks lookups, multi-line translation and fallbacks. Files are deleted in finally,
 * and the language is reset to English so other tests see the default.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CommonUse.Language;
using CommonUse.NPOI2;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

public class ExcelAndLanguageTests
{
    [Fact]
    public void ExportedSheets_ReadBackByImportAndCellReader()
    {
        // A Guid file name keeps separate runs from clashing in the temp folder.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
        try
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Item");
            dt.Columns.Add("Value");
            dt.Rows.Add("Version", "12");
            Helper_NPOI.AddTableToFile(dt, "About", file);
            Helper_NPOI.AddTableToFile(dt, "About", file);   // a second sheet of the same name is renamed

            // The header row becomes the column names, and data starts at the next row.
            DataTable back = Helper_NPOI.Import(file, null);
            Assert.Equal("Value", back.Columns[1].ColumnName);
            Assert.Equal("Version", back.Rows[0]["Item"]);

            // Index 1 is the second, renamed sheet. RowCount counts the header and the one data
            // row. Cell (1, 1) holds "12", read as an int, and a cell outside the data reads as
            // "".
            NPOICellReader reader = new NPOICellReader { SheetIndex = 1 };
            Assert.True(reader.Open(file));
            Assert.Equal(2, reader.RowCount);
            Assert.Equal(12, reader.GetCellValueAsInt(1, 1));
            Assert.Equal("", reader.GetCellValueAsString(5, 5));
            reader.Close();
            // The file has only two sheets, so index 2 cannot be opened.
            Assert.False(new NPOICellReader { SheetIndex = 2 }.Open(file));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void LanguageManage_LooksPhrasesUpInLanguageXls()
    {
        string path = GetString_Base.MDBFilePath;
        // MDBFilePath may use backslashes, so they are replaced before the directory is created.
        Directory.CreateDirectory(Path.GetDirectoryName(path.Replace('\\', Path.DirectorySeparatorChar)));
        HSSFWorkbook wb = new HSSFWorkbook();
        ISheet sheet = wb.CreateSheet("Language");
        // Row 0 names the columns: ID, then one column per language. The later rows are phrases.
        string[][] rows = { new[] { "ID", "English", "Simplified_Chinese" }, new[] { "1", "Message", "消息" }, new[] { "2", "Port", "端口" } };
        for (int r = 0; r < rows.Length; r++)
        {
            IRow row = sheet.CreateRow(r);
            for (int c = 0; c < 3; c++)
                row.CreateCell(c).SetCellValue(rows[r][c]);
        }
        using (FileStream fs = new FileStream(path, FileMode.Create))
            wb.Write(fs);
        try
        {
            LanguageManage.Init();
            LanguageManage.SetLanguageType(LanguageManage.LanguageType.Simplified_Chinese);
            Assert.Equal("消息", LanguageManage.L("Message"));
            // The L extension translates each line on its own and joins the results with NewLine.
            Assert.Equal("消息" + Environment.NewLine + "端口", ("Message" + Environment.NewLine + "Port").L());
            // A phrase not in the table comes back unchanged.
            Assert.Equal("Unknown", LanguageManage.L("Unknown"));
            // Designer texts are English under any of its other names.
            Assert.Equal("端口", LanguageManage.ChangeLanguage(LanguageManage.LanguageType.EN, LanguageManage.CurrentLanguageType, "Port"));
            Assert.Equal("Port", LanguageManage.ChangeLanguage(LanguageManage.CurrentLanguageType, LanguageManage.LanguageType.EN, "端口"));
            LanguageManage.SetLanguageType(LanguageManage.LanguageType.Japanese);   // not in the table
            Assert.Equal(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType);
        }
        finally
        {
            // The language settings are static, so they are restored before other tests run.
            LanguageManage.SetLanguageType(LanguageManage.LanguageType.English);
            LanguageManage.Close();
            File.Delete(path);
        }
    }
}
