/*
 * Tests network save mode against the server started by Driver. NextServerId asks the server which
 * id the next upload will get. Importing an .fkt file in net mode posts the houses, and exporting
 * in net mode downloads them by id into a file that is imported again. Further tests cover an
 * unknown id and posting the houses from the local database.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using HouseClient;
using Xunit;

namespace HouseClientUIControls.Tests
{
    /// <summary>网络保存：房源上传到服务器、从服务器下载导出、本地房源导入网络</summary>
    public class NetTests
    {
        /// <summary>替身服务器下一个要分配的编号</summary>
        static int NextServerId()
        {
            // Posting an empty body to "house" returns a number, and one is added to get the next
            // id; a reply of 41 would give 42.
            return int.Parse(Encoding.UTF8.GetString(new WebClient().UploadData(StringResource.ServerHost + "house", new byte[0]))) + 1;
        }

        [Fact]
        public void NetImportThenNetExportById()
        {
            string work = Driver.Reset();
            Driver.Seed(Driver.MakeHouse(work, "甲", false), Driver.MakeHouse(work, "乙", false));
            string file = Path.Combine(work, "houses.fkt");
            Driver.Click(Driver.Open("export"), "btnExport", file);

            // The id is read before the import so the two uploads can be expected at firstId and
            // firstId + 1.
            int firstId = NextServerId();
            var dialog = Driver.Open("import", "net");
            Assert.Equal(new[] { "成功导入 2 条数据，建议您修改后再发布" }, Driver.Click(dialog, "btnImport", file));
            Assert.True(dialog.IsDisposed);

            string downloaded = Path.Combine(work, "downloaded.fkt");
            // Arguments after "net" are the server ids of the houses to download into the file.
            Assert.Empty(Driver.Click(Driver.Open("export", "net", firstId.ToString(), (firstId + 1).ToString()), "btnExport", downloaded));
            Driver.Reset();
            Driver.Click(Driver.Open("import"), "btnImport", downloaded);
            var houses = Driver.Houses();
            Assert.Equal(new[] { "甲", "乙" }, houses.Select(h => h.Title));
            // The server ids must survive the download and the local re-import.
            Assert.Equal(new[] { firstId, firstId + 1 }, houses.Select(h => h.Id));
            Assert.Equal("乙c.jpg", File.ReadAllText(houses[1].AreaImages.Single().LocalImage));
        }

        [Fact]
        public void NetExportOfUnknownHouseTellsDownloadFailed()
        {
            Driver.Reset();
            var dialog = Driver.Open("export", "net", "99999");
            Assert.Equal(new[] { "下载房源失败" }, Driver.Click(dialog, "btnExport", null));
            // After the failure, the export button must be enabled again so the user can retry.
            Assert.True(Driver.Find<Button>(dialog, "btnExport").Enabled);
        }

        [Fact]
        public void ImportLocalPostsEveryLocalHouse()
        {
            string work = Driver.Reset();
            var dialog = Driver.Open("import", "net");
            Driver.Find<RadioButton>(dialog, "rb_Local").Checked = true;
            // With an empty local database, the no-data message is shown and nothing is posted.
            Assert.Equal(new[] { "没有找到要导入的房源数据" }, Driver.Click(dialog, "btnImport", null));

            Driver.Seed(Driver.MakeHouse(work, "甲", false), Driver.MakeHouse(work, "乙", true));
            dialog = Driver.Open("import", "net");
            Driver.Find<RadioButton>(dialog, "rb_Local").Checked = true;
            Assert.Equal(new[] { "成功导入 2 条数据，建议您修改后再发布" }, Driver.Click(dialog, "btnImport", null));
            Assert.True(dialog.IsDisposed);
        }
    }
}
