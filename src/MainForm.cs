using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DRM.Controls;
using ProjectInfoManger;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    /// <summary>
    /// The main window: the playlist and the buttons that open the program's other windows.
    /// Skinned from skins\&lt;skin&gt;\MainForm.xml like the other forms.
    /// </summary>
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox MainImage;
        private DRMLabel TitleLab;
        private XuImageButton MinBtn;
        private XuImageButton ExitBtn;
        private XuImageButton RegistBtn;
        private XuImageButton AboutBtn;
        private XuImageButton DownloadBtn;
        private FrmVideoDownload downloadForm;
        public PlayListView playListView;

        /// <summary>The rows queued for the running conversion.</summary>
        public List<PlayListItem> ItemsTempConverter = new List<PlayListItem>();

        public MainForm()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The settings, icon and skin list are loaded by Program's start thread.
            SpinWait.SpinUntil(() => ProjectInfoManager.SysSetInfo.LoadSucess, 10000);
            this.Text = ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.ProductName;
            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                this.Close();
                return;
            }
            TitleLab.Text = this.Text;
            foreach (Control control in new Control[] { TitleLab, MinBtn, ExitBtn, RegistBtn, AboutBtn, DownloadBtn, playListView })
            {
                control.Parent = MainImage;
            }
            MainImage.SendToBack();
        }

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UConut.ReleaseCapture();
                UConut.SendMessage(this.Handle, UConut.WM_SYSCOMMAND, 0xF012, 0);
            }
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void RegistBtn_Click(object sender, EventArgs e)
        {
            new Regist().ShowDialog();
        }

        private void AboutBtn_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        /// <summary>
        /// Shows the one download window; closing it only hides it, so its list and downloads go
        /// on. It is disposed with the main window, which stops its downloads.
        /// </summary>
        private void DownloadBtn_Click(object sender, EventArgs e)
        {
            if (this.downloadForm == null)
            {
                this.downloadForm = new FrmVideoDownload();
                this.downloadForm.ImportFiles = this.AddFiles;
                this.downloadForm.FormClosing += this.DownloadForm_FormClosing;
                this.components.Add(this.downloadForm);
            }
            this.downloadForm.CanImport = !ConverterManager.IsConverting;
            this.downloadForm.Show();
            this.downloadForm.Activate();
        }

        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.downloadForm.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static XuImageButton NewButton(string name, string caption, EventHandler click)
        {
            var button = new XuImageButton();
            button.BackColor = Color.Transparent;
            button.Caption = caption;
            button.LabHint = true;
            button.Name = name;
            button.ShowCaption = true;
            button.Size = new Size(80, 44);
            button.TextMove = true;
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainImage = new PictureBox();
            this.TitleLab = new DRMLabel();
            this.MinBtn = NewButton("MinBtn", "_", this.MinBtn_Click);
            this.ExitBtn = NewButton("ExitBtn", "X", this.ExitBtn_Click);
            this.RegistBtn = NewButton("RegistBtn", "Register", this.RegistBtn_Click);
            this.AboutBtn = NewButton("AboutBtn", "About", this.AboutBtn_Click);
            this.DownloadBtn = NewButton("DownloadBtn", "Download", this.DownloadBtn_Click);
            this.playListView = new PlayListView();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.Location = new Point(0, 0);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new Size(960, 640);
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = Color.Transparent;
            this.TitleLab.Location = new Point(12, 10);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new Size(400, 16);
            this.TitleLab.MouseDown += new MouseEventHandler(this.MainImage_MouseDown);
            // 
            // playListView
            // 
            this.playListView.BackColor = Color.White;
            this.playListView.Location = new Point(12, 100);
            this.playListView.Name = "playListView";
            this.playListView.Size = new Size(600, 440);
            // 
            // DownloadBtn
            // 
            this.DownloadBtn.Location = new Point(614, 44);
            // 
            // MainForm
            // 
            this.ClientSize = new Size(960, 640);
            this.Controls.Add(this.playListView);
            this.Controls.Add(this.DownloadBtn);
            this.Controls.Add(this.AboutBtn);
            this.Controls.Add(this.RegistBtn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.Load += new EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
        }

        public void AddFiles(string[] files) { throw new NotImplementedException(); }
    }
}
