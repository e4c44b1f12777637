/*
 * Shows a skinned, borderless modal message box and returns which button the user pressed. The
 * nested MsgBox.Show builds a new form each time and sets its title, body, button set and icon. It
 * copies the shared checkbox state into the form, re-reads the data bindings, shows the form
 * modally, saves the checkbox state back and disposes the form. Load applies the skin and moves
 * the controls onto the background image. If the skin fails to load, Load closes with Retry, and
 * Show then falls back to a standard MessageBox. A restore WM_SIZE starts a timer that fades the
 * window in, and dragging the background image moves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRM.MessagePro;
using ProjectInfoManger;
namespace VideoConVerterApp
{
    public class ShowMessage : Form
    {
        /// <summary>
        /// Selects which of HintImageA, B or C is visible: error shows A, right shows B and
        /// question shows C.
        /// </summary>
        public enum PicType
        {
            error=0,
            right,
            question
        }
        public ShowMessage()
        {
            InitializeComponent();
            MainImage.BackColor = Color.Transparent;
            // The form starts fully transparent; the StartTimer fade raises Opacity to 1.
            this.Opacity = 0;
            // Each Visible binding is one-way from a Show* property on this form, since
            // DataSourceUpdateMode.Never stops the control from writing back. The value is pulled
            // when the binding is read, which is why Show calls ReadValue after setting the flags.
            CancelBtn.DataBindings.Add("Visible", this, "ShowCanel",false,DataSourceUpdateMode.Never);
            NoBtn.DataBindings.Add("Visible", this, "ShowNO", false, DataSourceUpdateMode.Never);
            OkBtn.DataBindings.Add("Visible",this,"ShowOK",false,DataSourceUpdateMode.Never);
            YesBtn.DataBindings.Add("Visible", this, "ShowYes", false, DataSourceUpdateMode.Never); 
            ckb_messageNextShow.DataBindings.Add("Visible", this, "ShowCheckBox", false,
                DataSourceUpdateMode.Never);
            // Loads the window icon from this form's resource file under the key "$this.Icon".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMessage));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        }


        /// <summary>
        /// 窗口加载事件，设置外观
        /// </summary>
        private void MessageForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed caption with the company and product names.
            this.Text = ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.ProductName;//设置标题栏内容
            //将照片转化为不规则形状的窗体.
            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                // Retry is the signal MsgBox.Show checks for to fall back to a plain MessageBox.
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }


            // WinForms paints a Transparent background from the parent control, so these controls
            // must be children of MainImage for the skin image to show through. Their Location
            // values are not changed, so they now count from MainImage's top-left corner rather
            // than the form's.
            OkBtn.Parent = MainImage;
            CancelBtn.Parent = MainImage;
            NoBtn.Parent = MainImage;
            YesBtn.Parent = MainImage;
            ckb_messageNextShow.Parent = MainImage;
            HintImageA.BackColor = Color.Transparent;
            HintImageB.BackColor = Color.Transparent;
            HintImageC.BackColor = Color.Transparent;

            HintImageA.Parent = MainImage;
            HintImageB.Parent = MainImage;
            HintImageC.Parent = MainImage;

            textBoxTitle.Parent = MainImage;
            flpMessage.Parent = MainImage;


            // The message label is raised within flpMessage, and MainImage goes behind every other
            // control still owned directly by the form.
            textBoxMessage.BringToFront();
            MainImage.SendToBack();
        }
        #region 属性字段
        /// <summary>
        /// 需要弹出对话框的类型
        /// </summary>
        private MessageBoxButtons messageboxbuttons
        {
            set
            {
                // Sets all four button flags in each case. Any other MessageBoxButtons value
                // matches no case and changes no flag.
                switch (value)
                {
                    case MessageBoxButtons.OK:
                        ShowOK = true;
                        ShowCanel = false;
                        ShowNO = false;
                        ShowYes = false;
                        break;
                    case MessageBoxButtons.OKCancel:
                        ShowOK = true;
                        ShowCanel = true;
                        ShowNO = false;
                        ShowYes = false;
                        break;
                    case MessageBoxButtons.YesNo:
                        ShowYes = true;
                        ShowNO = true;
                        ShowOK = false;
                        ShowCanel = false;
                        break;
                }
            }
        }

        private PicType pictype
        {
            set
            {
                // Exactly one hint image is left visible; the designer hides all three at the
                // start.
                switch (value)
                {
                    case PicType.error:
                        HintImageA.Visible = true;
                        HintImageB.Visible = false;
                        HintImageC.Visible = false;
                        break;
                    case PicType.right:
                        HintImageA.Visible = false;
                        HintImageB.Visible = true;
                        HintImageC.Visible = false;
                        break;
                    case PicType.question:
                        HintImageA.Visible = false;
                        HintImageB.Visible = false;
                        HintImageC.Visible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// true:表示要选择中要显示，false:不要显示
        /// </summary>
        public static bool IsChecked
        {
            get
            {
                return _isChecked;
            }

            set
            {
                 _isChecked = value;
            }
        }
        /// <summary>
        /// Static, so one checkbox state is shared by every dialog. Show copies it into the
        /// checkbox before ShowDialog and reads it back afterwards.
        /// </summary>
        private static bool _isChecked = false;


        /// <summary>
        /// true：表示需要选择
        /// </summary>
        public bool ShowCheckBox
        {
            get
            {
                return _showCheckBox;
            }

            set
            {
                _showCheckBox = value;
            }
        }

        /// <summary>
        /// Read only through the checkbox's Visible binding. Show sets it before the bindings are
        /// re-read.
        /// </summary>
        private  bool _showCheckBox = false;


        /// <summary>
        /// 用于表示是否有YES按钮
        /// </summary>
        public bool ShowYes
        {
            get
            {
                return _showYes;
            }

            set
            {
        
               _showYes = value;
            }
        }
    
        /// <summary>
        /// These flags default to false, so a button stays hidden until messageboxbuttons sets its
        /// flag.
        /// </summary>
        private bool _showYes;

        /// <summary>
        /// 用于表示是否有Cancel按钮
        /// </summary>
        public bool ShowCanel
        {
            get
            {
                return _showCanel;
            }

            set
            {
                _showCanel = value;
            }
        }

        private  bool _showCanel;

        /// <summary>
        /// 用于表示是否有OK按钮
        /// </summary>
        public bool ShowOK
        {
            get
            {
                return _showOK;
            }

            set
            {
                _showOK = value;
            }
        }

        private  bool _showOK;

        /// <summary>
        /// 用于表示是否有NO按钮
        /// </summary>
        public bool ShowNO
        {
            get
            {
                return _showNO;
            }

            set
            {
                _showNO = value;
            }
        }

        private bool _showNO;
        #endregion
        #region 按钮点击的响应事件
        /// <summary>
        /// YesBtn点进去的响应事件
        /// </summary>
        private void YesBtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form ends ShowDialog with that value; the same
            // pattern is used for all four buttons.
            this.DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// CancelBtn点击时，响应的事件
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// NoBtn被点击时，响应的事件
        /// </summary>

        private void NoBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// OkBtn按钮被点击时响应的事件
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        #region 窗体移动
        /// <summary>
        /// 窗体的主Panel被单击时响应的事件
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press starts a drag. The pointer position is stored in MainImage's
            // client coordinates as the grab point.
            if (e.Button == MouseButtons.Left && e.Y > -1)
            {
                IsMoveMouseDown = true;
                MovePos.X = e.X;
                MovePos.Y = e.Y;
            }

        }
        /// <summary>
        /// The grab point within MainImage, stored at mouse-down and used as the reference for each
        /// move.
        /// </summary>
        Point MovePos = new Point(0, 0);

        /// <summary>
        /// 移动窗体时触发
        /// </summary>
        private void MainImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown == true)
            {
                // Moves the window by the pointer's offset from the grab point. For example, a
                // grab at (40,10) followed by the mouse at (45,12) moves the window 5 right and 2
                // down. The image moves with the window, so the next e.X is measured against the
                // same grab point again.
                this.Left = this.Left + (e.X - MovePos.X);
                this.Top = this.Top + (e.Y - MovePos.Y);
            }
        }

        /// <summary>
        /// 鼠标抬起时
        /// </summary>

        private void MainImage_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends the drag.
            IsMoveMouseDown = false;
        }
        private bool IsMoveMouseDown = false;
        #endregion

        #region 窗体启动时的动画
        /// <summary>
        /// 重载消息机制，改变窗体的特效
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // For WM_SIZE, a wParam of 0 means the window was
            // restored. Each restore resets the opacity to 0 and restarts the fade. The message is
            // not passed to the base class in that case.
            switch (m.Msg)
            {
                case Win32.WM_SIZE:
                    if (m.WParam.ToInt32() == 0)
                    {
                        this.Opacity = 0.0;
                        // The 5 ms StartTimer drives the fade-in from opacity 0.
                        StartTimer.Enabled = true;

                        return;
                    }
                    // The break also skips base.DefWndProc, so no WM_SIZE reaches the base class.
                    break;


                default:
                    base.DefWndProc(ref m);
                    break;
            }

        }

        bool InitFrist = true;//确保第一次启动时动画不一样
        /// <summary>
        /// 定时器完成时间逐渐显示出窗体的应用
        /// </summary>

        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // Steps of 0.5 take Opacity from 0 to 0.5 to 1.0, so the window is fully shown on the
            // second tick, where the timer disables itself.
            this.Opacity += 0.5;
            if (Opacity == 1)
            {
                (sender as Timer).Enabled = false;
                if (InitFrist)
                {
                    InitFrist = false;
                }
            }
        }

        #endregion

        #region 静态方法创建对象和显示对话框
        /// <summary>
        /// 获取ShowMessage的静态
        /// </summary>

        public static class MsgBox
        {
            /// <summary>
            /// 静态私有属性,用于表示唯一的静态ShowMessage实例
            /// </summary>
            private static ShowMessage showmsgfrm;

            /// <summary>
            /// 静态函数，用于自定义返回对话框的一个实例
            /// </summary>
            public static ShowMessage GetBox()
            {
                // A dialog is created only when none exists yet. Otherwise the last instance,
                // possibly one already closed and disposed by Show, is returned.
                if (showmsgfrm == null)
                {
                    showmsgfrm = new ShowMessage();
                }
                return showmsgfrm;
            }
            /// <summary>
            /// 静态函数，用于显示自定义的对话框
            /// </summary>
            /// <param name="MessageTitle">标题内容</param>
            /// <param name="MessageBody">业务具体内容</param>
            /// <param name="pictype">对话框图标</param>
            /// <param name="messageboxbutton">对话框底层组件</param>
            /// <returns></returns>
            public static DialogResult Show(string MessageTitle, string MessageBody, ShowMessage.PicType pictype, MessageBoxButtons messageboxbutton = MessageBoxButtons.OK, bool isShowCheckBox = false)
            {

                // Every setting must be applied before ShowDialog. messageboxbuttons and pictype
                // are write-only and only change flags or image visibility.
                showmsgfrm = new ShowMessage();
                showmsgfrm.ShowCheckBox = isShowCheckBox;
                showmsgfrm.textBoxTitle.Text = MessageTitle;
                showmsgfrm.textBoxMessage.Text = MessageBody;
                showmsgfrm.messageboxbuttons = messageboxbutton;
                showmsgfrm.pictype = pictype;
                // Preselects the checkbox with the answer saved by the previous dialog.
                showmsgfrm.ckb_messageNextShow.Checked = IsChecked;
                // Mono reads a binding when it is added, before the Show* values are set here.
                foreach (Control control in showmsgfrm.Controls)
                {
                    foreach (Binding binding in control.DataBindings)
                    {
                        // Pulls each Show* flag into its control's Visible. Only the form's direct
                        // children are walked, which still include the four buttons and the
                        // checkbox, because Load moves them under MainImage only later, inside
                        // ShowDialog.
                        binding.ReadValue();
                    }
                }
                // Blocks until a button, or Load's skin failure, closes the form. Load and the
                // fade run inside this call.
                DialogResult result = showmsgfrm.ShowDialog();
                // The checkbox is read after ShowDialog returns but before Dispose, so the choice
                // carries over to the next call.
                IsChecked=showmsgfrm.ckb_messageNextShow.Checked;
                // A closed modal dialog is not disposed by its closing, so it is disposed here.
                showmsgfrm.Dispose();
                if (isShowCheckBox == false)    // 外观文件中没有添加checkbox图标
                {
                    // Retry comes only from Load's skin failure in the shown code. The fallback
                    // shows the same text and buttons and returns the standard box's result
                    // instead. When a checkbox was requested, Retry is returned unchanged.
                    if (result == DialogResult.Retry)
                    {
                        result = MessageBox.Show(MessageBody, MessageTitle, messageboxbutton);
                    }
                }
          
                return result;
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// StartTimer was created inside components, so disposing components releases it together
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, wires the click, mouse and Load handlers, and adds all controls
        /// directly to the form. The form has no border, stays on top and opens centered on the
        /// screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.HintImageA = new System.Windows.Forms.PictureBox();
            this.HintImageB = new System.Windows.Forms.PictureBox();
            this.textBoxMessage = new System.Windows.Forms.Label();
            this.textBoxTitle = new DRM.Controls.DRMLabel();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.HintImageC = new System.Windows.Forms.PictureBox();
            this.flpMessage = new System.Windows.Forms.FlowLayoutPanel();
            this.NoBtn = new XuImageButton();
            this.CancelBtn = new XuImageButton();
            this.OkBtn = new XuImageButton();
            this.YesBtn = new XuImageButton();
            this.ckb_messageNextShow = new NewCheckButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).BeginInit();
            this.flpMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Fuchsia;
            this.MainImage.Location = new System.Drawing.Point(12, 197);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(145, 47);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            this.MainImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseMove);
            this.MainImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseUp);
            // 
            // HintImageA
            // 
            this.HintImageA.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.HintImageA.Location = new System.Drawing.Point(26, 13);
            this.HintImageA.Name = "HintImageA";
            this.HintImageA.Size = new System.Drawing.Size(100, 46);
            this.HintImageA.TabIndex = 1;
            this.HintImageA.TabStop = false;
            this.HintImageA.Visible = false;
            // 
            // HintImageB
            // 
            this.HintImageB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageB.Location = new System.Drawing.Point(26, 76);
            this.HintImageB.Name = "HintImageB";
            this.HintImageB.Size = new System.Drawing.Size(100, 46);
            this.HintImageB.TabIndex = 2;
            this.HintImageB.TabStop = false;
            this.HintImageB.Visible = false;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.AutoSize = true;
            this.textBoxMessage.BackColor = System.Drawing.Color.Transparent;
            this.textBoxMessage.Location = new System.Drawing.Point(3, 0);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(89, 12);
            this.textBoxMessage.TabIndex = 45;
            this.textBoxMessage.Text = "textBoxMessage";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.textBoxTitle.Location = new System.Drawing.Point(192, 51);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(100, 21);
            this.textBoxTitle.TabIndex = 44;
            this.textBoxTitle.Text = "textBoxTitle";
            // 
            // StartTimer
            // 
            this.StartTimer.Interval = 5;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // HintImageC
            // 
            this.HintImageC.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageC.Location = new System.Drawing.Point(26, 136);
            this.HintImageC.Name = "HintImageC";
            this.HintImageC.Size = new System.Drawing.Size(100, 46);
            this.HintImageC.TabIndex = 50;
            this.HintImageC.TabStop = false;
            this.HintImageC.Visible = false;
            // 
            // flpMessage
            // 
            this.flpMessage.BackColor = System.Drawing.Color.Transparent;
            this.flpMessage.Controls.Add(this.textBoxMessage);
            this.flpMessage.Location = new System.Drawing.Point(194, 76);
            this.flpMessage.Name = "flpMessage";
            this.flpMessage.Size = new System.Drawing.Size(275, 139);
            this.flpMessage.TabIndex = 51;
            // 
            // NoBtn
            // 
            this.NoBtn.ButtonBackground = null;
            this.NoBtn.ButtonBackgroundB = null;
            this.NoBtn.ButtonIcon = null;
            this.NoBtn.Caption = "No";
            this.NoBtn.LabHint = true;
            this.NoBtn.Location = new System.Drawing.Point(256, 221);
            this.NoBtn.MouDisabled = null;
            this.NoBtn.MouDisabledB = null;
            this.NoBtn.MouMouseDown = null;
            this.NoBtn.MouMouseDownB = null;
            this.NoBtn.MouMouseOn = null;
            this.NoBtn.MouMouseOnB = null;
            this.NoBtn.MouNormal = null;
            this.NoBtn.MouNormalB = null;
            this.NoBtn.Name = "NoBtn";
            this.NoBtn.Selected = false;
            this.NoBtn.SelectedImage = null;
            this.NoBtn.SetTip = "";
            this.NoBtn.ShowCaption = true;
            this.NoBtn.ShowIcon = false;
            this.NoBtn.Size = new System.Drawing.Size(66, 48);
            this.NoBtn.TabIndex = 49;
            this.NoBtn.TextMove = true;
            this.NoBtn.Click += new System.EventHandler(this.NoBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.ButtonBackground = null;
            this.CancelBtn.ButtonBackgroundB = null;
            this.CancelBtn.ButtonIcon = null;
            this.CancelBtn.Caption = "Cancel";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(364, 221);
            this.CancelBtn.MouDisabled = null;
            this.CancelBtn.MouDisabledB = null;
            this.CancelBtn.MouMouseDown = null;
            this.CancelBtn.MouMouseDownB = null;
            this.CancelBtn.MouMouseOn = null;
            this.CancelBtn.MouMouseOnB = null;
            this.CancelBtn.MouNormal = null;
            this.CancelBtn.MouNormalB = null;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Selected = false;
            this.CancelBtn.SelectedImage = null;
            this.CancelBtn.SetTip = "";
            this.CancelBtn.ShowCaption = true;
            this.CancelBtn.ShowIcon = false;
            this.CancelBtn.Size = new System.Drawing.Size(67, 37);
            this.CancelBtn.TabIndex = 48;
            this.CancelBtn.TextMove = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.ButtonBackground = null;
            this.OkBtn.ButtonBackgroundB = null;
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "OK";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(174, 221);
            this.OkBtn.MouDisabled = null;
            this.OkBtn.MouDisabledB = null;
            this.OkBtn.MouMouseDown = null;
            this.OkBtn.MouMouseDownB = null;
            this.OkBtn.MouMouseOn = null;
            this.OkBtn.MouMouseOnB = null;
            this.OkBtn.MouNormal = null;
            this.OkBtn.MouNormalB = null;
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Selected = false;
            this.OkBtn.SelectedImage = null;
            this.OkBtn.SetTip = "";
            this.OkBtn.ShowCaption = true;
            this.OkBtn.ShowIcon = false;
            this.OkBtn.Size = new System.Drawing.Size(66, 48);
            this.OkBtn.TabIndex = 47;
            this.OkBtn.TextMove = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // YesBtn
            // 
            this.YesBtn.BackColor = System.Drawing.Color.Transparent;
            this.YesBtn.ButtonBackground = null;
            this.YesBtn.ButtonBackgroundB = null;
            this.YesBtn.ButtonIcon = null;
            this.YesBtn.Caption = "Yes";
            this.YesBtn.LabHint = true;
            this.YesBtn.Location = new System.Drawing.Point(364, 247);
            this.YesBtn.MouDisabled = null;
            this.YesBtn.MouDisabledB = null;
            this.YesBtn.MouMouseDown = null;
            this.YesBtn.MouMouseDownB = null;
            this.YesBtn.MouMouseOn = null;
            this.YesBtn.MouMouseOnB = null;
            this.YesBtn.MouNormal = null;
            this.YesBtn.MouNormalB = null;
            this.YesBtn.Name = "YesBtn";
            this.YesBtn.Selected = false;
            this.YesBtn.SelectedImage = null;
            this.YesBtn.SetTip = "";
            this.YesBtn.ShowCaption = true;
            this.YesBtn.ShowIcon = false;
            this.YesBtn.Size = new System.Drawing.Size(47, 28);
            this.YesBtn.TabIndex = 52;
            this.YesBtn.TextMove = true;
            this.YesBtn.Click += new System.EventHandler(this.YesBtn_Click);
            // 
            // ckb_messageNextShow
            // 
            this.ckb_messageNextShow.AutoSize = true;
            this.ckb_messageNextShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckb_messageNextShow.Location = new System.Drawing.Point(81, 259);
            this.ckb_messageNextShow.Name = "ckb_messageNextShow";
            this.ckb_messageNextShow.NoBtnDisabled = null;
            this.ckb_messageNextShow.NoBtnMouseDown = null;
            this.ckb_messageNextShow.NoBtnMouseOn = null;
            this.ckb_messageNextShow.NoBtnNormal = null;
            this.ckb_messageNextShow.Size = new System.Drawing.Size(111, 16);
            this.ckb_messageNextShow.TabIndex = 53;
            this.ckb_messageNextShow.Text = "newCheckButton1";
            this.ckb_messageNextShow.UseVisualStyleBackColor = true;
            this.ckb_messageNextShow.YesBtnDisabled = null;
            this.ckb_messageNextShow.YesBtnMouseDown = null;
            this.ckb_messageNextShow.YesBtnMouseOn = null;
            this.ckb_messageNextShow.YesBtnNormal = null;
            // 
            // ShowMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 287);
            this.Controls.Add(this.ckb_messageNextShow);
            this.Controls.Add(this.YesBtn);
            this.Controls.Add(this.flpMessage);
            this.Controls.Add(this.HintImageC);
            this.Controls.Add(this.NoBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.HintImageB);
            this.Controls.Add(this.HintImageA);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "brileDex Video Converter";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MessageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).EndInit();
            this.flpMessage.ResumeLayout(false);
            this.flpMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// HintImageA, B and C are the error, right and question icons chosen by pictype.
        /// </summary>
        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.PictureBox HintImageA;
        private System.Windows.Forms.PictureBox HintImageB;
        private System.Windows.Forms.Label textBoxMessage;
        private DRM.Controls.DRMLabel textBoxTitle;
        private XuImageButton OkBtn;
        private XuImageButton CancelBtn;
        private XuImageButton NoBtn;
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.PictureBox HintImageC;
        private System.Windows.Forms.FlowLayoutPanel flpMessage;
        private XuImageButton YesBtn;
        private NewCheckButton ckb_messageNextShow;
        #endregion
    }
}
