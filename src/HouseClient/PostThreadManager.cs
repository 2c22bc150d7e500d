/*
 * Starts one new background thread per call, and that thread does not keep the process alive at
 * exit. An exception the action leaves uncaught ends the process.
 */
using System.Threading;

namespace HouseClient
{
    /// <summary>站点账号</summary>
    public class SiteUserInfo
    {
    }

    /// <summary>后台线程管理</summary>
    public class PostThreadManager
    {
        public static readonly PostThreadManager Instace = new PostThreadManager();

        /// <summary>在后台线程上执行操作</summary>
        public void GetUseThread(System.Action action, SiteUserInfo siteUser)
        {
            Thread thread = new Thread(() => action());
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
