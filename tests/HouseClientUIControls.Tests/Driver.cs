/*
 * Drives the example program's export and import dialog from tests. The static constructor starts
 * the HouseServerStub server on a background thread once, before the first use of Driver. Reset,
 * Seed and Houses prepare and read the client database. Open shows a dialog built from
 * command-line-style arguments. Click presses a button while a WinForms timer answers file dialogs
 * and message boxes. The assembly attribute turns off parallel tests, since all tests share the
 * client data folder, the version manager and the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HouseClient;
using HouseClientUIControls;
using HouseCommon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HouseClientUIControls.Tests
{
    /// <summary>通过示例程序打开窗口，并应答文件对话框和消息框</summary>
    internal static class Driver
    {
        static Driver()
        {
            Thread server = new Thread(() => HouseServerStub.Program.Main(new[] { StringResource.ServerHost }));
            server.IsBackground = true;
            server.Start();
            // The half-second pause gives the server thread a head start before any test sends a
            // request; nothing here checks that it is listening.
            Thread.Sleep(500);
        }

        /// <summary>清空客户端数据目录，返回本测试放文件的新目录</summary>
        public static string Reset()
        {
            // A recursive delete of the client data folder gives each test an empty local store.
            Directory.Delete(CityManager.CurrentPath, true);
            // A new GUID-named temp folder keeps each test's images and exported files apart;
            // earlier folders are left in place.
            string work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            return work;
        }

        /// <summary>带三种图片的房源</summary>
        public static HouseData MakeHouse(string work, string title, bool isOtherAgent)
        {
            // The title drives the other values: title "甲" gives area name "甲小区" and images
            // 甲a.jpg, 甲b.jpg and 甲c.jpg, one for each image list.
            HouseData house = new HouseData { Title = title, AreaName = title + "小区", Price = "100万", IsOtherAgent = isOtherAgent };
            house.Images.Add(MakeImage(work, title + "a.jpg", HouseImageEnum.Normal));
            house.HouseTypeImages.Add(MakeImage(work, title + "b.jpg", HouseImageEnum.HouseType));
            house.AreaImages.Add(MakeImage(work, title + "c.jpg", HouseImageEnum.Area));
            return house;
        }

        static HouseImage MakeImage(string work, string name, HouseImageEnum type)
        {
            string file = Path.Combine(work, name);
            // Each image file holds its own name as text, so tests can tell which image ended up
            // in which list after it is copied elsewhere.
            File.WriteAllText(file, name);
            return new HouseImage { LocalImage = file, ImageType = type };
        }

        /// <summary>把房源存入本地保存方式的数据库</summary>
        public static void Seed(params HouseData[] houses)
        {
            // Seed must run before a dialog that reads the local database: it sets local save mode
            // and sets up the database context before saving any house.
            HouseGlobal.CurrentUser.SaveModel = HouseSaveMode.LocalSave;
            DbHelper.GetDBContext(DBKey.Default);
            HouseDbHelper.Initial(null);
            foreach (HouseData house in houses)
            {
                HouseDbHelper.SaveHouseData(house, true, false);
            }
        }

        /// <summary>当前数据库的全部房源</summary>
        public static List<HouseData> Houses()
        {
            int count = 0;
            return HouseDbHelper.GetLocalHouseData(false, true, 0, string.Empty, 0, ref count);
        }

        /// <summary>按示例程序的参数打开窗口</summary>
        public static HouseDataExportAndImport Open(params string[] args)
        {
            HouseDataExportAndImport dialog = HouseDataExample.Program.CreateDialog(args);
            // Show rather than ShowDialog keeps the test thread in control, so Click can drive the
            // dialog afterwards.
            dialog.Show();
            return dialog;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Controls.Find searches child controls recursively; the first match is taken, and an
            // index exception is thrown if no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// 点击按钮：文件对话框填入fileName后确定，消息框记下文字后关闭；
        /// 等到出现消息框或窗口关闭为止，返回消息框的文字
        /// </summary>
        public static List<string> Click(Form form, string button, string fileName)
        {
            List<string> messages = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                // The timer ticks on the UI thread, so it still fires while a modal dialog opened
                // by the button click pumps messages, and it can answer that dialog.
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        string type = open.GetType().FullName;
                        // The file dialog and message box forms are internal runtime types, so
                        // they are recognized by their full type names.
                        if (type == "System.Windows.Forms.CommonDialog+DialogForm")
                        {
                            // The second combo box of the file dialog receives the file name, and
                            // then its Save or Open button confirms it.
                            open.Controls.OfType<ComboBox>().ElementAt(1).Text = fileName;
                            open.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                        }
                        else if (type == "System.Windows.Forms.MessageBox+MessageBoxForm")
                        {
                            // The message text is read from a private field by reflection, and
                            // closing the box lets the modal call inside the button handler
                            // return.
                            messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                            open.Close();
                        }
                    }
                };
                timer.Start();
                Find<Button>(form, button).PerformClick();
                // Events keep being pumped until a message arrives, the dialog is disposed, or 30
                // seconds pass; on timeout the returned list may be empty.
                DateTime until = DateTime.Now.AddSeconds(30);
                while (messages.Count == 0 && !form.IsDisposed && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            return messages;
        }
    }
}
