/*
 * Owner-drawn combo box that paints each row itself: a white background, or the SelectedItemColor
 * brush for the highlighted drop-down row, then an optional image at the left and the item text
 * centred vertically beside it. The constructor turns on owner drawing and sets the colour through
 * its property, so the brush OnDrawItem uses already exists.
 */
using System.Windows.Forms;
using System.Drawing;

namespace VideoConVerterApp.CustContrls
{
    class NewCombobox : ComboBox
    {
        Brush _brush_item_back;
        Color _selectedItemColor;

        /// <summary>
        /// 是否显示图片项
        /// </summary>
        public bool ShowImage { get; set; }

        public Color HeaderBorderColor { get; set; }

        public Color SelectedItemColor
        {
            get
            {
                return _selectedItemColor;
            }
            set
            {
                _selectedItemColor = value;
                // The highlight brush is rebuilt whenever the colour is set, so it always matches
                // SelectedItemColor. The old brush is released.
                if (_brush_item_back != null)
                {
                    _brush_item_back.Dispose();
                }
                _brush_item_back = new SolidBrush(_selectedItemColor);
            }
        }

        public NewCombobox()
        {
            // OwnerDrawVariable makes the control call OnDrawItem for every row; without it the
            // painting below never runs.
            DrawMode = DrawMode.OwnerDrawVariable;
            HeaderBorderColor = ColorTranslator.FromHtml("#878888");
            // Assigning through the property, not the field, builds the first highlight brush;
            // otherwise FillRectangle would get a null brush for a selected drop-down row.
            SelectedItemColor = ColorTranslator.FromHtml("#3399FF");
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, so Items cannot be indexed.
            if (Items.Count <= 0 || e.Index == -1)
                return;

            Color font_color = e.ForeColor;
            Brush back_brush = Brushes.White;

            // A selected item in the edit area keeps the white background and takes the control's
            // ForeColor; a selected drop-down row gets the highlight brush.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                //选中项
                if ((e.State & DrawItemState.ComboBoxEdit) != 0)
                {
                    //表头
                    font_color = this.ForeColor;
                }
                else
                {
                    //下拉项
                    back_brush = _brush_item_back;
                }
            }


            e.Graphics.FillRectangle(back_brush, e.Bounds);
            // A zero-width rectangle at the row's left edge stands in when there is no image, so
            // the text starts 2 pixels into the row.
            Rectangle image_rect = new Rectangle(e.Bounds.X, e.Bounds.Y, 0, e.Bounds.Height);

            //图片
            if (ShowImage)
            {
                NewComboboxItem item = Items[e.Index] as NewComboboxItem;

                if (item != null)
                {
                    if (item.Image != null)
                    {
                        // The image keeps its own width and is stretched to the row height: with a
                        // 16-pixel image in a 120-wide row at X 0, the text starts at 18 and is
                        // 102 wide.
                        image_rect = new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, item.Image.Width, e.Bounds.Height);
                        e.Graphics.DrawImage(item.Image, image_rect);
                    }
                }
            }

            //文字
            Rectangle text_rect = new Rectangle(image_rect.Right + 2, image_rect.Y, e.Bounds.Width - image_rect.Width - 2, e.Bounds.Height + 2);
            string strText = Items[e.Index].ToString();
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.LineAlignment = System.Drawing.StringAlignment.Center;
            SolidBrush TextBrush = new SolidBrush(font_color);
            e.Graphics.DrawString(strText, e.Font, TextBrush, text_rect, sf);
            TextBrush.Dispose();
            sf.Dispose();

            // The base call raises DrawItem for any handlers after this painting.
            base.OnDrawItem(e);
        }
    }
}
