/*
 * Runs a borderless window that lists pasted video URLs, shows each one's parse and download
 * state, and passes finished files to the owner through ImportFiles. A VideoItemsManager holds the
 * ParseItem data, and its ListChanged events, which can arrive on worker threads as well as the UI
 * thread, drive AddItem, DeleteItem and UpdateItem. Those methods keep one DRMListViewItem row per
 * ParseItem, with the ParseItem as the row's Tag and the row's child index equal to the item's
 * list index. A second ListChanged handler reacts to Status changes: StartDownload begins a
 * download, and CompleteDownload renames the finished .tmp file. Each download runs a
 * VideoDownloader on its own thread, polled every 500 ms by a threading timer kept with it in
 * _dicDownload under a lock; on completion the entry is removed and the result is mapped back onto
 * the item's Status, which redraws the row.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using static VideoConVerterApp.ShowMessage;
using DRM.Basic;
using DRM.Controls;
using DRM.MessagePro;
using DRM.FaceManager;
using Downloader;
using Downloader.DataStruct;

using ProjectInfoManger;
using VideoConVerterApp.CustContrls;
namespace VideoConVerterApp
{
    public partial class FrmVideoDownload : Form
    {
        /// <summary>
        /// Window message for a size change; DefWndProc only acts when WParam is 0, which Win32
        /// uses for a restored window.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        /// <summary>
        /// Static, so it is shared by every instance in the process: only the first Shown event of
        /// any instance runs the one-time parser init and list load.
        /// </summary>
        private static bool _isFirst = true;
        /// <summary>
        /// Source of truth for the rows; every row's Tag points at one of its ParseItem objects.
        /// </summary>
        private VideoItemsManager _videoItems = null;
        /// <summary>
        /// Set only by the settings dialog; until then it holds the enum's zero value, and
        /// SettingDownload reads it when a download index is picked.
        /// </summary>
        private VideoQualitiyType _qualitityType;
        /// <summary>
        /// Re-entry guard for mouse-wheel forwarding, so a wheel message routed back to this form
        /// is not sent to the list again.
        /// </summary>
        private bool _isSelf;
        /// <summary>
        /// Starts true, so new rows get an enabled import button until the owner turns importing
        /// off.
        /// </summary>
        private bool _canImport=true;
        /// <summary>
        /// 是否可以导入文件
        /// </summary>
        public bool CanImport
        {
            get
            {
                return this._canImport;
            }
            // Only an actual change calls SetImport, so setting the same value again does not walk
            // the rows.
            set
            {
                if (this._canImport != value)
                {
                    this._canImport=value;
                    this.SetImport(this._canImport);
                }
            }
        }
        /// <summary>
        /// Maps each running download's polling timer to its downloader, one entry per active
        /// download. The UI thread and the download and dispose threads use it under a lock on it.
        /// </summary>
        private Dictionary<System.Threading.Timer, VideoDownloader> _dicDownload = new Dictionary<System.Threading.Timer, VideoDownloader>();

        /// <summary>
        /// Set by the owner and called with the full file paths chosen for import, from the
        /// import-all button and from a row's own import button.
        /// </summary>
        public Action<String[]> ImportFiles = null;

        /// <summary>
        /// Both ListChanged handlers are subscribed in this order, so for a Status change the row
        /// is redrawn before ChangeStatus acts on it.
        /// </summary>
        public FrmVideoDownload()
        {
            this.InitializeComponent();
            this.Disposed += new EventHandler(this.FrmVideoDownload_Disposed);
            this.Name = "FrmVideoDownload";
            this._videoItems = new VideoItemsManager();
            this._videoItems.ListChanged += new ListChangedEventHandler(this._videoItems_ListChanged);
            this._videoItems.ListChanged += new ListChangedEventHandler(this._videoItems_ListChanged2);
            // Gives the manager the file name from user settings before the Load and Save calls
            // this form makes.
            this._videoItems.SetSaveFileName(ProjectInfoManager.SysSetInfo.SysUserSetInfo.VideoParseInfoFileName);
            // A skin failure is reported in a box, but construction goes on with the default look.
            try
            {
                //加载窗体皮肤样式
                FaceOption.LoadFaceForControl(this);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Information", ex.Message, PicType.error);
            }
        }

        #region 响应函数
        /// <summary>
        /// Hooks two messages before default handling: a restore re-runs the fade-in, and the mouse
        /// wheel is sent to the list so it scrolls wherever the pointer is over the form.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    // For example, a restore from minimized sets Opacity to 0, and StartTimer then
                    // raises it 0 to 0.5 to 1.0 over two ticks.
                    if (m.WParam.ToInt32() == 0)
                    {
                        this.Opacity = 0;
                        this.StartTimer.Enabled = true;
                    }
                    break;
                case 0x020A/*WM_MOUSEWHEEL*/:
                    if (!this._isSelf)
                    {
                        // The flag is set around SendMessage, so if the list passes the wheel
                        // message back to this form, the nested call skips forwarding.
                        this._isSelf = true;
                        WINAPI_USER32.SendMessage(this.lsv_videoInfo.Handle, m.Msg, m.WParam, m.LParam);
                        m.Result = System.IntPtr.Zero;
                        this._isSelf = false;
                    }
                    break;
            }
            // Both cases still fall through to the base handler after their own work.
            base.DefWndProc(ref m);
        }
        /// <summary>
        /// Re-centers the title over pic_main now and whenever the new parent resizes, by reusing
        /// the text-change handler.
        /// </summary>
        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            if (this.TitleLab.Parent != null)
            {
                this.TitleLab.Parent.SizeChanged += new EventHandler(this.TitleLab_TextChanged);
                FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.pic_main);
            }
        }
        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.pic_main);
        }
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Fade-in step: each tick adds 0.5 to Opacity, and the timer turns itself off once the
        /// form is fully opaque.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            this.Opacity += 0.5;
            if (this.Opacity >= 1)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
            }
        }

        /// <summary>
        /// Lets a left-button drag on the image, title or list move the borderless window, by
        /// releasing mouse capture and sending the system move command the inline comment names.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, 0xF012/*SC_MOVE+HTCAPTION*/, 0);
            }
        }

        /// <summary>
        /// Refreshes every row from its ParseItem; the empty property name makes UpdateItem redraw
        /// all parts of the row.
        /// </summary>
        private void UpdateAllItem()
        {
            foreach (Control item in this.lsv_videoInfo.Controls)
            {
                if(item is DRMListViewItem)
                {
                    DRMListViewItem lvi = (DRMListViewItem)item;
                    ParseItem pi = lvi.Tag as ParseItem;
                    if (pi != null)
                    {
                        this.UpdateItem(pi, lvi, "");
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the first Shown event, so at this point only rows already in the list are
        /// refreshed, and the buttons are set from the current item count.
        /// </summary>
        private void FrmVideoDownload_Load(object sender, EventArgs e)
        {
            this.Text = ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.ProductName;
            this.UpdateAllItem();
            this.ChangeControlsByList();
        }

        /// <summary>
        /// Once per process, shows the modal FrmProcess while a worker thread initialises the
        /// parser and loads the saved list. ShowDialog keeps the message loop running, so the
        /// Invoke calls made by AddItem during the load are served and the rows appear behind the
        /// dialog.
        /// </summary>
        private void FrmVideoDownload_Shown(object sender, EventArgs e)
        {
            if (_isFirst)
            {
                FrmProcess frm = new FrmProcess();
                Thread t = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        // The parser is initialised with the working directory from user settings
                        // before any saved item is loaded.
                        VideoParse.Init(ProjectInfoManager.SysSetInfo.SysUserSetInfo.WorkDir);
                        _videoItems.Load();
                    }
                    catch(Exception ex)
                    {
                        MsgBox.Show("Information", ex.Message, PicType.error);
                    }
                    finally
                    {
                        // Quick work can end before ShowDialog has shown the box; wait for it, and
                        // close it on its own thread.
                        SpinWait.SpinUntil(() => frm.Visible && frm.IsHandleCreated, 10000);
                        if (frm != null && frm.Visible)
                        {
                            // Close is invoked on the dialog's own thread, which ends the
                            // ShowDialog call below.
                            frm.Invoke(new Action(frm.Close));
                        }
                    }
                }));
                t.Start();
                frm.ShowDialog();
                // Cleared only after the dialog has closed, so later Shown events, of this or any
                // other instance, skip the load.
                _isFirst = false;
            }
        }

        /// <summary>
        /// Applies the import flag to the import-all button and to each row's import button;
        /// ChangeControlsByList later combines the same flag with the item count for the import-all
        /// button.
        /// </summary>
        private void SetImport(bool canImport)
        {
            this.btn_importAll.Enabled = canImport;
            foreach (Control item in this.lsv_videoInfo.Controls)
            {
                DRMListViewItem lvit = item as DRMListViewItem;
                if (lvit != null)
                {
                    lvit.Btn_import_enabled = canImport;
                }
            }
        }

        #endregion

        private void FrmVideoDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// Reads text from the clipboard, trims it and rejects empty or already-listed URLs before
        /// adding. Add runs on a new thread, so the click returns at once; the row appears later
        /// through ListChanged ItemAdded and AddItem.
        /// </summary>
        private void btn_paste_Click(object sender, EventArgs e)
        {
            string url = null;
            IDataObject iData = Clipboard.GetDataObject();
            // Under Mono an empty clipboard gives no data object.
            if (iData != null && (iData.GetDataPresent(DataFormats.Text) || iData.GetDataPresent(DataFormats.OemText) || iData.GetDataPresent(DataFormats.StringFormat)))
            {
                url = iData.GetData(DataFormats.Text).ToString().Trim();
            }
            if (string.IsNullOrEmpty(url))
            {
                MsgBox.Show("Information", "URL can not be null or empty.", PicType.error);
                return;
            }

            // The duplicate test compares the trimmed text through the manager's Contains.
            if (this._videoItems.Contains(url))
            {
                MsgBox.Show("Information", "Can not add the same URL.", PicType.error);
                return;
            }
            Thread t = new Thread(new ThreadStart(() =>
            {
                this._videoItems.Add(url);                
            }));
            t.Start();
        }

        /// <summary>
        /// Closes with DialogResult.OK so a modal caller can tell OK apart from the exit button.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Gathers the file of every row whose item is CompleteDownload or CanImport, keeping one
        /// copy of each exact path, marks those items CanImport and hands the array to ImportFiles
        /// in one call. For example, three finished rows where two share a FileName give a two-path
        /// array. Nothing is imported, and an error is logged, when no callback is set.
        /// </summary>
        private void btn_importAll_Click(object sender, EventArgs e)
        {
            if (this.ImportFiles != null)
            {
                List<string> files = new List<string>();
                LogManager.WriteLineDebug("Import file, check the items:");
                //加入解析视频文件
                foreach (Control con in this.lsv_videoInfo.Controls)
                {
                    DRMListViewItem item = con as DRMListViewItem;
                    if (item != null)
                    {
                        if (item.Tag != null)
                        {
                            ParseItem pi = item.Tag as ParseItem;
                            if (pi != null)
                            {
                                LogManager.WriteLineDebug(string.Format("Import file, check the items:url={0},status={1},file name={2}", pi.Url, pi.Status.ToString(), pi.FileName));
                                if (pi.Status == VideoItemStatus.CompleteDownload || pi.Status == VideoItemStatus.CanImport)
                                {
                                    if (!files.Contains(pi.FileName))
                                    {
                                        files.Add(pi.FileName);
                                        pi.Status = VideoItemStatus.CanImport;
                                    }
                                }
                            }
                        }
                    }
                }
                this.ImportFiles(files.ToArray());
            }
            else
            {
                LogManager.WriteLineError("The function \"ImportFiles\" is null.");
            }

        }

        /// <summary>
        /// Opens the settings dialog with the current path and quality; on OK the quality is kept
        /// in this form and the path is written to user settings, where later UpdateFileName calls
        /// read it.
        /// </summary>
        private void btn_setting_Click(object sender, EventArgs e)
        {
            FrmVideoInfoSetting frm = new FrmVideoInfoSetting();
            frm.SavePath = ProjectInfoManager.SysSetInfo.SysUserSetInfo.VideoDownloadPath;
            frm.Qualitiy = this._qualitityType;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this._qualitityType = frm.Qualitiy;
                ProjectInfoManager.SysSetInfo.SysUserSetInfo.VideoDownloadPath = frm.SavePath;
            }
        }
        /// <summary>
        /// Picks which Info entry to download according to the chosen quality, keeping the current
        /// index (or 0 when none is chosen) for Low. Middle takes Count &gt;&gt; 1, so 5 entries
        /// give index 2 and 4 entries give 2. Height takes the last index, 4 for 5 entries.
        /// </summary>
        private void SettingDownload(ParseItem pi)
        {
            int selectedIndex = pi.SelectedIndex != -1 ? pi.SelectedIndex : 0;
            switch (this._qualitityType)
            {
                case VideoQualitiyType.Middle:
                    selectedIndex = pi.Info.Count >> 1;
                    break;
                case VideoQualitiyType.Height:
                    selectedIndex = pi.Info.Count - 1;
                    break;
                case VideoQualitiyType.Low:
                    break;
            }
            // The file name is rebuilt only when the index actually moves, because the name
            // depends on the chosen entry's title and extension.
            if (selectedIndex != pi.SelectedIndex)
            {
                pi.SelectedIndex = selectedIndex;
                UpdateFileName(pi, ProjectInfoManager.SysSetInfo.SysUserSetInfo.VideoDownloadPath);
            }
        }

        private void lsv_videoInfo_ControlAdded(object sender, ControlEventArgs e)
        {
            this.ChangeControlsByList();
        }

        private void lsv_videoInfo_ControlRemoved(object sender, ControlEventArgs e)
        {
            this.ChangeControlsByList();
        }
        /// <summary>
        /// Uses the manager's count rather than the row count, and removes the context menu from
        /// the list when there are no items, so the menu cannot act on an empty list.
        /// </summary>
        private void ChangeControlsByList()
        {
            bool hasItems = this._videoItems.Count > 0;
            this.btn_importAll.Enabled = hasItems && this.CanImport;
            this.lsv_videoInfo.ContextMenuStrip = hasItems ? this.contextMenuStrip1 : null;
        }

        /// <summary>
        /// On dispose, each running downloader is asked to stop through About; the method does not
        /// wait for the threads to finish.
        /// </summary>
        private void FrmVideoDownload_Disposed(object sender, EventArgs e)
        {
            lock (this._dicDownload)
            {
                foreach (VideoDownloader item in this._dicDownload.Values)
                {
                    item.About();
                }
            }
        }

        #region 右键菜单响应
        /// <summary>
        /// Opens the folder of the selected row's file after changing backslashes to the platform
        /// separator; nothing happens when there is no name or the folder is gone.
        /// </summary>
        private void tsmi_openFolder_Click(object sender, EventArgs e)
        {
            if (this.lsv_videoInfo.SelectedItem != null && this.lsv_videoInfo.SelectedItem.Tag != null && this.lsv_videoInfo.SelectedItem.Tag is ParseItem)
            {
                string path = (this.lsv_videoInfo.SelectedItem.Tag as ParseItem).FileName;
                if (!string.IsNullOrEmpty(path))
                {
                    FileInfo fi = new FileInfo(path.Replace('\\', Path.DirectorySeparatorChar));
                    if (Directory.Exists(fi.DirectoryName))
                    {
                        Process.Start("explorer.exe", fi.DirectoryName);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes rows one by one from the front. The loop ends because item_CloseClick removes
        /// the item, which raises ItemDeleted, and DeleteItem then removes the first child at once
        /// on this thread.
        /// </summary>
        private void tsmi_deleteAll_Click(object sender, EventArgs e)
        {
            while (this.lsv_videoInfo.Controls.Count>0)
            {
                this.item_CloseClick(this.lsv_videoInfo.Controls[0], EventArgs.Empty);
            }
        }

        /// <summary>
        /// Restarts every row that is waiting to start or paused; item_DownloadButtonClick skips
        /// items that already have a running downloader.
        /// </summary>
        private void tsmi_resumeAll_Click(object sender, EventArgs e)
        {
            foreach (Control item in this.lsv_videoInfo.Controls)
            {
                DRMListViewItem lvi = item as DRMListViewItem;
                if (lvi != null)
                {
                    if (lvi.Tag != null)
                    {
                        ParseItem pi = lvi.Tag as ParseItem;
                        if (pi != null)
                        {
                            if (pi.Status == VideoItemStatus.StartDownload || pi.Status==VideoItemStatus.Pause)
                            {
                                this.item_DownloadButtonClick(lvi, EventArgs.Empty);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks every active download to stop; the rows only change to Pause later, when each
        /// downloader reports DownloadComplete with Abord.
        /// </summary>
        private void tsmi_pauseAll_Click(object sender, EventArgs e)
        {
            foreach (Control item in this.lsv_videoInfo.Controls)
            {
                DRMListViewItem lvi = item as DRMListViewItem;
                if (lvi != null)
                {
                    if (lvi.Tag != null)
                    {
                        ParseItem pi = lvi.Tag as ParseItem;
                        if (pi != null)
                        {
                            if (pi.Status == VideoItemStatus.DownloadRestart || pi.Status == VideoItemStatus.Downloading)
                            {
                                this.item_PauseButtonClick(lvi, EventArgs.Empty);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only the selected row, with the same removal and cleanup as its close button.
        /// </summary>
        private void tsmi_delete_Click(object sender, EventArgs e)
        {
            if (this.lsv_videoInfo.SelectedItem != null)
            {
                this.item_CloseClick(this.lsv_videoInfo.SelectedItem, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies the selected row's source URL, not its file path, to the clipboard.
        /// </summary>
        private void tsmi_copyUrl_Click(object sender, EventArgs e)
        {
            if (this.lsv_videoInfo.SelectedItem != null && this.lsv_videoInfo.SelectedItem.Tag != null && this.lsv_videoInfo.SelectedItem.Tag is ParseItem)
            {
                Clipboard.SetText((this.lsv_videoInfo.SelectedItem.Tag as ParseItem).Url);
            }
        }
        #endregion
        #region 数据更新
        /// <summary>
        /// 获取对应网站图片
        /// </summary>
        /// <param name="id">网站id</param>
        /// <returns>图片</returns>
        public Image GetSiteImage(WebSiteID id)
        {
            Image img = null;
            // The image name is the numeric value of the site id, for example skins\website\3.png
            // under the startup folder for id 3.
            string path = Application.StartupPath + "\\skins\\website\\" + (int)id + ".png";
            if (File.Exists(path))
            {
                try
                {
                    img = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
                }
                catch (Exception ex)
                {
                    LogManager.WriteLineError("Failed to get website image, error info:" + ex.Message);
                }
            }
            // Returns null when the file is missing or cannot be loaded, which leaves the row
            // without a site image.
            return img;
        }

        /// <summary>
        /// Turns list changes into row changes. Events that arrive after dispose, or before the
        /// window handle exists, are dropped. While the manager is loading, only ItemAdded passes,
        /// so loaded items get rows but their property changes during the load are ignored.
        /// </summary>
        private void _videoItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
            {
                return;
            }
            if (this._videoItems.IsLoading && e.ListChangedType != ListChangedType.ItemAdded)
            {
                return;
            }
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    this.AddItem(e.NewIndex);
                    // The list is saved after every add and delete, including each add during a
                    // load.
                    this._videoItems.Save();
                    break;
                case ListChangedType.ItemDeleted:
                    this.DeleteItem(e.NewIndex);
                    this._videoItems.Save();
                    break;
                case ListChangedType.ItemChanged:
                    if (this.InvokeRequired)
                    {
                        // The changed item's position comes in OldIndex; the property's
                        // DisplayName becomes the filter UpdateItem uses, and null means a full
                        // redraw. Invoke is used because these events can come from download and
                        // parse threads.
                        this.Invoke(new Action<ParseItem, DRMListViewItem, string>(this.UpdateItem), this._videoItems[e.OldIndex], null, (e.PropertyDescriptor == null) ? null : e.PropertyDescriptor.DisplayName);
                    }
                    else
                    {
                        this.UpdateItem(this._videoItems[e.OldIndex], null, (e.PropertyDescriptor == null) ? null : e.PropertyDescriptor.DisplayName);
                    }
                    break;
                case ListChangedType.Reset:
                    break;
                case ListChangedType.ItemMoved:
                    break;
                default:
                    MessageBox.Show("Program exception occurs.");
                    break;
            }

        }
        /// <summary>
        /// Builds the row for the item at index on the UI thread: it sets the Tag, wires the row's
        /// buttons and selection events, and fills it with a full UpdateItem. SetChildIndex keeps
        /// the row order equal to the manager's order, which DeleteItem relies on when it removes
        /// by index.
        /// </summary>
        private void AddItem(int index)
        {
            LogManager.WriteLineDebug("AddItem");
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(this.AddItem), new object[]
				{
					index
				});
                return;
            }
            DRMListViewItem item = new DRMListViewItem();
            item.Tag = this._videoItems[index];
            item.Btn_import_enabled = this.CanImport;
            item.CloseButtonClick += new EventHandler(this.item_CloseClick);
            item.DownloadButtonClick += new EventHandler(this.item_DownloadButtonClick);
            item.PauseButtonClick += new EventHandler(this.item_PauseButtonClick);
            item.ReparseButtonClick += new EventHandler(this.item_ReparseButtonClick);
            item.OpenFileButtonClick += new EventHandler(this.item_OpenFileButtonClick);
            item.ImportButtonClick += new EventHandler(this.item_ImportButtonClick);

            item.MouseDown += new MouseEventHandler(this.item_MouseDown);
            item.SelectedChanged += new EventHandler(this.item_SelectedChanged);
            this.UpdateItem(this._videoItems[index], item, null);
            item.Parent = this.lsv_videoInfo;
            this.lsv_videoInfo.Controls.SetChildIndex(item, index);
            // A new row becomes the selection, which goes through
            // lsv_videoInfo_SelectedItemChanged.
            this.lsv_videoInfo.SelectedItem = item;
            LogManager.WriteLineDebug("AddItem OK");
        }
        /// <summary>
        /// Removes the row at the same index the manager reported; an out-of-range index is
        /// ignored, and ControlRemoved then updates the buttons.
        /// </summary>
        private void DeleteItem(int index)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(this.DeleteItem), new object[]
				{
					index
				});
                return;
            }
            if (index >= 0 && index < this.lsv_videoInfo.Controls.Count)
            {
                this.lsv_videoInfo.Controls.RemoveAt(index);
            }
        }
        /// <summary>
        /// Redraws the parts of a row that the changed property touches, found by substring match
        /// on the name, with a null or empty name redrawing everything. When no row is given, it is
        /// found by the ParseItem reference, and nothing happens if there is none.
        /// </summary>
        private void UpdateItem(ParseItem pi, DRMListViewItem item, string propertyName)
        {
            if (pi == null)
            {
                return;
            }
            if (item == null)
            {
                item = this.GetItemByData(pi);
            }
            if (item == null)
            {
                return;
            }
            bool isNullOrEmpty = string.IsNullOrEmpty(propertyName);
            if (isNullOrEmpty || propertyName.Contains("Info") || propertyName.Contains("SelectedIndex"))
            {
                this.UpdateItemByInfo(pi, item);
            }
            if (isNullOrEmpty || propertyName.Contains("SiteID"))
            {
                item.WebSiteThumbnails = this.GetSiteImage(pi.SiteID);
            }
            if (isNullOrEmpty || propertyName.Contains("FileDownloaded"))
            {
                if (pi.Info != null && pi.Info.Count > 0 && pi.SelectedIndex >= 0 && pi.SelectedIndex < pi.Info.Count)
                {
                    VideoInfo vInfo = pi.Info[pi.SelectedIndex];
                    // Sizes are bytes shown in Mb: 5242880 downloaded of 10485760 gives "5.00 Mb/
                    // 10.00 Mb", a VideoSize of 0 gives "0 Mb", and a negative size gives "?? Mb".
                    string txt = string.Format("{0:f2} Mb/ ", pi.FileDownloaded / 1024.0 / 1024.0);
                    txt += (vInfo.VideoSize > 0 ? string.Format("{0:f2} Mb", vInfo.VideoSize / 1024.0 / 1024.0) : (vInfo.VideoSize == 0 ? "0 Mb" : "?? Mb"));
                    item.LabFileProgressText = txt;
                }
                // The progress bar value is set even when no valid Info entry is selected.
                item.ProValue = pi.FileDownloaded;
            }

            if (isNullOrEmpty || propertyName.Contains("DownloadSpeed"))
            {
                // Speed is divided by 1024 for the Kb/s label, so 153600 shows as 150.00 Kb/s.
                item.LabFileSpeedText = string.Format("{0:f2} Kb/s", pi.DownloadSpeed / 1024.0);
            }

            if (isNullOrEmpty || propertyName.Contains("Status"))
            {
                this.UpdateItemByStatus(item, pi);
            }

        }
        /// <summary>
        /// Finds the row whose Tag is this exact ParseItem instance, by reference, and returns the
        /// first match or null.
        /// </summary>
        private DRMListViewItem GetItemByData(ParseItem pi)
        {
            DRMListViewItem li = null;
            var found = this.lsv_videoInfo.Controls.Find(con => con.Tag == pi);
            if (found != null && found.Length > 0)
            {
                li = found[0] as DRMListViewItem;
            }
            return li;
        }
        /// <summary>
        /// Fills the row's title, thumbnail, size, resolution, extension and progress range from
        /// the selected Info entry, and uses "???" and "?? Mb" when there is no valid selection.
        /// The title falls back to the URL.
        /// </summary>
        private void UpdateItemByInfo(ParseItem pi, DRMListViewItem item)
        {
            Image thumbnails = null;
            string title = null;
            string txt = null;
            string extension = "???";
            string resolution = "???";
            string text = "?? Mb";
            long max = item.ProMaxValue;
            if (pi.Info != null && pi.Info.Count > 0 && pi.SelectedIndex >= 0 && pi.SelectedIndex < pi.Info.Count)
            {
                VideoInfo vInfo = pi.Info[pi.SelectedIndex];
                // The thumbnail is moved rather than shared: the row gets a clone and the source
                // is disposed and cleared, so a later redraw finds null and keeps the row's
                // current thumbnail.
                if (vInfo.Thumbnails != null)
                {
                    thumbnails = vInfo.Thumbnails.Clone() as Image;
                    vInfo.Thumbnails.Dispose();
                    vInfo.Thumbnails = null;
                }
                if (!string.IsNullOrEmpty(vInfo.VideoTitle))
                {
                    title = vInfo.VideoTitle;
                }
                if (!string.IsNullOrEmpty(vInfo.Extention))
                {
                    extension = vInfo.Extention;
                }
                if (vInfo.Width > 0 && vInfo.Height > 0)
                {
                    resolution = vInfo.Width + " * " + vInfo.Height;
                }
                // A size of -1 means unknown; the bar's maximum is then left as it was, while 0 or
                // more replaces it.
                if (vInfo.VideoSize > -1)
                {
                    max = vInfo.VideoSize;
                }
                text = (vInfo.VideoSize > 0 ? string.Format("{0:f2} Mb", vInfo.VideoSize / 1024.0 / 1024.0) : (vInfo.VideoSize == 0 ? "0 Mb" : text));
                txt = string.Format("{0:f2} Mb/ ", pi.FileDownloaded / 1024.0 / 1024.0);
                txt += text;
            }
            if (thumbnails != null)
            {
                item.VideoThumbnails = thumbnails;
            }
            item.FileSizeText = text;
            item.ResolutionText = resolution;
            item.ExtensionText = extension;
            item.ProMaxValue = max;
            // txt stays null when there is no valid selection, which clears the progress label.
            item.LabFileProgressText = txt;
            item.VideoTitle = string.IsNullOrEmpty(title) ? pi.Url : title;
        }

        /// <summary>
        /// Sets every part of the row's visibility from Status alone. All flags start false and
        /// each status turns on only its own set, so whatever a status does not list is hidden, and
        /// a status missing from the switch hides everything. For example, Pause shows the progress
        /// bar, speed, progress text and download button but not the pause button.
        /// </summary>
        private void UpdateItemByStatus(DRMListViewItem item, ParseItem pi)
        {
            LogManager.WriteLine(string.Format("Update item by status, status:{0}", pi.Status.ToString()), InfoType.INFO);
            bool item_ProgressVisible = false;
            bool item_ProIsWaiting = false;
            bool item_Btn_download_visible = false;
            bool item_Btn_pause_visible = false;
            bool item_LabFileSpeedVisible = false;
            bool item_LabFileProgressVisible = false;
            bool item_Btn_reparse_visible = false;
            bool item_MessageVisible = false;
            bool item_FileSizeVisible = false;
            bool item_ResolutionVisible = false;
            bool item_ExtensionVisible = false;
            bool item_Btn_openFile_visible = false;
            bool item_Btn_import_visible = false;
            string item_MessageText = "";
            switch (pi.Status)
            {
                case VideoItemStatus.Free:
                case VideoItemStatus.Parsing:
                    item_ProIsWaiting = true;
                    item_ProgressVisible = true;
                    break;
                case VideoItemStatus.ParseError:
                    item_Btn_reparse_visible = true;
                    item_MessageVisible = true;
                    item_MessageText = "Parse video failed.";
                    break;
                case VideoItemStatus.StartDownload:
                    item_Btn_download_visible = true;
                    break;
                case VideoItemStatus.DownloadRestart:
                    item_ProgressVisible = true;
                    item_LabFileSpeedVisible = true;
                    item_LabFileProgressVisible = true;
                    item_Btn_pause_visible = true;
                    break;
                case VideoItemStatus.Downloading:
                    item_ProgressVisible = true;
                    item_LabFileSpeedVisible = true;
                    item_Btn_pause_visible = true;
                    item_LabFileProgressVisible = true;
                    break;
                case VideoItemStatus.Pause:
                    item_ProgressVisible = true;
                    item_Btn_download_visible = true;
                    item_LabFileSpeedVisible = true;
                    item_LabFileProgressVisible = true;
                    break;
                case VideoItemStatus.CompleteDownload:
                case VideoItemStatus.CanImport:
                    item_Btn_openFile_visible = true;
                    item_Btn_import_visible = true;
                    item_FileSizeVisible = true;
                    item_ResolutionVisible = true;
                    item_ExtensionVisible = true;
                    break;
                case VideoItemStatus.DownloadError:
                    item_Btn_reparse_visible = true;
                    item_MessageVisible = true;
                    item_MessageText = "Download video failed.";
                    break;
                case VideoItemStatus.FileLost:
                    item_MessageText = "File is missing.";
                    item_Btn_reparse_visible = true;
                    item_MessageVisible = true;
                    break;
            }
            item.Btn_import_visible = item_Btn_import_visible;
            item.MessageText = item_MessageText;
            item.MessageVisible = item_MessageVisible;
            item.FileSizeVisible = item_FileSizeVisible;
            item.ResolutionVisible = item_ResolutionVisible;
            item.ExtensionVisible = item_ExtensionVisible;
            item.Btn_openFile_visible = item_Btn_openFile_visible;
            item.Btn_reparse_visible = item_Btn_reparse_visible;
            item.Btn_Pause_visible = item_Btn_pause_visible;
            item.LabFileSpeedVisible = item_LabFileSpeedVisible;
            item.LabFileProgressVisible = item_LabFileProgressVisible;
            item.ProVisible = item_ProgressVisible;
            item.ProIsWaiting = item_ProIsWaiting;
            item.Btn_download_visible = item_Btn_download_visible;
            LogManager.WriteLineDebug(string.Format("Update item by status,OK"));
        }
        /// <summary>
        /// Second ListChanged handler; only Status changes pass. Because it was subscribed after
        /// the first handler, the row has already been redrawn when ChangeStatus runs, and the list
        /// is saved after each status change.
        /// </summary>
        private void _videoItems_ListChanged2(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null && e.PropertyDescriptor.DisplayName.Contains("Status"))
            {
                this.ChangeStatus(this._videoItems[e.OldIndex]);
                this._videoItems.Save();
            }

        }
        /// <summary>
        /// Acts on two statuses and does nothing during a load. StartDownload picks an Info entry
        /// when none is chosen and starts the download through the row's download handler;
        /// CompleteDownload removes the .tmp suffix from the finished file.
        /// </summary>
        private void ChangeStatus(ParseItem pi)
        {
            if (this._videoItems.IsLoading)
            {
                return;
            }
            LogManager.WriteLine("Change parse item status.", InfoType.INFO);
            if (pi.Status == VideoItemStatus.StartDownload)
            {
                // Index 0 is set first so SettingDownload has a valid base; with the Low quality
                // it stays 0 and the file name is built later by item_DownloadButtonClick.
                if (pi.SelectedIndex==-1)
                {
                    pi.SelectedIndex = 0;
                    SettingDownload(pi);
                }
                //开始下载
                var cons = this.lsv_videoInfo.Controls.Find(con => con.Tag == pi);
                if (cons.Length > 0)
                {
                    if (this.IsHandleCreated)
                    {
                        this.item_DownloadButtonClick(cons[0], EventArgs.Empty);
                    }
                }
            }
            else if(pi.Status == VideoItemStatus.CompleteDownload)
            {
                try
                {
                    // For example "clip.mp4.tmp" becomes "clip.mp4"; if that exists the loop tries
                    // "clip(1).mp4", then "clip(2).mp4", inserting before the last dot. A name
                    // with no ".tmp" makes Substring throw, and the catch logs it and leaves the
                    // file as it is.
                    string name = pi.FileName.Substring(0, pi.FileName.LastIndexOf(".tmp"));
                    string newName = name;
                    int i = 1;
                    while (File.Exists(newName))
                    {
                        newName = name.Insert(name.LastIndexOf('.'), "(" + i + ")");
                        i++;
                    }
                    File.Move(pi.FileName, newName);
                    pi.FileName = newName;
                }
                catch (Exception ex)
                {
                    LogManager.WriteLineError("Failed to change file name,file name:" + pi.FileName + " error info:" + ex.Message);
                }
            }
        }

        #endregion
        #region 响应事件
        /// <summary>
        /// A mouse press on a row selects it, and item_SelectedChanged passes that on to the list.
        /// </summary>
        private void item_MouseDown(object sender, MouseEventArgs e)
        {
            DRMListViewItem item = sender as DRMListViewItem;
            if (item != null)
            {
                item.Selected = true;
            }
        }
        /// <summary>
        /// Keeps a single selected row: the list's selected item is marked and brought into view,
        /// and every other row is unmarked.
        /// </summary>
        private void lsv_videoInfo_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.lsv_videoInfo.SelectedItem != null && this.lsv_videoInfo.SelectedItem is DRMListViewItem)
            {
                (this.lsv_videoInfo.SelectedItem as DRMListViewItem).Selected = true;
                this.lsv_videoInfo.ShowSubItem(this.lsv_videoInfo.SelectedItem);
            }
            foreach (Control item in this.lsv_videoInfo.Controls)
            {
                if (item != this.lsv_videoInfo.SelectedItem && item is DRMListViewItem)
                {
                    (item as DRMListViewItem).Selected = false;
                }
            }
        }
        /// <summary>
        /// Only a row that becomes selected updates the list; a row losing selection is ignored.
        /// </summary>
        private void item_SelectedChanged(object sender, EventArgs e)
        {
            DRMListViewItem item = sender as DRMListViewItem;
            if (item == null || !item.Selected)
            {
                return;
            }
            lsv_videoInfo.SelectedItem = item;
        }
        /// <summary>
        /// Imports this row's file alone, and only when the row is selected and its download has
        /// finished; the item is marked CanImport first.
        /// </summary>
        private void item_ImportButtonClick(object sender, EventArgs e)
        {
            DRMListViewItem item = sender as DRMListViewItem;
            if (item == null || !item.Selected || item.Tag == null)
            {
                return;
            }
            ParseItem pi = item.Tag as ParseItem;
            if (pi == null)
            {
                return;
            }
            if (pi.Status == VideoItemStatus.CompleteDownload || pi.Status == VideoItemStatus.CanImport)
            {
                pi.Status = VideoItemStatus.CanImport;
                this.ImportFiles(new string[] { pi.FileName });
            }
        }

        /// <summary>
        /// Parses the item again on a new thread; the results reach the row through ListChanged
        /// events.
        /// </summary>
        private void item_ReparseButtonClick(object sender, EventArgs e)
        {
            LogManager.WriteLine("Reparse the url.", InfoType.INFO);
            DRMListViewItem item = sender as DRMListViewItem;
            if (item != null && item.Tag != null)
            {
                ParseItem pi = item.Tag as ParseItem;
                if (pi != null)
                {
                    Thread t = new Thread(new ThreadStart(() =>
                    {
                        this._videoItems.Parse(pi);
                    }));
                    t.Start();
                    return ;
                }
            }

            LogManager.WriteLineWarning("Item is null.");
        }
        /// <summary>
        /// Shows the finished file selected in Explorer; a missing name or missing file sets
        /// FileLost, which the row shows as "File is missing." with a reparse button.
        /// </summary>
        private void item_OpenFileButtonClick(object sender, EventArgs e)
        {
            LogManager.WriteLine("Open the file by download.", InfoType.INFO);
            DRMListViewItem item = sender as DRMListViewItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            ParseItem pi = item.Tag as ParseItem;
            if (pi == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(pi.FileName))
            {
                pi.Status = VideoItemStatus.FileLost;
                LogManager.WriteLineError("Data miss for file name.");
                return;
            }
            if (File.Exists(pi.FileName))
            {
                Process.Start("explorer.exe", "/select,\"" + pi.FileName + "\"");
            }
            else
            {
                pi.Status = VideoItemStatus.FileLost;
            }
        }
        /// <summary>
        /// Removes the item from the manager, which removes its row through ItemDeleted, then stops
        /// its download and deletes leftovers on a new thread, because DisposeItem can wait for the
        /// downloader to finish.
        /// </summary>
        private void item_CloseClick(object sender, EventArgs e)
        {
            LogManager.WriteLine("Delete parse item.", InfoType.INFO);
            DRMListViewItem item = sender as DRMListViewItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            ParseItem pi = item.Tag as ParseItem;
            if (pi == null)
            {
                return;
            }
            this._videoItems.Remove(pi);

            //释放数据
            Thread t = new Thread(new ThreadStart(() =>
            {
                this.DisposeItem(pi);
            }));
            t.Start();
        }
        /// <summary>
        /// Stops a running download for this item and deletes its file unless the download had
        /// finished, so partial .tmp files of paused, failed or running items are removed and
        /// completed files are kept.
        /// </summary>
        private void DisposeItem(ParseItem pi)
        {
            bool deleteFile = true;
            VideoDownloader vd = null;
            switch (pi.Status)
            {
                case VideoItemStatus.DownloadRestart:
                case VideoItemStatus.Downloading:
                    // The downloader is found by its Tag under the lock, but the wait below
                    // happens outside it, so vd_DownloadComplete can take the lock and remove the
                    // entry while this thread waits.
                    lock (this._dicDownload)
                    {
                        foreach (System.Threading.Timer tm in this._dicDownload.Keys)
                        {
                            if (this._dicDownload[tm].Tag==pi)
                            {
                                vd = this._dicDownload[tm];
                                vd.About();
                                break;
                            }
                        }
                    }
                    break;
                case VideoItemStatus.CompleteDownload:
                case VideoItemStatus.CanImport:
                    deleteFile = false;
                    break;
            }
            try 
            {
                // About is repeated every millisecond until the downloader reports it is no longer
                // downloading, so the file is not deleted while it is still being written.
                while (vd!=null && vd.Downloading)
                {
                    vd.About();
                    Thread.Sleep(1);
                }
                if (deleteFile)
                {
                    if (!string.IsNullOrEmpty(pi.FileName) && File.Exists(pi.FileName))
                    {
                        File.Delete(pi.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLineError("Failed to Dispose item,error:" + ex.Message);
            }
        }
        /// <summary>
        /// Starts a download for the row's item unless a downloader for it is already registered.
        /// Requires pi.SelectedIndex to be a valid index into pi.Info.
        /// </summary>
        private void item_DownloadButtonClick(object sender, EventArgs e)
        {
            LogManager.WriteLine("Click DownloadButton.", InfoType.INFO);
            DRMListViewItem item = sender as DRMListViewItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            ParseItem pi = item.Tag as ParseItem;
            if (pi == null)
            {
                return;
            }
            lock (this._dicDownload)
            {
                foreach (VideoDownloader vd in this._dicDownload.Values)
                {
                    //若已经存在
                    if (vd.Tag == pi)
                    {
                        return;
                    }
                }
            }
            // DownloadRestart shows the progress bar and pause button straight away, before the
            // downloader's StartDownload event moves the item to Downloading.
            pi.Status = VideoItemStatus.DownloadRestart;
            #region 生成文件名
            // A name is built only when there is none, so a resumed download writes to the same
            // .tmp file as before.
            if (string.IsNullOrEmpty(pi.FileName))
            {
                this.UpdateFileName(pi, ProjectInfoManager.SysSetInfo.SysUserSetInfo.VideoDownloadPath);
            }
            #endregion
            VideoInfo vInfo = pi.Info[pi.SelectedIndex];
            VideoDownloader downloader = new VideoDownloader(vInfo.DownloadUrl, pi.FileName);
            downloader.StartDownload += new EventHandler(this.vd_StartDownload);
            downloader.DownloadComplete += new DownloadCompleteEventHandler(this.vd_DownloadComplete);
            downloader.Tag = pi;

            // The timer fires at once and then every 500 ms, with the downloader as its state; it
            // is registered before the download thread starts, so vd_DownloadComplete can always
            // find and dispose it.
            System.Threading.Timer timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.timer_Tick), downloader, 0, 500);
            lock (this._dicDownload)
            {
                this._dicDownload.Add(timer, downloader);
            }
            System.Threading.Thread t = new System.Threading.Thread(new ThreadStart(downloader.Download));
            t.Start();
        }
        /// <summary>
        /// Builds the target path downloadPath\title.ext.tmp, cutting the title so the whole path
        /// stays within 260 characters. For example, with downloadPath "C:\dl" and extension "mp4"
        /// the fixed part "C:\dl\.mp4.tmp" is 14 characters, so at most 246 title characters are
        /// kept.
        /// </summary>
        private void UpdateFileName(ParseItem pi, string downloadPath)
        {
            LogManager.WriteLine("Update file name for download.", InfoType.INFO);
            string fileName = "";
            VideoInfo vInfo = pi.Info[pi.SelectedIndex];
            int maxLen = 260 - (downloadPath + "\\." + vInfo.Extention + ".tmp").Length;
            string name = vInfo.VideoTitle.RemoveIllegalPath();
            if (name.Length > maxLen)
            {
                name = name.Substring(0, maxLen);
            }
            fileName = downloadPath + "\\" + name + "." + vInfo.Extention + ".tmp";
            int i = 1;
            // An existing file with that name is deleted; only when the delete fails does the name
            // change to "title(1).ext.tmp", "title(2).ext.tmp" and so on, each checked again.
            while (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch
                {
                    fileName = downloadPath + "\\" + name + "(" + i + ")." + vInfo.Extention + ".tmp";
                    i++;
                }
            }
            pi.FileName = fileName;
        }

        /// <summary>
        /// Invoked onto the UI thread to copy the downloader's total length into the chosen Info
        /// entry and its already-downloaded count into the item, then set Downloading, which
        /// timer_Tick waits for before it reports progress.
        /// </summary>
        private void vd_StartDownload(object sender, EventArgs e)
        {
            LogManager.WriteLine("Start download.", InfoType.INFO);
            VideoDownloader vd = sender as VideoDownloader;
            if (vd == null)
            {
                return;
            }
            this.Invoke(new Action(() =>
            {
                ParseItem pi = vd.Tag as ParseItem;
                if (pi == null)
                {
                    return;
                }
                pi.Info[pi.SelectedIndex].VideoSize = vd.Length;
                LogManager.WriteLineDebug("vd.Downloaded:" + vd.Downloaded);
                pi.FileDownloaded = vd.Downloaded;
                pi.Status = VideoItemStatus.Downloading;
            }));
        }

        /// <summary>
        /// Runs on a thread-pool thread with the downloader as state. It does nothing while the
        /// form is hidden, and copies speed and byte count onto the item only while it is
        /// Downloading; the resulting ItemChanged events are invoked onto the UI thread.
        /// </summary>
        private void timer_Tick(object sender)
        {
            if (!this.Visible)
            {
                return;
            }
            VideoDownloader vd = sender as VideoDownloader;
            if (vd == null)
            {
                return;
            }
            ParseItem pi = vd.Tag as ParseItem;
            if (pi != null && pi.Status == VideoItemStatus.Downloading)
            {
                pi.DownloadSpeed = vd.Speed;
                pi.FileDownloaded = vd.Downloaded;
            }

        }

        /// <summary>
        /// Ends one download: under the lock the timer is disposed and removed, then the result is
        /// mapped onto Status. Complete becomes CompleteDownload, which leads ChangeStatus to
        /// rename the file; Error and Timeout become DownloadError. Each of these clears the byte
        /// count, while Abord becomes Pause and keeps the count so a resume shows the progress
        /// reached.
        /// </summary>
        private void vd_DownloadComplete(object sender, DownloadCompleteEventArgs e)
        {
            LogManager.WriteLine(string.Format("Download complete, status:{0}", e.Status.ToString()), InfoType.INFO);
            VideoDownloader vd = sender as VideoDownloader;
            if (vd == null)
            {
                return;
            }
            //移除timer
            lock (this._dicDownload)
            {
                if (this._dicDownload.ContainsValue(vd))
                {
                    System.Threading.Timer tm = this._dicDownload.First(item => item.Value == vd).Key;
                    tm.Dispose();
                    this._dicDownload.Remove(tm);
                }
            }
            ParseItem pi = vd.Tag as ParseItem;
            if (pi == null)
            {
                return;
            }
            // Speed is cleared for every outcome, so a stopped row does not keep showing its last
            // rate.
            pi.DownloadSpeed = 0;
            switch (e.Status)
            {
                case DownLoadStatus.Complete:
                    pi.Status = VideoItemStatus.CompleteDownload;
                    pi.FileDownloaded = 0;
                    break;
                case DownLoadStatus.Error:
                    LogManager.WriteLineError(string.Format("The exception infomation:{0}", e.DownLoadException.Message));
                    pi.Status = VideoItemStatus.DownloadError;
                    pi.FileDownloaded = 0;
                    break;
                case DownLoadStatus.Abord:
                    pi.Status = VideoItemStatus.Pause;
                    break;
                case DownLoadStatus.Timeout:
                    pi.Status = VideoItemStatus.DownloadError;
                    pi.FileDownloaded = 0;
                    break;
            }

        }

        /// <summary>
        /// Only asks the matching downloader to stop; the Pause status is set later by
        /// vd_DownloadComplete. Nothing happens for an item with no running downloader.
        /// </summary>
        private void item_PauseButtonClick(object sender, EventArgs e)
        {
            LogManager.WriteLine("Pause download.", InfoType.INFO);
            DRMListViewItem item = sender as DRMListViewItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            ParseItem pi = item.Tag as ParseItem;
            if (pi == null)
            {
                return;
            }
            lock (this._dicDownload)
            {
                foreach (VideoDownloader vd in this._dicDownload.Values)
                {
                    if (vd.Tag == pi)
                    {
                        vd.About();
                        break;
                    }
                }
            }
        }
        #endregion
 
    }
}
