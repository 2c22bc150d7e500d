// 替身服务器：代替厂商的房源服务器（StringResource.ServerHost）和网盘（Disk115Host），仅供本机运行示例和测试。
// POST house 保存请求体并返回新编号（1、2……）；GET house/<编号> 返回保存的内容，没有时返回404；
// 其他 GET 返回本程序目录下同一路径的文件（demo.xls、disk/ 下的网盘文件）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace HouseServerStub
{
    public static class Program
    {
        /// <summary>参数：监听地址，如 http://127.0.0.1:8080/</summary>
        public static void Main(string[] args)
        {
            Dictionary<int, byte[]> houses = new Dictionary<int, byte[]>();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("监听 " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                byte[] answer = null;
                if (context.Request.HttpMethod == "POST" && path == "house")
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(ms);
                        houses.Add(houses.Count + 1, ms.ToArray());
                    }
                    answer = Encoding.UTF8.GetBytes(houses.Count.ToString());
                }
                else if (path.StartsWith("house/"))
                {
                    int id;
                    int.TryParse(path.Substring(6), out id);
                    houses.TryGetValue(id, out answer);
                }
                else
                {
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Uri.UnescapeDataString(path));
                    if (File.Exists(file))
                    {
                        answer = File.ReadAllBytes(file);
                    }
                }
                if (answer == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
                context.Response.Close();
            }
        }
    }
}
