using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// Text box whose background colour the skinned forms set as TextBackGroundColor.
    /// </summary>
    public class newTextBox : TextBox
    {
        public Color TextBackGroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }
}
