/*
 * A horizontal thumbnail strip with a draggable scroll thumb, arrow buttons that scroll with a
 * decaying speed, click selection and an optional delete button on the selected thumbnail.
 * Thumbnails are PictureBoxes laid side by side in ShowPicPanel, which sits inside the
 * ImageBorderPan view and scrolls by taking a negative Left. RollPic is the scroll thumb:
 * dragging, the arrow timer, selection and ChangeRollPic all write RollPicLocationX, which clamps
 * the thumb and moves the strip by the thumb offset times rollProportion. AddImage and the delete
 * handler call ChangeRollPic after changing the list, so that strip width, ratio and thumb
 * visibility match the count. Selection goes through SelectedItem, which raises SelectedChanged;
 * the control's own handler then attaches the delete button and scrolls the item into view.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DRM.Controls;

namespace VideoConVerterApp.CustContrls
{
	/// <summary>
	/// Description of ImagePreviewList.
	/// </summary>
	public class ImagePreviewList : UserControl
	{
		#region 事件申明
		/// <summary>
		/// index is the position the thumbnail held before removal; it is raised after the later
		/// thumbnails have already shifted left.
		/// </summary>
		public delegate void DeletedEventHandler(object sender, int index);
		#endregion
		#region 私有变量
		/// <summary>
		/// Speed cap, in thumb pixels per timer tick, in either direction; one arrow press from
		/// rest reaches it.
		/// </summary>
		private const int MaxSpeed = 20;
		private List<PictureBox> _imageList = new List<PictureBox>();
		private Size _elementImgSize = new Size();
		private int _elementSpacing = 2;
		private int moveSpeed;
		private PictureBox _btPicBorderBox;
		private PictureBox _selectedItem;
		/// <summary>
		/// -1 while nothing is selected; otherwise the position of _selectedItem in _imageList.
		/// </summary>
		private int _selectedIndex = -1;
		private System.ComponentModel.IContainer components;
		public XuImageButton LeftBtn;
		public XuImageButton RightBtn;
		public XuImageButton DeleteBtn;
		public PictureBox RollPic;
		public DoubleBufferedPanel ShowPicPanel;
		private Timer ImageMoveTimer;
		public DoubleBufferedPanel ImageBorderPan;
		#endregion
		#region 公共属性
		/// <summary>
		/// 图片控件的水平间隔
		/// </summary>
		public int ElementSpacing
		{
			get { return _elementSpacing; }
			set { _elementSpacing = value; }
		}
		/// <summary>
		/// 召唤子控件的大小
		/// </summary>
		public Size ElementImgSize
		{
			get { return _elementImgSize; }
			// The strip height follows the thumbnail height, and >> 1 halves the spare room to
			// centre it; a parent 86 high and thumbnails 62 high give Top 12. AddImage sizes new
			// thumbnails from this value, so set it before adding.
			set
			{
				_elementImgSize = value;
				ShowPicPanel.Height = _elementImgSize.Height;
				ShowPicPanel.Top = (ShowPicPanel.Parent.Height - ShowPicPanel.Height) >> 1;
			}
		}
		/// <summary>
		/// 控件滚动速度
		/// </summary>
		private int MoveSpeed
		{
			get { return moveSpeed; }
			// Clamps to ±MaxSpeed and forces 0 while the thumb is hidden, so nothing scrolls when
			// the strip fits the view. The timer runs only while the speed is nonzero, which stops
			// it once the decay reaches 0.
			set
			{
				if (value > MaxSpeed)
				{
					value = MaxSpeed;
				}
				if (value < -MaxSpeed)
				{
					value = -MaxSpeed;
				}
				if (!RollPic.Visible)
				{
					value = 0;
				}
				moveSpeed = value;
				ImageMoveTimer.Enabled = (moveSpeed != 0);
			}
		}
		/// <summary>
		/// 被选中的边框
		/// </summary>
		public PictureBox BtPicBorderBox
		{
			get { return _btPicBorderBox; }
			set { _btPicBorderBox = value; }
		}
		#endregion
		#region 私有属性
		/// <summary>
		/// 当前被选中项
		/// </summary>
		private PictureBox SelectedItem
		{
			get { return _selectedItem; }
			// Acts only on a real change: the border box moves into the new thumbnail, the index
			// is looked up again (IndexOf gives -1 for null), and SelectedChanged is raised.
			set
			{
				if (_selectedItem != value)
				{
					_selectedItem = value;
					_btPicBorderBox.Parent = _selectedItem;
					if (_selectedItem != null && _btPicBorderBox.Size != _selectedItem.Size)
					{
						_btPicBorderBox.Size = _selectedItem.Size;
					}
					_selectedIndex = _imageList.IndexOf(_selectedItem);
					if (SelectedChanged != null)
					{
						SelectedChanged(this, new EventArgs());
					}
				}
			}
		}
		#endregion
		#region 公共属性
		/// <summary>
		/// 缩略图列表中被选中的图片索引
		/// </summary>
		[DefaultValue(-1)]
		[Browsable(false)]
		public int SelectedIndex  //获得当前选中缩略图的索引
		{
			get { return this._selectedIndex; }

			set
			{
				// Out-of-range values, including -1, and the current index are ignored, so this
				// setter cannot clear the selection.
				if ((_selectedIndex != value) && (value < _imageList.Count) && (value >= 0))
				{
					this.SelectedItem = this._imageList[value];
				}
			}
		}
		/// <summary>
		/// 图片是否可以删除
		/// </summary>
		public bool CanDelete { get; set; }
		#endregion
		#region 事件申明
		/// <summary>
		/// 缩略图列表中被选中的图片变更时触发事件
		/// </summary>
		public event EventHandler SelectedChanged;
		/// <summary>
		/// 文件被删除时触发事件
		/// </summary>
		public event DeletedEventHandler DeletedFile;
		#endregion
		public ImagePreviewList()
		{
			InitializeComponent();
			// Listening to its own event makes the delete button and scroll-into-view follow every
			// selection change, whether it comes from a click, SelectedIndex or a deletion.
			this.SelectedChanged += ImagePreviewList_SelectedChanged;
			DoubleBuffered = true;
			ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePreviewList));
			// The selection border is created here rather than in InitializeComponent and has no
			// parent until SelectedItem assigns one.
			_btPicBorderBox = new PictureBox();
			_btPicBorderBox.Location = new Point(0, 0);
			_btPicBorderBox.SizeMode = PictureBoxSizeMode.StretchImage;
			_btPicBorderBox.BackColor = Color.Transparent;
			ShowPicPanel.Height = ImageBorderPan.Height;
			ShowPicPanel.Location = new Point(0,0);

		}
		#region 方法
		/// <summary>
		/// 按索引获取项
		/// </summary>
		/// <param name="index">索引</param>
		/// <returns>单项图元素</returns>
		public PictureBox GetItemByIndex(int index)
		{
			return _imageList[index];
		}
		/// <summary>
		/// 添加图像到预览集合
		/// </summary>
		/// <param name="img">图像</param>
		public void AddImage(Image img)
		{
			PictureBox pbTemp = new PictureBox();
			pbTemp.Size = ElementImgSize;
			int count = 0;
			foreach (PictureBox p in _imageList)
				count++;
			// count equals the number of thumbnails already added, so the new one takes the next
			// slot after a leading gap; 80-wide thumbnails with spacing 2 put the third at 2 * 82
			// + 2 = 166.
			int nXpos = count * (pbTemp.Width + ElementSpacing) + ElementSpacing;
			pbTemp.Location = new Point(nXpos,0);
			pbTemp.Click += new EventHandler(pbTemp_Click);
			pbTemp.BackColor = Color.Black;
			pbTemp.Image = img;
			pbTemp.SizeMode = PictureBoxSizeMode.StretchImage;
			pbTemp.BorderStyle = BorderStyle.None;
			ShowPicPanel.Controls.Add(pbTemp);
			_imageList.Add(pbTemp);
			ChangeRollPic();
		}
		/// <summary>
		/// 添加图像到预览集合
		/// </summary>
		/// <param name="fileName">文件名</param>
		public void AddImage(string fileName)
		{
			Bitmap myImage = new Bitmap(fileName);
			// The thumbnail is stretched to ElementImgSize. The abort callback returns false, so
			// the thumbnail is always completed. The full-size bitmap is then disposed, and the
			// list keeps only the thumbnail.
			Image thumbnail = myImage.GetThumbnailImage(ElementImgSize.Width, ElementImgSize.Height,() => { return false; }, IntPtr.Zero);
			myImage.Dispose();
			AddImage(thumbnail);
		}
		/// <summary>
		/// 移除预览集合中图片
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void DeleteBtn_Click(object sender, EventArgs e)
		{
			if (CanDelete)
			{
				// The delete button is parented to the selected thumbnail, so its parent
				// identifies the thumbnail to remove.
				PictureBox p = DeleteBtn.Parent as PictureBox;
				if (p != null)
				{
					int index = _imageList.IndexOf(p);
					// The delete button and the selection border are detached first so they are
					// not disposed along with their parent thumbnail.
					DeleteBtn.Parent = null;
					_btPicBorderBox.Parent = null;
					ShowPicPanel.Controls.Remove(p);
					_imageList.Remove(p);
					// As in Clear, the shared placeholder thumbnails are not disposed.
					if (p.Image != PlayListView.ListItemsThumbnailVideo && p.Image != PlayListView.ListItemsThumbnailAudio)
					{
						p.Image.Dispose();
					}
					p.Dispose();
					// Each later thumbnail moves left by one slot, with the first thumbnail's
					// width used as the slot width; none move when the last one was removed.
					for (int i = index; i < _imageList.Count; i++)
					{
						_imageList[i].Location = new Point(_imageList[i].Location.X - _imageList[0].Width - ElementSpacing, _imageList[i].Location.Y);
					}
					ChangeRollPic();
					if (DeletedFile != null) {
						DeletedFile(this, index);
					}
					// The first remaining thumbnail becomes selected, which reattaches the delete
					// button; when none remain, assigning null to SelectedItem resets the index to
					// -1.
					if (_imageList.Count > 0)
					{
						SelectedItem = _imageList[0];
					}
					else
					{
						SelectedItem = null;
						SelectedIndex = -1;
					}
				}
			}
		}
		/// <summary>
		/// 清空预览框
		/// </summary>
		public void Clear()
		{
			// The border box and the delete button leave their thumbnail before the thumbnails are
			// disposed, so neither is disposed with them.
			SelectedItem = null;
			DeleteBtn.Parent = null;
			ShowPicPanel.Controls.Clear();
			while (_imageList.Count != 0)
			{
				if (_imageList[0].Image != PlayListView.ListItemsThumbnailVideo && _imageList[0].Image != PlayListView.ListItemsThumbnailAudio)
				{
					_imageList[0].Image.Dispose();
				}
				_imageList[0].Dispose();
				_imageList.RemoveAt(0);
			}
		}
		#endregion
		#region 事件
		/// <summary>
		/// 缩略图点击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void pbTemp_Click(object sender, EventArgs e)
		{
			PictureBox pb = sender as PictureBox;
			if (pb != null)
			{
				SelectedItem = pb;
			}
		}
		/// <summary>
		/// 缩略图拖动鼠标时
		/// </summary>
		/// <param name="send"></param>
		/// <param name="e"></param>
		void pbTemp_MouseDown(object send, EventArgs e)
		{
			PictureBox pb = (PictureBox)send;
			int index = _imageList.IndexOf(pb);
			pb.DoDragDrop(index, DragDropEffects.Move);
		}
		/// <summary>
		/// 选中缩略图发生变化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ImagePreviewList_SelectedChanged(object sender, EventArgs e)
		{
			if (CanDelete && SelectedItem != null)
			{
				// The button is pinned to the selected thumbnail's top-right corner.
				DeleteBtn.Location = new Point(SelectedItem.Width - DeleteBtn.Width, 0);
				DeleteBtn.Visible = true;
				DeleteBtn.Parent= SelectedItem;
			}
			if (SelectedItem != null)
			{
				int itemLeft = SelectedItem.Left;
				int panLeft = ShowPicPanel.Left;
				int panWidth = ImageBorderPan.Width;
				int shift = 0;
				// panLeft is zero or negative, so -panLeft is the strip x at the view's left edge.
				// An item left of that needs a negative shift, and an item whose right edge passes
				// panWidth - panLeft needs a positive one. Dividing by rollProportion turns strip
				// pixels into thumb pixels; adding 0.5 before truncation rounds positive shifts.
				if (itemLeft < -panLeft)
				{
					shift = (int)((panLeft + itemLeft) / rollProportion + 0.5);
				}
				else if (itemLeft > panWidth - panLeft - SelectedItem.Width)
				{
					shift = (int)((itemLeft - (panWidth - panLeft - SelectedItem.Width)) / rollProportion + 0.5);
				}
				RollPicLocationX += shift;
				this.Refresh();
			}
		}
		/// <summary>
		/// 滚动块的水平坐标
		/// </summary>
		private int RollPicLocationX
		{
			get { return RollPic.Location.X; }
			set
			{
				// Keeps the thumb on the track under the view. With the view at Left 80, 347 wide,
				// and a 101-wide thumb, the thumb runs from 80 to 326.
				if (value <= ImageBorderPan.Left)
				{
					value = ImageBorderPan.Left;
				}
				else if (value >= ImageBorderPan.Left + ImageBorderPan.Width - RollPic.Width)
				{
					value = ImageBorderPan.Left + ImageBorderPan.Width - RollPic.Width;
				}
				if (RollPic.Left != value)
				{
					// The thumb's distance along the track times the ratio gives the strip scroll;
					// at ratio 65/246, a thumb at the track end (246) scrolls the strip by 65, its
					// full overflow.
					int stripOffset = Convert.ToInt32((value - ImageBorderPan.Left) * rollProportion);
					ShowPicPanel.Left = -stripOffset;
					RollPic.Left = value;
				}
			}
		}

		/// <summary>
		/// 滚动块的比例
		/// </summary>
		private double rollProportion;
		private void ChangeRollPic()
		{
			if (_imageList.Count <= 0)
			{
				ShowPicPanel.Width = 0;
			}
			else
			{
				// One slot per thumbnail plus a leading gap; five 80-wide thumbnails with spacing
				// 2 give 5 * 82 + 2 = 412.
				ShowPicPanel.Width = (_imageList[0].Width + ElementSpacing) * (_imageList.Count) + ElementSpacing;
			}

			if (ShowPicPanel.Width <= ImageBorderPan.Width)
			{
				// The strip fits: the thumb goes back to the start, which puts the strip back at
				// the left edge of the view.
				RollPicLocationX = ImageBorderPan.Left;
				RollPic.Visible = false;
			}
			else
			{
				// Strip overflow divided by thumb travel. A 412 strip in a 347 view with a 101
				// thumb gives (412 - 347) / (347 - 101) = 65/246 strip pixels per thumb pixel.
				rollProportion = (ShowPicPanel.Width - ImageBorderPan.Width )/(double)( ImageBorderPan.Width - RollPic.Width);
				RollPic.Visible = true;
			}
		}
		/// <summary>
		/// 滚动块是否按下
		/// </summary>
		private bool RollPicIsMouseDown;
		private void RollPic_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				RollPicIsMouseDown = true;
				MouseOldX = e.X;
			}
		}

		private void RollPic_MouseUp(object sender, MouseEventArgs e)
		{
			RollPicIsMouseDown = false;
		}
		/// <summary>
		/// 鼠标拖动滚动块
		/// </summary>
		private int MouseOldX = 1;
		/// <summary>
		/// e.X is relative to the thumb, which moves with the cursor, so comparing it with the
		/// press point gives each drag step without updating MouseOldX.
		/// </summary>
		private void RollPic_MouseMove(object sender, MouseEventArgs e)
		{
			if (RollPicIsMouseDown)
			{
				int dis = e.X - MouseOldX;
				RollPicLocationX += dis;
			}
		}

		private void LeftBtn_MouseDown(object sender, MouseEventArgs e)
		{
			// Each press adds a full MaxSpeed to the left. The MoveSpeed setter clamps the result
			// and starts the timer.
			MoveSpeed -= MaxSpeed;
		}

		private void RightBtn_MouseDown(object sender, MouseEventArgs e)
		{
			MoveSpeed += MaxSpeed;
		}

		/// <summary>
		/// On each 50 ms tick the speed decays by 2 toward 0 before the thumb moves. A press from
		/// rest therefore moves 18 + 16 + … + 2 = 90 thumb pixels over ten ticks, and the tick that
		/// reaches 0 stops the timer.
		/// </summary>
		private void ImageMoveTimer_Tick(object sender, EventArgs e)
		{
			if (MoveSpeed > 0)
			{
				MoveSpeed -= 2;
				if (MoveSpeed < 0)
				{
					MoveSpeed = 0;
				}
			}
			else
			{
				MoveSpeed += 2;
				if (MoveSpeed > 0)
				{
					MoveSpeed = 0;
				}
			}
			RollPicLocationX += MoveSpeed;
		}

		public string PictureBoxBorderColorStr { get; set; }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		}
		void ImagePreviewList_Load(object sender, EventArgs e)
		{
			// After loading, the strip is never narrower than its view, which puts a floor under
			// the width ChangeRollPic assigns.
			ShowPicPanel.MinimumSize = new Size(ShowPicPanel.Parent.Width,0);
		}
		void RollPic_BackgroundImageChanged(object sender, EventArgs e)
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ImageBorderPan is the visible window and holds ShowPicPanel and the delete button.
		/// RollPic and the arrow buttons sit directly on the control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.RollPic = new System.Windows.Forms.PictureBox();
			this.ShowPicPanel = new DoubleBufferedPanel();
			this.DeleteBtn = new XuImageButton();
			this.ImageMoveTimer = new System.Windows.Forms.Timer(this.components);
			this.RightBtn = new XuImageButton();
			this.LeftBtn = new XuImageButton();
			this.ImageBorderPan = new DoubleBufferedPanel();
			((System.ComponentModel.ISupportInitialize)(this.RollPic)).BeginInit();
			this.ImageBorderPan.SuspendLayout();
			this.SuspendLayout();
			// 
			// RollPic
			// 
			this.RollPic.BackColor = System.Drawing.Color.Transparent;
			this.RollPic.Location = new System.Drawing.Point(58, 122);
			this.RollPic.Name = "RollPic";
			this.RollPic.Size = new System.Drawing.Size(101, 13);
			this.RollPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.RollPic.TabIndex = 135;
			this.RollPic.TabStop = false;
			this.RollPic.Visible = false;
			this.RollPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseDown);
			this.RollPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseMove);
			this.RollPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseUp);
			// 
			// ShowPicPanel
			// 
			this.ShowPicPanel.BackColor = System.Drawing.Color.Transparent;
			this.ShowPicPanel.Location = new System.Drawing.Point(32, 12);
			this.ShowPicPanel.Name = "ShowPicPanel";
			this.ShowPicPanel.Size = new System.Drawing.Size(82, 62);
			this.ShowPicPanel.TabIndex = 136;
			// 
			// DeleteBtn
			// 
			this.DeleteBtn.BackColor = System.Drawing.Color.Transparent;
			this.DeleteBtn.ButtonIcon = null;
			this.DeleteBtn.Caption = "DeleteBtn";
			this.DeleteBtn.LabHint = true;
			this.DeleteBtn.Location = new System.Drawing.Point(248, 3);
			this.DeleteBtn.MouDisabled = null;
			this.DeleteBtn.MouDisabledB = null;
			this.DeleteBtn.MouMouseDown = null;
			this.DeleteBtn.MouMouseDownB = null;
			this.DeleteBtn.MouMouseOn = null;
			this.DeleteBtn.MouMouseOnB = null;
			this.DeleteBtn.MouNormal = null;
			this.DeleteBtn.MouNormalB = null;
			this.DeleteBtn.Name = "DeleteBtn";
			this.DeleteBtn.Selected = false;
			this.DeleteBtn.SelectedImage = null;
			this.DeleteBtn.SetTip = "";
			this.DeleteBtn.ShowCaption = true;
			this.DeleteBtn.ShowIcon = false;
			this.DeleteBtn.Size = new System.Drawing.Size(65, 24);
			this.DeleteBtn.TabIndex = 134;
			this.DeleteBtn.TextMove = true;
			this.DeleteBtn.Visible = false;
			this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
			// 
			// ImageMoveTimer
			// 
			this.ImageMoveTimer.Interval = 50;
			this.ImageMoveTimer.Tick += new System.EventHandler(this.ImageMoveTimer_Tick);
			// 
			// RightBtn
			// 
			this.RightBtn.BackColor = System.Drawing.Color.Transparent;
			this.RightBtn.ButtonIcon = null;
			this.RightBtn.Caption = "RightBtn";
			this.RightBtn.LabHint = true;
			this.RightBtn.Location = new System.Drawing.Point(522, 17);
			this.RightBtn.MouDisabled = null;
			this.RightBtn.MouDisabledB = null;
			this.RightBtn.MouMouseDown = null;
			this.RightBtn.MouMouseDownB = null;
			this.RightBtn.MouMouseOn = null;
			this.RightBtn.MouMouseOnB = null;
			this.RightBtn.MouNormal = null;
			this.RightBtn.MouNormalB = null;
			this.RightBtn.Name = "RightBtn";
			this.RightBtn.Selected = false;
			this.RightBtn.SelectedImage = null;
			this.RightBtn.SetTip = "";
			this.RightBtn.ShowCaption = false;
			this.RightBtn.ShowIcon = false;
			this.RightBtn.Size = new System.Drawing.Size(58, 97);
			this.RightBtn.TabIndex = 133;
			this.RightBtn.TextMove = true;
			this.RightBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RightBtn_MouseDown);
			// 
			// LeftBtn
			// 
			this.LeftBtn.BackColor = System.Drawing.Color.Transparent;
			this.LeftBtn.ButtonIcon = null;
			this.LeftBtn.Caption = "LeftBtn";
			this.LeftBtn.LabHint = true;
			this.LeftBtn.Location = new System.Drawing.Point(3, 17);
			this.LeftBtn.MouDisabled = null;
			this.LeftBtn.MouDisabledB = null;
			this.LeftBtn.MouMouseDown = null;
			this.LeftBtn.MouMouseDownB = null;
			this.LeftBtn.MouMouseOn = null;
			this.LeftBtn.MouMouseOnB = null;
			this.LeftBtn.MouNormal = null;
			this.LeftBtn.MouNormalB = null;
			this.LeftBtn.Name = "LeftBtn";
			this.LeftBtn.Selected = false;
			this.LeftBtn.SelectedImage = null;
			this.LeftBtn.SetTip = "";
			this.LeftBtn.ShowCaption = false;
			this.LeftBtn.ShowIcon = false;
			this.LeftBtn.Size = new System.Drawing.Size(49, 97);
			this.LeftBtn.TabIndex = 132;
			this.LeftBtn.TextMove = true;
			this.LeftBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LeftBtn_MouseDown);
			// 
			// ImageBorderPan
			// 
			this.ImageBorderPan.BackColor = System.Drawing.Color.Transparent;
			this.ImageBorderPan.Controls.Add(this.DeleteBtn);
			this.ImageBorderPan.Controls.Add(this.ShowPicPanel);
			this.ImageBorderPan.Location = new System.Drawing.Point(80, 17);
			this.ImageBorderPan.Name = "ImageBorderPan";
			this.ImageBorderPan.Size = new System.Drawing.Size(347, 86);
			this.ImageBorderPan.TabIndex = 137;
			// 
			// ImagePreviewList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ImageBorderPan);
			this.Controls.Add(this.RollPic);
			this.Controls.Add(this.RightBtn);
			this.Controls.Add(this.LeftBtn);
			this.Name = "ImagePreviewList";
			this.Size = new System.Drawing.Size(583, 138);
			this.Load += new System.EventHandler(this.ImagePreviewList_Load);
			((System.ComponentModel.ISupportInitialize)(this.RollPic)).EndInit();
			this.ImageBorderPan.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Holds only a public list of images, with no drawing or behaviour of its own.
	/// </summary>
	class DRMImageList : Control
	{
		public List<Image> ImageList=new List<Image>();
	}
}
