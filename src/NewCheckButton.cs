/*
 * A CheckBox that draws a bitmap for each combination of checked state, enabled state, hover and
 * mouse press. Two BtnBmp sets hold the images for the checked state (YesBtn) and the unchecked
 * state (NoBtn), and paired properties expose them. The mouse overrides keep the IsEnter and
 * IsDown flags current. OnPaint reads these flags together with Checked and Enabled, picks one
 * image and draws it at the left edge over the base rendering.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VideoConVerterApp
{
    /*自定义检查框*/
    public class NewCheckButton : CheckBox
    {
        /// <summary>
        /// One bitmap per visual state. Any of them may be null, and then OnPaint draws no image
        /// for that state.
        /// </summary>
        public struct BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;
        }
        /// <summary>
        /// Images used while Checked is true. BtnBmp is a struct held in a field, so the setters
        /// below change this field in place.
        /// </summary>
        BtnBmp YesBtn = new BtnBmp();
        public Bitmap YesBtnNormal
        {
            set
            {
                YesBtn.Normal = value;
            }
            get
            {
                return YesBtn.Normal;
            }
        }
        public Bitmap YesBtnMouseOn
        {
            set
            {
                YesBtn.MouseOn = value;
            }
            get
            {
                return YesBtn.MouseOn;
            }
        }
        public Bitmap YesBtnMouseDown
        {
            set
            {
                YesBtn.MouseDown = value;
            }
            get
            {
                return YesBtn.MouseDown;
            }
        }
        public Bitmap YesBtnDisabled
        {
            set
            {
                YesBtn.Disabled = value;
            }
            get
            {
                return YesBtn.Disabled;
            }
        }
        /// <summary>
        /// Images used while Checked is false. Its Normal image also sets the vertical position of
        /// the image in both states.
        /// </summary>
        BtnBmp NoBtn = new BtnBmp();
        public Bitmap NoBtnNormal
        {
            set
            {
                NoBtn.Normal = value;
            }
            get
            {
                return NoBtn.Normal;
            }
        }
        public Bitmap NoBtnMouseOn
        {
            set
            {
                NoBtn.MouseOn = value;
            }
            get
            {
                return NoBtn.MouseOn;
            }
        }
        public Bitmap NoBtnMouseDown
        {
            set
            {
                NoBtn.MouseDown = value;
            }
            get
            {
                return NoBtn.MouseDown;
            }
        }
        public Bitmap NoBtnDisabled
        {
            set
            {
                NoBtn.Disabled = value;
            }
            get
            {
                return NoBtn.Disabled;
            }
        }
        /// <summary>
        /// IsDown and IsEnter are set by the mouse overrides and read by OnPaint to choose the
        /// pressed or hover image.
        /// </summary>
        private bool IsDown;
        private bool IsEnter;
        private System.ComponentModel.IContainer components;

        public NewCheckButton()
        {
            this.InitializeComponent();
            // Flat style is set only here; the container constructor leaves the default style.
            this.FlatStyle = FlatStyle.Flat;
        }

        public NewCheckButton(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets the container dispose this control along with
            // its other components.
            container.Add(this);

            this.InitializeComponent();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsEnter = true;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsEnter = false;
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // IsDown is set even without hover. OnPaint shows MouseDown only while IsEnter is also
            // true, so dragging the pointer off while pressing shows the Normal image.
            IsDown = true;
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsDown = false;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base painting runs first, so the chosen bitmap is drawn on top of it.
            base.OnPaint(pevent);
            Graphics dc = pevent.Graphics;

            Point DrawPoint;

            if (NoBtn.Normal != null)
            {
                // Centers the image vertically, plus one pixel, using integer division. A height
                // of 24 with a 16-pixel image gives (24-16)/2+1 = 5, the same Y used when no
                // NoBtn.Normal image is set.
                DrawPoint = new Point(0, (this.Height - NoBtn.Normal.Height) / 2 + 1);
            }
            else
            {
                DrawPoint = new Point(0, 5);
            }
            // Disabled wins over any mouse state. If the control is enabled, hover plus press
            // selects MouseDown, hover alone selects MouseOn, and anything else selects Normal.
            Bitmap Img = null;
            if (this.Checked == false)
            {
                if (this.Enabled == true)
                {
                    if (IsEnter == true)
                    {
                        if (IsDown == true)
                        {
                            Img = NoBtn.MouseDown;
                        }
                        else Img = NoBtn.MouseOn;
                    }
                    else Img = NoBtn.Normal;
                }
                else Img = NoBtn.Disabled;
            }
            else //选中时绘图
            {
                if (this.Enabled == true)
                {
                    if (IsEnter == true)
                    {
                        if (IsDown == true)
                        {
                            Img = YesBtn.MouseDown;
                        }
                        else Img = YesBtn.MouseOn;
                    }
                    else Img = YesBtn.Normal;
                }
                else Img = YesBtn.Disabled;
            }
            // If the selected image is missing, only the base painting remains visible.
            if (Img != null)
                dc.DrawImage(Img, DrawPoint);
        }



        protected override void Dispose(bool disposing)
        {

            // components holds only the Container created in InitializeComponent.
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
