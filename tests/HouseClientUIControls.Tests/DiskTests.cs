/*
 * Tests importing from the network disk source of the import dialog. WriteDisk builds a "disk"
 * folder next to the test binaries that holds a four-line version list and data files for houses 1
 * and 2 only. ClickDisk opens the dialog in the given mode, selects the disk source and presses
 * import. Local mode expects the two houses with files to be saved and their versions recorded.
 * Net mode records versions first, so only one house counts as imported.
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
    /// <summary>从网盘导入</summary>
    public class DiskTests
    {
        static readonly DateTime VDate = new DateTime(2026, 12, 2, 10, 30, 0);

        /// <summary>网盘列出房源1、2、3和一行无效记录，只有1、2有文件</summary>
        static void WriteDisk()
        {
            string disk = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "disk");
            Directory.CreateDirectory(disk);
            // Removing 3.dat keeps house 3 listed in version.txt but without data, even if an
            // earlier run left a file behind.
            File.Delete(Path.Combine(disk, "3.dat"));
            string[] lines = new string[4];
            for (int id = 1; id <= 3; id++)
            {
                lines[id - 1] = new HouseDataVersion { HouseId = id, CDate = VDate, VDate = VDate }.ToString();
                if (id < 3)
                {
                    File.WriteAllBytes(Path.Combine(disk, id + ".dat"), Disk115Helper.Instance.GetHouseData(new HouseData { Title = "网盘" + id }));
                }
            }
            // A hand-written three-field line stands in for the invalid record; the local-mode
            // count of 2 shows it adds no house.
            lines[3] = "4|2026-12-02 10:30:00|0";
            File.WriteAllLines(Path.Combine(disk, "version.txt"), lines);
        }

        /// <summary>
        /// Null is passed as the file name because no file dialog is answered for this source; the
        /// messages are the texts of any message boxes.
        /// </summary>
        static Form ClickDisk(string mode, out string[] messages)
        {
            var dialog = Driver.Open("import", mode);
            Driver.Find<RadioButton>(dialog, "rb_Disk").Checked = true;
            messages = Driver.Click(dialog, "btnImport", null).ToArray();
            return dialog;
        }

        [Fact]
        public void LocalModeSavesEveryListedHouseAndRecordsVersions()
        {
            Driver.Reset();
            WriteDisk();
            string[] messages;
            // Seeding with no houses only switches to local save and initializes the database, so
            // the later house list holds just what the import added.
            Driver.Seed();
            var dialog = ClickDisk("local", out messages);
            Assert.Equal(new[] { "成功导入 2 条数据，建议您修改后再发布" }, messages);
            // A successful import is expected to close the dialog itself.
            Assert.True(dialog.IsDisposed);
            Assert.Equal(new[] { "网盘1", "网盘2" }, Driver.Houses().Select(h => h.Title));
            Assert.Equal(new[] { 1, 2 }, LocalVerionManager.Instance.GetAllClientVersions().Keys.OrderBy(k => k));
        }

        [Fact]
        public void NetModePostsOnlyNewerOrMissingVersions()
        {
            Driver.Reset();
            WriteDisk();
            // House 1 is recorded at exactly the listed version and house 2 (next line) one day
            // older, so of the listed houses only house 2 is newer on disk; house 3 has no file.
            LocalVerionManager.Instance.UpdateVersion(new HouseDataVersion { HouseId = 1, CDate = VDate, VDate = VDate }, HouseVersionAction.Update);
            LocalVerionManager.Instance.UpdateVersion(new HouseDataVersion { HouseId = 2, CDate = VDate, VDate = VDate.AddDays(-1) }, HouseVersionAction.Update);
            string[] messages;
            ClickDisk("net", out messages);
            Assert.Equal(new[] { "成功导入 1 条数据，建议您修改后再发布" }, messages);
        }
    }
}
