/*
 * Lets the user view and edit tag metadata (titles, artists, track and disk numbers, TV show
 * fields and a cover image) for a set of playlist items, and hands the edits back on OK.
 * ShowDialog keeps the visible, editable items in _items and copies each item's MetaDatInfo into
 * _itemOptions, so the preview strip, _items and _itemOptions share one index. Picking an entry in
 * ImgPreList fills the Audio and Video panels from that entry. Each box's TextChanged handler
 * writes its text back to the entry at the selected index, but only while canStoreEdits is true;
 * the flag is switched off around programmatic clears. OK copies every entry back to its item,
 * Cancel and Exit close without doing so, and Reset replaces the current entry with what VideoPlay
 * reads from the media file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using DRM;
using DRM.Basic;
using DRM.MessagePro;
using VideoConVerterApp.CustContrls;
using ProjectInfoManger;

namespace VideoConVerterApp
{
    public partial class MediaDataSet : Form
    {
        #region InitInfo
        /// <summary>
        /// The items being edited, filtered by ShowDialog; index i here is preview image i in
        /// ImgPreList and entry i in _itemOptions.
        /// </summary>
        private List<PlayListItem> _items;
        /// <summary>
        /// Working copies of each item's metadata, edited by the box handlers and copied into the
        /// items only by OKBtn_Click.
        /// </summary>
        private List<StructDLL.MetaData> _itemOptions;
        /// <summary>
        /// Gate for every handler that copies box text into _itemOptions; it starts false, is set
        /// true once a selection loads, and is set false before panels are cleared
        /// programmatically.
        /// </summary>
        bool canStoreEdits = false;
        /// <summary>
        /// Backing value for IsMouseEntered; any value above zero keeps Delete_Btn visible.
        /// </summary>
        int isMouseEntered = 0;
        private const int WM_SIZE = 0x0005;//窗口大小改变  
        /// <summary>
        /// CharSet.Auto marshals lParam as a UTF-16 string on Windows NT systems, which is the form
        /// CB_SETCUEBANNER takes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(System.Runtime.InteropServices.HandleRef hWnd, uint Msg, IntPtr wParam, string lParam);

        /// <summary>
        /// Only used to derive CB_SETCUEBANNER below.
        /// </summary>
        static uint CBM_FIRST = 0x1700;
        /// <summary>
        /// CBM_FIRST + 3 gives 0x1703, the cue banner message of a combo box.
        /// </summary>
        static uint CB_SETCUEBANNER = CBM_FIRST + 3;

        #endregion
        /// <summary>
        /// Construction continues after a failed skin load: Close is called, but the remaining
        /// setup below still runs on the closed form.
        /// </summary>
        public MediaDataSet()
        {
            // Must run first, because every later line in this constructor uses controls that
            // InitializeComponent creates.
            InitializeComponent();
            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                this.Close();
            }
            // Reparents the designer's controls so that they sit on the MainImage picture box.
            SetControlParent();

            // Turns the input method editor on for the genre box, as the designer does for the
            // newTextBox fields, so non-Latin genre text can be typed.
            Audio_Gener_ComBox.ImeMode = System.Windows.Forms.ImeMode.On;
            //为音频ComBox框添加下拉列表
            List<PublicUntility.ListItem> genreItems = new List<PublicUntility.ListItem>();
            // Each genre string becomes a ListItem whose key and value are both that string, so
            // the shown text and SelectedValue match; ClearControlDataByPanel relies on this when
            // it sets SelectedValue to GenreType[0].
            foreach (string genre in StructDLL.GenreType)
            {
                PublicUntility.ListItem item = new PublicUntility.ListItem(genre, genre);
                genreItems.Add(item);
            }
            // With DisplayMember "key" and ValueMember "value", selecting an entry shows the genre
            // name and raises TextChanged, which stores it.
            Audio_Gener_ComBox.DataSource = genreItems;
            Audio_Gener_ComBox.DisplayMember = "key";
            Audio_Gener_ComBox.ValueMember = "value";

            // Each change of the selected preview loads that item's entry into the panels.
            ImgPreList.SelectedChanged += ImgPreList_SelectedChanged;
            // Drops on Audio_PicBox are handled by Audio_PicBox_DragEnter and
            // Audio_PicBox_DragDrop, wired in the designer.
            ImgPreList.AllowDrop = true;
            Audio_PicBox.AllowDrop = true;
            Video_PicBox.AllowDrop = true;
        }
        /// <summary>
        /// 设置控件父控件
        /// </summary>
        private void SetControlParent()
        {
            // A control's Location is relative to its parent, so after this line the designer
            // coordinates of these controls apply inside MainImage. Their transparent BackColor
            // then paints MainImage behind them.
            TitleLab.Parent = MainImage;

            OKBtn.Parent = MainImage;
            CancelBtn.Parent = MainImage;

            Video_Panel.Parent = MainImage;
            Audio_Panel.Parent = MainImage;

            ImgPreList.Parent = MainImage;
            Reset_Button.Parent = MainImage;
            TempPicBox.Parent = MainImage;
            Delete_Btn.Parent = MainImage;

            #region 更新多媒体面板设置的父控件
            // These audio controls are already placed in Audio_Panel by the designer; the
            // assignments keep them there after the panel itself has moved onto MainImage.
            Audio_PicBox.Parent = Audio_Panel;
            Audio_Title_Label.Parent = Audio_Panel;
            Audio_Title_TextBox.Parent = Audio_Panel;
            Audio_Artist_Label.Parent = Audio_Panel;
            Audio_Artist_TextBox.Parent = Audio_Panel;
            Audio_Group_Label.Parent = Audio_Panel;
            Audio_Group_TextBox.Parent = Audio_Panel;
            Audio_Album_Label.Parent = Audio_Panel;
            Audio_Album_TextBox.Parent = Audio_Panel;
            Audio_Composer_Label.Parent = Audio_Panel;
            Audio_Composer_TextBox.Parent = Audio_Panel;
            Audio_Comment_Label.Parent = Audio_Panel;
            Audio_Comment_TextBox.Parent = Audio_Panel;
            Audio_Gener_ComBox.Parent = Audio_Panel;
            Audio_Gener_Label.Parent = Audio_Panel;
            Audio_Year_Label.Parent = Audio_Panel;
            Audio_Year_TextBox.Parent = Audio_Panel;
            Audio_Truck_Label.Parent = Audio_Panel;
            Audio_Truck1_TextBox.Parent = Audio_Panel;
            Audio_Truck2_TextBox.Parent = Audio_Panel;
            Audio_of1_Label.Parent = Audio_Panel;
            Audio_Disk_Label.Parent = Audio_Panel;
            Audio_Disk1_TextBox.Parent = Audio_Panel;
            Audio_of2_Label.Parent = Audio_Panel;
            Audio_Disk2_TextBox.Parent = Audio_Panel;
            #endregion

            #region 更新视频面板设置的父控件
            // Same for the video panel's children.
            Video_PicBox.Parent = Video_Panel;
            Video_Show_Label.Parent = Video_Panel;
            Video_Show_TextBox.Parent = Video_Panel;
            Video_EpisodeID_Label.Parent = Video_Panel;
            Video_EpisodeID_TextBox.Parent = Video_Panel;
            Video_Season_Label.Parent = Video_Panel;
            Video_SeasonNumber_TextBox.Parent = Video_Panel;
            Video_EpisodeName_Label.Parent = Video_Panel;
            Video_EpisodeName_TextBox.Parent = Video_Panel;
            Video_Description_Label.Parent = Video_Panel;
            Video_Description_TextBox.Parent = Video_Panel;

            #endregion

            #region 更新调整上移按钮对象的父控件
            // Next and Up move with the other buttons onto MainImage; their Enabled state is set
            // in MediaDataSet_Load.
            Next_Button.Parent = MainImage;
            Up_Button.Parent = MainImage;
            #endregion

            // Copies each tab button's MouMouseDown image, as it stands after LoadSkinInfo, into
            // SelectedImage; the designer leaves both null.
            InfoSetting_Button.SelectedImage = InfoSetting_Button.MouMouseDown;
            VideoSetting_Button.SelectedImage = VideoSetting_Button.MouMouseDown;
        }
        /// <summary>
        /// 显示窗体，传入窗体参数
        /// </summary>
        public DialogResult ShowDialog(List<PlayListItem> items,bool is3D = false)
        {
            // Closed in the constructor (no skin), the form is already disposed and is not shown.
            if (this.IsDisposed)
            {
                // Cancel is returned without calling base.ShowDialog, so Load never runs and
                // _items stays null.
                return DialogResult.Cancel;
            }
            // Hidden items and items whose metadata may not be modified are left out; OK writes
            // back only to the items kept here.
            _items = new List<PlayListItem>();
            foreach (PlayListItem playListItem in items)
            {
                if (playListItem.Visible == true && playListItem.IsCanModidyMetaInfo == true)
                {
                    _items.Add(playListItem);
                }
            }
            // Built in the same order as _items, so _itemOptions[i] starts as a copy of
            // _items[i]'s stored metadata.
            _itemOptions = new List<StructDLL.MetaData>();
            for (int i = 0; i < _items.Count; ++i)
            {
                _itemOptions.Add(_items[i].ItemConfigInfo.MetaDatInfo);
            }

            // Blocks until the form closes; MediaDataSet_Load runs inside this call, after _items
            // and _itemOptions exist.
            DialogResult dialogResult = base.ShowDialog();
            // The preview list is cleared on a separate thread that is started and not waited for,
            // so the result is returned as soon as the thread starts.
            System.Threading.Thread th = new System.Threading.Thread(ImgPreList.Clear);
            th.Start();
            return dialogResult;
        }

        private void MediaDataSet_Load(object sender, EventArgs e)
        {
            // Adds exactly one preview per item in _items order, which keeps
            // ImgPreList.SelectedIndex usable as an index into _items and _itemOptions.
            for (int i = 0; i < _items.Count; i++)
            {
                string imagePath = _items[i].ThumbnailImagePath;
                if (File.Exists(imagePath))
                {
                    this.ImgPreList.AddImage(imagePath);
                }
                else
                {
                    // With no thumbnail file on disk, a shared video or audio placeholder is
                    // chosen from the media file name.
                    Image thumbnail = VideoPlay.IsVideo(_items[i].ItemConfigInfo.MediaItemInfo.FileName)
                        ? PlayListView.ListItemsThumbnailVideo
                        : PlayListView.ListItemsThumbnailAudio;
                    this.ImgPreList.AddImage(thumbnail);
                }
                // If several items are marked Selected, each later one replaces the earlier
                // choice, so the last of them stays selected.
                if (this._items[i].Selected)
                {
                    this.ImgPreList.SelectedIndex = i;
                }
            }
            // Sets the Next and Up buttons from where the selection sits. With three items and the
            // second one selected, the index is 1, matching neither 0 nor Count - 1, so both are
            // enabled. With one item, index 0 matches the second branch before the third, so only
            // Next is enabled. If the list reports -1 with no items, -1 equals Count - 1 and the
            // third branch runs.
            if (this.ImgPreList.SelectedIndex == -1 && this._items.Count > 0)
            {
                this.ImgPreList.SelectedIndex = 0;
                this.Next_Button.Enabled = true;
                this.Up_Button.Enabled = false;
            }
            else if (this.ImgPreList.SelectedIndex == 0)
            {
                this.Next_Button.Enabled = true;
                this.Up_Button.Enabled = false;
            }
            else if (this.ImgPreList.SelectedIndex == this._items.Count - 1)
            {
                this.Up_Button.Enabled = true;
                this.Next_Button.Enabled = false;
            }
            else
            {
                this.Up_Button.Enabled = true;
                this.Next_Button.Enabled = true;
            }
            // Opens on the audio panel with the Info button marked selected.
            InfoSetting_Button_Click(null, null);
        }
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button acts; other buttons do nothing here.
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released before the system command is sent to the form's own
                // handle.
                Win32.ReleaseCapture();
                Win32.SendMessage(Handle, Win32.WM_SYSCOMMAND, 0xf012, 0);
            }
        }

        #region 重写
        protected override void DefWndProc(ref Message m)//系统默认窗口消息分发处理  
        {
            int iM = m.Msg;//窗口消息  
            // WM_SIZE with wParam 0 is the restored case, so the form is made invisible and timer1
            // starts to fade it back in through StartTimer_Tick.
            if (iM == WM_SIZE)
            {
                IntPtr wp = m.WParam;
                int iP = wp.ToInt32();
                if (iP == 0)//窗体大小复原  
                {
                    this.Opacity = 0;//当窗体恢复时，将窗体现从Opacity=0开始逐渐加载。  
                    this.timer1.Enabled = true;
                }
            }
            // The base handler still runs for every message, WM_SIZE included, so normal sizing is
            // unchanged.
            base.DefWndProc(ref m);
        }
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // Adds 0.5 per tick, so a fade goes 0 to 0.5 to 1.0 and the timer stops on the second
            // tick; timer1 keeps the Windows Forms default interval of 100 ms, about 200 ms in
            // total.
            Opacity += 0.5;
            if (Opacity >= 1)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
            }
        }
        //GB2312编码转UTF-8（ACSII）  
        private String GetUTF8Char(byte[] ResourceByte)
        {
            String result = string.Empty;
            // Converts the bytes from UTF-8 into Encoding.Default and then decodes that result as
            // UTF-8. For ASCII-only input such as the bytes 0x41 0x42 both steps leave the bytes
            // unchanged and the result is "AB".
            byte[] CbUnicode = Encoding.Convert(Encoding.UTF8, Encoding.Default, ResourceByte);
            result = Encoding.UTF8.GetString(CbUnicode);

            return result;
        }

        /// <summary>
        /// String form of the overload above: the text is encoded as UTF-8, converted to
        /// Encoding.Default, and decoded as UTF-8 again.
        /// </summary>
        private String GetUTF8Char(String ResourceString)
        {
            String result = string.Empty;
            Encoding Unicode = Encoding.GetEncoding("UTF-8");
            //先将字符串以UTF-8编码格式存储到一个byte数组里  
            byte[] maByte = Unicode.GetBytes(ResourceString);
            byte[] ResourceByte = Encoding.Convert(Unicode, Encoding.Default, maByte);
            result = Unicode.GetString(ResourceByte);
            return result;
        }
        #endregion

        #region 控件设置
        /// <summary>
        /// 切换选定的item
        /// </summary>
        private void ImgPreList_SelectedChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected; the panels keep whatever they show.
            if (ImgPreList.SelectedIndex >= 0)
            {
                try
                {
                    // Handlers that copy box text into _itemOptions return early while canStoreEdits is
                    // false, so clearing the panels here leaves the stored entry of the item being
                    // left or entered untouched.
                    canStoreEdits = false;
                    ClearControlDataByPanel(Audio_Panel);
                    ClearControlDataByPanel(Video_Panel);
                    //初始化获取文件媒体信息index
                    canStoreEdits = true;
                    // An item with an empty file name leaves both panels cleared and its entry
                    // unchanged.
                    string fileName = _items[this.ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.FileName;
                    if (fileName != "")
                    {
                        // This flag is set on the item itself at once, not through OK, so it stays
                        // set even if the dialog is cancelled.
                        _items[this.ImgPreList.SelectedIndex].ItemConfigInfo.IsLoadMetaInfo = true;
                        StructDLL.MetaData data = this._itemOptions[this.ImgPreList.SelectedIndex];
                        // canStoreEdits is already true, so every box filled by GetDataByMetaData
                        // runs its handler and writes the value back, trimmed, into this same
                        // entry. A stored Title of " Intro " comes back as "Intro", and a null
                        // Title is replaced by the item's VideoOutName.
                        GetDataByMetaData(data);
                    }
                }
                catch (Exception ex)
                {
                    // A failure part-way through leaves the panels partly filled and canStoreEdits
                    // true; the error is only logged.
                    LogManager.WriteLineError("Failed to change Image List state, error:" + ex.Message + ".");
                }
            }
        }
        /// <summary>
        /// 根据MetaData信息赋值给控件
        /// </summary>
        /// <param name="data"></param>
        private void GetDataByMetaData(StructDLL.MetaData data)
        {
            #region 音频基本数据
            //赋值标题框
            this.Audio_Title_TextBox.Text = data.Title == null ?
                    this._items[ImgPreList.SelectedIndex].VideoOutName : data.Title;
            //赋值备注框
            this.Audio_Comment_TextBox.Text = data.Comment;
            //赋值作者框
            this.Audio_Artist_TextBox.Text = data.Arist;
            //赋值风格下拉框
            string selectedText = data.Genre == null ?
                StructDLL.GenreType[0] : data.Genre;
            // CB_SETCUEBANNER takes no wParam: it must be 0.
            SendMessage(new HandleRef(Audio_Gener_ComBox, this.Audio_Gener_ComBox.Handle), CB_SETCUEBANNER, IntPtr.Zero, selectedText);

            // Setting Text raises Audio_Gener_ComBox_TextChanged, which stores the genre in the
            // entry, so a null Genre is saved as GenreType[0].
            this.Audio_Gener_ComBox.Text = selectedText;

            //赋值作曲框
            this.Audio_Composer_TextBox.Text = data.Composer;

            //赋值专辑框
            this.Audio_Album_TextBox.Text = data.Album;

            //赋值专辑作者框
            this.Audio_Album_Arist_TextBox.Text = data.Album_Artist;

            //赋值图片框
            if (data.ImagePath == null)
            {
                // TempPicBox is hidden and its image serves as the "no cover" placeholder;
                // Audio_PicBox_MouseEnter compares against it to decide whether Delete_Btn may
                // appear.
                this.Audio_PicBox.Image = this.Video_PicBox.Image = this.TempPicBox.Image;
            }
            else
            {
                // A non-null path goes through SetPictureBoxImage, where an empty path also gives
                // the placeholder; a file that cannot be loaded throws into the try block of
                // ImgPreList_SelectedChanged.
                this.SetPictureBoxImage(data.ImagePath);
            }

            //赋值音轨dialog框
            if (data.TruckNumber != null)
            {
                // "3/12" gives "3" and "12"; "5" gives "5" and an empty second box. Because the
                // second box was cleared beforehand, writing the first box stores nothing, and
                // writing the second box stores "3/12" back.
                string[] strs = data.TruckNumber.Split('/');
                // String.Split returns at least one element for any string, so this branch runs
                // whenever the value is not null.
                if (strs.Length > 0)
                {
                    this.Audio_Truck1_TextBox.Text = strs[0];
                    this.Audio_Truck2_TextBox.Text = strs.Length > 1 ? strs[1] : "";
                }
            }
            else
            {
                // A null value leaves both boxes empty, and the track handlers then store nothing.
                this.Audio_Truck1_TextBox.Text = this.Audio_Truck2_TextBox.Text = "";
            }

            //赋值唱片dialog框
            if (data.DiskNumber != null)
            {
                // Disk numbers are split the same way as track numbers: "1/2" gives "1" and "2".
                string[] strs = data.DiskNumber.Split('/');
                if (strs.Length > 0)
                {
                    this.Audio_Disk1_TextBox.Text = strs[0];
                    this.Audio_Disk2_TextBox.Text = strs.Length > 1 ? strs[1] : "";
                }
            }
            else
            {
                // As for tracks, a null value leaves both disk boxes empty.
                this.Audio_Disk1_TextBox.Text = this.Audio_Disk2_TextBox.Text = "";
            }


            //赋值分组框
            this.Audio_Group_TextBox.Text = data.Grouping;

            //赋值年份框
            this.Audio_Year_TextBox.Text = data.Year;
            #endregion

            #region 视频基本数据
            //赋值视频节目名称
            this.Video_Show_TextBox.Text = data.TV_Show_Name;

            //赋值视频系列框
            this.Video_SeasonNumber_TextBox.Text = data.TV_Season;

            //赋值视频节目集数框
            this.Video_EpisodeID_TextBox.Text = data.TV_Episode_ID;

            //赋值视频集数框
            this.Video_EpisodeName_TextBox.Text = data.TV_Episode;

            //赋值视频描述框
            this.Video_Description_TextBox.Text = data.Description;
            #endregion
        }
        /// <summary>
        /// 初始化控件值
        /// </summary>
        private void SetControlDefault()
        {
            //图片赋值
            this.Audio_PicBox.Image = this.Video_PicBox.Image = this.TempPicBox.Image;
            //赋值剩余文本框
            this.ClearControlDataByPanel(Audio_Panel);
            // Unlike ImgPreList_SelectedChanged, this method does not change canStoreEdits, so its
            // clears run the handlers under whatever value the flag has.
            this.ClearControlDataByPanel(Video_Panel);


        }
        /// <summary>
        /// 根据面板控件清空控件数据
        /// </summary>
        /// <param name="parentPanel"></param>
        private void ClearControlDataByPanel(Control parentPanel)
        {
            // Only direct children of the panel are visited; controls nested in a child container
            // are not cleared.
            foreach (Control ctr in parentPanel.Controls)
            {
                // The exact runtime type name is compared, so only newTextBox itself matches; a
                // type derived from it has another name and is skipped.
                if (ctr.GetType().ToString() == "VideoConVerterApp.newTextBox")
                {
                    // Clearing raises each box's TextChanged, so with canStoreEdits true an empty
                    // value would be written to the entry.
                    ctr.Text = "";
                }
                if (ctr.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    ComboBox com = ctr as ComboBox;
                    // Works because each list item's value is its genre string; the resulting text
                    // change stores GenreType[0] when canStoreEdits is true.
                    com.SelectedValue = StructDLL.GenreType[0];
                }
            }
        }
        /// <summary>
        /// 点击音频设置按钮
        /// </summary>
        private void InfoSetting_Button_Click(object sender, EventArgs e)
        {
            // Exactly one of the two panels is visible at a time, and the tab buttons' Selected
            // flags follow it.
            Audio_Panel.Visible = true;
            Video_Panel.Visible = false;
            //设置按钮背景图
            InfoSetting_Button.Selected = true;
            this.VideoSetting_Button.Selected = false;
        }
        /// <summary>
        /// 点击视频设置按钮
        /// </summary>
        private void VideoSetting_Button_Click(object sender, EventArgs e)
        {
            // Mirror of InfoSetting_Button_Click for the video panel.
            Video_Panel.Visible = true;
            Audio_Panel.Visible = false;
            VideoSetting_Button.Selected = true;
            InfoSetting_Button.Selected = false;
        }
        /// <summary>
        /// 根据图片路径设置图片到工控件
        /// </summary>
        private void SetPictureBoxImage(string filePath)
        {
            // An empty path (a removed cover) shows the "no cover" placeholder in both boxes.
            if (filePath == "")
            {
                this.Audio_PicBox.Image = this.Video_PicBox.Image = this.TempPicBox.Image;
                return;
            }
            // An unreadable or missing file throws here, and this method does not catch it;
            // callers decide what happens.
            Image fromImage = Image.FromFile(filePath);
            this.Audio_PicBox.Image = null;
            this.Video_PicBox.Image = null;
            // Both boxes share one thumbnail sized to Audio_PicBox (122 x 187 in the designer),
            // although Video_PicBox is 122 x 159. The source image is disposed only after
            // ThumbAsJPG has returned.
            this.Audio_PicBox.Image = this.Video_PicBox.Image = VideoPlay.ThumbAsJPG(fromImage, this.Audio_PicBox.Width, this.Audio_PicBox.Height, false);
            fromImage.Dispose();
        }
        /// <summary>
        /// 保存新的图片并返回对应得绝对路径
        /// </summary>
        /// <param name="newImage"></param>
        /// <returns></returns>
        private string GetNewPicture(Image newImage, string fileName)
        {
            // The path is built by plain concatenation, so MetaDataNewPicture must end with a
            // directory separator for fileName to land inside that folder.
            string rPath = "";
            //保存此 Image 中指定格式的图像
            try
            {
                if (!Directory.Exists(ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture))
                {
                    Directory.CreateDirectory(ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture);
                }
                // An existing file of that name is kept and its path returned; it is not
                // overwritten with newImage.
                if (!File.Exists(ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture + fileName))
                {
                    // The image is written in BMP format whatever extension fileName carries.
                    newImage.Save(ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture + fileName,
                                System.Drawing.Imaging.ImageFormat.Bmp);
                }

                rPath = ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture + fileName;
            }
            catch
            {
                // Any failure to create the folder or save the file gives an empty path rather
                // than an exception.
                return "";
            }
            return rPath;
        }
        /// <summary>
        /// 监听音频标题发生变化事件
        /// </summary>
        private void Audio_Title_TextBox_TextChanged(Object sender, EventArgs e)
        {
            // Skips the write when nothing is selected, when the index is past the end of
            // _itemOptions, or while the panels are being cleared or filled with canStoreEdits
            // off.
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            // The entry is read out, changed and stored back at the same index; the store is what
            // makes the change reach the list if MetaData is a value type.
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Only the stored value is trimmed: typing " Song " leaves the box as typed and stores
            // "Song".
            metaData.Title = this.Audio_Title_TextBox.Text.Trim();//删除头尾的空白符
            _itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听音频备注发生变化事件
        /// </summary>
        private void Audio_Comment_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Trimmed like the title, although the comment box is multiline; leading and trailing
            // line breaks are dropped from the stored text.
            metaData.Comment = this.Audio_Comment_TextBox.Text.Trim();//删除头尾的空白符
            _itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听音频作者发生变化事件
        /// </summary>
        private void Audio_Artist_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Same guard and read-modify-store pattern as the title handler, for the artist field.
            metaData.Arist = this.Audio_Artist_TextBox.Text.Trim();//删除头尾的空白符
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听音频风格发生变化
        /// </summary>
        private void Audio_Gener_ComBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 监听作曲框发生变化事件
        /// </summary>
        private void Audio_Composer_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Stores the trimmed composer text in the selected entry.
            metaData.Composer = this.Audio_Composer_TextBox.Text.Trim();//删除头尾的空白符
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听专辑框发生变化
        /// </summary>
        private void Audio_Album_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Stores the trimmed album text in the selected entry.
            metaData.Album = this.Audio_Album_TextBox.Text.Trim();
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听专辑作者框发生变化事件
        /// </summary>
        private void Audio_Album_Arist_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Stores the trimmed album artist text in the selected entry.
            metaData.Album_Artist = this.Audio_Album_Arist_TextBox.Text.Trim();//删除头尾的空白符
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }

        /// <summary>
        /// 音频封面 图片双击更换背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Audio_PicBox_DoubleClick(object sender, EventArgs e)
        {
            // Wired to the Click of both picture boxes and to the DoubleClick of Audio_PicBox.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;
            // Only one image file may be picked, and CheckFileExists rejects names that do not
            // exist.
            openFileDialog.Filter = "All Supported Video Formats(*.jpg;*.jpeg;*.tif;*.tiff;*.bmp;*.jpe;*.gif;*.png)|*.jpg;*.jpeg;*.tif;*.tiff;*.bmp;*.jpe;*.gif;*.png|JPG File(*.jpg)|*.jpg|JPEG File(*.jpeg)|*.jpeg|TIF File(*.tif)|*.tif|TIF File(*.tiff)|*.tiff|BMP File(*.bmp)| *.bmp|JPEG File(*.jpe)| *.jpe|GIF File(*.gif)| *.gif|PNG File(*.png) | *.png";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = "";
                path = openFileDialog.FileName;
                // The picked image is shown before the guard below, so it appears even when the
                // entry is not updated.
                this.SetPictureBoxImage(openFileDialog.FileName);
                //赋值路径到变量
                if (this.ImgPreList.SelectedIndex < 0 ||
                    this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                    canStoreEdits == false)
                {
                    return;
                }
                StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
                // The chosen file's own path is stored; the file is not copied anywhere.
                metaData.ImagePath = path;
                this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            }
        }

        /// <summary>
        /// 监听视频系列发生变化事件
        /// </summary>
        private void Video_Show_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {

                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Stores the trimmed show name in the selected entry.
            metaData.TV_Show_Name = this.Video_Show_TextBox.Text.Trim();
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听音频节目季数发生变化事件
        /// </summary>
        private void Video_SeasonNumber_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Stores the trimmed season text in the selected entry.
            metaData.TV_Season = this.Video_SeasonNumber_TextBox.Text.Trim();
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听音频节目集数发生变化事件
        /// </summary>
        private void Video_Episodenumber_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // The box named Video_EpisodeName_TextBox, labelled "Episode number", feeds
            // TV_Episode; the Episode ID box feeds TV_Episode_ID.
            metaData.TV_Episode = this.Video_EpisodeName_TextBox.Text.Trim();
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听视频节目框发生变化事件
        /// </summary>
        private void Video_EpisodeID_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Stores the trimmed episode ID in the selected entry.
            metaData.TV_Episode_ID = this.Video_EpisodeID_TextBox.Text.Trim();
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听视频描述发生变化事件
        /// </summary>
        private void Video_Description_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // Unlike the other handlers, the description is stored untrimmed, keeping leading and
            // trailing spaces and line breaks.
            metaData.Description = this.Video_Description_TextBox.Text;
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听音轨1发生变化事件
        /// </summary>
        private void Audio_TruckNumber1_TextBox_TextChanged(Object sender, EventArgs e)
        {
            // Stores only when both boxes hold text. Emptying either box leaves the stored
            // TruckNumber as it was: with "3/12" stored, deleting "12" keeps "3/12".
            if (Audio_Truck2_TextBox.Text != "" && Audio_Truck1_TextBox.Text != "")
            {

                string Truck = "";
                // ToDBC turns full-width digits into ASCII first, because int.TryParse accepts
                // only ASCII digits. The parsed numbers are not used further: text that is not a
                // number, or is above 2147483647, is not stored. This runs before the canStoreEdits check.
                Truck = ToDBC(Audio_Truck1_TextBox.Text);
                int Track1Num;
                if (!int.TryParse(Truck, out Track1Num))
                {
                    return;
                }

                Truck = ToDBC(Audio_Truck2_TextBox.Text);
                int Track2Num;
                if (!int.TryParse(Truck, out Track2Num))
                {
                    return;
                }

                if (this.ImgPreList.SelectedIndex < 0 ||
                    this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                    canStoreEdits == false)
                {
                    return;
                }
                StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
                // The raw box texts are joined, not the ToDBC results, so full-width digits typed
                // into the boxes are stored as typed.
                metaData.TruckNumber = this.Audio_Truck1_TextBox.Text + "/" + this.Audio_Truck2_TextBox.Text;
                this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            }
        }
        /// <summary>
        /// 监听音轨2发生变化事件
        /// </summary>
        private void Audio_TruckNumber2_TextBox_TextChanged(Object sender, EventArgs e)
        {
            // Same check as Audio_TruckNumber1_TextBox_TextChanged, so editing either box stores
            // the pair once both sides parse.
            if (Audio_Truck2_TextBox.Text != "" && Audio_Truck1_TextBox.Text != "")
            {

                string Truck = "";

                Truck = ToDBC(Audio_Truck1_TextBox.Text);
                int Track1Num;
                if (!int.TryParse(Truck, out Track1Num))
                {
                    return;
                }

                Truck = ToDBC(Audio_Truck2_TextBox.Text);
                int Track2Num;
                if (!int.TryParse(Truck, out Track2Num))
                {
                    return;
                }

                if (this.ImgPreList.SelectedIndex < 0 ||
                    this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                    canStoreEdits == false)
                {
                    return;
                }
                StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
                metaData.TruckNumber = this.Audio_Truck1_TextBox.Text + "/" + this.Audio_Truck2_TextBox.Text;
                this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            }
        }
        #region Disk轨数发生变化
        /// <summary>
        /// 全角转半角
        /// </summary>
        public static string ToDBC(string input)
        {
            // Works on a copy of the characters and returns a new string; the input is not
            // changed.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // The full-width space 12288 becomes the ordinary space 32.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                // Characters from 65281 to 65374 move down by 65248: full-width '1' (65297)
                // becomes 49, the ASCII '1'. Everything outside that range is copied unchanged.
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
        /// <summary>
        /// 监听唱片号1发生变化事件
        /// </summary>
        private void Audio_DiskNumber1_TextBox_TextChanged(Object sender, EventArgs e)
        {
            // Disk counterpart of the track check: both boxes must hold text that parses as an int
            // after ToDBC before "1/2" is stored.
            if (Audio_Disk2_TextBox.Text != "" && Audio_Disk1_TextBox.Text != "")
            {

                string Truck = "";

                Truck = ToDBC(Audio_Disk1_TextBox.Text);
                int Track1Num;
                if (!int.TryParse(Truck, out Track1Num))
                {
                    return;
                }

                Truck = ToDBC(Audio_Disk2_TextBox.Text);
                int Track2Num;
                if (!int.TryParse(Truck, out Track2Num))
                {
                    return;
                }

                if (this.ImgPreList.SelectedIndex < 0 ||
                    this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                    canStoreEdits == false)
                {
                    return;
                }
                StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
                // As with tracks, the untranslated box texts are joined with a slash.
                metaData.DiskNumber = this.Audio_Disk1_TextBox.Text + "/" + this.Audio_Disk2_TextBox.Text;
                this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            }
        }
        /// <summary>
        /// Same check with the two boxes tested in the other order, so editing either disk box
        /// stores the pair.
        /// </summary>
        private void Auio_DiskNumber2_TextBox_TextChanged(Object sender, EventArgs e)
        {
            if (Audio_Disk1_TextBox.Text != "" && Audio_Disk2_TextBox.Text != "")
            {
                string Truck = "";

                Truck = ToDBC(Audio_Disk1_TextBox.Text);
                int Track1Num;
                if (!int.TryParse(Truck, out Track1Num))
                {
                    return;
                }

                Truck = ToDBC(Audio_Disk2_TextBox.Text);
                int Track2Num;
                if (!int.TryParse(Truck, out Track2Num))
                {
                    return;
                }

                if (this.ImgPreList.SelectedIndex < 0 ||
                    this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                    canStoreEdits == false)
                {
                    return;
                }
                StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
                metaData.DiskNumber = this.Audio_Disk1_TextBox.Text + "/" + this.Audio_Disk2_TextBox.Text;
                this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            }
        }
        #endregion
        /// <summary>
        /// 监听分组框发生变化事件
        /// </summary>
        private void Audio_Group_TextBox_TextChanged(Object sender, EventArgs e)
        {
            // Stores the trimmed grouping text in the selected entry.
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            metaData.Grouping = this.Audio_Group_TextBox.Text.Trim();//删除头尾的空白符
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }
        /// <summary>
        /// 监听年份框发生变化事件
        /// </summary>
        private void Audio_Year_TextBox_TextChanged(Object sender, EventArgs e)
        {
            // Year text is stored as typed and trimmed, with no check of its value; the KeyPress
            // filter is what keeps it numeric.
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            metaData.Year = this.Audio_Year_TextBox.Text.Trim();//删除头尾的空白符
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
        }

        /// <summary>
        /// text只能输入数字
        /// </summary>
        private void Public_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // char.IsNumber accepts any Unicode number character, full-width digits included, and
            // 8 is backspace; every other typed character is swallowed. Pasted text does not pass
            // through KeyPress.
            if ((char.IsNumber(e.KeyChar)) || e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }
        #endregion
        #region 按钮操作
        /// <summary>
        /// 点击取消按钮
        /// </summary>
        private void CancelBtn_Click(Object sender, EventArgs e)
        {
            // canStoreEdits goes false before clearing so the handlers leave _itemOptions alone. The
            // caller's items are untouched, because only OK copies edits back. ExitBtn also uses
            // this handler.
            this.canStoreEdits = false;
            // Clearing with the flag off only empties the boxes; _itemOptions is discarded with
            // the form.
            this.ClearControlDataByPanel(Audio_Panel);
            this.ClearControlDataByPanel(Video_Panel);
            // Closing a modal form without setting DialogResult makes ShowDialog return Cancel.
            this.Close();
        }
        /// <summary>
        /// 点击OK按钮
        /// </summary>
        private void OKBtn_Click(Object sender, EventArgs e)
        {
            // Every entry is copied back, including ones for items that were never selected, which
            // carry back their original values.
            for (int i = 0; i < _itemOptions.Count; i++)
            {
                _items[i].ItemConfigInfo.MetaDatInfo = this._itemOptions[i];
            }
            // Only the item shown when OK is pressed is marked Selected, if one is shown. Other
            // items keep their Selected value.
            if (this.ImgPreList.SelectedIndex >= 0)
            {
                _items[this.ImgPreList.SelectedIndex].Selected = true;
            }
            // Turned off first so the clears below do not write empty values into _itemOptions
            // after the copy.
            this.canStoreEdits = false;
            this.ClearControlDataByPanel(Audio_Panel);
            this.ClearControlDataByPanel(Video_Panel);

            // ShowDialog returns OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 点击按钮
        /// </summary>
        private void Reset_Button_Click(Object sender, EventArgs e)
        {
            // canStoreEdits is false only during a panel clear or after Cancel or OK, so this button does
            // nothing before the first selection has loaded.
            if (this.ImgPreList.SelectedIndex < 0 ||
                    this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                    canStoreEdits == false)
            {
                return;
            }
            // With canStoreEdits true, the clear and the fills below run the TextChanged handlers against
            // the current entry. The assignment at the end then replaces that entry.
            this.canStoreEdits = true;
            // The clears empty the current entry's fields through the handlers before the file's
            // values arrive.
            this.ClearControlDataByPanel(Audio_Panel);
            this.ClearControlDataByPanel(Video_Panel);
            // Shows the placeholder first; an IMAGEPATH value read below replaces it.
            this.Audio_PicBox.Image = this.Video_PicBox.Image = this.TempPicBox.Image;
            //获取视频中真实媒体信息数据，覆盖当前界面
            StructDLL.MetaData metaOption = new StructDLL.MetaData();
            StructDLL.MetaDataInfos metaDataInfos = new StructDLL.MetaDataInfos();
            // The values come from the media file itself through VideoPlay, not from the stored
            // entry; a non-zero result or a count of zero leaves metaOption empty.
            int resultId = VideoPlay.GetMetaDataInfo(out metaDataInfos, this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.FileName);
            if (resultId == 0 && metaDataInfos.count > 0)
            {
                // Each metadata entry goes through SetData, which fills both the matching box and
                // the same field of metaOption.
                for (int i = 0; i < metaDataInfos.count; i++)
                {
                    StructDLL.MetaDataInfo metaDataInfo = metaDataInfos.metaDataInfoArr[i];
                    this.SetData(metaDataInfos, metaDataInfo, i, ref metaOption);
                }
            }
            // A file with no title tag shows the item's VideoOutName in the title and show boxes,
            // but metaOption keeps a null Title; the next load of this entry substitutes
            // VideoOutName again in GetDataByMetaData.
            if (this.Audio_Title_TextBox.Text == "")
            {
                this.Audio_Title_TextBox.Text =
                     this.Video_Show_TextBox.Text = this._items[ImgPreList.SelectedIndex].VideoOutName;
            }
            // Replaces whatever the handlers wrote during the fills with the values read from the
            // file.
            _itemOptions[ImgPreList.SelectedIndex] = metaOption;
            // Set on the item at once, as in ImgPreList_SelectedChanged, not only on OK.
            _items[this.ImgPreList.SelectedIndex].ItemConfigInfo.IsLoadMetaInfo = true;
        }
        /// <summary>
        /// 根据媒体info和metadatatype赋值面板数据
        /// </summary>
        /// <param name="metaDataTypeInfo"></param>
        /// <param name="metaDataInfos"></param>
        private void SetData(StructDLL.MetaDataInfos info, StructDLL.MetaDataInfo metaDataTypeInfo, int index, ref StructDLL.MetaData metaInfo)
        {
            // Image paths are decoded with Encoding.Default and their trailing NUL padding is
            // trimmed.
            if (metaDataTypeInfo.key == StructDLL.MetadataType.IMAGEPATH)
            {
                byte[] imgPath = info.metaDataInfoArr[index].value;
                string imgPathstr = System.Text.Encoding.Default.GetString(imgPath).TrimEnd('\0');
                // A path that is empty or names no existing file leaves the placeholder set by
                // Reset_Button_Click and no ImagePath.
                if (imgPathstr != "" && File.Exists(imgPathstr.Trim()))
                {
                    Image fromImage = Image.FromFile(imgPathstr);
                    if (fromImage != null)
                    {
                        metaInfo.ImagePath = imgPathstr;
                    }
                    // Both boxes share one thumbnail sized to Video_PicBox here, the reverse of
                    // SetPictureBoxImage.
                    this.Video_PicBox.Image = this.Audio_PicBox.Image = VideoPlay.ThumbAsJPG(fromImage, this.Video_PicBox.Width, this.Video_PicBox.Height, false);
                    fromImage.Dispose();
                }
            }
            else
            {
                // The value is converted from UTF-8 to Encoding.Default and decoded with that same
                // encoding, which reads it as UTF-8 text; trailing NUL padding is then trimmed.
                byte[] mediaResult = Encoding.Convert(Encoding.UTF8, Encoding.Default, info.metaDataInfoArr[index].value);
                string mediaStr = Encoding.Default.GetString(mediaResult).TrimEnd('\0');
                if (metaDataTypeInfo.key == StructDLL.MetadataType.TITLE)
                {
                    // Each branch sets the box and the matching metaOption field in one statement;
                    // keys that match none of the branches are skipped.
                    this.Audio_Title_TextBox.Text = metaInfo.Title = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.COMMENT)
                {
                    this.Audio_Comment_TextBox.Text = metaInfo.Comment = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.ARIST)
                {
                    this.Audio_Artist_TextBox.Text = metaInfo.Arist = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.GENRE)
                {
                    // A genre of "none" is shown and stored as GenreType[0].
                    this.Audio_Gener_ComBox.Text = metaInfo.Genre = (mediaStr == "none" ? StructDLL.GenreType[0] : mediaStr);
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.COMPOSER)
                {
                    this.Audio_Composer_TextBox.Text = metaInfo.Composer = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.ALBUM)
                {
                    this.Audio_Album_TextBox.Text = metaInfo.Album = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.ALBUM_ARTIST)
                {
                    this.Audio_Album_Arist_TextBox.Text = metaInfo.Album_Artist = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.TRACKNUMBER)
                {
                    // The raw string is stored, then split for display: "7/10" shows "7" and "10",
                    // and "7" shows "7" with an empty second box.
                    metaInfo.TruckNumber = mediaStr;
                    string[] strs = mediaStr.Split('/');
                    if (strs.Length > 0)
                    {
                        this.Audio_Truck1_TextBox.Text = strs[0];
                        this.Audio_Truck2_TextBox.Text = strs.Length > 1 ? strs[1] : "";
                    }
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.DISKNUMBER)
                {
                    // Disk numbers are stored and split the same way as track numbers.
                    metaInfo.DiskNumber = mediaStr;
                    string[] strs = mediaStr.Split('/');
                    if (strs.Length > 0)
                    {
                        this.Audio_Disk1_TextBox.Text = strs[0];
                        this.Audio_Disk2_TextBox.Text = strs.Length > 1 ? strs[1] : "";
                    }
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.GROUPING)
                {
                    this.Audio_Group_TextBox.Text = metaInfo.Grouping = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.YEAR)
                {
                    this.Audio_Year_TextBox.Text = metaInfo.Year = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_SHOW_NAME)
                {
                    this.Video_Show_TextBox.Text = metaInfo.TV_Show_Name = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_SEASON)
                {
                    this.Video_SeasonNumber_TextBox.Text = metaInfo.TV_Season = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_EPISODE_ID)
                {
                    this.Video_EpisodeID_TextBox.Text = metaInfo.TV_Episode_ID = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_EPISODE)
                {
                    this.Video_EpisodeName_TextBox.Text = metaInfo.TV_Episode = mediaStr;
                }
                else if (metaDataTypeInfo.key == StructDLL.MetadataType.DESCRIPTION)
                {
                    this.Video_Description_TextBox.Text = metaInfo.Description = mediaStr;
                }
            }
        }
        /// <summary>
        /// 图片拖放框
        /// </summary>
        private void Audio_PicBox_DragDrop(Object sender, DragEventArgs e)
        {
            string value = "";
            // For a file drop only the first of the dropped files is used.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                value = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();

            }
            else if (e.Data.GetDataPresent(typeof(Int32)))//判断拖拽的数据是否为菜单对象
            {
                //获取拖拽数据
                string temp = e.Data.GetData(typeof(Int32)).ToString();
                // An Int32 payload is read as an item index; a null payload would fail at the
                // ToString call above this check.
                if (temp != "")
                {
                    // An Int32 payload is read as an index into _items, and that item's thumbnail
                    // path is used. Indices outside _items are ignored.
                    int playIndex = int.Parse(temp);
                    if (_items.Count <= playIndex || playIndex < 0)
                    {
                        return;
                    }
                    // The thumbnail path comes from the dragged item's media info, not from its
                    // ThumbnailImagePath.
                    value = _items[playIndex].ItemConfigInfo.MediaItemInfo.Info.m_Thumbnail;
                }
            }
            if (value != "")
            {
                // Only Audio_PicBox is updated here, and the path is stored without checking
                // canStoreEdits.
                using (Image fromImage = Image.FromFile(value))
                {
                    // The source image is disposed by the using block once ThumbAsJPG has
                    // returned.
                    this.Audio_PicBox.Image = VideoPlay.ThumbAsJPG(fromImage, this.Audio_PicBox.Width, this.Audio_PicBox.Height, false);
                }
                //赋值路径到变量
                if (this.ImgPreList.SelectedIndex < 0 ||
                    this.ImgPreList.SelectedIndex >= this._itemOptions.Count)
                {
                    return;
                }
                StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
                metaData.ImagePath = value;
                this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            }
        }
        private void Audio_PicBox_DragEnter(Object sender, DragEventArgs e)
        {
            // Only file drops and Int32 payloads are accepted; anything else gets
            // DragDropEffects.None, so DragDrop is not raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(Int32)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void Audio_PicBox_BackgroundImageChanged(Object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ComBox 文本改变时，要赋值同样信息
        /// </summary>
        private void Audio_Gener_ComBox_TextChanged(object sender, EventArgs e)
        {
            // Runs both for typed text and for picks from the list, since a pick also changes
            // Text.
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count ||
                canStoreEdits == false)
            {
                return;
            }
            else
            {
                StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
                // An empty box stores GenreType[0]; any other text, including text not in the
                // list, is stored as typed and untrimmed.
                metaData.Genre =(Audio_Gener_ComBox.Text == "" ? StructDLL.GenreType[0] : Audio_Gener_ComBox.Text);
                this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            }
        }
        /// <summary>
        /// Public setter: any positive value shows Delete_Btn, zero or below hides it.
        /// </summary>
        public int IsMouseEntered
        {
            get { return isMouseEntered; }
            set
            {
                isMouseEntered = value;
                Delete_Btn.Visible = isMouseEntered > 0;
            }
        }

        private void Audio_PicBox_MouseEnter(object sender, EventArgs e)
        {
            // Delete_Btn appears only over a box that shows a real cover, not the TempPicBox
            // placeholder.
            PictureBox pic = sender as PictureBox;
            if (pic != null && pic.Image != TempPicBox.Image)
            {
                // A control has one parent, so adding Delete_Btn here moves it off MainImage into
                // the hovered box.
                pic.Controls.Add(Delete_Btn);
                // Pins the button to the box's top-right corner: for Audio_PicBox 122 - 67 = 55,
                // so it sits at (55, 0).
                this.Delete_Btn.Location = new Point(pic.Width - Delete_Btn.Width, 0);
                IsMouseEntered = 1;
            }

        }

        /// <summary>
        /// Each leave creates its own one-shot timer that hides Delete_Btn 50 ms later.
        /// </summary>
        private void Audio_PicBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (pic != null)
            {
                Timer t = new Timer();
                // The timer stops and disposes itself on its first tick before hiding the button.
                t.Tick += (senderTemp, eTemp) =>
                {
                    Timer tm = senderTemp as Timer;
                    if (tm != null)
                    {
                        tm.Stop();
                        tm.Dispose();
                    }
                    IsMouseEntered = 0;
                };
                t.Interval = 50;
                t.Start();
            }
        }

        private void Delete_Btn_MouseDown(object sender, MouseEventArgs e)
        {
            // Unlike the text handlers, this does not check canStoreEdits.
            if (this.ImgPreList.SelectedIndex < 0 ||
                this.ImgPreList.SelectedIndex >= this._itemOptions.Count)
            {
                return;
            }
            StructDLL.MetaData metaData = this._itemOptions[ImgPreList.SelectedIndex];
            // An empty string, not null, marks a removed cover; on the next load GetDataByMetaData
            // passes it to SetPictureBoxImage, which shows the placeholder.
            metaData.ImagePath = "";
            this._itemOptions[ImgPreList.SelectedIndex] = metaData;
            // Showing the placeholder also stops Audio_PicBox_MouseEnter from offering Delete_Btn
            // again until a new cover is set.
            this.Audio_PicBox.Image = this.Video_PicBox.Image = this.TempPicBox.Image;
        }
        #endregion
    }
}
