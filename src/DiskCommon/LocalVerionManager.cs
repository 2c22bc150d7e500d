/*
 * Keeps the locally recorded disk versions in LocalVersion.txt in the data directory, one version
 * per line, written with ToString and read back with HouseDataVersion.Create. ParseVersions also
 * parses the remote version.txt for Disk115Helper, so both sides share one line format.
 * UpdateVersion rereads the whole file, replaces the entry for that HouseId and rewrites every
 * line.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HouseClient;

namespace DiskCommon
{
    /// <summary>本地记录的网盘房源版本</summary>
    public class LocalVerionManager
    {
        public static readonly LocalVerionManager Instance = new LocalVerionManager();

        string FilePath
        {
            get { return Path.Combine(CityManager.CurrentPath, "LocalVersion.txt"); }
        }

        /// <summary>读取本地记录的全部版本</summary>
        public Dictionary<int, HouseDataVersion> GetAllClientVersions()
        {
            // With no file yet there are no local versions, so Compare picks every net version.
            if (!File.Exists(FilePath))
            {
                return new Dictionary<int, HouseDataVersion>();
            }
            return ParseVersions(File.ReadAllLines(FilePath));
        }

        /// <summary>记录房源的版本及变化类型并写入文件</summary>
        public void UpdateVersion(HouseDataVersion version, HouseVersionAction action)
        {
            var versions = GetAllClientVersions();
            version.Action = action;
            versions[version.HouseId] = version;
            File.WriteAllLines(FilePath, versions.Values.Select(v => v.ToString()).ToArray());
        }

        /// <summary>逐行解析版本列表，跳过无法解析的行，按HouseId索引</summary>
        internal static Dictionary<int, HouseDataVersion> ParseVersions(IEnumerable<string> lines)
        {
            var versions = new Dictionary<int, HouseDataVersion>();
            foreach (string line in lines)
            {
                var version = HouseDataVersion.Create(line.Trim());
                if (version != null)
                {
                    // A later line for the same HouseId replaces an earlier one.
                    versions[version.HouseId] = version;
                }
            }
            return versions;
        }
    }
}
