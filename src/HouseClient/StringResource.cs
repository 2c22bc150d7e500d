/*
 * Reads ServerHost from configuration on each access, and a missing key gives null. CouldHelper
 * appends paths such as house/ to it.
 */
using System.Configuration;

namespace HouseClient
{
    /// <summary>配置的地址</summary>
    public static class StringResource
    {
        /// <summary>服务器地址，以'/'结尾，取自宿主程序App.config的appSettings</summary>
        public static string ServerHost
        {
            get { return ConfigurationManager.AppSettings["ServerHost"]; }
        }
    }
}
