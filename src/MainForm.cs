/*
 * Runs a borderless, skinned window that holds the playlist, a preview player and the conversion
 * controls. Load waits for the shared settings, applies the skin, builds the shared profile
 * manager once and hooks the static converter and profile events, which it unhooks when the window
 * closes. Convert queues the eligible rows, raises the static converting flag and runs a
 * ConverterManager on a background thread. That manager's state events are marshalled back to this
 * thread, where they switch controls and reset rows. Files arrive through AddFiles, from the Add
 * dialog or the download window, and are read by the native engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DRM.Controls;
using ProFile.Controls;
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
        /// <summary>
        /// Owns the two check buttons and, once it has been opened, the download window, so Dispose
        /// releases them with this form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PictureBox MainImage;
        private DRMLabel TitleLab;
        private XuImageButton MinBtn;
        private XuImageButton ExitBtn;
        private XuImageButton RegistBtn;
        private XuImageButton AboutBtn;
        private XuImageButton AddBtn;
        private XuImageButton SettingBtn;
        private XuImageButton PropertyBtn;
        private DRMLabel OutputLab;
        private TextBox OutputPathText;
        private XuImageButton BrowseBtn;
        private XuImageButton EditBtn;
        private XuImageButton SplitBtn;
        private XuImageButton OptionBtn;
        private XuImageButton ConvertBtn;
        private XuImageButton StopBtn;
        private NewCheckButton MergeCheck;
        private NewCheckButton ApplyAllCheck;
        private Panel PreviewPanel;
        private PlayProgressBar PlayProgress;
        private XuImageButton PlayBtn;
        private XuImageButton StopPlayBtn;
        private XuImageButton SnapshotBtn;
        private DRMLabel PlayTimeLab;
        private XuImageButton DownloadBtn;
        /// <summary>
        /// Stays null until the first Download click, and code that touches it checks for null.
        /// </summary>
        private FrmVideoDownload downloadForm;
        public PlayListView playListView;

        /// <summary>The player posts this when the preview reaches the end of the timeline.</summary>
        private const int MSG_RENDER_END = 2026;

        /// <summary>Profiles given to added files: video files get MP4, audio files MP3.</summary>
        private const int VideoProfileId = 1;
        private const int AudioProfileId = 10;

        /// <summary>The rows queued for the running conversion.</summary>
        public List<PlayListItem> ItemsTempConverter = new List<PlayListItem>();

        public MainForm()
        {
            this.InitializeComponent();
            // Double buffering cuts flicker when the skin and its transparent child controls
            // repaint.
            this.DoubleBuffered = true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The settings, icon and skin list are loaded by Program's start thread.
            SpinWait.SpinUntil(() => ProjectInfoManager.SysSetInfo.LoadSucess, 10000);
            this.Text = ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.ProductName;
            // A failed skin load closes the window before any event is hooked, so the FormClosed
            // handler below is never attached in that case.
            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                this.Close();
                return;
            }
            TitleLab.Text = this.Text;
            // The profile manager is static and shared, so a later window reuses the existing one
            // rather than reading the profile files again.
            if (ConverterManager.ConvertProFile == null)
            {
                ConverterManager.ConvertProFile = new ProfileManager(Path.Combine(Application.StartupPath, "Profile", "profiles.xml"),
                    ProjectInfoManager.SysSetInfo.SysUserSetInfo.SetInfoFileDir + "HiddenProfiles.txt");
            }
            // Both events are static, so without the unhooking below a closed form would stay
            // referenced and still receive calls.
            ConverterManager.ConvertProFile.ProfileSelected += ConvertProFile_ProfileSelected;
            OutputPathText.Text = ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.OutPutPath;
            MergeCheck.Checked = ProjectInfoManager.SysSetInfo.SysUserSetInfo.IsMergeFiles;
            ConverterManager.ConvertStateChanged += ConverterManager_ConvertStateChanged;
            // The run is stopped after the window closes (Program.ExitHandle): it no longer reports here.
            FormClosed += (s, args) =>
            {
                ConverterManager.ConvertStateChanged -= ConverterManager_ConvertStateChanged;
                ConverterManager.ConvertProFile.ProfileSelected -= ConvertProFile_ProfileSelected;
            };
            // The metadata dialog is given the whole playlist, not only the selected row.
            playListView.MetaInfoClicks += (s, args) => new MediaDataSet().ShowDialog(playListView.ItemsList);
            // Each control is reparented onto the skin picture, so transparent backgrounds draw
            // the skin image instead of the form's background.
            foreach (Control control in new Control[] { TitleLab, MinBtn, ExitBtn, RegistBtn, AboutBtn, AddBtn, SettingBtn, PropertyBtn,
                OutputLab, OutputPathText, BrowseBtn, EditBtn, SplitBtn, OptionBtn, DownloadBtn, ConvertBtn, StopBtn, MergeCheck, ApplyAllCheck,
                PreviewPanel, PlayProgress, PlayBtn, StopPlayBtn, SnapshotBtn, PlayTimeLab, playListView })
            {
                control.Parent = MainImage;
            }
            // Keeps the picture under any control that was not reparented.
            MainImage.SendToBack();
        }

        /// <summary>The profile picked in the popup goes to the selected row.</summary>
        private void ConvertProFile_ProfileSelected(object sender, int id)
        {
            if (playListView.SelectedItem != null)
            {
                playListView.SelectedItem.ConverterTypeId = id;
            }
        }

        /// <summary>
        /// Both the skin picture and the title label send their mouse-down here, and only the left
        /// button acts.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, 0xF012, 0);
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

        private void AddBtn_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.Filter = "Media files|*.mp4;*.m4v;*.mov;*.avi;*.wmv;*.asf;*.mkv;*.webm;*.flv;*.mpg;*.mpeg;*.vob;*.ts;*.3gp;*.ogv;"
                    + "*.mp3;*.wav;*.wma;*.m4a;*.aac;*.ac3;*.flac;*.ogg;*.mka;*.amr;*.aiff|All files|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Files are added in the order the dialog returns them.
                    AddFiles(dlg.FileNames);
                }
            }
        }

        /// <summary>
        /// Reads each file with the engine and adds it to the playlist; a file the engine cannot
        /// read is reported and left out.
        /// </summary>
        public void AddFiles(string[] files)
        {
            // An empty array adds nothing and shows nothing.
            foreach (string file in files)
            {
                // Both paths are copied to unmanaged UTF-16 memory for each file, and the finally
                // block frees them even when continue skips to the next file.
                IntPtr name = Marshal.StringToHGlobalUni(file);
                IntPtr temp = Marshal.StringToHGlobalUni(ProjectInfoManager.SysSetInfo.SysUserSetInfo.TempFileDir);
                try
                {
                    IntPtr info;
                    // A nonzero return or a null info pointer counts as a failure, and only that
                    // file is reported and skipped.
                    if (FuncDLL.GetMediaInfo(name, temp, out info) != 0 || info == IntPtr.Zero)
                    {
                        ShowMessage.MsgBox.Show("Information", "Failed to read the file:\n" + file, ShowMessage.PicType.error);
                        continue;
                    }
                    var mediaInfo = (StructDLL.MediaInfo)Marshal.PtrToStructure(info, typeof(StructDLL.MediaInfo));
                    // A file that IsVideo rejects gets the audio profile, so every file that is
                    // not video is given profile 10 rather than 1.
                    playListView.AddItem(VideoPlay.IsVideo(file) ? VideoProfileId : AudioProfileId, file, mediaInfo, mediaInfo.m_Thumbnail);
                }
                finally
                {
                    Marshal.FreeHGlobal(name);
                    Marshal.FreeHGlobal(temp);
                }
            }
        }

        private void SettingBtn_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
            {
                new SettingForm(playListView.SelectedItem).ShowDialog();
            }
        }

        private void PropertyBtn_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
            {
                // The properties window is handed this form, not the selected row, even though a
                // selection is required to open it.
                new PropertForm { mainForm = this }.ShowDialog();
            }
        }

        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = OutputPathText.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OutputPathText.Text = dlg.SelectedPath;
                }
            }
        }

        private void OutputPathText_TextChanged(object sender, EventArgs e)
        {
            // This writes to the user settings on every keystroke, and folders picked with Browse
            // also come through here.
            ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.OutPutPath = OutputPathText.Text;
        }

        private void EditBtn_Click(object sender, EventArgs e)
        {
            if (playListView.ItemsList.Count > 0)
            {
                // The preview is stopped before the editor opens, so the two never play at once.
                VideoPlay.VideoPlayer.StopPlay();
                new AdjustmentForm().ShowDialog(playListView.ItemsList);
            }
        }

        private void SplitBtn_Click(object sender, EventArgs e)
        {
            if (playListView.ItemsList.Count > 0)
            {
                new SplitForm().ShowDialog(playListView.ItemsList);
            }
        }

        private void OptionBtn_Click(object sender, EventArgs e)
        {
            new OptionForm(this).ShowDialog();
        }

        /// <summary>
        /// Queues every row that is not stopped and converts them on a worker thread; the engine's
        /// messages reach the rows on this thread.
        /// </summary>
        private void ConvertBtn_Click(object sender, EventArgs e)
        {
            // The static flag also blocks a second run when a click arrives before the worker
            // thread has started.
            if (playListView.ItemsList.Count == 0 || ConverterManager.IsConverting)
            {
                return;
            }
            VideoPlay.VideoPlayer.StopPlay();
            ItemsTempConverter.Clear();
            foreach (PlayListItem item in playListView.ItemsList)
            {
                // Hidden rows and FORBIDDEN rows are skipped. Every other row, including one left
                // FAILED by an earlier run, is reset to ALLOWCONVERT.
                if (item.Visible && item.ConvertState != ConvertStates.FORBIDDEN)
                {
                    item.ConvertState = ConvertStates.ALLOWCONVERT;
                    ItemsTempConverter.Add(item);
                }
            }
            // For example, with three rows that are all hidden or forbidden the queue stays empty
            // and no thread starts.
            if (ItemsTempConverter.Count == 0)
            {
                return;
            }
            // An empty output path is left alone, and the folder is only created when one is set.
            if (!string.IsNullOrEmpty(ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.OutPutPath))
            {
                Directory.CreateDirectory(ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.OutPutPath);
            }
            // The merge choice goes both to the run and to the saved user settings.
            ConverterManager.IsMergeFiles = ProjectInfoManager.SysSetInfo.SysUserSetInfo.IsMergeFiles = MergeCheck.Checked;
            ConverterManager.IsApplyToAll = ApplyAllCheck.Checked;
            // The selected row, or else the first queued row. For example, with no selection and a
            // queue of [B, C], B is used.
            ConverterManager.LastOptionItem = playListView.SelectedItem ?? ItemsTempConverter[0];
            // The flag is raised here, on the UI thread, before the thread starts, so the guard at
            // the top holds for the whole run.
            ConverterManager.IsConverting = true;
            var thread = new Thread(() => new ConverterManager(this).StartConvert());
            // A background thread does not keep the process alive once the main window's message
            // loop ends.
            thread.IsBackground = true;
            thread.Start();
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            if (ConverterManager.IsConverting)
            {
                // The engine ends the aborted row with its end message: marked failed first, it
                // is not taken for converted.
                foreach (PlayListItem item in playListView.ItemsList)
                {
                    if (item.ConvertState == ConvertStates.CONVERTING)
                    {
                        item.ConvertState = ConvertStates.FAILED;
                    }
                }
                ConverterManager.FunctionIdens = 1;
            }
        }

        private void ConverterManager_ConvertStateChanged(object sender, EventArgs e)
        {
            // The converter raises this event on its worker thread. BeginInvoke reposts it to this
            // thread without blocking the worker.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(ConverterManager_ConvertStateChanged), sender, e);
                return;
            }
            bool converting = ConverterManager.IsConverting;
            // Stop is enabled only while converting, and the controls listed below are enabled
            // only when not converting.
            StopBtn.Enabled = converting;
            foreach (Control control in new Control[] { ConvertBtn, AddBtn, EditBtn, SplitBtn, SettingBtn, OptionBtn, MergeCheck, ApplyAllCheck, PlayBtn })
            {
                control.Enabled = !converting;
            }
            // The download window may never have been opened; when it has, its import is blocked
            // during a run.
            if (downloadForm != null)
            {
                downloadForm.CanImport = !converting;
            }
            if (!converting)
            {
                // The rows keep their success or failed marks until the user has seen the end of
                // the run, then can be worked on again.
                if (ConverterManager.IsSuccess)
                {
                    // A failed run shows no message here, and its rows are reset below just the
                    // same.
                    ShowMessage.MsgBox.Show("Information", "Conversion completed.", ShowMessage.PicType.right);
                }
                foreach (PlayListItem item in playListView.ItemsList)
                {
                    item.ConvertState = ConvertStates.DEFAULT;
                }
            }
        }

        private void PlayBtn_Click(object sender, EventArgs e)
        {
            VideoPlay player = VideoPlay.VideoPlayer;
            // The progress bar is attached and the handler subscribed only on the first play,
            // which stops the handler from being added twice.
            if (player.PlayProgress != PlayProgress)
            {
                player.PlayProgress = PlayProgress;
                player.PlayStateChanged += VideoPlayer_PlayStateChanged;
            }
            // A false BtnState pauses. A true one resumes a paused preview or starts the selected
            // row. With no selection or a nonzero start result, the button is set back to false.
            if (!PlayBtn.BtnState)
            {
                player.PausePlay();
            }
            else if (player.PlayState == VideoPlay.PlayerState.IsPausing)
            {
                player.ResumePlay();
            }
            else if (playListView.SelectedItem == null
                || player.StartPlay(VideoPlay.GetMediaItemInfoByListItem(playListView.SelectedItem), PreviewPanel) != 0)
            {
                PlayBtn.BtnState = false;
            }
        }

        private void StopPlayBtn_Click(object sender, EventArgs e)
        {
            VideoPlay.VideoPlayer.StopPlay();
        }

        private void SnapshotBtn_Click(object sender, EventArgs e)
        {
            if (VideoPlay.VideoPlayer.PlayState != VideoPlay.PlayerState.Default)
            {
                VideoPlay.VideoPlayer.ClipPicture();
            }
        }

        private void VideoPlayer_PlayStateChanged(object sender, EventArgs e)
        {
            // Only Finished and Default reset the play button and the time label; any other state
            // leaves them as they are.
            switch (VideoPlay.VideoPlayer.PlayState)
            {
                case VideoPlay.PlayerState.Finished:
                case VideoPlay.PlayerState.Default:
                    PlayBtn.BtnState = false;
                    PlayTimeLab.Text = "00:00:00/00:00:00";
                    break;
            }
            // Stop and Snapshot are usable in any state but Default, paused included.
            StopPlayBtn.Enabled = SnapshotBtn.Enabled = VideoPlay.VideoPlayer.PlayState != VideoPlay.PlayerState.Default;
        }

        private void PlayProgress_ValueChanged(object sender, EventArgs e)
        {
            // The label shows "position/length", both formatted by VideoPlay.FormatTime.
            PlayTimeLab.Text = VideoPlay.FormatTime(PlayProgress.Value) + "/" + VideoPlay.FormatTime(PlayProgress.MaxValue);
        }

        protected override void DefWndProc(ref Message m)
        {
            // The player marks the end of the timeline with this message, and every message, this
            // one included, still goes on to the base handler.
            if (m.Msg == MSG_RENDER_END)
            {
                VideoPlay.VideoPlayer.PlayState = VideoPlay.PlayerState.Finished;
            }
            base.DefWndProc(ref m);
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
                // Imported downloads go through the same path as the Add dialog, including the
                // failure message for each file.
                this.downloadForm.ImportFiles = this.AddFiles;
                this.downloadForm.FormClosing += this.DownloadForm_FormClosing;
                // Added to the container, so the form is disposed when this window is disposed.
                this.components.Add(this.downloadForm);
            }
            // Refreshed on each show, because the converter's state handler updates this flag only
            // while the window exists.
            this.downloadForm.CanImport = !ConverterManager.IsConverting;
            this.downloadForm.Show();
            this.downloadForm.Activate();
        }

        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide; other close reasons, such as the
            // application exiting, let it close.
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

        /// <summary>
        /// Shared setup for every image button: a transparent, captioned 80 by 44 button. No
        /// location is set here.
        /// </summary>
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

        /// <summary>
        /// MainImage is added to Controls last, so it starts at the back of the z-order, under
        /// every other control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainImage = new PictureBox();
            this.TitleLab = new DRMLabel();
            this.MinBtn = NewButton("MinBtn", "_", this.MinBtn_Click);
            this.ExitBtn = NewButton("ExitBtn", "X", this.ExitBtn_Click);
            this.RegistBtn = NewButton("RegistBtn", "Register", this.RegistBtn_Click);
            this.AboutBtn = NewButton("AboutBtn", "About", this.AboutBtn_Click);
            this.AddBtn = NewButton("AddBtn", "Add", this.AddBtn_Click);
            this.SettingBtn = NewButton("SettingBtn", "Settings", this.SettingBtn_Click);
            this.PropertyBtn = NewButton("PropertyBtn", "Properties", this.PropertyBtn_Click);
            this.BrowseBtn = NewButton("BrowseBtn", "Browse", this.BrowseBtn_Click);
            this.EditBtn = NewButton("EditBtn", "Edit", this.EditBtn_Click);
            this.SplitBtn = NewButton("SplitBtn", "Split", this.SplitBtn_Click);
            this.OptionBtn = NewButton("OptionBtn", "Options", this.OptionBtn_Click);
            this.ConvertBtn = NewButton("ConvertBtn", "Convert", this.ConvertBtn_Click);
            this.StopBtn = NewButton("StopBtn", "Stop", this.StopBtn_Click);
            this.PlayBtn = NewButton("PlayBtn", "Play", this.PlayBtn_Click);
            this.StopPlayBtn = NewButton("StopPlayBtn", "Stop", this.StopPlayBtn_Click);
            this.SnapshotBtn = NewButton("SnapshotBtn", "Snapshot", this.SnapshotBtn_Click);
            this.OutputLab = new DRMLabel();
            this.OutputPathText = new TextBox();
            this.MergeCheck = new NewCheckButton(this.components);
            this.ApplyAllCheck = new NewCheckButton(this.components);
            this.PreviewPanel = new Panel();
            this.PlayProgress = new PlayProgressBar();
            this.PlayTimeLab = new DRMLabel();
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
            // OutputLab
            // 
            this.OutputLab.BackColor = Color.Transparent;
            this.OutputLab.Location = new Point(12, 560);
            this.OutputLab.Name = "OutputLab";
            this.OutputLab.Size = new Size(90, 16);
            this.OutputLab.Text = "Output folder:";
            // 
            // OutputPathText
            // 
            this.OutputPathText.Location = new Point(104, 556);
            this.OutputPathText.Name = "OutputPathText";
            this.OutputPathText.Size = new Size(400, 22);
            this.OutputPathText.TextChanged += new EventHandler(this.OutputPathText_TextChanged);
            // 
            // MergeCheck
            // 
            this.MergeCheck.BackColor = Color.Transparent;
            this.MergeCheck.Location = new Point(624, 520);
            this.MergeCheck.Name = "MergeCheck";
            this.MergeCheck.Size = new Size(200, 20);
            this.MergeCheck.Text = "Merge into one file";
            // 
            // ApplyAllCheck
            // 
            this.ApplyAllCheck.BackColor = Color.Transparent;
            this.ApplyAllCheck.Location = new Point(624, 544);
            this.ApplyAllCheck.Name = "ApplyAllCheck";
            this.ApplyAllCheck.Size = new Size(200, 20);
            this.ApplyAllCheck.Text = "Apply to all";
            // 
            // PlayBtn
            // 
            this.PlayBtn.BtnType = true;
            // 
            // StopBtn
            // 
            this.StopBtn.Enabled = false;
            // 
            // PreviewPanel
            // 
            this.PreviewPanel.BackColor = Color.Black;
            this.PreviewPanel.Location = new Point(624, 100);
            this.PreviewPanel.Name = "PreviewPanel";
            this.PreviewPanel.Size = new Size(324, 243);
            // 
            // PlayProgress
            // 
            this.PlayProgress.AlwayChangeValue = false;
            this.PlayProgress.CanChangeProgressByMouse = true;
            this.PlayProgress.ElementOffset_X = 6;
            this.PlayProgress.Location = new Point(624, 350);
            this.PlayProgress.Name = "PlayProgress";
            this.PlayProgress.ProgressHeight = 6;
            this.PlayProgress.ProgressWidth = 312;
            this.PlayProgress.Size = new Size(324, 14);
            this.PlayProgress.ValueChanged += new EventHandler(this.PlayProgress_ValueChanged);
            // 
            // PlayTimeLab
            // 
            this.PlayTimeLab.BackColor = Color.Transparent;
            this.PlayTimeLab.Location = new Point(830, 376);
            this.PlayTimeLab.Name = "PlayTimeLab";
            this.PlayTimeLab.Size = new Size(118, 16);
            this.PlayTimeLab.Text = "00:00:00/00:00:00";
            // 
            // playListView
            // 
            this.playListView.BackColor = Color.White;
            this.playListView.Location = new Point(12, 100);
            this.playListView.Name = "playListView";
            this.playListView.Size = new Size(600, 440);
            // 
            // MainForm
            // 
            this.ClientSize = new Size(960, 640);
            this.Controls.Add(this.playListView);
            this.Controls.Add(this.PlayTimeLab);
            this.Controls.Add(this.SnapshotBtn);
            this.Controls.Add(this.StopPlayBtn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.PlayProgress);
            this.Controls.Add(this.PreviewPanel);
            this.Controls.Add(this.ApplyAllCheck);
            this.Controls.Add(this.MergeCheck);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.ConvertBtn);
            this.Controls.Add(this.OptionBtn);
            this.Controls.Add(this.SplitBtn);
            this.Controls.Add(this.EditBtn);
            this.Controls.Add(this.BrowseBtn);
            this.Controls.Add(this.OutputPathText);
            this.Controls.Add(this.OutputLab);
            this.Controls.Add(this.PropertyBtn);
            this.Controls.Add(this.SettingBtn);
            this.Controls.Add(this.AddBtn);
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
    }
}
