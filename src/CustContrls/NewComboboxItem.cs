using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// An item for drop-down lists that pairs an integer value and display text with an image.
    /// </summary>
    public class NewComboboxItem
    {
        public NewComboboxItem()
        {
        }
        /// <summary>
        /// 初始化一个实例
        /// </summary>
        /// <param name="value">和项相关的数据</param>
        /// <param name="text">项的文本</param>
        /// <param name="img">和项相关的Image</param>
        public NewComboboxItem(int value, string text, Image img)
        {
            this.Value = value;
            this.Text = text;
            this.Image = img;
        }
        /// <summary>
        /// 获取或设置于项关联的值。
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// 获取或设置项的文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 获取或设置与项关联的 Image 的值
        /// </summary>
        public System.Drawing.Image Image { get; set; }
        /// <summary>
        /// 给控件返回显示用的字符串，覆盖基类的Tostring
        /// </summary>
        /// <returns>返回控件显示用的字符串</returns>
        public override string ToString()
        {
            return Text;
        }
    }
}
