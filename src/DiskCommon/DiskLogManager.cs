/*
 * Appends timestamped error lines to error.log in the client data directory. The lock serializes
 * writes from threads in this process, such as the background downloads in CouldHelper.
 */
using System;
using System.IO;
using HouseClient;

namespace DiskCommon
{
    /// <summary>错误日志</summary>
    public static class DiskLogManager
    {
        static readonly object _lock = new object();

        /// <summary>把带时间的一行错误信息追加到日志文件</summary>
        public static void Error(string text)
        {
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(CityManager.CurrentPath, "error.log"), DateTime.Now.ToString(HouseDataVersion.DateFormat) + " " + text + Environment.NewLine);
            }
        }
    }
}
