/*
 * A radio button that draws a bitmap over its standard painting: the Yes set while checked and the
 * No set while unchecked. Mouse overrides keep hover and press flags, and OnPaint combines them
 * with Enabled to pick Normal, MouseOn, MouseDown or Disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
	public class NewRadioButton : RadioButton
	{
		#region 枚举类型
		/// <summary>
		/// 透明按钮 
		/// </summary>
		public struct BtnBmp
		{
			public System.Drawing.Bitmap Normal;
			public System.Drawing.Bitmap MouseDown;
			public System.Drawing.Bitmap MouseOn;
			public System.Drawing.Bitmap Disabled;
		}
		#endregion
		#region 字段

		private bool IsDown;
		private bool IsEnter;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// YesBtn and NoBtn are struct fields, so these setters write into the stored values
		/// directly rather than into a copy.
		/// </summary>
		public Bitmap YesBtnNormal { get { return YesBtn.Normal; } set { YesBtn.Normal = value; } }
		public Bitmap YesBtnMouseOn { get { return YesBtn.MouseOn; } set { YesBtn.MouseOn = value; } }
		public Bitmap YesBtnMouseDown { get { return YesBtn.MouseDown; } set { YesBtn.MouseDown = value; } }
		public Bitmap YesBtnDisabled { get { return YesBtn.Disabled; } set { YesBtn.Disabled = value; } }

		public Bitmap NoBtnNormal { get { return NoBtn.Normal; } set { NoBtn.Normal = value; } }
		public Bitmap NoBtnMouseOn { get { return NoBtn.MouseOn; } set { NoBtn.MouseOn = value; } }
		public Bitmap NoBtnMouseDown { get { return NoBtn.MouseDown; } set { NoBtn.MouseDown = value; } }
		public Bitmap NoBtnDisabled { get { return NoBtn.Disabled; } set { NoBtn.Disabled = value; } }
		private NewRadioButton.BtnBmp YesBtn = new BtnBmp();
		private NewRadioButton.BtnBmp NoBtn = new BtnBmp();
		#endregion

		#region 构造函数
		/// <summary>
		///构造函数
        /// </summary>
		public NewRadioButton()
		{
			InitializeComponent();
			// With these styles, the base painting and the bitmap are drawn through one buffer.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
		}
		#endregion

		#region 事件
		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			Graphics graphics = pevent.Graphics;
			SolidBrush ForeBrush = new SolidBrush(this.BackColor);
			Point pvPoint = new Point();
			// Bitmaps are drawn at x 0 and centred vertically on the unchecked Normal bitmap, plus
			// 1 pixel; a 24-high button with a 16-high bitmap draws at y 5. Without that bitmap, y
			// is 5.
			if (NoBtn.Normal != null)
				pvPoint = new Point(0, (this.Height - NoBtn.Normal.Height) / 2 + 1);
			else
				pvPoint = new Point(0, 5);
			Bitmap image = null;

			if (!this.Checked)
			{
				if (this.Enabled)
				{
					// Hover with the button held gives MouseDown, hover alone gives MouseOn,
					// otherwise Normal. A null hover bitmap leaves image null, so only the base
					// painting shows.
					if (IsEnter)
						if (IsDown)
							image = NoBtn.MouseDown;
						else
							image = NoBtn.MouseOn;
                    else if (NoBtn.Normal != null)
                        image = NoBtn.Normal;
				}
                else if (NoBtn.Disabled != null)
                    image = NoBtn.Disabled;
			}
			else
			{
				if (this.Enabled)
				{
					if (IsEnter)
						if (IsDown)
							image = YesBtn.MouseDown;
						else
							image = YesBtn.MouseOn;
                    else if (YesBtn.Normal != null)
                        image = YesBtn.Normal;
				}
                else if (YesBtn.Disabled != null)
                    image = YesBtn.Disabled;
			}

			if (image != null)
				graphics.DrawImage(image, pvPoint);
			ForeBrush.Dispose();
		}
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // IsDown is cleared only by mouse up, so a press held while the cursor leaves keeps
            // IsDown set until release.
            IsDown = true;
        }
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);
            IsEnter = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsDown = false;
        }

        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            IsEnter = false;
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

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
