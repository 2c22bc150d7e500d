/*
 * Converts house lists to and from files, with HouseData.FieldTitles as the fixed column order.
 * ExportWord writes an HTML table under a .doc name, and ExportExcel writes a binary .xls with a
 * title row through NPOI. Import runs in two steps. ToDataTable (xls, header row becomes column
 * names) or ExcelToDataSet (csv, header kept as row 0) loads a table, and then ImportExcel maps
 * its columns by position onto fields from a given row. ImportText reads a single house from
 * title：value lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using HouseCommon;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DiskCommon
{
    /// <summary>房源的Word、Excel、CSV、文本导出导入</summary>
    public static class DiskHelper
    {
        /// <summary>导出打印格式：以表格保存为Word能打开的.doc文件，每套房源一行</summary>
        public static void ExportWord(List<HouseData> list, string file)
        {
            StringBuilder sb = new StringBuilder();
            // The meta tag declares UTF-8 to match the bytes WriteAllText produces. HtmlEncode
            // keeps a '<' or '&' in a value from breaking the table, and a null field gives an
            // empty cell.
            sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body><table border=\"1\"><tr>");
            foreach (string title in HouseData.FieldTitles)
            {
                sb.Append("<th>").Append(WebUtility.HtmlEncode(title)).Append("</th>");
            }
            sb.Append("</tr>");
            foreach (HouseData house in list)
            {
                sb.Append("<tr>");
                foreach (string title in HouseData.FieldTitles)
                {
                    sb.Append("<td>").Append(WebUtility.HtmlEncode(house.GetField(title))).Append("</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</table></body></html>");
            File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>导出Excel：第一行为导出项标题，之后每套房源一行</summary>
        public static void ExportExcel(List<HouseData> list, string file)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("房源");
            IRow titleRow = sheet.CreateRow(0);
            for (int i = 0; i < HouseData.FieldTitles.Length; i++)
            {
                titleRow.CreateCell(i).SetCellValue(HouseData.FieldTitles[i]);
            }
            for (int r = 0; r < list.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < HouseData.FieldTitles.Length; i++)
                {
                    row.CreateCell(i).SetCellValue(list[r].GetField(HouseData.FieldTitles[i]));
                }
            }
            // File.Create replaces any existing file of that name.
            using (FileStream fs = File.Create(file))
            {
                workbook.Write(fs);
            }
        }

        /// <summary>读取.xls：每个工作表一个表，第一行为列名</summary>
        public static DataSet ToDataTable(string file)
        {
            DataSet ds = new DataSet();
            HSSFWorkbook workbook;
            using (FileStream fs = File.OpenRead(file))
            {
                // The constructor reads the whole workbook, so the stream can close before the
                // sheets are walked.
                workbook = new HSSFWorkbook(fs);
            }
            for (int s = 0; s < workbook.NumberOfSheets; s++)
            {
                ISheet sheet = workbook.GetSheetAt(s);
                // The table is added before the header check, so a sheet with no rows still yields
                // an empty table.
                DataTable table = ds.Tables.Add(sheet.SheetName);
                IRow titleRow = sheet.GetRow(sheet.FirstRowNum);
                if (titleRow == null)
                {
                    continue;
                }
                for (int i = 0; i < titleRow.LastCellNum; i++)
                {
                    // A missing header cell becomes an empty name, which DataTable replaces with a
                    // default column name; two equal header texts make Columns.Add throw.
                    table.Columns.Add(Convert.ToString(titleRow.GetCell(i)));
                }
                // Missing rows are skipped, and cells beyond the header width are ignored; missing
                // cells read as empty strings.
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dataRow = table.NewRow();
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        dataRow[i] = Convert.ToString(row.GetCell(i));
                    }
                    table.Rows.Add(dataRow);
                }
            }
            return ds;
        }

        /// <summary>读取逗号分隔的.csv，每行（包括标题行）为表中的一行</summary>
        public static DataTable ExcelToDataSet(string file)
        {
            DataTable table = new DataTable();
            foreach (string line in File.ReadAllLines(file, Encoding.Default))
            {
                // Quotes get no special treatment, so a comma inside a value splits it into two
                // columns.
                string[] values = line.Split(',');
                // Columns grow to the widest line so far. A shorter row leaves its later columns
                // DBNull, which ImportExcel reads as empty strings.
                while (table.Columns.Count < values.Length)
                {
                    table.Columns.Add();
                }
                table.Rows.Add(values);
            }
            return table;
        }

        /// <summary>从表中取房源：从第startRow行起每行一套，各列按导出项顺序</summary>
        public static List<HouseData> ImportExcel(DataTable table, int startRow)
        {
            List<HouseData> list = new List<HouseData>();
            // startRow skips the header: use 1 for a csv table, whose header is row 0, and 0 for a
            // table from ToDataTable.
            for (int r = startRow; r < table.Rows.Count; r++)
            {
                HouseData house = new HouseData();
                // Example: a five-column table fills 标题 through 价格 and leaves the other seven
                // fields null.
                for (int i = 0; i < HouseData.FieldTitles.Length && i < table.Columns.Count; i++)
                {
                    house.SetField(HouseData.FieldTitles[i], table.Rows[r][i].ToString());
                }
                list.Add(house);
            }
            return list;
        }

        /// <summary>从“标题：值”格式的文本中读取一套房源，没有任何导出项时返回null</summary>
        public static HouseData ImportText(string file)
        {
            HouseData house = null;
            foreach (string line in File.ReadAllLines(file, Encoding.Default))
            {
                // Only the full-width colon counts, so lines that use ':' are skipped. The split
                // is at the first colon, so the value may contain more colons.
                int index = line.IndexOf('：');
                if (index < 0)
                {
                    continue;
                }
                string title = line.Substring(0, index).Trim();
                if (Array.IndexOf(HouseData.FieldTitles, title) >= 0)
                {
                    // The house is created at the first known title, so a file with none gives
                    // null; a title seen twice keeps its last value.
                    if (house == null)
                    {
                        house = new HouseData();
                    }
                    house.SetField(title, line.Substring(index + 1).Trim());
                }
            }
            return house;
        }
    }
}
