/*
 * Shows a borderless about window that fills its version, build time and link texts from
 * ProjectInfoManger.ProjectInfoManager.ReleaseInfo when it loads. The form starts fully
 * transparent, and a WM_SIZE restore fades it in through timer1. Load moves the labels, links and
 * exit button onto MainImage. Mouse-down on MainImage or TitleLab drags the window. Clicking
 * either link starts a browser process with that link's URL.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRM.Controls;

namespace VideoConVerterApp
{
    public class About : Form
	{      
		private const int WM_SIZE = 0x0005;

		private System.ComponentModel.IContainer components;
		private DRMLabel MessageLab;
		private DRMLabel HomepageLab;
		private DRMLabel SupportLab;
		private PictureBox MainImage;
		private DRMLabel TitleLab;
		private LinkLabel HomePageUrl;
		private LinkLabel SupportUrl;
		private XuImageButton ExitBtn;
		private DRMLabel VersionLable;
		private Timer timer1;
		private DRMLabel BuildLabel;

		public About()
		{
			this.InitializeComponent();
			//处理窗体闪烁
			this.DoubleBuffered = true;
		}

		private void SupportUrl_Click(object sender, EventArgs e)
		{
            
            // A non-empty LinkID is appended as a fragment: LinkID "abc" gives SupportURL +
            // "#from=abc"; otherwise the bare URL is passed.
            if (ProjectInfoManger.ProjectInfoManager.ReleaseInfo.LinkID != "")
            {
               System.Diagnostics.Process.Start("Iexplore.exe", ProjectInfoManger.ProjectInfoManager.ReleaseInfo.SupportURL + "#from=" + ProjectInfoManger.ProjectInfoManager.ReleaseInfo.LinkID);

            }
            else {
                System.Diagnostics.Process.Start("Iexplore.exe", ProjectInfoManger.ProjectInfoManager.ReleaseInfo.SupportURL);

            }
		}

		private void HomePageUrl_Click(object sender, EventArgs e)
		{
            // Same rule as SupportUrl_Click, applied to ProductPage.
            if (ProjectInfoManger.ProjectInfoManager.ReleaseInfo.LinkID != "")
            {
                System.Diagnostics.Process.Start("Iexplore.exe", ProjectInfoManger.ProjectInfoManager.ReleaseInfo.ProductPage + "#from=" + ProjectInfoManger.ProjectInfoManager.ReleaseInfo.LinkID);

            }
            else
            {
                System.Diagnostics.Process.Start("Iexplore.exe", ProjectInfoManger.ProjectInfoManager.ReleaseInfo.ProductPage);

            }



		}


		private void FAboutForm_Load(object sender, EventArgs e)
		{
			// Close does not leave this handler, so the texts below are still assigned on a failed
			// skin load.
			if(!FormStyleFunc.LoadSkinInfo(this))
			{
				MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
				this.Close();
			}
            this.VersionLable.Text = "Version " + ProjectInfoManger.ProjectInfoManager.ReleaseInfo.Version;
            this.BuildLabel.Text ="("+ ProjectInfoManger.ProjectInfoManager.ReleaseInfo.CreateTime+")";
            this.SupportUrl.Text = ProjectInfoManger.ProjectInfoManager.ReleaseInfo.SupportURL;
            this.HomePageUrl.Text = ProjectInfoManger.ProjectInfoManager.ReleaseInfo.ProductPage;

			// With a transparent BackColor, each child paints its parent's background, so
			// reparenting lets MainImage show through; SendToBack then keeps the picture beneath
			// them.
			this.ExitBtn.Parent = MainImage;
			this.ExitBtn.ShowCaption = false;
			this.TitleLab.Parent = MainImage;
			this.SupportLab.Parent = MainImage;
			this.SupportUrl.Parent = MainImage;
			this.HomepageLab.Parent = MainImage;
			this.HomePageUrl.Parent = MainImage;
			this.VersionLable.Parent = MainImage;
            this.BuildLabel.Parent = MainImage;
			this.MessageLab.Parent = MainImage;

			MainImage.SendToBack();
		}


		protected override void DefWndProc(ref Message m)
		{
			switch(m.Msg)
			{
				case WM_SIZE:
					// WParam 0 is a restore to normal size, so each restore drops opacity to 0 and
					// restarts the fade.
					if( m.WParam.ToInt32() == 0)
					{
						this.Opacity = 0;
						this.timer1.Enabled = true;
					}
					break;
			}
			base.DefWndProc(ref m);

		}


		private void StartTimer_Tick(object sender, EventArgs e)
		{
			// At 0.5 per tick the fade takes two ticks, 0 to 0.5 to 1, and then the ticking timer
			// disables itself.
			this.Opacity += 0.5;
			if(this.Opacity >= 1)
				(sender as Timer).Enabled = false;
		}

		private void ExitBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		private void MainImage_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Capture is released first so that WM_SYSCOMMAND with 0xF012, a move by caption,
				// lets the system drag the borderless form.
				Win32.ReleaseCapture();
				Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, 0xF012, 0);
			}
		}

        private void About_Paint(object sender, PaintEventArgs e)
        {

        }

		protected override void Dispose(bool disposing)
		{
			// components owns timer1, so disposing it also stops and releases the timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The form starts at Opacity 0, which keeps it invisible until the fade runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MessageLab = new DRMLabel();
			this.HomepageLab = new DRMLabel();
			this.SupportLab = new DRMLabel();
			this.MainImage = new PictureBox();
			this.TitleLab = new DRMLabel();
			this.HomePageUrl = new LinkLabel();
			this.SupportUrl = new LinkLabel();
			this.VersionLable = new DRMLabel();
			this.ExitBtn = new XuImageButton();
			this.timer1 = new Timer(this.components);
			this.BuildLabel = new DRMLabel();
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
			this.SuspendLayout();
			// 
			// MessageLab
			// 
			this.MessageLab.BackColor = Color.Transparent;
			this.MessageLab.Font = new Font("宋体", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.MessageLab.Location = new Point(117, 256);
			this.MessageLab.Name = "MessageLab";
			this.MessageLab.Size = new Size(280, 38);
			this.MessageLab.TabIndex = 120;
			this.MessageLab.Text = "Copy(c) 2011 Evretix All Rights Reserved \r\nDeveloped by Evretix Software Corporation.";
			// 
			// HomepageLab
			// 
			this.HomepageLab.BackColor = Color.Transparent;
			this.HomepageLab.Font = new Font("宋体", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.HomepageLab.Location = new Point(68, 194);
			this.HomepageLab.Name = "HomepageLab";
			this.HomepageLab.Size = new Size(77, 15);
			this.HomepageLab.TabIndex = 121;
			this.HomepageLab.Text = "HomepageLab";
			// 
			// SupportLab
			// 
			this.SupportLab.BackColor = Color.Transparent;
			this.SupportLab.Font = new Font("宋体", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.SupportLab.Location = new Point(68, 168);
			this.SupportLab.Name = "SupportLab";
			this.SupportLab.Size = new Size(70, 15);
			this.SupportLab.TabIndex = 122;
			this.SupportLab.Text = "SupportLab";
			// 
			// MainImage
			// 
			this.MainImage.BackColor = Color.Transparent;
			this.MainImage.Location = new Point(12, 66);
			this.MainImage.Name = "MainImage";
			this.MainImage.Size = new Size(100, 50);
			this.MainImage.TabIndex = 119;
			this.MainImage.TabStop = false;
			this.MainImage.Visible = false;
			this.MainImage.MouseDown += new MouseEventHandler(this.MainImage_MouseDown);
			// 
			// TitleLab
			// 
			this.TitleLab.BackColor = Color.Transparent;
			this.TitleLab.Location = new Point(22, 11);
			this.TitleLab.Name = "TitleLab";
			this.TitleLab.Size = new Size(54, 13);
			this.TitleLab.TabIndex = 117;
			this.TitleLab.Text = "TitleLab";
			this.TitleLab.Visible = false;
			this.TitleLab.MouseDown += new MouseEventHandler(this.MainImage_MouseDown);
			// 
			// HomePageUrl
			// 
			this.HomePageUrl.AutoSize = true;
			this.HomePageUrl.BackColor = Color.Transparent;
			this.HomePageUrl.LinkColor = Color.Blue;
			this.HomePageUrl.Location = new Point(193, 194);
			this.HomePageUrl.Name = "HomePageUrl";
			this.HomePageUrl.Size = new Size(149, 12);
			this.HomePageUrl.TabIndex = 124;
			this.HomePageUrl.TabStop = true;
			this.HomePageUrl.Text = "Evretix Webcam Studio";
			this.HomePageUrl.Click += new EventHandler(this.HomePageUrl_Click);
			// 
			// SupportUrl
			// 
			this.SupportUrl.AutoSize = true;
			this.SupportUrl.BackColor = Color.Transparent;
			this.SupportUrl.LinkColor = Color.Blue;
			this.SupportUrl.Location = new Point(193, 168);
			this.SupportUrl.Name = "SupportUrl";
			this.SupportUrl.Size = new Size(65, 12);
			this.SupportUrl.TabIndex = 123;
			this.SupportUrl.TabStop = true;
			this.SupportUrl.Text = "SupportUrl";
			this.SupportUrl.Click += new EventHandler(this.SupportUrl_Click);
			// 
			// VersionLable
			// 
			this.VersionLable.BackColor = Color.Transparent;
			this.VersionLable.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.VersionLable.Location = new Point(128, 125);
			this.VersionLable.Name = "VersionLable";
			this.VersionLable.Size = new Size(105, 17);
			this.VersionLable.TabIndex = 126;
			this.VersionLable.Text = "VersionLable";
			// 
			// ExitBtn
			// 
			this.ExitBtn.BackColor = Color.Transparent;
			this.ExitBtn.ButtonBackground = null;
			this.ExitBtn.ButtonBackgroundB = null;
			this.ExitBtn.ButtonIcon = null;
			this.ExitBtn.Caption = "ExitBtn";
			this.ExitBtn.LabHint = true;
			this.ExitBtn.Location = new Point(368, 11);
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
			this.ExitBtn.Size = new Size(67, 26);
			this.ExitBtn.TabIndex = 125;
			this.ExitBtn.TextMove = true;
			this.ExitBtn.Click += new EventHandler(this.ExitBtn_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new EventHandler(this.StartTimer_Tick);
			// 
			// BuildLabel
			// 
			this.BuildLabel.BackColor = Color.Transparent;
			this.BuildLabel.Font = new Font("宋体", 7F);
			this.BuildLabel.Location = new Point(264, 122);
			this.BuildLabel.Name = "BuildLabel";
			this.BuildLabel.Size = new Size(78, 26);
			this.BuildLabel.TabIndex = 127;
			this.BuildLabel.Text = "BuildLabel";
			// 
			// About
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(568, 354);
			this.Controls.Add(this.BuildLabel);
			this.Controls.Add(this.VersionLable);
			this.Controls.Add(this.ExitBtn);
			this.Controls.Add(this.MessageLab);
			this.Controls.Add(this.HomepageLab);
			this.Controls.Add(this.SupportLab);
			this.Controls.Add(this.MainImage);
			this.Controls.Add(this.TitleLab);
			this.Controls.Add(this.HomePageUrl);
			this.Controls.Add(this.SupportUrl);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "About";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "About";
			this.Load += new EventHandler(this.FAboutForm_Load);
			this.Paint += new PaintEventHandler(this.About_Paint);
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
