using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    partial class FrmVideoDownload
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.pic_main = new System.Windows.Forms.PictureBox();
            this.TitleLab = new DRM.Controls.DRMLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_deleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_resumeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_pauseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_copyUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_openFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_importAll = new XuImageButton();
            this.btn_ok = new XuImageButton();
            this.lsv_videoInfo = new VideoConVerterApp.CustContrls.DRMListView();
            this.btn_paste = new XuImageButton();
            this.btn_min = new XuImageButton();
            this.btn_exit = new XuImageButton();
            this.btn_setting = new XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartTimer
            // 
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // pic_main
            // 
            this.pic_main.Location = new System.Drawing.Point(12, 12);
            this.pic_main.Name = "pic_main";
            this.pic_main.Size = new System.Drawing.Size(100, 50);
            this.pic_main.TabIndex = 0;
            this.pic_main.TabStop = false;
            this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(118, 9);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(65, 12);
            this.TitleLab.TabIndex = 2;
            this.TitleLab.Text = "Downloader";
            this.TitleLab.TextChanged += new System.EventHandler(this.TitleLab_TextChanged);
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            this.TitleLab.ParentChanged += new System.EventHandler(this.TitleLab_ParentChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_deleteAll,
            this.tsmi_delete,
            this.toolStripMenuItem1,
            this.tsmi_resumeAll,
            this.tsmi_pauseAll,
            this.toolStripMenuItem2,
            this.tsmi_copyUrl,
            this.tsmi_openFolder});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 170);
            // 
            // tsmi_deleteAll
            // 
            this.tsmi_deleteAll.Name = "tsmi_deleteAll";
            this.tsmi_deleteAll.Size = new System.Drawing.Size(152, 22);
            this.tsmi_deleteAll.Text = "Delete All";
            this.tsmi_deleteAll.Click += new System.EventHandler(this.tsmi_deleteAll_Click);
            // 
            // tsmi_delete
            // 
            this.tsmi_delete.Name = "tsmi_delete";
            this.tsmi_delete.Size = new System.Drawing.Size(152, 22);
            this.tsmi_delete.Text = "Delete";
            this.tsmi_delete.Click += new System.EventHandler(this.tsmi_delete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmi_resumeAll
            // 
            this.tsmi_resumeAll.Name = "tsmi_resumeAll";
            this.tsmi_resumeAll.Size = new System.Drawing.Size(152, 22);
            this.tsmi_resumeAll.Text = "Resume All";
            this.tsmi_resumeAll.Click += new System.EventHandler(this.tsmi_resumeAll_Click);
            // 
            // tsmi_pauseAll
            // 
            this.tsmi_pauseAll.Name = "tsmi_pauseAll";
            this.tsmi_pauseAll.Size = new System.Drawing.Size(152, 22);
            this.tsmi_pauseAll.Text = "Pause All";
            this.tsmi_pauseAll.Click += new System.EventHandler(this.tsmi_pauseAll_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmi_copyUrl
            // 
            this.tsmi_copyUrl.Name = "tsmi_copyUrl";
            this.tsmi_copyUrl.Size = new System.Drawing.Size(152, 22);
            this.tsmi_copyUrl.Text = "Copy URL";
            this.tsmi_copyUrl.Click += new System.EventHandler(this.tsmi_copyUrl_Click);
            // 
            // tsmi_openFolder
            // 
            this.tsmi_openFolder.Name = "tsmi_openFolder";
            this.tsmi_openFolder.Size = new System.Drawing.Size(152, 22);
            this.tsmi_openFolder.Text = "Open Folder";
            this.tsmi_openFolder.Click += new System.EventHandler(this.tsmi_openFolder_Click);
            // 
            // btn_importAll
            // 
            this.btn_importAll.BackColor = System.Drawing.Color.Transparent;
            this.btn_importAll.ButtonBackground = null;
            this.btn_importAll.ButtonBackgroundB = null;
            this.btn_importAll.ButtonIcon = null;
            this.btn_importAll.Caption = "Import All";
            this.btn_importAll.LabHint = true;
            this.btn_importAll.Location = new System.Drawing.Point(560, 414);
            this.btn_importAll.MouDisabled = null;
            this.btn_importAll.MouDisabledB = null;
            this.btn_importAll.MouMouseDown = null;
            this.btn_importAll.MouMouseDownB = null;
            this.btn_importAll.MouMouseOn = null;
            this.btn_importAll.MouMouseOnB = null;
            this.btn_importAll.MouNormal = null;
            this.btn_importAll.MouNormalB = null;
            this.btn_importAll.Name = "btn_importAll";
            this.btn_importAll.Selected = false;
            this.btn_importAll.SelectedImage = null;
            this.btn_importAll.SetTip = "";
            this.btn_importAll.ShowCaption = true;
            this.btn_importAll.ShowIcon = false;
            this.btn_importAll.Size = new System.Drawing.Size(74, 37);
            this.btn_importAll.TabIndex = 142;
            this.btn_importAll.TextMove = true;
            this.btn_importAll.Click += new System.EventHandler(this.btn_importAll_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.Transparent;
            this.btn_ok.ButtonBackground = null;
            this.btn_ok.ButtonBackgroundB = null;
            this.btn_ok.ButtonIcon = null;
            this.btn_ok.Caption = "OK";
            this.btn_ok.LabHint = true;
            this.btn_ok.Location = new System.Drawing.Point(665, 414);
            this.btn_ok.MouDisabled = null;
            this.btn_ok.MouDisabledB = null;
            this.btn_ok.MouMouseDown = null;
            this.btn_ok.MouMouseDownB = null;
            this.btn_ok.MouMouseOn = null;
            this.btn_ok.MouMouseOnB = null;
            this.btn_ok.MouNormal = null;
            this.btn_ok.MouNormalB = null;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Selected = false;
            this.btn_ok.SelectedImage = null;
            this.btn_ok.SetTip = "";
            this.btn_ok.ShowCaption = true;
            this.btn_ok.ShowIcon = false;
            this.btn_ok.Size = new System.Drawing.Size(74, 37);
            this.btn_ok.TabIndex = 141;
            this.btn_ok.TextMove = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lsv_videoInfo
            // 
            this.lsv_videoInfo.AutoScroll = true;
            this.lsv_videoInfo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lsv_videoInfo.ColumnCount = 1;
            this.lsv_videoInfo.ColumnSpacing = 2;
            this.lsv_videoInfo.ContextMenuStrip = this.contextMenuStrip1;
            this.lsv_videoInfo.DefaultBackImage = null;
            this.lsv_videoInfo.HasItemBackImage = null;
            this.lsv_videoInfo.IsHorizontal = false;
            this.lsv_videoInfo.ItemHeight = 56;
            this.lsv_videoInfo.ItemWidth = 200;
            this.lsv_videoInfo.LeftPadding = 0;
            this.lsv_videoInfo.Location = new System.Drawing.Point(106, 121);
            this.lsv_videoInfo.Name = "lsv_videoInfo";
            this.lsv_videoInfo.RowCount = -1;
            this.lsv_videoInfo.RowSpacing = 2;
            this.lsv_videoInfo.SelectedItem = null;
            this.lsv_videoInfo.Size = new System.Drawing.Size(438, 166);
            this.lsv_videoInfo.TabIndex = 139;
            this.lsv_videoInfo.TopPadding = 0;
            this.lsv_videoInfo.SelectedItemChanged += new System.EventHandler(this.lsv_videoInfo_SelectedItemChanged);
            this.lsv_videoInfo.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.lsv_videoInfo_ControlAdded);
            this.lsv_videoInfo.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.lsv_videoInfo_ControlRemoved);
            this.lsv_videoInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // btn_paste
            // 
            this.btn_paste.BackColor = System.Drawing.Color.Transparent;
            this.btn_paste.ButtonBackground = null;
            this.btn_paste.ButtonBackgroundB = null;
            this.btn_paste.ButtonIcon = null;
            this.btn_paste.Caption = "Paste";
            this.btn_paste.LabHint = true;
            this.btn_paste.Location = new System.Drawing.Point(12, 80);
            this.btn_paste.MouDisabled = null;
            this.btn_paste.MouDisabledB = null;
            this.btn_paste.MouMouseDown = null;
            this.btn_paste.MouMouseDownB = null;
            this.btn_paste.MouMouseOn = null;
            this.btn_paste.MouMouseOnB = null;
            this.btn_paste.MouNormal = null;
            this.btn_paste.MouNormalB = null;
            this.btn_paste.Name = "btn_paste";
            this.btn_paste.Selected = false;
            this.btn_paste.SelectedImage = null;
            this.btn_paste.SetTip = "";
            this.btn_paste.ShowCaption = true;
            this.btn_paste.ShowIcon = false;
            this.btn_paste.Size = new System.Drawing.Size(86, 38);
            this.btn_paste.TabIndex = 138;
            this.btn_paste.TextMove = true;
            this.btn_paste.Click += new System.EventHandler(this.btn_paste_Click);
            // 
            // btn_min
            // 
            this.btn_min.BackColor = System.Drawing.Color.Transparent;
            this.btn_min.ButtonBackground = null;
            this.btn_min.ButtonBackgroundB = null;
            this.btn_min.ButtonIcon = null;
            this.btn_min.Caption = "MinBtn";
            this.btn_min.LabHint = true;
            this.btn_min.Location = new System.Drawing.Point(334, 39);
            this.btn_min.MouDisabled = null;
            this.btn_min.MouDisabledB = null;
            this.btn_min.MouMouseDown = null;
            this.btn_min.MouMouseDownB = null;
            this.btn_min.MouMouseOn = null;
            this.btn_min.MouMouseOnB = null;
            this.btn_min.MouNormal = null;
            this.btn_min.MouNormalB = null;
            this.btn_min.Name = "btn_min";
            this.btn_min.Selected = false;
            this.btn_min.SelectedImage = null;
            this.btn_min.SetTip = "";
            this.btn_min.ShowCaption = true;
            this.btn_min.ShowIcon = false;
            this.btn_min.Size = new System.Drawing.Size(74, 37);
            this.btn_min.TabIndex = 137;
            this.btn_min.TextMove = true;
            this.btn_min.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.BackColor = System.Drawing.Color.Transparent;
            this.btn_exit.ButtonBackground = null;
            this.btn_exit.ButtonBackgroundB = null;
            this.btn_exit.ButtonIcon = null;
            this.btn_exit.Caption = "ExitBtn";
            this.btn_exit.LabHint = true;
            this.btn_exit.Location = new System.Drawing.Point(334, 9);
            this.btn_exit.MouDisabled = null;
            this.btn_exit.MouDisabledB = null;
            this.btn_exit.MouMouseDown = null;
            this.btn_exit.MouMouseDownB = null;
            this.btn_exit.MouMouseOn = null;
            this.btn_exit.MouMouseOnB = null;
            this.btn_exit.MouNormal = null;
            this.btn_exit.MouNormalB = null;
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Selected = false;
            this.btn_exit.SelectedImage = null;
            this.btn_exit.SetTip = "";
            this.btn_exit.ShowCaption = true;
            this.btn_exit.ShowIcon = false;
            this.btn_exit.Size = new System.Drawing.Size(74, 37);
            this.btn_exit.TabIndex = 136;
            this.btn_exit.TextMove = true;
            this.btn_exit.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // btn_setting
            // 
            this.btn_setting.BackColor = System.Drawing.Color.Transparent;
            this.btn_setting.ButtonBackground = null;
            this.btn_setting.ButtonBackgroundB = null;
            this.btn_setting.ButtonIcon = null;
            this.btn_setting.Caption = "Setting";
            this.btn_setting.LabHint = true;
            this.btn_setting.Location = new System.Drawing.Point(632, 55);
            this.btn_setting.MouDisabled = null;
            this.btn_setting.MouDisabledB = null;
            this.btn_setting.MouMouseDown = null;
            this.btn_setting.MouMouseDownB = null;
            this.btn_setting.MouMouseOn = null;
            this.btn_setting.MouMouseOnB = null;
            this.btn_setting.MouNormal = null;
            this.btn_setting.MouNormalB = null;
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Selected = false;
            this.btn_setting.SelectedImage = null;
            this.btn_setting.SetTip = "";
            this.btn_setting.ShowCaption = true;
            this.btn_setting.ShowIcon = false;
            this.btn_setting.Size = new System.Drawing.Size(74, 37);
            this.btn_setting.TabIndex = 143;
            this.btn_setting.TextMove = true;
            this.btn_setting.Click += new System.EventHandler(this.btn_setting_Click);
            // 
            // FrmVideoDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 463);
            this.Controls.Add(this.btn_setting);
            this.Controls.Add(this.btn_importAll);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lsv_videoInfo);
            this.Controls.Add(this.btn_paste);
            this.Controls.Add(this.btn_min);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.pic_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmVideoDownload";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmVideoDownload";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVideoDownload_FormClosing);
            this.Load += new System.EventHandler(this.FrmVideoDownload_Load);
            this.Shown += new System.EventHandler(this.FrmVideoDownload_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.PictureBox pic_main;
        private DRM.Controls.DRMLabel TitleLab;
        private XuImageButton btn_min;
        private XuImageButton btn_exit;
        private XuImageButton btn_paste;
        private VideoConVerterApp.CustContrls.DRMListView lsv_videoInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_deleteAll;
        private System.Windows.Forms.ToolStripMenuItem tsmi_resumeAll;
        private System.Windows.Forms.ToolStripMenuItem tsmi_pauseAll;
        private XuImageButton btn_ok;
        private XuImageButton btn_importAll;
        private XuImageButton btn_setting;
        private System.Windows.Forms.ToolStripMenuItem tsmi_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmi_copyUrl;
        private System.Windows.Forms.ToolStripMenuItem tsmi_openFolder;
    }
}
