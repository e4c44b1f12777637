using System;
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

    /// <summary>
    /// One row of a trim list: name, start, end and length labels, each centred in a column whose
    /// edges come from the parent TrimListView.
    /// </summary>
    public class TrimItem : System.Windows.Forms.UserControl
    {
        private const int WM_LBUTTONDOWN = 0x201;

        private System.ComponentModel.IContainer components;

        private DRM.Controls.DRMLabel ShowNameLab;
        private DRM.Controls.DRMLabel ShowStartTimeLab;
        private DRM.Controls.DRMLabel ShowEndTimeLab;
        private DRM.Controls.DRMLabel ShowTimeLengthLab;
        
        
        
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {

            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        #region constructor

        private void InitializeComponent()
        {
            this.ShowNameLab = new DRM.Controls.DRMLabel();
            this.ShowStartTimeLab = new DRM.Controls.DRMLabel();
            this.ShowEndTimeLab = new DRM.Controls.DRMLabel();
            this.ShowTimeLengthLab = new DRM.Controls.DRMLabel();
            this.SuspendLayout();
            // 
            // ShowNameLab
            // 
            this.ShowNameLab.AutoSize = true;
            this.ShowNameLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShowNameLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ShowNameLab.Location = new System.Drawing.Point(14, 2);
            this.ShowNameLab.Name = "ShowNameLab";
            this.ShowNameLab.Size = new System.Drawing.Size(52, 13);
            this.ShowNameLab.TabIndex = 2;
            this.ShowNameLab.Text = "itemname";
            this.ShowNameLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            // 
            // ShowStartTimeLab
            // 
            this.ShowStartTimeLab.AutoSize = true;
            this.ShowStartTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowStartTimeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ShowStartTimeLab.Location = new System.Drawing.Point(176, 2);
            this.ShowStartTimeLab.Name = "ShowStartTimeLab";
            this.ShowStartTimeLab.Size = new System.Drawing.Size(49, 13);
            this.ShowStartTimeLab.TabIndex = 7;
            this.ShowStartTimeLab.Text = "00:00:00";
            this.ShowStartTimeLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            // 
            // ShowEndTimeLab
            // 
            this.ShowEndTimeLab.AutoSize = true;
            this.ShowEndTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowEndTimeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ShowEndTimeLab.Location = new System.Drawing.Point(336, 2);
            this.ShowEndTimeLab.Name = "ShowEndTimeLab";
            this.ShowEndTimeLab.Size = new System.Drawing.Size(49, 13);
            this.ShowEndTimeLab.TabIndex = 7;
            this.ShowEndTimeLab.Text = "00:00:00";
            this.ShowEndTimeLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            // 
            // ShowTimeLengthLab
            // 
            this.ShowTimeLengthLab.AutoSize = true;
            this.ShowTimeLengthLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowTimeLengthLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ShowTimeLengthLab.Location = new System.Drawing.Point(501, 2);
            this.ShowTimeLengthLab.Name = "ShowTimeLengthLab";
            this.ShowTimeLengthLab.Size = new System.Drawing.Size(49, 13);
            this.ShowTimeLengthLab.TabIndex = 7;
            this.ShowTimeLengthLab.Text = "00:00:00";
            this.ShowTimeLengthLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            // 
            // TrimItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ShowTimeLengthLab);
            this.Controls.Add(this.ShowEndTimeLab);
            this.Controls.Add(this.ShowStartTimeLab);
            this.Controls.Add(this.ShowNameLab);
            this.DoubleBuffered = true;
            this.Name = "TrimItem";
            this.Size = new System.Drawing.Size(618, 18);
            this.VisibleChanged += new System.EventHandler(this.TrimItem_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.TrimItem_ParentChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public Color SelectedColor
        {
            get
            {
                TrimListView view = this.Parent as TrimListView;
                if (view == null)
                    return this.BackColor;
                return view.SelectedItemColor;
            }
        }
        private bool _isVisible;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                this.Visible = value;
            }
        }
        private long _startTime;
        public long StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
                ChangTimeShow();
            }
        }
        private long _endTime;
        public long EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
                ChangTimeShow();
            }
        }
        private int _trimLength;
        public int TrimLength
        {
            get
            {
                return _trimLength;
            }
            set
            {
                _trimLength = value;
            }
        }
        private string _itemName;
        public string ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                _itemName = value;
                this.ShowNameLab.Text = value;
            }
        }

        private bool _selected;
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                // Parent must be set before Selected is assigned, or this line throws on the null
                // Parent.
                this.BackColor = (value ? SelectedColor : this.Parent.BackColor);
            }
        }

        public TrimItem()
        {
            this.InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

            RegistMouseDownEvent(this);
        }

        /// <summary>
        /// Forwards a mouse-down on any child label to this control as a left-button-down message,
        /// so a click on a label acts like a click on the row; recursion covers nested children.
        /// </summary>
        private void RegistMouseDownEvent(Control con)
        {
            foreach (Control ctrl in con.Controls)
            {
                ctrl.MouseDown += delegate(object sender, MouseEventArgs e)
                {
                    FuncDLL.SendMessage(this.Handle, WM_LBUTTONDOWN, 1, IntPtr.Zero);
                };

                if (ctrl.Controls.Count > 0)
                    RegistMouseDownEvent(ctrl);
            }
        }

        private void ChangTimeShow()
        {
            this.ShowStartTimeLab.Text = VideoPlay.FormatTime(this.StartTime);
            this.ShowEndTimeLab.Text = VideoPlay.FormatTime(this.EndTime);
            // Length is shown as EndTime minus StartTime; if EndTime is below StartTime the value
            // passed is negative.
            this.ShowTimeLengthLab.Text = VideoPlay.FormatTime(this.EndTime - this.StartTime);
            // Invalidate(true) also repaints the child labels.
            this.Invalidate(true);
        }
        #region constructor

        #endregion

        private bool isSetting;
        /// <summary>
        /// Forces Visible back to IsVisible whenever something else changes it; isSetting stops the
        /// assignment from re-entering this handler.
        /// </summary>
        private void TrimItem_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.isSetting)
            {
                this.isSetting = true;
                this.Visible = this.IsVisible;
                this.isSetting = false;
            }
        }

        /// <summary>
        /// 行宽
        /// </summary>
        private int _nameWidth,_startWidth,_endWidth, _lengthWidth;
        /// <summary>
        /// 标记是否已设置过
        /// </summary>
        private bool _isSetColWidth;
        /// <summary>
        /// Column edges are taken from the parent only when all four are set, not -1; otherwise
        /// widths are marked unset and the labels keep their designer positions.
        /// </summary>
        private void TrimItem_ParentChanged(object sender, EventArgs e)
        {
            TrimListView listView=this.Parent as TrimListView;
            if (listView != null
                && listView.ElementTITtileL != -1
                && listView.ElementTIStartL != -1 
                && listView.ElementTIEndL != -1 
                && listView.ElementTILengthL != -1)
            {
                // Each column runs from its own left edge to the next column's left edge; e.g.
                // edges 14 and 176 give a name column 162 wide.
                _nameWidth = listView.ElementTIStartL - listView.ElementTITtileL;
                _startWidth = listView.ElementTIEndL - listView.ElementTIStartL;
                _endWidth = listView.ElementTILengthL - listView.ElementTIEndL;
                // The last column runs to this row's own width, so a later width change is not
                // reflected until Parent changes again.
                _lengthWidth =this.Width- listView.ElementTILengthL;
                _isSetColWidth = true;
                SetControlWidth();
                SetLabelCenter();
            }
            else
                _isSetColWidth = false;
        }

        /// <summary>
        /// All four labels share this handler, so any text change re-fits and re-centres every
        /// column.
        /// </summary>
        private void ShowTimeLengthLab_TextChanged(object sender, EventArgs e)
        {
            if (!_isSetColWidth)
                return;

            SetControlWidth();
            SetLabelCenter();
        }

        private void SetControlWidth()//仅当item列表 大于自由区域宽度时 调整尺寸
        {
            // Every label's AutoSize is reset first, so a label clipped earlier takes its natural
            // width again before it is measured.
            this.ShowNameLab.AutoSize =
                this.ShowStartTimeLab.AutoSize =
                this.ShowEndTimeLab.AutoSize =
                this.ShowTimeLengthLab.AutoSize = true;

            // A label wider than its column is clipped to the column width; narrower labels keep
            // their natural size.
            if (this.ShowNameLab.Width > _nameWidth)
            {
                this.ShowNameLab.AutoSize = false;
                this.ShowNameLab.Width = _nameWidth;
            }
            if (this.ShowStartTimeLab.Width > _startWidth)
            {
                this.ShowStartTimeLab.Width = _startWidth;
                this.ShowStartTimeLab.AutoSize = false;
            }
            if (this.ShowEndTimeLab.Width > _endWidth)
            {
                this.ShowEndTimeLab.Width = _endWidth;
                this.ShowEndTimeLab.AutoSize = false;
            }
            if (this.ShowTimeLengthLab.Width > _lengthWidth)
            {
                this.ShowTimeLengthLab.Width = _lengthWidth;
                this.ShowTimeLengthLab.AutoSize = false;
            }

        }

        private void SetLabelCenter()//仅当设置了 2列分割位置时 居中显示
        {
            TrimListView listView = this.Parent as TrimListView;

            if (_isSetColWidth)
            {
                // Centring: left = column edge + (column width - label width) / 2; e.g. width 162,
                // label 52, edge 14 gives 14 + 55 = 69. The shift floors, so an odd gap puts the
                // extra pixel on the right.
                this.ShowNameLab.Left = ((this._nameWidth -this.ShowNameLab.Width) >> 1) + listView.ElementTITtileL;
                this.ShowStartTimeLab.Left = ((this._startWidth - this.ShowStartTimeLab.Width) >> 1) + listView.ElementTIStartL;
                this.ShowEndTimeLab.Left = ((this._endWidth - this.ShowEndTimeLab.Width) >> 1) + listView.ElementTIEndL;
                this.ShowTimeLengthLab.Left = ((this._lengthWidth - this.ShowTimeLengthLab.Width) >> 1) + listView.ElementTILengthL;
            }

        }
        #endregion
    }
    #endregion
}
