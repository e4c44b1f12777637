using DRM.Controls;
using ProFile.Controls;

namespace VideoConVerterApp
{
    partial class Regist
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.TitleLab = new DRM.Controls.DRMLabel();
            this.txtRegistrationCode = new System.Windows.Forms.TextBox();
            this.txtLicensedMail = new System.Windows.Forms.TextBox();
            this.RegistrationCode_Label = new DRM.Controls.DRMLabel();
            this.LicensedEMail_Label = new DRM.Controls.DRMLabel();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.MessageLab1 = new System.Windows.Forms.Label();
            this.MessageLab2 = new System.Windows.Forms.Label();
            this.MessageLab3 = new System.Windows.Forms.Label();
            this.MessageLab4 = new System.Windows.Forms.Label();
            this.BuyNow_Btn = new XuImageButton();
            this.RegistNowBtn = new XuImageButton();
            this.FreeTrail_Btn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.White;
            this.MainImage.Location = new System.Drawing.Point(35, 179);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(124, 72);
            this.MainImage.TabIndex = 55;
            this.MainImage.TabStop = false;
            this.MainImage.Visible = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(19, 8);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(58, 12);
            this.TitleLab.TabIndex = 53;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // txtRegistrationCode
            // 
            this.txtRegistrationCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtRegistrationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegistrationCode.Location = new System.Drawing.Point(297, 186);
            this.txtRegistrationCode.Name = "txtRegistrationCode";
            this.txtRegistrationCode.Size = new System.Drawing.Size(217, 21);
            this.txtRegistrationCode.TabIndex = 2;
            // 
            // txtLicensedMail
            // 
            this.txtLicensedMail.BackColor = System.Drawing.SystemColors.Window;
            this.txtLicensedMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLicensedMail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLicensedMail.Location = new System.Drawing.Point(299, 158);
            this.txtLicensedMail.Name = "txtLicensedMail";
            this.txtLicensedMail.Size = new System.Drawing.Size(217, 21);
            this.txtLicensedMail.TabIndex = 1;
            // 
            // RegistrationCode_Label
            // 
            this.RegistrationCode_Label.AutoSize = true;
            this.RegistrationCode_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.RegistrationCode_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RegistrationCode_Label.Location = new System.Drawing.Point(204, 189);
            this.RegistrationCode_Label.Name = "RegistrationCode_Label";
            this.RegistrationCode_Label.Size = new System.Drawing.Size(96, 15);
            this.RegistrationCode_Label.TabIndex = 49;
            this.RegistrationCode_Label.Text = "License code:";
            // 
            // LicensedEMail_Label
            // 
            this.LicensedEMail_Label.AutoSize = true;
            this.LicensedEMail_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.LicensedEMail_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LicensedEMail_Label.Location = new System.Drawing.Point(204, 161);
            this.LicensedEMail_Label.Name = "LicensedEMail_Label";
            this.LicensedEMail_Label.Size = new System.Drawing.Size(101, 15);
            this.LicensedEMail_Label.TabIndex = 50;
            this.LicensedEMail_Label.Text = "License name:";
            // 
            // StartTimer
            // 
            this.StartTimer.Interval = 1;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // MessageLab1
            // 
            this.MessageLab1.AutoSize = true;
            this.MessageLab1.BackColor = System.Drawing.Color.Transparent;
            this.MessageLab1.Location = new System.Drawing.Point(97, 56);
            this.MessageLab1.Name = "MessageLab1";
            this.MessageLab1.Size = new System.Drawing.Size(41, 12);
            this.MessageLab1.TabIndex = 137;
            this.MessageLab1.Text = "label1";
            // 
            // MessageLab2
            // 
            this.MessageLab2.AutoSize = true;
            this.MessageLab2.BackColor = System.Drawing.Color.Transparent;
            this.MessageLab2.Location = new System.Drawing.Point(97, 76);
            this.MessageLab2.Name = "MessageLab2";
            this.MessageLab2.Size = new System.Drawing.Size(41, 12);
            this.MessageLab2.TabIndex = 138;
            this.MessageLab2.Text = "label2";
            // 
            // MessageLab3
            // 
            this.MessageLab3.AutoSize = true;
            this.MessageLab3.BackColor = System.Drawing.Color.Transparent;
            this.MessageLab3.Location = new System.Drawing.Point(94, 102);
            this.MessageLab3.Name = "MessageLab3";
            this.MessageLab3.Size = new System.Drawing.Size(41, 12);
            this.MessageLab3.TabIndex = 139;
            this.MessageLab3.Text = "label3";
            // 
            // MessageLab4
            // 
            this.MessageLab4.AutoSize = true;
            this.MessageLab4.BackColor = System.Drawing.Color.Transparent;
            this.MessageLab4.Location = new System.Drawing.Point(97, 120);
            this.MessageLab4.Name = "MessageLab4";
            this.MessageLab4.Size = new System.Drawing.Size(41, 12);
            this.MessageLab4.TabIndex = 140;
            this.MessageLab4.Text = "label4";
            // 
            // BuyNow_Btn
            // 
            this.BuyNow_Btn.BackColor = System.Drawing.Color.Transparent;
            this.BuyNow_Btn.ButtonBackground = null;
            this.BuyNow_Btn.ButtonBackgroundB = null;
            this.BuyNow_Btn.ButtonIcon = null;
            this.BuyNow_Btn.Caption = "BuyNow_Btn";
            this.BuyNow_Btn.LabHint = true;
            this.BuyNow_Btn.Location = new System.Drawing.Point(361, 286);
            this.BuyNow_Btn.MouDisabled = null;
            this.BuyNow_Btn.MouDisabledB = null;
            this.BuyNow_Btn.MouMouseDown = null;
            this.BuyNow_Btn.MouMouseDownB = null;
            this.BuyNow_Btn.MouMouseOn = null;
            this.BuyNow_Btn.MouMouseOnB = null;
            this.BuyNow_Btn.MouNormal = null;
            this.BuyNow_Btn.MouNormalB = null;
            this.BuyNow_Btn.Name = "BuyNow_Btn";
            this.BuyNow_Btn.Selected = false;
            this.BuyNow_Btn.SelectedImage = null;
            this.BuyNow_Btn.SetTip = "";
            this.BuyNow_Btn.ShowCaption = true;
            this.BuyNow_Btn.ShowIcon = false;
            this.BuyNow_Btn.Size = new System.Drawing.Size(114, 44);
            this.BuyNow_Btn.TabIndex = 128;
            this.BuyNow_Btn.TextMove = true;
            this.BuyNow_Btn.Click += new System.EventHandler(this.BuyNow_Btn_Click);
            // 
            // RegistNowBtn
            // 
            this.RegistNowBtn.BackColor = System.Drawing.Color.Transparent;
            this.RegistNowBtn.ButtonBackground = null;
            this.RegistNowBtn.ButtonBackgroundB = null;
            this.RegistNowBtn.ButtonIcon = null;
            this.RegistNowBtn.Caption = "RegistNowBtn";
            this.RegistNowBtn.LabHint = true;
            this.RegistNowBtn.Location = new System.Drawing.Point(25, 293);
            this.RegistNowBtn.MouDisabled = null;
            this.RegistNowBtn.MouDisabledB = null;
            this.RegistNowBtn.MouMouseDown = null;
            this.RegistNowBtn.MouMouseDownB = null;
            this.RegistNowBtn.MouMouseOn = null;
            this.RegistNowBtn.MouMouseOnB = null;
            this.RegistNowBtn.MouNormal = null;
            this.RegistNowBtn.MouNormalB = null;
            this.RegistNowBtn.Name = "RegistNowBtn";
            this.RegistNowBtn.Selected = false;
            this.RegistNowBtn.SelectedImage = null;
            this.RegistNowBtn.SetTip = "";
            this.RegistNowBtn.ShowCaption = true;
            this.RegistNowBtn.ShowIcon = false;
            this.RegistNowBtn.Size = new System.Drawing.Size(110, 37);
            this.RegistNowBtn.TabIndex = 127;
            this.RegistNowBtn.TextMove = true;
            this.RegistNowBtn.Click += new System.EventHandler(this.Register_Btn_Click);
            // 
            // FreeTrail_Btn
            // 
            this.FreeTrail_Btn.BackColor = System.Drawing.Color.Transparent;
            this.FreeTrail_Btn.ButtonBackground = null;
            this.FreeTrail_Btn.ButtonBackgroundB = null;
            this.FreeTrail_Btn.ButtonIcon = null;
            this.FreeTrail_Btn.Caption = "FreeTrail_Btn";
            this.FreeTrail_Btn.LabHint = true;
            this.FreeTrail_Btn.Location = new System.Drawing.Point(207, 290);
            this.FreeTrail_Btn.MouDisabled = null;
            this.FreeTrail_Btn.MouDisabledB = null;
            this.FreeTrail_Btn.MouMouseDown = null;
            this.FreeTrail_Btn.MouMouseDownB = null;
            this.FreeTrail_Btn.MouMouseOn = null;
            this.FreeTrail_Btn.MouMouseOnB = null;
            this.FreeTrail_Btn.MouNormal = null;
            this.FreeTrail_Btn.MouNormalB = null;
            this.FreeTrail_Btn.Name = "FreeTrail_Btn";
            this.FreeTrail_Btn.Selected = false;
            this.FreeTrail_Btn.SelectedImage = null;
            this.FreeTrail_Btn.SetTip = "";
            this.FreeTrail_Btn.ShowCaption = true;
            this.FreeTrail_Btn.ShowIcon = false;
            this.FreeTrail_Btn.Size = new System.Drawing.Size(110, 37);
            this.FreeTrail_Btn.TabIndex = 127;
            this.FreeTrail_Btn.TextMove = true;
            this.FreeTrail_Btn.Click += new System.EventHandler(this.FreeTrail_Btn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(225)))), ((int)(((byte)(226)))));
            this.ExitBtn.ButtonBackground = null;
            this.ExitBtn.ButtonBackgroundB = null;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(496, 8);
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
            this.ExitBtn.Size = new System.Drawing.Size(50, 38);
            this.ExitBtn.TabIndex = 126;
            this.ExitBtn.TextMove = true;
            this.ExitBtn.Visible = false;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 378);
            this.Controls.Add(this.MessageLab4);
            this.Controls.Add(this.MessageLab3);
            this.Controls.Add(this.MessageLab2);
            this.Controls.Add(this.MessageLab1);
            this.Controls.Add(this.BuyNow_Btn);
            this.Controls.Add(this.RegistNowBtn);
            this.Controls.Add(this.FreeTrail_Btn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.txtRegistrationCode);
            this.Controls.Add(this.txtLicensedMail);
            this.Controls.Add(this.RegistrationCode_Label);
            this.Controls.Add(this.LicensedEMail_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Regist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Regist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox MainImage;
        private DRM.Controls.DRMLabel TitleLab;
        private System.Windows.Forms.TextBox txtRegistrationCode;
        private System.Windows.Forms.TextBox txtLicensedMail;
        private DRM.Controls.DRMLabel RegistrationCode_Label;
        private DRM.Controls.DRMLabel LicensedEMail_Label;
        private XuImageButton ExitBtn;
        private XuImageButton FreeTrail_Btn;
        private XuImageButton BuyNow_Btn;
        private System.Windows.Forms.Timer StartTimer;
        private XuImageButton RegistNowBtn;
        private System.Windows.Forms.Label MessageLab1;
        private System.Windows.Forms.Label MessageLab2;
        private System.Windows.Forms.Label MessageLab3;
        private System.Windows.Forms.Label MessageLab4;
    }
}
