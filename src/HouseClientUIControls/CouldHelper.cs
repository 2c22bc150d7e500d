/*
 * Moves houses between this client and the server at ServerHost. InnerSaveHouseData posts the
 * bytes from HouseDataExportAndImport.GetHouseDataXml to house and takes the reply as the server
 * id. DownloadList fetches house/<Id> for each house on a background thread and posts the parsed
 * results back to the caller's thread.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading;
using DiskCommon;
using HouseClientUIControls;
using HouseCommon;

namespace HouseClient.CouldAres
{
    /// <summary>网络房源的上传和下载</summary>
    public static class CouldHelper
    {
        /// <summary>把房源连同图片上传到服务器，返回带服务器编号的房源；失败时返回null</summary>
        public static HouseData InnerSaveHouseData(HouseData house)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] answer = client.UploadData(StringResource.ServerHost + "house", HouseDataExportAndImport.GetHouseDataXml(house));
                    // The reply is the new id as UTF-8 text; a non-numeric reply makes int.Parse
                    // throw, and this method does not catch it. The passed house itself is changed
                    // and returned.
                    house.Id = int.Parse(System.Text.Encoding.UTF8.GetString(answer));
                    return house;
                }
            }
            catch (WebException ex)
            {
                DiskLogManager.Error("InnerSaveHouseData_" + ex.ToString());
                return null;
            }
        }

        /// <summary>在后台线程下载房源及图片，下载完后在调用线程上回调</summary>
        public static void DownloadList(List<HouseData> list, System.Action<List<HouseData>> callback)
        {
            // The context is captured on the calling thread so the callback runs there, which
            // needs a thread with a context, such as the WinForms UI thread.
            SynchronizationContext context = SynchronizationContext.Current;
            PostThreadManager.Instace.GetUseThread(() =>
            {
                List<HouseData> ret = new List<HouseData>();
                foreach (HouseData item in list)
                {
                    try
                    {
                        using (WebClient client = new WebClient())
                        {
                            string path;
                            HouseData house = HouseDataExportAndImport.ParseHouseData(client.DownloadData(StringResource.ServerHost + "house/" + item.Id), out path);
                            house.Id = item.Id;
                            ret.Add(house);
                        }
                    }
                    catch (WebException ex)
                    {
                        // Failed houses are logged and left out, so the result can be shorter than
                        // list; only WebException is caught.
                        DiskLogManager.Error("DownloadList_" + item.Id + "_" + ex.Message);
                    }
                }
                context.Post(state => callback(ret), null);
            }, null);
        }
    }
}
