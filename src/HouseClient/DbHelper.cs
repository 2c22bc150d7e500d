/*
 * Picks the SQLite file for the current save mode, NetHouse.db or LocalHouse.db in the data
 * directory, and keeps it in CurrentDbFile for HouseDbHelper.Initial(null).
 */
using System.IO;

namespace HouseClient
{
    /// <summary>数据库标识</summary>
    public enum DBKey
    {
        Default
    }

    /// <summary>按保存方式选择数据库</summary>
    public static class DbHelper
    {
        /// <summary>当前选中的数据库文件</summary>
        public static string CurrentDbFile { get; private set; }

        /// <summary>选择当前保存方式的数据库：本地保存、网络保存各用一个SQLite文件</summary>
        public static string GetDBContext(DBKey key)
        {
            // The mode is read at call time, so after SaveModel changes this must run again,
            // followed by Initial.
            string name = HouseGlobal.CurrentUser.SaveModel == HouseSaveMode.NetSave ? "NetHouse.db" : "LocalHouse.db";
            CurrentDbFile = Path.Combine(CityManager.CurrentPath, name);
            return CurrentDbFile;
        }
    }
}
