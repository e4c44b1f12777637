namespace VideoConVerterApp
{
    partial class PropertForm
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLab = new DRM.Controls.DRMLabel();
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.Name_Lab = new DRM.Controls.DRMLabel();
            this.Length_Lab = new DRM.Controls.DRMLabel();
            this.Resolution_Lab = new DRM.Controls.DRMLabel();
            this.Vdeo_Vitrate_Lab = new DRM.Controls.DRMLabel();
            this.Frame_Lab = new DRM.Controls.DRMLabel();
            this.Sample_Lab = new DRM.Controls.DRMLabel();
            this.Channel_Lab = new DRM.Controls.DRMLabel();
            this.Audio_Bitrate_Lab = new DRM.Controls.DRMLabel();
            this.Ok_Btn = new VideoConVerterApp.XuImageButton();
            this.Resolution_Edt = new System.Windows.Forms.TextBox();
            this.Vdeo_Vitrate_Edt = new System.Windows.Forms.TextBox();
            this.Frame_Edt = new System.Windows.Forms.TextBox();
            this.Sample_Edt = new System.Windows.Forms.TextBox();
            this.Channel_Edt = new System.Windows.Forms.TextBox();
            this.Audio_Bitrate_Edt = new System.Windows.Forms.TextBox();
            this.NameVal_Lab = new DRM.Controls.DRMLabel();
            this.LengthVal_Lab = new DRM.Controls.DRMLabel();
            this.VideoEncoderLab = new DRM.Controls.DRMLabel();
            this.AudioEncoderLab = new DRM.Controls.DRMLabel();
            this.VideoEncoderText = new System.Windows.Forms.TextBox();
            this.AudioEncoderText = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(12, 11);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(53, 12);
            this.TitleLab.TabIndex = 135;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(397, 11);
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
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Transparent;
            this.MainImage.Location = new System.Drawing.Point(302, 42);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(100, 46);
            this.MainImage.TabIndex = 136;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // Name_Lab
            // 
            this.Name_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Name_Lab.Location = new System.Drawing.Point(70, 55);
            this.Name_Lab.Name = "Name_Lab";
            this.Name_Lab.Size = new System.Drawing.Size(58, 12);
            this.Name_Lab.TabIndex = 137;
            this.Name_Lab.Text = "Name";
            this.Name_Lab.Visible = false;
            // 
            // Length_Lab
            // 
            this.Length_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Length_Lab.Location = new System.Drawing.Point(70, 77);
            this.Length_Lab.Name = "Length_Lab";
            this.Length_Lab.Size = new System.Drawing.Size(58, 12);
            this.Length_Lab.TabIndex = 138;
            this.Length_Lab.Text = "Length";
            this.Length_Lab.Visible = false;
            // 
            // Resolution_Lab
            // 
            this.Resolution_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Resolution_Lab.Location = new System.Drawing.Point(54, 151);
            this.Resolution_Lab.Name = "Resolution_Lab";
            this.Resolution_Lab.Size = new System.Drawing.Size(113, 12);
            this.Resolution_Lab.TabIndex = 143;
            this.Resolution_Lab.Text = "Resolution_Lab";
            this.Resolution_Lab.Visible = false;
            // 
            // Vdeo_Vitrate_Lab
            // 
            this.Vdeo_Vitrate_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Vdeo_Vitrate_Lab.Location = new System.Drawing.Point(45, 194);
            this.Vdeo_Vitrate_Lab.Name = "Vdeo_Vitrate_Lab";
            this.Vdeo_Vitrate_Lab.Size = new System.Drawing.Size(113, 12);
            this.Vdeo_Vitrate_Lab.TabIndex = 144;
            this.Vdeo_Vitrate_Lab.Text = "Vdeo_Vitrate_Lab";
            this.Vdeo_Vitrate_Lab.Visible = false;
            // 
            // Frame_Lab
            // 
            this.Frame_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Frame_Lab.Location = new System.Drawing.Point(45, 174);
            this.Frame_Lab.Name = "Frame_Lab";
            this.Frame_Lab.Size = new System.Drawing.Size(113, 12);
            this.Frame_Lab.TabIndex = 145;
            this.Frame_Lab.Text = "Frame_Lab";
            this.Frame_Lab.Visible = false;
            // 
            // Sample_Lab
            // 
            this.Sample_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Sample_Lab.Location = new System.Drawing.Point(252, 151);
            this.Sample_Lab.Name = "Sample_Lab";
            this.Sample_Lab.Size = new System.Drawing.Size(113, 12);
            this.Sample_Lab.TabIndex = 146;
            this.Sample_Lab.Text = "Sample_Lab";
            this.Sample_Lab.Visible = false;
            // 
            // Channel_Lab
            // 
            this.Channel_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Channel_Lab.Location = new System.Drawing.Point(242, 175);
            this.Channel_Lab.Name = "Channel_Lab";
            this.Channel_Lab.Size = new System.Drawing.Size(110, 10);
            this.Channel_Lab.TabIndex = 147;
            this.Channel_Lab.Text = "Channel_Lab";
            this.Channel_Lab.Visible = false;
            // 
            // Audio_Bitrate_Lab
            // 
            this.Audio_Bitrate_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Audio_Bitrate_Lab.Location = new System.Drawing.Point(240, 194);
            this.Audio_Bitrate_Lab.Name = "Audio_Bitrate_Lab";
            this.Audio_Bitrate_Lab.Size = new System.Drawing.Size(113, 12);
            this.Audio_Bitrate_Lab.TabIndex = 148;
            this.Audio_Bitrate_Lab.Text = "Audio_Bitrate_Lab";
            this.Audio_Bitrate_Lab.Visible = false;
            // 
            // Ok_Btn
            // 
            this.Ok_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Ok_Btn.ButtonIcon = null;
            this.Ok_Btn.Caption = "Ok_Btn";
            this.Ok_Btn.LabHint = true;
            this.Ok_Btn.Location = new System.Drawing.Point(242, 271);
            this.Ok_Btn.MouDisabled = null;
            this.Ok_Btn.MouDisabledB = null;
            this.Ok_Btn.MouMouseDown = null;
            this.Ok_Btn.MouMouseDownB = null;
            this.Ok_Btn.MouMouseOn = null;
            this.Ok_Btn.MouMouseOnB = null;
            this.Ok_Btn.MouNormal = null;
            this.Ok_Btn.MouNormalB = null;
            this.Ok_Btn.Name = "Ok_Btn";
            this.Ok_Btn.Selected = false;
            this.Ok_Btn.SelectedImage = null;
            this.Ok_Btn.SetTip = "";
            this.Ok_Btn.ShowCaption = true;
            this.Ok_Btn.ShowIcon = false;
            this.Ok_Btn.Size = new System.Drawing.Size(50, 23);
            this.Ok_Btn.TabIndex = 149;
            this.Ok_Btn.TextMove = true;
            this.Ok_Btn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // Resolution_Edt
            // 
            this.Resolution_Edt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Resolution_Edt.Location = new System.Drawing.Point(146, 151);
            this.Resolution_Edt.Name = "Resolution_Edt";
            this.Resolution_Edt.ReadOnly = true;
            this.Resolution_Edt.Size = new System.Drawing.Size(100, 14);
            this.Resolution_Edt.TabIndex = 150;
            this.Resolution_Edt.Text = "0";
            // 
            // Vdeo_Vitrate_Edt
            // 
            this.Vdeo_Vitrate_Edt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Vdeo_Vitrate_Edt.Location = new System.Drawing.Point(142, 194);
            this.Vdeo_Vitrate_Edt.Name = "Vdeo_Vitrate_Edt";
            this.Vdeo_Vitrate_Edt.ReadOnly = true;
            this.Vdeo_Vitrate_Edt.Size = new System.Drawing.Size(100, 14);
            this.Vdeo_Vitrate_Edt.TabIndex = 151;
            this.Vdeo_Vitrate_Edt.Text = "0";
            // 
            // Frame_Edt
            // 
            this.Frame_Edt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Frame_Edt.Location = new System.Drawing.Point(146, 174);
            this.Frame_Edt.Name = "Frame_Edt";
            this.Frame_Edt.ReadOnly = true;
            this.Frame_Edt.Size = new System.Drawing.Size(100, 14);
            this.Frame_Edt.TabIndex = 152;
            this.Frame_Edt.Text = "0";
            // 
            // Sample_Edt
            // 
            this.Sample_Edt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Sample_Edt.Location = new System.Drawing.Point(330, 151);
            this.Sample_Edt.Name = "Sample_Edt";
            this.Sample_Edt.ReadOnly = true;
            this.Sample_Edt.Size = new System.Drawing.Size(100, 14);
            this.Sample_Edt.TabIndex = 153;
            this.Sample_Edt.Text = "0";
            // 
            // Channel_Edt
            // 
            this.Channel_Edt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Channel_Edt.Location = new System.Drawing.Point(330, 175);
            this.Channel_Edt.Name = "Channel_Edt";
            this.Channel_Edt.ReadOnly = true;
            this.Channel_Edt.Size = new System.Drawing.Size(100, 14);
            this.Channel_Edt.TabIndex = 154;
            this.Channel_Edt.Text = "0";
            // 
            // Audio_Bitrate_Edt
            // 
            this.Audio_Bitrate_Edt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Audio_Bitrate_Edt.Location = new System.Drawing.Point(347, 195);
            this.Audio_Bitrate_Edt.Name = "Audio_Bitrate_Edt";
            this.Audio_Bitrate_Edt.ReadOnly = true;
            this.Audio_Bitrate_Edt.Size = new System.Drawing.Size(100, 14);
            this.Audio_Bitrate_Edt.TabIndex = 155;
            this.Audio_Bitrate_Edt.Text = "0";
            // 
            // NameVal_Lab
            // 
            this.NameVal_Lab.AutoSize = true;
            this.NameVal_Lab.BackColor = System.Drawing.Color.Transparent;
            this.NameVal_Lab.Location = new System.Drawing.Point(134, 55);
            this.NameVal_Lab.Name = "NameVal_Lab";
            this.NameVal_Lab.Size = new System.Drawing.Size(71, 12);
            this.NameVal_Lab.TabIndex = 156;
            this.NameVal_Lab.Text = "NameVal_Lab";
            // 
            // LengthVal_Lab
            // 
            this.LengthVal_Lab.AutoSize = true;
            this.LengthVal_Lab.BackColor = System.Drawing.Color.Transparent;
            this.LengthVal_Lab.Location = new System.Drawing.Point(134, 76);
            this.LengthVal_Lab.Name = "LengthVal_Lab";
            this.LengthVal_Lab.Size = new System.Drawing.Size(83, 12);
            this.LengthVal_Lab.TabIndex = 156;
            this.LengthVal_Lab.Text = "LengthVal_Lab";
            // 
            // VideoEncoderLab
            // 
            this.VideoEncoderLab.BackColor = System.Drawing.Color.Transparent;
            this.VideoEncoderLab.Location = new System.Drawing.Point(45, 214);
            this.VideoEncoderLab.Name = "VideoEncoderLab";
            this.VideoEncoderLab.Size = new System.Drawing.Size(113, 12);
            this.VideoEncoderLab.TabIndex = 144;
            this.VideoEncoderLab.Text = "VideoEncoderLab";
            this.VideoEncoderLab.Visible = false;
            // 
            // AudioEncoderLab
            // 
            this.AudioEncoderLab.BackColor = System.Drawing.Color.Transparent;
            this.AudioEncoderLab.Location = new System.Drawing.Point(240, 214);
            this.AudioEncoderLab.Name = "AudioEncoderLab";
            this.AudioEncoderLab.Size = new System.Drawing.Size(113, 12);
            this.AudioEncoderLab.TabIndex = 148;
            this.AudioEncoderLab.Text = "AudioEncoderLab";
            this.AudioEncoderLab.Visible = false;
            // 
            // VideoEncoderText
            // 
            this.VideoEncoderText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VideoEncoderText.Location = new System.Drawing.Point(142, 214);
            this.VideoEncoderText.Name = "VideoEncoderText";
            this.VideoEncoderText.ReadOnly = true;
            this.VideoEncoderText.Size = new System.Drawing.Size(100, 14);
            this.VideoEncoderText.TabIndex = 151;
            this.VideoEncoderText.Text = "0";
            // 
            // AudioEncoderText
            // 
            this.AudioEncoderText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AudioEncoderText.Location = new System.Drawing.Point(347, 215);
            this.AudioEncoderText.Name = "AudioEncoderText";
            this.AudioEncoderText.ReadOnly = true;
            this.AudioEncoderText.Size = new System.Drawing.Size(100, 14);
            this.AudioEncoderText.TabIndex = 155;
            this.AudioEncoderText.Text = "0";
            // 
            // PropertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 317);
            this.Controls.Add(this.LengthVal_Lab);
            this.Controls.Add(this.NameVal_Lab);
            this.Controls.Add(this.AudioEncoderText);
            this.Controls.Add(this.Audio_Bitrate_Edt);
            this.Controls.Add(this.Channel_Edt);
            this.Controls.Add(this.Sample_Edt);
            this.Controls.Add(this.Frame_Edt);
            this.Controls.Add(this.VideoEncoderText);
            this.Controls.Add(this.Vdeo_Vitrate_Edt);
            this.Controls.Add(this.Resolution_Edt);
            this.Controls.Add(this.AudioEncoderLab);
            this.Controls.Add(this.Ok_Btn);
            this.Controls.Add(this.Audio_Bitrate_Lab);
            this.Controls.Add(this.Channel_Lab);
            this.Controls.Add(this.Sample_Lab);
            this.Controls.Add(this.VideoEncoderLab);
            this.Controls.Add(this.Frame_Lab);
            this.Controls.Add(this.Vdeo_Vitrate_Lab);
            this.Controls.Add(this.Resolution_Lab);
            this.Controls.Add(this.Length_Lab);
            this.Controls.Add(this.Name_Lab);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PropertForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PropertForm";
            this.Load += new System.EventHandler(this.PropertForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
