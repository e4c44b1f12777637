using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// List of trim segments (TrimItem rows). The skin sets its colours and the left edges of the
    /// title, start, end and length columns; -1 leaves a column where the row puts it.
    /// </summary>
    public class TrimListView : Control
    {
        public Color SelectedItemColor { get; set; }
        public int ElementTITtileL { get; set; } = -1;
        public int ElementTIStartL { get; set; } = -1;
        public int ElementTIEndL { get; set; } = -1;
        public int ElementTILengthL { get; set; } = -1;
    }
}
