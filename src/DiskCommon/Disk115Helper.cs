/*
 * Pulls houses from the network disk at Disk115Host. DownloadAllVersion reads version.txt into
 * versions keyed by HouseId, Compare checks them against the locally recorded versions to pick
 * what to fetch, and DownloadHouseData fetches <HouseId>.dat for each pick. The two GetHouseData
 * overloads are the protobuf-net encoding of HouseData that the .dat files use. Instance holds no
 * state, and the host is read from configuration on every access.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using HouseCommon;
using ProtoBuf;

namespace DiskCommon
{
    /// <summary>网盘版本比较结果</summary>
    public class VersionCompareResult
    {
        /// <summary>需要下载的网盘版本</summary>
        public List<HouseDataVersion> DownloadList = new List<HouseDataVersion>();
    }

    /// <summary>网盘房源数据</summary>
    public class Disk115Helper
    {
        public static readonly Disk115Helper Instance = new Disk115Helper();

        /// <summary>网盘地址，以'/'结尾，取自appSettings的Disk115Host</summary>
        string Host
        {
            get { return ConfigurationManager.AppSettings["Disk115Host"]; }
        }

        /// <summary>房源序列化</summary>
        public byte[] GetHouseData(HouseData house)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize(ms, house);
                return ms.ToArray();
            }
        }

        /// <summary>房源反序列化</summary>
        public HouseData GetHouseData(byte[] buffer)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                return Serializer.Deserialize<HouseData>(ms);
            }
        }

        /// <summary>下载网盘的版本列表，按HouseId索引</summary>
        public Dictionary<int, HouseDataVersion> DownloadAllVersion()
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                string text = client.DownloadString(Host + "version.txt");
                // Lines are split on '\n' only; a trailing '\r' from Windows line ends is removed
                // by the Trim in ParseVersions.
                return LocalVerionManager.ParseVersions(text.Split('\n'));
            }
        }

        /// <summary>找出本地没有或本地版本较旧的网盘版本</summary>
        public VersionCompareResult Compare(Dictionary<int, HouseDataVersion> net, Dictionary<int, HouseDataVersion> local)
        {
            VersionCompareResult result = new VersionCompareResult();
            foreach (var item in net.Values)
            {
                HouseDataVersion localVersion;
                // Example: a net version is added when there is no local entry or the local VDate
                // is earlier; an equal or later local VDate skips it.
                if (!local.TryGetValue(item.HouseId, out localVersion) || localVersion.VDate < item.VDate)
                {
                    result.DownloadList.Add(item);
                }
            }
            return result;
        }

        /// <summary>下载网盘上该版本的房源，失败时返回null</summary>
        public HouseData DownloadHouseData(HouseDataVersion version, bool isNet)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Only WebException is caught and logged; an error while deserializing the
                    // downloaded bytes reaches the caller.
                    return GetHouseData(client.DownloadData(Host + version.HouseId + ".dat"));
                }
            }
            catch (WebException ex)
            {
                DiskLogManager.Error("DownloadHouseData_" + version.HouseId + "_" + ex.Message);
                return null;
            }
        }
    }
}
