/*
 * Stores whole HouseData objects as protobuf blobs in a SQLite House table, with only DbId and
 * IsOtherAgent as separate columns. Initial sets the connection string and creates the table, so
 * it must run before any save or read. Execute opens and closes a connection for each statement.
 * SaveHouseData inserts or updates by DbId and writes the new row id back into the object, and
 * GetLocalHouseData restores DbId from the column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HouseCommon;
using Mono.Data.Sqlite;
using ProtoBuf;

namespace HouseClient
{
    /// <summary>本地房源数据库</summary>
    public static class HouseDbHelper
    {
        static string _connectionString;

        /// <summary>在数据库中建好房源表</summary>
        /// <param name="dbFile">数据库文件，为null时用DbHelper选中的数据库</param>
        public static void Initial(string dbFile)
        {
            // Example: Initial(null) after GetDBContext in local mode gives Data
            // Source=<base>\Data\LocalHouse.db.
            _connectionString = "Data Source=" + (dbFile ?? DbHelper.CurrentDbFile);
            Execute("CREATE TABLE IF NOT EXISTS House (DbId INTEGER PRIMARY KEY AUTOINCREMENT, IsOtherAgent INTEGER NOT NULL, Data BLOB NOT NULL)", null);
        }

        /// <summary>保存房源：DbId为0时新增，否则覆盖原记录</summary>
        /// <param name="copyImages">是否先把图片复制到房源自己的目录</param>
        /// <param name="notify">未使用</param>
        public static void SaveHouseData(HouseData house, bool copyImages, bool notify)
        {
            if (copyImages)
            {
                // Each save with copyImages makes a new GUID folder, so saving the same house
                // twice copies its images again.
                string folder = Path.Combine(Path.Combine(CityManager.CurrentPath, "HouseImages"), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                foreach (HouseImage image in house.AllImagesWithoutDefault)
                {
                    // Images whose file is missing keep their path. File.Copy overwrites, so two
                    // images with the same file name end up on the same copy.
                    if (File.Exists(image.LocalImage))
                    {
                        string target = Path.Combine(folder, Path.GetFileName(image.LocalImage));
                        File.Copy(image.LocalImage, target, true);
                        // Paths change before the serialization below, so the stored blob points
                        // at the copies.
                        image.LocalImage = target;
                    }
                }
            }
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize(ms, house);
                data = ms.ToArray();
            }
            if (house.DbId == 0)
            {
                // last_insert_rowid is per connection, so the SELECT has to run in the same
                // command as the INSERT.
                house.DbId = Convert.ToInt32(Execute("INSERT INTO House (IsOtherAgent, Data) VALUES (@other, @data); SELECT last_insert_rowid();", house, data));
            }
            else
            {
                // If no row has this DbId, nothing changes and no error is raised.
                Execute("UPDATE House SET IsOtherAgent = @other, Data = @data WHERE DbId = @id", house, data);
            }
        }

        /// <summary>取当前数据库的全部房源</summary>
        public static List<HouseData> GetLocalHouseData(bool onlyDeleted, bool all, int pageIndex, string keyword, int pageSize, ref int count)
        {
            List<HouseData> list = new List<HouseData>();
            using (SqliteConnection conn = new SqliteConnection(_connectionString))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand("SELECT DbId, Data FROM House ORDER BY DbId", conn))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        using (MemoryStream ms = new MemoryStream((byte[])reader["Data"]))
                        {
                            HouseData house = Serializer.Deserialize<HouseData>(ms);
                            // A new house was serialized while its DbId was still 0, so the id
                            // comes from the column, not the blob.
                            house.DbId = reader.GetInt32(0);
                            list.Add(house);
                        }
                    }
                }
            }
            count = list.Count;
            return list;
        }

        static object Execute(string sql, HouseData house, byte[] data = null)
        {
            using (SqliteConnection conn = new SqliteConnection(_connectionString))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    // house is null only for the CREATE TABLE in Initial. ExecuteScalar gives null
                    // when a statement returns no rows.
                    if (house != null)
                    {
                        cmd.Parameters.AddWithValue("@id", house.DbId);
                        cmd.Parameters.AddWithValue("@other", house.IsOtherAgent ? 1 : 0);
                        cmd.Parameters.AddWithValue("@data", data);
                    }
                    return cmd.ExecuteScalar();
                }
            }
        }
    }
}
