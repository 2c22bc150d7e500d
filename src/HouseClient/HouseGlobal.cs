/*
 * Holds process-wide client state. A single UserInfo holds the SaveModel that decides which
 * database DbHelper selects. The clock is just local time, and a helper opens a URL.
 */
using System;
using System.Diagnostics;

namespace HouseClient
{
    /// <summary>房源保存方式</summary>
    public enum HouseSaveMode
    {
        LocalSave,
        NetSave
    }

    /// <summary>当前登录用户</summary>
    public class UserInfo
    {
        /// <summary>房源保存方式</summary>
        public HouseSaveMode SaveModel { get; set; }
    }

    /// <summary>客户端全局信息</summary>
    public static class HouseGlobal
    {
        static readonly UserInfo _currentUser = new UserInfo();

        /// <summary>当前登录用户</summary>
        public static UserInfo CurrentUser
        {
            get { return _currentUser; }
        }

        /// <summary>当前时间</summary>
        public static DateTime SrvDateTime
        {
            get { return DateTime.Now; }
        }

        /// <summary>用系统浏览器打开网址</summary>
        public static void OpenUrl(string url)
        {
            // On Unix the URL goes through xdg-open; elsewhere Process.Start hands it to the
            // shell's default handler.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
