/*
 * Tests importing from CSV, titled text and Excel template files. Import seeds an empty local
 * database, opens the import dialog, selects the source radio button and answers the file dialog
 * with the given file. It returns the message box texts. After each import, the test reads the
 * houses back from the database.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using HouseClient;
using Xunit;

namespace HouseClientUIControls.Tests
{
    /// <summary>CSV、文本、Excel模板导入</summary>
    public class ImportTests
    {
        static string[] Import(string radio, string file)
        {
            Driver.Seed();
            var dialog = Driver.Open("import");
            Driver.Find<RadioButton>(dialog, radio).Checked = true;
            return Driver.Click(dialog, "btnImport", file).ToArray();
        }

        [Fact]
        public void CsvImportSkipsTitleLine()
        {
            string work = Driver.Reset();
            string file = Path.Combine(work, "houses.csv");
            // The header row of field titles must not become a house; columns follow FieldTitles
            // order, so the row gives title, area name, house type, acreage and price.
            File.WriteAllLines(file, new[] { string.Join(",", HouseCommon.HouseData.FieldTitles), "甲,甲小区,2室,80,90万", "乙,乙小区,3室,120,150万" }, Encoding.Default);
            Assert.Equal(new[] { "成功导入 2 条数据，建议您修改后再发布" }, Import("rbImport_excel", file));
            var houses = Driver.Houses();
            Assert.Equal(new[] { "甲", "甲小区", "2室", "80", "90万" }, new[] { houses[0].Title, houses[0].AreaName, houses[0].HouseType, houses[0].Acreage, houses[0].Price });
            Assert.Equal("150万", houses[1].Price);
        }

        [Fact]
        public void TextImportReadsTitledLines()
        {
            string work = Driver.Reset();
            string file = Path.Combine(work, "house.txt");
            // Each line is "label：value" with a full-width colon; the value after it is kept
            // whole, space included, and the remark line is not expected to fill either checked
            // field.
            File.WriteAllLines(file, new[] { "标题：甲 南北通透", "备注：不导入", "房东电话：13800000000" }, Encoding.Default);
            Assert.Equal(new[] { "成功导入 1 条数据，建议您修改后再发布" }, Import("rb_fanxunText", file));
            var house = Driver.Houses()[0];
            Assert.Equal(new[] { "甲 南北通透", "13800000000" }, new[] { house.Title, house.OwnerPhone });
        }

        [Fact]
        public void FileWithoutHouseShowsNoHouseMessage()
        {
            string work = Driver.Reset();
            string text = Path.Combine(work, "empty.txt");
            File.WriteAllText(text, "备注：没有房源", Encoding.Default);
            string csv = Path.Combine(work, "empty.csv");
            // A header-only CSV and a text file without house fields both end in the same no-data
            // message.
            File.WriteAllText(csv, string.Join(",", HouseCommon.HouseData.FieldTitles), Encoding.Default);
            string message = "没有找到要导入的房源数据，如果导入的Excel文件是单多多导出的Excel文件，请把此文件另存为Excel2003格式的再次导入";
            Assert.Equal(new[] { message }, Import("rb_fanxunText", text));
            Assert.Equal(new[] { message }, Import("rbImport_excel", csv));
            Assert.Empty(Driver.Houses());
        }

        [Fact]
        public void TemplateFromServerImportsItsHouse()
        {
            string work = Driver.Reset();
            string file = Path.Combine(work, "demo.xls");
            // Driver.Reset runs first, which triggers Driver's static constructor and so starts
            // the server before this download.
            new WebClient().DownloadFile(StringResource.ServerHost + "demo.xls", file);
            Assert.Equal(new[] { "成功导入 1 条数据，建议您修改后再发布" }, Import("rbNomalExcel", file));
            Assert.Equal("阳光花园", Driver.Houses()[0].AreaName);
        }
    }
}
