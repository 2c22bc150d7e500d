/*
 * Base form that adds two modal message boxes, owned by this form and sharing one caption. They
 * differ only in the information or warning icon.
 */
using System.Windows.Forms;

namespace HouseClientUIControls
{
    /// <summary>窗口基类</summary>
    public class BaseForm : Form
    {
        /// <summary>显示提示信息</summary>
        public void ShowInfo(string text)
        {
            MessageBox.Show(this, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>显示警告提示</summary>
        public void ShowTip(string text)
        {
            MessageBox.Show(this, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
