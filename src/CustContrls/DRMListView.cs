/*
 * Lays out child controls as fixed-size cells of a grid that scrolls with the panel, and tracks
 * one selected item. Each layout setter calls PerformLayout, and OnLayout recomputes every child's
 * Bounds from its index in Controls, so adding or reordering children moves them. Adding or
 * removing a child swaps the background between the empty and non-empty images, and removing the
 * selected child clears the selection, which raises SelectedItemChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// A scrolling list whose items are its child controls, laid out in their Controls order:
    /// across ColumnCount columns row by row, or down RowCount rows column by column when
    /// IsHorizontal. A count of -1 or less leaves that direction unbounded.
    /// </summary>
    public class DRMListView : Panel
    {
        /// <summary>
        /// The defaults give one column of 100 by 50 cells with no spacing or padding, and a row
        /// count of -1 leaves rows unbounded.
        /// </summary>
        private int _columnCount = 1, _columnSpacing, _rowCount = -1, _rowSpacing, _itemHeight = 50, _itemWidth = 100, _leftPadding, _topPadding;
        private bool _isHorizontal;
        private Image _defaultBackImage, _hasItemBackImage;
        private Control _selectedItem;

        public event EventHandler SelectedItemChanged;

        public int ColumnCount { get { return _columnCount; } set { _columnCount = value; PerformLayout(); } }
        public int ColumnSpacing { get { return _columnSpacing; } set { _columnSpacing = value; PerformLayout(); } }
        public int RowCount { get { return _rowCount; } set { _rowCount = value; PerformLayout(); } }
        public int RowSpacing { get { return _rowSpacing; } set { _rowSpacing = value; PerformLayout(); } }
        public int ItemHeight { get { return _itemHeight; } set { _itemHeight = value; PerformLayout(); } }
        public int ItemWidth { get { return _itemWidth; } set { _itemWidth = value; PerformLayout(); } }
        public int LeftPadding { get { return _leftPadding; } set { _leftPadding = value; PerformLayout(); } }
        public int TopPadding { get { return _topPadding; } set { _topPadding = value; PerformLayout(); } }
        public bool IsHorizontal { get { return _isHorizontal; } set { _isHorizontal = value; PerformLayout(); } }
        /// <summary>The back image while the list is empty.</summary>
        public Image DefaultBackImage { get { return _defaultBackImage; } set { _defaultBackImage = value; UpdateBackImage(); } }
        /// <summary>The back image while the list holds items.</summary>
        public Image HasItemBackImage { get { return _hasItemBackImage; } set { _hasItemBackImage = value; UpdateBackImage(); } }

        public Control SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Assigning the current item again raises no event, while any other value, null
                // included, raises SelectedItemChanged once.
                if (_selectedItem == value)
                {
                    return;
                }
                _selectedItem = value;
                if (SelectedItemChanged != null)
                {
                    SelectedItemChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Scrolls the list so the item is in view.</summary>
        public void ShowSubItem(Control item)
        {
            if (item != null && Controls.Contains(item))
            {
                ScrollControlIntoView(item);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            UpdateBackImage();
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // The selection is cleared before the base handler runs, so SelectedItem does not keep
            // pointing at a control that has left the list.
            if (e.Control == _selectedItem)
            {
                SelectedItem = null;
            }
            UpdateBackImage();
            base.OnControlRemoved(e);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                int across = _isHorizontal ? _rowCount : _columnCount;
                int line = across > 0 ? i / across : 0;
                int place = across > 0 ? i % across : i;
                int column = _isHorizontal ? line : place;
                int row = _isHorizontal ? place : line;
                // AutoScrollPosition is negative once scrolled, so adding it moves cells with the
                // content; with the defaults, cell (1,1) starts 100 px right of and 50 px below
                // the padding. Each child is forced to ItemWidth by ItemHeight whatever its own
                // size.
                Controls[i].Bounds = new Rectangle(AutoScrollPosition.X + _leftPadding + column * (_itemWidth + _columnSpacing),
                    AutoScrollPosition.Y + _topPadding + row * (_itemHeight + _rowSpacing), _itemWidth, _itemHeight);
            }
            base.OnLayout(levent);
        }

        private void UpdateBackImage()
        {
            BackgroundImage = Controls.Count > 0 ? _hasItemBackImage : _defaultBackImage;
        }
    }
}
