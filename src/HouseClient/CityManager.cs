/*
 * Gives the Data folder under the application base directory. CreateDirectory does nothing when
 * the folder already exists, so every caller can write there at once.
 */
using System;
using System.IO;

namespace HouseClient
{
    /// <summary>客户端数据目录</summary>
    public static class CityManager
    {
        /// <summary>客户端保存数据的目录，不存在时创建</summary>
        public static string CurrentPath
        {
            get
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
