/*
 * Hosts the export/import dialog as a standalone WinForms program, which Main runs from
 * CreateDialog. CreateDialog sets the save mode before selecting the database and creating the
 * House table, because DbHelper reads the mode when it picks the file and Initial(null) uses that
 * file. For a net export the dialog gets only server ids from the arguments; otherwise it gets
 * every house in the selected database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HouseClient;
using HouseClientUIControls;
using HouseCommon;

namespace HouseDataExample
{
    /// <summary>
    /// 房源导出导入窗口的宿主示例。
    /// 参数：export 或 import，其后可加 net 使用网络保存方式；net 导出时再跟要导出房源的服务器编号。
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(CreateDialog(args));
        }

        /// <summary>按参数建好导出导入窗口</summary>
        public static HouseDataExportAndImport CreateDialog(string[] args)
        {
            // Any first argument other than export, or no argument, opens the dialog for import.
            bool isExport = args.Length > 0 && args[0] == "export";
            bool isNet = args.Length > 1 && args[1] == "net";
            HouseGlobal.CurrentUser.SaveModel = isNet ? HouseSaveMode.NetSave : HouseSaveMode.LocalSave;
            DbHelper.GetDBContext(DBKey.Default);
            HouseDbHelper.Initial(null);
            List<HouseData> list;
            if (isNet && isExport)
            {
                list = new List<HouseData>();
                // Example: the arguments export net 3 7 give two houses with Id 3 and 7 and
                // nothing else set; a non-numeric id makes int.Parse throw.
                for (int i = 2; i < args.Length; i++)
                {
                    list.Add(new HouseData { Id = int.Parse(args[i]) });
                }
            }
            else
            {
                list = GetHouseList();
            }
            HouseDataExportAndImport dialog = new HouseDataExportAndImport();
            dialog.SetSelectText("所选房源(" + list.Count + ")");
            dialog.Initial(isExport, list, (sender, e) => Console.WriteLine("房源数：" + GetHouseList().Count), dialog);
            return dialog;
        }

        static List<HouseData> GetHouseList()
        {
            int count = 0;
            return HouseDbHelper.GetLocalHouseData(false, true, 0, string.Empty, 0, ref count);
        }
    }
}
