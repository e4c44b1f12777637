namespace VideoConVerterApp
{
    partial class OptionForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLab = new DRM.Controls.DRMLabel();
            this.GeneralPan = new System.Windows.Forms.Panel();
            this.Lang_Com = new System.Windows.Forms.ComboBox();
            this.Skin_Com = new System.Windows.Forms.ComboBox();
            this.LanguageLab = new DRM.Controls.DRMLabel();
            this.SkinLab = new DRM.Controls.DRMLabel();
            this.FormatPan = new System.Windows.Forms.Panel();
            this.ChangPathBtn = new XuImageButton();
            this.OpenPicPathBtn = new XuImageButton();
            this.PicPathTextBox = new System.Windows.Forms.TextBox();
            this.Format_Com = new System.Windows.Forms.ComboBox();
            this.FormatLab = new DRM.Controls.DRMLabel();
            this.PicPathLab = new DRM.Controls.DRMLabel();
            this.MainImgae = new System.Windows.Forms.PictureBox();
            this.SelectPathDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.CancelBtn = new XuImageButton();
            this.OkBtn = new XuImageButton();
            this.FormatBtn = new XuImageButton();
            this.GeneralBtn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            this.GeneralPan.SuspendLayout();
            this.FormatPan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainImgae)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(29, 8);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(58, 12);
            this.TitleLab.TabIndex = 135;
            this.TitleLab.Text = "Option";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImgae_MouseDown);
            // 
            // GeneralPan
            // 
            this.GeneralPan.BackColor = System.Drawing.Color.Transparent;
            this.GeneralPan.Controls.Add(this.Lang_Com);
            this.GeneralPan.Controls.Add(this.Skin_Com);
            this.GeneralPan.Controls.Add(this.LanguageLab);
            this.GeneralPan.Controls.Add(this.SkinLab);
            this.GeneralPan.Location = new System.Drawing.Point(146, 155);
            this.GeneralPan.Name = "GeneralPan";
            this.GeneralPan.Size = new System.Drawing.Size(377, 123);
            this.GeneralPan.TabIndex = 138;
            // 
            // Lang_Com
            // 
            this.Lang_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lang_Com.FormattingEnabled = true;
            this.Lang_Com.Location = new System.Drawing.Point(235, 57);
            this.Lang_Com.Name = "Lang_Com";
            this.Lang_Com.Size = new System.Drawing.Size(121, 20);
            this.Lang_Com.TabIndex = 139;
            // 
            // Skin_Com
            // 
            this.Skin_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Skin_Com.FormattingEnabled = true;
            this.Skin_Com.Location = new System.Drawing.Point(235, 19);
            this.Skin_Com.Name = "Skin_Com";
            this.Skin_Com.Size = new System.Drawing.Size(121, 20);
            this.Skin_Com.TabIndex = 138;
            // 
            // LanguageLab
            // 
            this.LanguageLab.BackColor = System.Drawing.Color.Transparent;
            this.LanguageLab.Location = new System.Drawing.Point(20, 57);
            this.LanguageLab.Name = "LanguageLab";
            this.LanguageLab.Size = new System.Drawing.Size(58, 12);
            this.LanguageLab.TabIndex = 137;
            this.LanguageLab.Text = "Language";
            this.LanguageLab.Visible = false;
            // 
            // SkinLab
            // 
            this.SkinLab.BackColor = System.Drawing.Color.Transparent;
            this.SkinLab.Location = new System.Drawing.Point(20, 27);
            this.SkinLab.Name = "SkinLab";
            this.SkinLab.Size = new System.Drawing.Size(58, 12);
            this.SkinLab.TabIndex = 136;
            this.SkinLab.Text = "Skin";
            this.SkinLab.Visible = false;
            // 
            // FormatPan
            // 
            this.FormatPan.BackColor = System.Drawing.Color.Transparent;
            this.FormatPan.Controls.Add(this.ChangPathBtn);
            this.FormatPan.Controls.Add(this.OpenPicPathBtn);
            this.FormatPan.Controls.Add(this.PicPathTextBox);
            this.FormatPan.Controls.Add(this.Format_Com);
            this.FormatPan.Controls.Add(this.FormatLab);
            this.FormatPan.Controls.Add(this.PicPathLab);
            this.FormatPan.Location = new System.Drawing.Point(146, 301);
            this.FormatPan.Name = "FormatPan";
            this.FormatPan.Size = new System.Drawing.Size(475, 123);
            this.FormatPan.TabIndex = 139;
            this.FormatPan.Visible = false;
            // 
            // ChangPathBtn
            // 
            this.ChangPathBtn.ButtonBackground = null;
            this.ChangPathBtn.ButtonBackgroundB = null;
            this.ChangPathBtn.ButtonIcon = null;
            this.ChangPathBtn.Caption = "ChangPathBtn";
            this.ChangPathBtn.LabHint = true;
            this.ChangPathBtn.Location = new System.Drawing.Point(301, 39);
            this.ChangPathBtn.MouDisabled = null;
            this.ChangPathBtn.MouDisabledB = null;
            this.ChangPathBtn.MouMouseDown = null;
            this.ChangPathBtn.MouMouseDownB = null;
            this.ChangPathBtn.MouMouseOn = null;
            this.ChangPathBtn.MouMouseOnB = null;
            this.ChangPathBtn.MouNormal = null;
            this.ChangPathBtn.MouNormalB = null;
            this.ChangPathBtn.Name = "ChangPathBtn";
            this.ChangPathBtn.Selected = false;
            this.ChangPathBtn.SelectedImage = null;
            this.ChangPathBtn.SetTip = "";
            this.ChangPathBtn.ShowCaption = true;
            this.ChangPathBtn.ShowIcon = false;
            this.ChangPathBtn.Size = new System.Drawing.Size(94, 29);
            this.ChangPathBtn.TabIndex = 145;
            this.ChangPathBtn.TextMove = true;
            this.ChangPathBtn.Click += new System.EventHandler(this.ChangPathBtn_Click);
            // 
            // OpenPicPathBtn
            // 
            this.OpenPicPathBtn.ButtonBackground = null;
            this.OpenPicPathBtn.ButtonBackgroundB = null;
            this.OpenPicPathBtn.ButtonIcon = null;
            this.OpenPicPathBtn.Caption = "Open";
            this.OpenPicPathBtn.LabHint = true;
            this.OpenPicPathBtn.Location = new System.Drawing.Point(378, 12);
            this.OpenPicPathBtn.MouDisabled = null;
            this.OpenPicPathBtn.MouDisabledB = null;
            this.OpenPicPathBtn.MouMouseDown = null;
            this.OpenPicPathBtn.MouMouseDownB = null;
            this.OpenPicPathBtn.MouMouseOn = null;
            this.OpenPicPathBtn.MouMouseOnB = null;
            this.OpenPicPathBtn.MouNormal = null;
            this.OpenPicPathBtn.MouNormalB = null;
            this.OpenPicPathBtn.Name = "OpenPicPathBtn";
            this.OpenPicPathBtn.Selected = false;
            this.OpenPicPathBtn.SelectedImage = null;
            this.OpenPicPathBtn.SetTip = "";
            this.OpenPicPathBtn.ShowCaption = true;
            this.OpenPicPathBtn.ShowIcon = false;
            this.OpenPicPathBtn.Size = new System.Drawing.Size(94, 29);
            this.OpenPicPathBtn.TabIndex = 144;
            this.OpenPicPathBtn.TextMove = true;
            this.OpenPicPathBtn.Click += new System.EventHandler(this.OpenPicPathBtn_Click);
            // 
            // PicPathTextBox
            // 
            this.PicPathTextBox.BackColor = System.Drawing.Color.White;
            this.PicPathTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.PicPathTextBox.Location = new System.Drawing.Point(124, 22);
            this.PicPathTextBox.Name = "PicPathTextBox";
            this.PicPathTextBox.ReadOnly = true;
            this.PicPathTextBox.Size = new System.Drawing.Size(171, 21);
            this.PicPathTextBox.TabIndex = 143;
            // 
            // Format_Com
            // 
            this.Format_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Format_Com.FormattingEnabled = true;
            this.Format_Com.Items.AddRange(new object[] {
            "jpg",
            "bmp",
            "png"});
            this.Format_Com.Location = new System.Drawing.Point(156, 55);
            this.Format_Com.Name = "Format_Com";
            this.Format_Com.Size = new System.Drawing.Size(121, 20);
            this.Format_Com.TabIndex = 142;
            // 
            // FormatLab
            // 
            this.FormatLab.BackColor = System.Drawing.Color.Transparent;
            this.FormatLab.Location = new System.Drawing.Point(20, 55);
            this.FormatLab.Name = "FormatLab";
            this.FormatLab.Size = new System.Drawing.Size(107, 12);
            this.FormatLab.TabIndex = 141;
            this.FormatLab.Text = "Save picture format";
            this.FormatLab.Visible = false;
            // 
            // PicPathLab
            // 
            this.PicPathLab.BackColor = System.Drawing.Color.Transparent;
            this.PicPathLab.Location = new System.Drawing.Point(20, 25);
            this.PicPathLab.Name = "PicPathLab";
            this.PicPathLab.Size = new System.Drawing.Size(107, 12);
            this.PicPathLab.TabIndex = 140;
            this.PicPathLab.Text = "Save picture path";
            this.PicPathLab.Visible = false;
            // 
            // MainImgae
            // 
            this.MainImgae.BackColor = System.Drawing.Color.Transparent;
            this.MainImgae.Location = new System.Drawing.Point(32, 48);
            this.MainImgae.Name = "MainImgae";
            this.MainImgae.Size = new System.Drawing.Size(100, 46);
            this.MainImgae.TabIndex = 147;
            this.MainImgae.TabStop = false;
            this.MainImgae.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImgae_MouseDown);
            // 
            // CancelBtn
            // 
            this.CancelBtn.ButtonBackground = null;
            this.CancelBtn.ButtonBackgroundB = null;
            this.CancelBtn.ButtonIcon = null;
            this.CancelBtn.Caption = "Cancel";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(629, 212);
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
            this.CancelBtn.Size = new System.Drawing.Size(94, 29);
            this.CancelBtn.TabIndex = 146;
            this.CancelBtn.TextMove = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.ButtonBackground = null;
            this.OkBtn.ButtonBackgroundB = null;
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "Ok";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(629, 165);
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
            this.OkBtn.Size = new System.Drawing.Size(94, 29);
            this.OkBtn.TabIndex = 145;
            this.OkBtn.TextMove = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // FormatBtn
            // 
            this.FormatBtn.BackColor = System.Drawing.Color.Transparent;
            this.FormatBtn.ButtonBackground = null;
            this.FormatBtn.ButtonBackgroundB = null;
            this.FormatBtn.ButtonIcon = null;
            this.FormatBtn.Caption = "FormatBtn";
            this.FormatBtn.LabHint = true;
            this.FormatBtn.Location = new System.Drawing.Point(270, 109);
            this.FormatBtn.MouDisabled = null;
            this.FormatBtn.MouDisabledB = null;
            this.FormatBtn.MouMouseDown = null;
            this.FormatBtn.MouMouseDownB = null;
            this.FormatBtn.MouMouseOn = null;
            this.FormatBtn.MouMouseOnB = null;
            this.FormatBtn.MouNormal = null;
            this.FormatBtn.MouNormalB = null;
            this.FormatBtn.Name = "FormatBtn";
            this.FormatBtn.Selected = false;
            this.FormatBtn.SelectedImage = null;
            this.FormatBtn.SetTip = "";
            this.FormatBtn.ShowCaption = true;
            this.FormatBtn.ShowIcon = false;
            this.FormatBtn.Size = new System.Drawing.Size(113, 23);
            this.FormatBtn.TabIndex = 137;
            this.FormatBtn.TextMove = true;
            this.FormatBtn.Click += new System.EventHandler(this.FormatBtn_Click);
            // 
            // GeneralBtn
            // 
            this.GeneralBtn.BackColor = System.Drawing.Color.Transparent;
            this.GeneralBtn.ButtonBackground = null;
            this.GeneralBtn.ButtonBackgroundB = null;
            this.GeneralBtn.ButtonIcon = null;
            this.GeneralBtn.Caption = "GeneralBtn";
            this.GeneralBtn.LabHint = true;
            this.GeneralBtn.Location = new System.Drawing.Point(133, 109);
            this.GeneralBtn.MouDisabled = null;
            this.GeneralBtn.MouDisabledB = null;
            this.GeneralBtn.MouMouseDown = null;
            this.GeneralBtn.MouMouseDownB = null;
            this.GeneralBtn.MouMouseOn = null;
            this.GeneralBtn.MouMouseOnB = null;
            this.GeneralBtn.MouNormal = null;
            this.GeneralBtn.MouNormalB = null;
            this.GeneralBtn.Name = "GeneralBtn";
            this.GeneralBtn.Selected = false;
            this.GeneralBtn.SelectedImage = null;
            this.GeneralBtn.SetTip = "";
            this.GeneralBtn.ShowCaption = true;
            this.GeneralBtn.ShowIcon = false;
            this.GeneralBtn.Size = new System.Drawing.Size(91, 23);
            this.GeneralBtn.TabIndex = 136;
            this.GeneralBtn.TextMove = true;
            this.GeneralBtn.Click += new System.EventHandler(this.GeneralBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.ButtonBackground = null;
            this.ExitBtn.ButtonBackgroundB = null;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(750, 11);
            this.ExitBtn.MouDisabled = null;
            this.ExitBtn.MouDisabledB = null;
            this.ExitBtn.MouMouseDown = null;
            this.ExitBtn.MouMouseDownB = null;
            this.ExitBtn.MouMouseOn = null;
            this.ExitBtn.MouMouseOnB = null;
            this.ExitBtn.MouNormal = null;
            this.ExitBtn.MouNormalB = null;
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Selected = false;
            this.ExitBtn.SelectedImage = null;
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.ShowIcon = false;
            this.ExitBtn.Size = new System.Drawing.Size(50, 23);
            this.ExitBtn.TabIndex = 134;
            this.ExitBtn.TextMove = true;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 444);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.FormatPan);
            this.Controls.Add(this.GeneralPan);
            this.Controls.Add(this.FormatBtn);
            this.Controls.Add(this.GeneralBtn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.MainImgae);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.GeneralPan.ResumeLayout(false);
            this.FormatPan.ResumeLayout(false);
            this.FormatPan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainImgae)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRM.Controls.DRMLabel TitleLab;
        private XuImageButton ExitBtn;
        private XuImageButton GeneralBtn;
        private XuImageButton FormatBtn;
        private System.Windows.Forms.Panel GeneralPan;
        private System.Windows.Forms.Panel FormatPan;
        private System.Windows.Forms.ComboBox Lang_Com;
        private System.Windows.Forms.ComboBox Skin_Com;
        private DRM.Controls.DRMLabel LanguageLab;
        private DRM.Controls.DRMLabel SkinLab;
        private System.Windows.Forms.ComboBox Format_Com;
        private DRM.Controls.DRMLabel FormatLab;
        private DRM.Controls.DRMLabel PicPathLab;
        private XuImageButton OpenPicPathBtn;
        private System.Windows.Forms.TextBox PicPathTextBox;
        private XuImageButton OkBtn;
        private XuImageButton CancelBtn;
        private System.Windows.Forms.PictureBox MainImgae;
        private XuImageButton ChangPathBtn;
        private System.Windows.Forms.FolderBrowserDialog SelectPathDialog;
    }
}
