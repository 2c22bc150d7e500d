/*
 * Turns houses into tab-separated text, one line per house with values in the order of tags. The
 * text goes to a user-chosen .txt file or to the clipboard, and both need an STA UI thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HouseCommon;

namespace HouseClient
{
    /// <summary>房源文本导出</summary>
    public static class HouseMainHelper
    {
        /// <summary>选择文本文件，每套房源一行，写入所选导出项的值</summary>
        public static void Export(List<HouseData> list, List<string> tags)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "文本文件.txt|*.txt";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling the dialog writes nothing; the text is written in the system ANSI
                    // code page.
                    File.WriteAllText(dialog.FileName, GetText(list, tags), Encoding.Default);
                }
            }
        }

        /// <summary>把所选导出项的值拷贝到剪贴板，每套房源一行</summary>
        public static void CopyToClip(List<HouseData> list, List<string> tags)
        {
            // An empty list gives an empty string, which Clipboard.SetText rejects with an
            // exception.
            Clipboard.SetText(GetText(list, tags));
        }

        static string GetText(List<HouseData> list, List<string> tags)
        {
            StringBuilder sb = new StringBuilder();
            foreach (HouseData house in list)
            {
                List<string> values = new List<string>(tags.Count);
                foreach (string tag in tags)
                {
                    // A tag that is not in FieldTitles gives null, which is joined as an empty
                    // value; tabs inside values are not escaped.
                    values.Add(house.GetField(tag));
                }
                sb.AppendLine(string.Join("\t", values));
            }
            return sb.ToString();
        }
    }
}
