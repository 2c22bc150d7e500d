/*
 * Tests .fkt export and import under local save, plus the house XML and version-line formats. Each
 * round trip seeds houses, exports them through the dialog, resets the database and imports the
 * file again. The tests check the titles, the other-agent flag and each image by its content.
 * Further tests cover more than ten houses, the other-agent filter, and the XML and version-line
 * round trips.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DiskCommon;
using HouseCommon;
using Xunit;

namespace HouseClientUIControls.Tests
{
    /// <summary>.fkt文件的导出导入（本地保存）</summary>
    public class FktTests
    {
        [Fact]
        public void ExportThenImportKeepsHousesAndTypedImages()
        {
            string work = Driver.Reset();
            Driver.Seed(Driver.MakeHouse(work, "甲", false), Driver.MakeHouse(work, "乙", true));
            string file = Path.Combine(work, "houses.fkt");
            // Export with default options writes .fkt, and success is expected to show no message
            // box.
            Assert.Empty(Driver.Click(Driver.Open("export"), "btnExport", file));

            Driver.Reset();
            Driver.Seed();
            // Console output is captured because the import writes a house count line, checked
            // below.
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            var messages = Driver.Click(Driver.Open("import"), "btnImport", file);
            Assert.Equal(new[] { "成功导入 2 条数据，建议您修改后再发布" }, messages);
            Assert.Contains("房源数：2", output.ToString());
            var houses = Driver.Houses();
            Assert.Equal(new[] { "甲", "乙" }, houses.Select(h => h.Title));
            Assert.True(houses[1].IsOtherAgent);
            foreach (HouseData house in houses)
            {
                // Each image's content must equal its original name, proving it was restored into
                // the list of its own type.
                Assert.Equal(house.Title + "a.jpg", File.ReadAllText(house.Images.Single().LocalImage));
                Assert.Equal(house.Title + "b.jpg", File.ReadAllText(house.HouseTypeImages.Single().LocalImage));
                Assert.Equal(house.Title + "c.jpg", File.ReadAllText(house.AreaImages.Single().LocalImage));
            }
        }

        [Fact]
        public void ImportOfMoreThanTenHousesKeepsEveryHouse()
        {
            string work = Driver.Reset();
            // Twelve houses, more than ten, are exported and imported again; every one must
            // survive along with its area image.
            Driver.Seed(Enumerable.Range(1, 12).Select(i => Driver.MakeHouse(work, "房" + i, false)).ToArray());
            string file = Path.Combine(work, "houses.fkt");
            Driver.Click(Driver.Open("export"), "btnExport", file);

            Driver.Reset();
            Driver.Seed();
            var messages = Driver.Click(Driver.Open("import"), "btnImport", file);
            Assert.Equal(new[] { "成功导入 12 条数据，建议您修改后再发布" }, messages);
            var houses = Driver.Houses();
            Assert.Equal(12, houses.Count);
            Assert.All(houses, h => Assert.True(File.Exists(h.AreaImages.Single().LocalImage)));
        }

        [Fact]
        public void FilterExportsOnlyChosenHousesAndTellsWhenNoneIsLeft()
        {
            string work = Driver.Reset();
            Driver.Seed(Driver.MakeHouse(work, "甲", false), Driver.MakeHouse(work, "乙", true));
            string file = Path.Combine(work, "other.fkt");
            var dialog = Driver.Open("export");
            // rbHouseList_3 limits the export to other agents' houses; of 甲 and 乙 only 乙
            // qualifies, and parsing the whole file yields 乙.
            Driver.Find<RadioButton>(dialog, "rbHouseList_3").Checked = true;
            Driver.Click(dialog, "btnExport", file);
            string path;
            Assert.Equal("乙", HouseDataExportAndImport.ParseHouseData(File.ReadAllBytes(file), out path).Title);

            Driver.Reset();
            // The second round seeds only a house that is not another agent's, so the filter
            // leaves nothing and a message is shown instead.
            Driver.Seed(Driver.MakeHouse(work, "丙", false));
            dialog = Driver.Open("export");
            Driver.Find<RadioButton>(dialog, "rbHouseList_3").Checked = true;
            Assert.Equal(new[] { "所选房源里没有找到[其他中介房源]" }, Driver.Click(dialog, "btnExport", file));
        }

        [Fact]
        public void HouseDataXmlRoundTripKeepsImageTypes()
        {
            string work = Driver.Reset();
            HouseData house = Driver.MakeHouse(work, "甲", false);
            string path;
            // The house XML from GetHouseDataXml is parsed back; path receives the folder the
            // images are written to, which must prefix each image path.
            HouseData back = HouseDataExportAndImport.ParseHouseData(HouseDataExportAndImport.GetHouseDataXml(house), out path);
            Assert.Equal("甲小区", back.AreaName);
            Assert.Equal("甲a.jpg", File.ReadAllText(back.Images.Single().LocalImage));
            Assert.Equal("甲b.jpg", File.ReadAllText(back.HouseTypeImages.Single().LocalImage));
            Assert.Equal("甲c.jpg", File.ReadAllText(back.AreaImages.Single().LocalImage));
            Assert.StartsWith(path, back.AreaImages.Single().LocalImage);
        }

        [Fact]
        public void HouseDataVersionRoundTripAndRejectedLine()
        {
            var version = new HouseDataVersion { HouseId = 7, Action = HouseVersionAction.Update, CDate = new DateTime(2026, 1, 2, 3, 4, 5), VDate = new DateTime(2026, 6, 7, 8, 9, 10) };
            // ToString followed by Create must restore all four fields unchanged.
            var back = HouseDataVersion.Create(version.ToString());
            Assert.Equal(new object[] { 7, HouseVersionAction.Update, version.CDate, version.VDate }, new object[] { back.HouseId, back.Action, back.CDate, back.VDate });
            // A line with house id 0 is rejected, and Create returns null.
            Assert.Null(HouseDataVersion.Create("0|2026-01-02 03:04:05|0|2026-06-07 08:09:10"));
        }
    }
}
