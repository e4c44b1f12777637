/*
 * A ListView that paints its own column headers, items and sub items once the constructor turns on
 * OwnerDraw. A header gets a back image or color, a two-part gradient separator on its right edge,
 * and its text. A selected item gets a fill. Text in every cell goes through PrintString, which
 * cuts text that is too wide and appends "..". OnColumnWidthChanging handles resizing: depending
 * on AllowChangColumnWidth, it either holds each column at its current width or lifts requests
 * below 45 pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace VideoConVerterApp.CustContrls
{
    public class CustomListView : ListView
    {
        /// <summary>
        /// Holds designer components and is only released in Dispose.
        /// </summary>
        private IContainer components;
        private Color _columnsHeaderBackColor = Color.Red;
        private Bitmap _columnsHeaderBackImage;
        private Color _selectedBackColor = Color.Blue;
        private Bitmap _selectedBackImage;
        /// <summary>
        /// False by default, so the resize handler holds columns at their current widths until this
        /// is set.
        /// </summary>
        private bool _allowChangColumnWidth;

        public CustomListView()
        {
            InitializeComponent();
            // OwnerDraw makes the control call the three draw overrides below, and DoubleBuffered
            // paints off screen to reduce flicker.
            OwnerDraw = true;
            DoubleBuffered = true;
        }

        [Category("外观"), Browsable(true), Description("列表头背景色")]
        public Color ColumnsHeaderBackColor
        {
            get { return _columnsHeaderBackColor; }
            set { _columnsHeaderBackColor = value; }
        }

        [Category("外观"), Browsable(true), Description("列表头背景图")]
        public Bitmap ColumnsHeaderBackImage
        {
            get { return _columnsHeaderBackImage; }
            set { _columnsHeaderBackImage = value; }
        }

        [Category("外观"), Browsable(true), Description("选中项颜色")]
        public Color SelectedBackColor
        {
            get { return _selectedBackColor; }
            set { _selectedBackColor = value; }
        }

        [Category("外观"), Browsable(true), Description("选中项背景图")]
        public Bitmap SelectedBackImage
        {
            get { return _selectedBackImage; }
            set { _selectedBackImage = value; }
        }

        /// <summary>
        /// 是否允许ListView列头变窄变宽 
        /// </summary>
        public bool AllowChangColumnWidth
        {
            get { return _allowChangColumnWidth; }
            set { _allowChangColumnWidth = value; }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // The base call raises the DrawColumnHeader event first, so the background drawn below
            // covers anything its handlers painted.
            base.OnDrawColumnHeader(e);
            //绘制表头背景
            if (ColumnsHeaderBackImage != null)
            {
                // The whole image is scaled into the header bounds, so it stretches or shrinks to
                // each column's size.
                e.Graphics.DrawImage(ColumnsHeaderBackImage, e.Bounds, new Rectangle(0, 0, ColumnsHeaderBackImage.Width, ColumnsHeaderBackImage.Height), GraphicsUnit.Pixel);
            }
            else
            {
                using (SolidBrush backBrush = new SolidBrush(ColumnsHeaderBackColor))
                {
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                }
            }
            //绘制表头右边分隔线
            try
            {
                using (LinearGradientBrush brush1 = new LinearGradientBrush(e.Bounds, Color.FromArgb(44, 105, 140), Color.FromArgb(30, 135, 174), LinearGradientMode.Vertical),
                    brush2 = new LinearGradientBrush(e.Bounds, Color.FromArgb(30, 135, 174), Color.FromArgb(44, 105, 140), LinearGradientMode.Vertical))
                {
                    using (Pen linePen1 = new Pen(brush1), linePen2 = new Pen(brush2))
                    {
                        // The separator is split at (Bottom - 1) / 2, with the two halves using
                        // opposite gradients. For bounds with Top 0 and Bottom 24, the halves run
                        // from 0 to 11 and from 11 to 23.
                        e.Graphics.DrawLine(linePen1, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, (e.Bounds.Bottom - 1)/2);
                        e.Graphics.DrawLine(linePen2, e.Bounds.Right - 1, (e.Bounds.Bottom - 1) / 2, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to paint.\n" + ex.Message);
            }
            //绘制标题文字
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                PrintString(e.Graphics, textBrush, e.Header.Text, e.Bounds, e.Font);
            }
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (e.Item.Selected)
            {
                using (SolidBrush selectedBrush = new SolidBrush(SelectedBackColor))
                {
                    e.Graphics.FillRectangle(selectedBrush, e.Bounds);
                }
            }
            // In the details view the item text is fitted to the first column, as the sub items
            // are to theirs; in the other views to the item's bounds.
            Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, (View == View.Details && Columns.Count > 0) ? Columns[0].Width : e.Bounds.Width, e.Bounds.Height);
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                PrintString(e.Graphics, textBrush, e.Item.Text, rect, Font);
            }
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            // Column 0 holds the item's own text, which OnDrawItem has already drawn, so drawing
            // it here would print it twice.
            if (e.ColumnIndex == 0)
            {
                return;
            }
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                PrintString(e.Graphics, textBrush, e.SubItem.Text, e.Bounds, Font);
            }
        }

        #region 绘制文字

        /// <summary>
        /// <b>PrintString </b> Outputs a string truncated to fit the cell.The right end
        /// is replaced by two periods if some of the string is removed.
        /// 绘制字符串（超出范围显示..)
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="drawBrush">Brush object.The color of string.</param>
        /// <param name="strValue">String to print.</param>
        /// <param name="cell">Rectangle to be printed.</param>
        /// <param name="font">Font</param>
        private void PrintString(Graphics g, Brush drawBrush, string strValue, Rectangle cell, Font font)
        {
            // Text wider than cell.Width - 2 loses one character at a time from its end until it
            // plus ".." fits in cell.Width - 4, or until nothing is left. For example, in a 100
            // pixel cell a 130 pixel string is trimmed until it plus ".." measures 96 or less. An
            // empty result leaves just "..".
            SizeF fSize = g.MeasureString(strValue, font);
            string strWork = strValue;
            if ((int)fSize.Width > cell.Width - 2)
            {
                while (g.MeasureString(strWork + "..", font).Width > cell.Width - 4 && strWork != "")
                {
                    strWork = strWork.Remove(strWork.Length - 1);
                }
                strWork += "..";
            }
            fSize = g.MeasureString(strWork, font);
            // The text starts 4 pixels in from the left and is centered vertically. A 24 pixel
            // cell with a 15 pixel line height puts it 4.5 pixels below cell.Y.
            PointF fPoint = new PointF(4 + cell.X, (cell.Height - fSize.Height) / 2 + cell.Y);
            g.DrawString(strWork, font, drawBrush, fPoint, StringFormat.GenericDefault);
        }
        #endregion

        #region 重载变宽变窄
        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            // Starts from the requested width, so when resizing is allowed the request is kept
            // unless it is below 45.
            int newWidth = e.NewWidth;
            if (AllowChangColumnWidth)
            {
                if (e.NewWidth < 45)
                {
                    // Random.Next excludes its upper bound, so a too-narrow request becomes a
                    // width from 45 to 49.
                    newWidth = new Random().Next(45, 50);
                }
            }
            else
            {
                // When resizing is not allowed, the requested width is replaced by the column's
                // current one.
                newWidth = this.Columns[e.ColumnIndex].Width;
            }
            e.NewWidth = newWidth;
            // Both NewWidth and Cancel are set before the base call, so the ColumnWidthChanging
            // handlers it raises see the adjusted values.
            e.Cancel = true;
            base.OnColumnWidthChanging(e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "CustomListView";
            this.Size = new Size(417, 214);
            this.ResumeLayout(false);
        }
    }
}
