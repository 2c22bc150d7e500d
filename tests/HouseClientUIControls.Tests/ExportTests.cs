/*
 * Tests the export dialog's text, clipboard, print and Excel formats, and reading an Excel export
 * back through Excel import. OpenTextExport seeds two houses, opens the export dialog, selects
 * text export and ticks only the title and price fields. The Excel test exports, clears the
 * database, imports the same file and compares every field.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using HouseCommon;
using Xunit;

namespace HouseClientUIControls.Tests
{
    /// <summary>文本、剪贴板、打印格式、Excel导出和Excel导入</summary>
    public class ExportTests
    {
        static Form OpenTextExport(string work, bool toClipboard)
        {
            // The second house is marked as another agent's; text export is still expected to
            // write both houses.
            Driver.Seed(Driver.MakeHouse(work, "甲", false), Driver.MakeHouse(work, "乙", true));
            var dialog = Driver.Open("export");
            Driver.Find<RadioButton>(dialog, "rbExport_2").Checked = true;
            // Checking rbTextType_2 sends the text to the clipboard; leaving it unchecked writes a
            // file.
            Driver.Find<RadioButton>(dialog, "rbTextType_2").Checked = toClipboard;
            foreach (CheckBox box in Driver.Find<Panel>(dialog, "panExp").Controls)
            {
                // Only the boxes labelled title and price are ticked, so each house becomes one
                // line such as "甲\t100万".
                box.Checked = box.Text == "标题" || box.Text == "价格";
            }
            return dialog;
        }

        [Fact]
        public void TextExportWritesTickedFieldsOneLineEachHouse()
        {
            string work = Driver.Reset();
            string file = Path.Combine(work, "houses.txt");
            Assert.Empty(Driver.Click(OpenTextExport(work, false), "btnExport", file));
            // The file is read with Encoding.Default, the system ANSI code page, so the export
            // must use the same encoding for the Chinese text to match.
            Assert.Equal(new[] { "甲\t100万", "乙\t100万" }, File.ReadAllLines(file, Encoding.Default));
        }

        [Fact]
        public void ClipboardExportCopiesTheSameText()
        {
            string work = Driver.Reset();
            Assert.Equal(new[] { "已拷贝 2 到剪贴板" }, Driver.Click(OpenTextExport(work, true), "btnExport", null));
            // Every line ends with a newline, the last one included.
            Assert.Equal("甲\t100万" + System.Environment.NewLine + "乙\t100万" + System.Environment.NewLine, Clipboard.GetText());
        }

        [Fact]
        public void TextExportWithNoTickedFieldWritesNothing()
        {
            string work = Driver.Reset();
            var dialog = OpenTextExport(work, false);
            foreach (CheckBox box in Driver.Find<Panel>(dialog, "panExp").Controls)
            {
                box.Checked = false;
            }
            string file = Path.Combine(work, "houses.txt");
            // With no field ticked, a warning box is shown and no file is created.
            Assert.Equal(new[] { "请至少选择个导出项" }, Driver.Click(dialog, "btnExport", file));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void PrintExportWritesTableOfAllFields()
        {
            string work = Driver.Reset();
            Driver.Seed(Driver.MakeHouse(work, "甲", false));
            var dialog = Driver.Open("export");
            Driver.Find<RadioButton>(dialog, "rbExport_3").Checked = true;
            string file = Path.Combine(work, "houses.doc");
            Driver.Click(dialog, "btnExport", file);
            // The .doc output is HTML, and decoding entities lets the Chinese text be matched
            // literally.
            string html = WebUtility.HtmlDecode(File.ReadAllText(file));
            Assert.Contains("<th>标题</th><th>小区名称</th>", html);
            // The two empty cells are the fields between area name and price that MakeHouse leaves
            // unset.
            Assert.Contains("<tr><td>甲</td><td>甲小区</td><td></td><td></td><td>100万</td>", html);
        }

        [Fact]
        public void ExcelExportReadsBackThroughExcelImport()
        {
            string work = Driver.Reset();
            HouseData house = Driver.MakeHouse(work, "甲", false);
            // Each field gets a distinct value ("值0", "值1", …), so a column that moves on
            // re-import shows up as a mismatch.
            for (int i = 0; i < HouseData.FieldTitles.Length; i++)
            {
                house.SetField(HouseData.FieldTitles[i], "值" + i);
            }
            Driver.Seed(house, Driver.MakeHouse(work, "乙", false));
            var dialog = Driver.Open("export");
            Driver.Find<RadioButton>(dialog, "rbExport_4").Checked = true;
            string file = Path.Combine(work, "houses.xls");
            Driver.Click(dialog, "btnExport", file);

            // Reset clears the database but not the earlier work folder, so the .xls file is still
            // there to import.
            Driver.Reset();
            Driver.Seed();
            dialog = Driver.Open("import");
            Driver.Find<RadioButton>(dialog, "rbNomalExcel").Checked = true;
            Assert.Equal(new[] { "成功导入 2 条数据，建议您修改后再发布" }, Driver.Click(dialog, "btnImport", file));
            var houses = Driver.Houses();
            // The first re-imported house must return every field's value in FieldTitles order.
            Assert.Equal(HouseData.FieldTitles.Select((t, i) => "值" + i), HouseData.FieldTitles.Select(t => houses[0].GetField(t)));
            Assert.Equal("乙", houses[1].Title);
        }
    }
}
