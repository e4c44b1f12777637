/*
 * A WinForms control that stacks PlayListItem controls vertically at fixed spacing, tracks one
 * selected item and scrolls items into view. Items enter through AddItem, which wires each item's
 * events to handlers here, registers it in ItemsList and Controls, and selects it. The
 * ControlAdded and ControlRemoved handlers keep a second list, _controlItems, that is used to
 * resize items and re-run SortItems. The order of ItemsList decides the on-screen order, so moving
 * and deleting edit the list and then re-sort. ItemsList is only created in the Load handler, so
 * the list methods expect Load to have run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace VideoConVerterApp.CustContrls
{
    public class PlayListView : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The ordered item list, where list position decides vertical position. It stays null
        /// until PlayListView_Load runs.
        /// </summary>
        private List<PlayListItem> _items;
        /// <summary>
        /// Changed only through SelectedItem, so that the items' Selected flags stay in step with
        /// it.
        /// </summary>
        private PlayListItem _selectedItem;

        /// <summary>
        /// Pixels taken off an item's width when the vertical scrollbar is expected to show.
        /// </summary>
        private int _scrollWidth = 17;
        private int _elementLineSpacing = 2;
        private int _elementColumnSpancing = 2;

        /// <summary>
        /// Every PlayListItem added to Controls, in the order they were added. It is kept by
        /// ControlAdded and ControlRemoved apart from ItemsList, and is read only for height and
        /// width sums.
        /// </summary>
        private List<Control> _controlItems = new List<Control>();
        public PlayListView()
        {
            this._items = null;
            this.InitializeComponent();
            this.BackgroundImageLayout = ImageLayout.Tile;
            // Subscribing the control's own handler means every selection change, including one
            // made from code, scrolls the new item into view.
            SelectedItemChanged += PlayListView_SelectedItemChanged;
            this.DoubleBuffered = true;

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
        /// The Resize hook caches item widths, and the ControlAdded and ControlRemoved hooks keep
        /// _controlItems and the layout up to date. AutoScroll lets the control scroll when the
        /// items are taller than the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PlayListView";
            this.Size = new System.Drawing.Size(537, 286);
            this.Load += new System.EventHandler(this.PlayListView_Load);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.PlayListView_ControlAdded);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.PlayListView_ControlRemoved);
            this.Resize += new System.EventHandler(this.PlayListView_Resize);
            this.ResumeLayout(false);
        }
        
        #region 背景图片

        /// <summary>
        /// lisitem的背景图片
        /// </summary>
        public Bitmap ListItemsBackImage { get; set; }
        /// <summary>
        /// listItem 音频信息小按钮图片
        /// </summary>
        public Bitmap ListItemsAudioStreamImage { get; set; }

        /// <summary>
        /// listItem 输出文件名标签背景图片
        /// </summary>
        public Bitmap ListItemsOutNameImage { get; set; }
        /// <summary>
        /// listItem 视频格式时长标签背景图片
        /// </summary>
        public Bitmap ListItemsFileTimeImage { get; set; }
        /// <summary>
        /// listItem 视频格式尺寸标签背景图片
        /// </summary>
        public Bitmap ListItemsViewSizeImage { get; set; }
        /// <summary>
        /// listItem 音频信息小框背景图片
        /// </summary>
        public Bitmap ListItemsAudioInfoImage { get; set; }
        /// <summary>
        /// listItem 视频字幕信息小框图片
        /// </summary>
        public Bitmap ListItemsSubTitleImage { get; set; }
        /// <summary>
        /// listItem 操作按钮背景图片
        /// </summary>
        public Bitmap ListItemsOperationPanelBackImage { get; set; }
        /// <summary>
        /// listItem 音频信息大按钮背景图片
        /// </summary>
        public BtnBmp ListItemsAudioStreamBtnImage { get; set; }
        /// <summary>
        /// listItem 上移按钮图片
        /// </summary>
        public BtnBmp ListItemsMoveUpBtnImage { get; set; }
        /// <summary>
        /// listItem 下移按钮图片
        /// </summary>
        public BtnBmp ListItemsMoveDownBtnImage { get; set; }
        /// <summary>
        /// listItem 删除按钮图片
        /// </summary>
        public BtnBmp ListItemsDeleteBtnImage { get; set; }
        /// <summary>
        /// listItem 停止按钮图片
        /// </summary>
        public BtnBmp ListItemsStopBtnImage { get; set; }
        /// <summary>
        /// listItem 停止按钮图片
        /// </summary>
        public BtnBmp ListItemsStopBtnImageB { get; set; }
        /// <summary>
        /// listItem 视频预览画面背景图片
        /// </summary>
        public static Bitmap ListItemsThumbnailVideo { get; set; }
        /// <summary>
        /// listItem 音频预览画面背景图片
        /// </summary>
        public static Bitmap ListItemsThumbnailAudio { get; set; }
        /// <summary>
        /// listItem 进度条的背景图
        /// </summary>
        public Bitmap ListItemsProgressBackImage { get; set; }
        /// <summary>
        /// listItem 进度条的前景图 
        /// </summary>
        public Bitmap ListItemsProgressForeImage { get; set; }
        /// <summary>
        /// listItem 转换类型鼠标经过时候图片
        /// </summary>
        public Bitmap ListItemsConvertTypeMouseOnImage { get; set; }
        /// <summary>
        /// listItem 转换类型鼠标点击时候图片
        /// </summary>
        public Bitmap ListItemsConvertTypeMouseDownImage { get; set; }
        /// <summary>
        /// listItem 转换类型成功标示图片
        /// </summary>
        public Bitmap ListItemsConvertStateSuccessImage { get; set; }
        /// <summary>
        /// listItem 转换类型失败标示图片
        /// </summary>
        public Bitmap ListItemsConvertStateFailedImage { get; set; }
        /// <summary>
        /// listItem metaData设置按钮图片
        /// </summary>
        public BtnBmp ListItemsMediaDataBtnImage { get; set; }
        /// <summary>
        /// Copied into each item's IsShowMetaBtn when it is added. Items that already exist keep
        /// the value they got.
        /// </summary>
        public bool isShowMetaBtn { get; set; }

        #endregion

        /// <summary>
        /// 列表项之间的行间距。
        /// </summary>
        public int ElementLineSpacing
        {
            get { return _elementLineSpacing; }
            // Setting this does not lay items out again. The new spacing takes effect on the next
            // SortItems or AddItem.
            set { _elementLineSpacing = value; }
        }
        public int ElementColumnSpancing
        {
            get { return _elementColumnSpancing; }
            set
            {
                _elementColumnSpancing = value;
                // Recomputes the cached item widths. Existing items are only resized the next time
                // ChangeWidth runs.
                this.PlayListView_Resize(this, EventArgs.Empty);
            }
        }
        [Bindable(false), Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("当前所有listItem的集合")]
        public List<PlayListItem> ItemsList
        {
            // Returns the live list itself, so an item added here directly gets none of the event
            // wiring that AddItem does.
            get { return _items; }
        }
        public PlayListItem SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Assigning the item that is already selected raises nothing. Assigning null
                // clears the old item's flag and still raises SelectedItemChanged, which
                // ShowSelectedItem then ignores.
                if (!object.ReferenceEquals(_selectedItem, value))
                {
                    if (_selectedItem != null) _selectedItem.Selected = false;
                    _selectedItem = value;
                    if (_selectedItem != null) _selectedItem.Selected = true;
                    if (SelectedItemChanged != null) SelectedItemChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Raised with the changed item as sender, forwarded from that item's
        /// ItemConfigInfo.MediaItemInfoChanged.
        /// </summary>
        [Browsable(true), Description("当有列表项的媒体信息发生改变时")]
        public event EventHandler MediaInfoChanged;

        [Browsable(true), Description("控件选择项发生改变时")]
        public event EventHandler SelectedItemChanged;

        void PlayListView_SelectedItemChanged(object sender, EventArgs e)
        {
            ShowSelectedItem(SelectedItem);
        }

        /// <summary>
        /// Scrolls just enough to bring item fully into view, and does nothing if it is already
        /// visible. Item.Top is measured against the visible area, so a negative Top means the item
        /// sits above it. For example, with scroll 300 and Top -40, the new scroll is 260 and the
        /// item lands at the top edge.
        /// </summary>
        public void ShowSelectedItem(PlayListItem item)
        {
            if (item == null) return;
            int delta = -1;
            if (item.Top < 0)//在上方
                delta = this.VerticalScroll.Value + item.Top;
            else if (item.Top + item.Height >this.Height )//在隐藏线下方
                delta = item.Top + item.Height - this.DisplayRectangle.Top - this.Height;
            else
                return;
            // The target is clamped to the scrollbar range before AutoScrollPosition is set;
            // AutoScrollPosition takes a positive value.
            if (delta > this.VerticalScroll.Maximum)
                delta = this.VerticalScroll.Maximum;
            else if (delta < this.VerticalScroll.Minimum)
                delta = this.VerticalScroll.Minimum;
            this.AutoScrollPosition = new Point(0, delta);
        }

        /// <summary>
        /// Total height of the visible items, with one line spacing counted per item. For example,
        /// three items of height 60 with spacing 2 give 186. ChangeWidth compares this with the
        /// control height to tell whether the scrollbar will show.
        /// </summary>
        private int _itemsHeight
        {
            get
            {
                int i = 0;
                foreach (var control in _controlItems)
                {
                    if (control.Visible)
                        i += ElementLineSpacing + control.Height;//因为下面要加一行空间间距
                }                
                return i;
            }
        }
        /// <summary>
        /// Number of visible entries in _controlItems.
        /// </summary>
        private int _itemsCount
        {
            get
            {
                int i = 0;
                foreach (var control in _controlItems)
                {
                    if (control.Visible)
                        i ++;
                }
                return i;
            }
        }

        /// <summary>
        /// AddItem puts the item into ItemsList before Controls.Add, so the SortItems run here
        /// already places the new item in its slot.
        /// </summary>
        private void PlayListView_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is PlayListItem)
            {
                _controlItems.Add(e.Control);
                if (_controlItems.Count > 0)
                {
                    this.ChangeWidth(_controlItems);
                    this.SortItems();
                }
            }
        }
        private void PlayListView_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is PlayListItem)
            {
                _controlItems.Remove(e.Control);
                // During ClearItems, layout is skipped for each removal, because every item is
                // going away.
                if (_isClear) return;
                if (_controlItems.Count > 0)
                {
                    this.ChangeWidth(_controlItems);
                    this.SortItems();
                }
            }
        }
        /// <summary>
        /// Picks one width for every visible control, depending on whether the items overflow the
        /// control height. For example, with Width 537 and column spacing 2 the width is 516 when
        /// the scrollbar shows and 533 when it does not. It reads the values cached by
        /// PlayListView_Resize.
        /// </summary>
        private void ChangeWidth(List<Control> contrls)
        {
            int width = (_itemsHeight >= this.Height)? _itemsWidth_scrollVisible: _itemsWidth_scrollHide;
            foreach (var control in contrls)
            {
                if (control.Visible && control.Width != width)
                    control.Width = width;
            }
        }
        private int _itemsWidth_scrollVisible;
        private int _itemsWidth_scrollHide;
        private bool _isClear;
        /// <summary>
        /// Only caches the two widths; it does not resize existing items.
        /// </summary>
        private void PlayListView_Resize(object sender, EventArgs e)
        {
            _itemsWidth_scrollVisible = this.Width - ElementColumnSpancing * 2 - _scrollWidth;
            _itemsWidth_scrollHide = this.Width - ElementColumnSpancing*2;
        }

        /// <summary>
        /// Builds a stream index to stream name map and hands it to the item along with the default
        /// stream index. The loop is bounded by both the reported stream count and the array
        /// length, so a count larger than the array does not index past its end.
        /// </summary>
        private void SetItemAudioStreams(PlayListItem listItem)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            for (int i = 0; i < listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioSteamCnt &&
                i < listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioStreamInfo.Length; i++)
            {
                dic.Add(i, listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioStreamInfo[i].m_audioStreamName);
            }
            listItem.SetAudioStreamArr(dic, listItem.ItemConfigInfo.MediaItemInfo.Info.m_defaultAudioStream);            
        }
        /// <summary>
        /// Creates an item for a media file. It wires the item's events, builds a default MediaItem
        /// from mediaInfo, reads tag metadata from the file, then adds the item and selects it.
        /// </summary>
        public void AddItem(int TypeId, string fileName, StructDLL.MediaInfo mediaInfo, string thumbnailImagePath)
        {
            PlayListItem listItem = new PlayListItem();
            listItem.MouseDown += new MouseEventHandler(listItem_Click);
            listItem.DeleteItem += new EventHandler(listItem_DeleteItem);
            listItem.MoveUpItem += new EventHandler(listItem_MoveUpItem);
            listItem.MoveDownItem += new EventHandler(listItem_MoveDownItem);
            listItem.MateButtonClick += new EventHandler(listItem_metaInfoClicks);
            listItem.ConvertStateChanged += new PlayListItem.StateChangeHandler(listItem_ConvertStateChanged);

            int itemsCout = 0;
            foreach (var item in this.ItemsList)
            {
                if (item.Visible)
                    itemsCout ++;
            }
            // A first placement in scrolled coordinates, which the later SortItems replaces. For
            // example, with 2 visible items, height 60, spacing 2 and scroll 0: 2*62 + 2 - 0 =
            // 126.
            int y = itemsCout * (listItem.Height + ElementLineSpacing) + ElementLineSpacing - this.VerticalScroll.Value;
            listItem.Location = new Point(ElementColumnSpancing, y);
            // Uses the scrollbar state as it is now, before this item is counted.
            listItem.Width = (this.VerticalScroll.Visible) ? this.Width - ElementColumnSpancing*2 - _scrollWidth : this.Width - ElementColumnSpancing * 2;

            // The default settings cover the whole duration, no rotation, a crop of the full
            // frame, volume 1.0, no fades, no hardware acceleration and no effect.
            StructDLL.MediaItem mediaItemInfo = new StructDLL.MediaItem();
            mediaItemInfo.FileName = fileName;
            mediaItemInfo.MediaType = StructDLL.ViewoMediaTypes.VIDEO_MEDIA_TYPE_NORMAL;
            mediaItemInfo.Info = mediaInfo;
            mediaItemInfo.MediaEndPos = mediaInfo.m_Duration;
            mediaItemInfo.RotateAngle = StructDLL.RotateAngles.ROTATE_ANGLE_0;
            mediaItemInfo.CropW = mediaInfo.m_Width;
            mediaItemInfo.CropH = mediaInfo.m_Height;
            mediaItemInfo.ViewType = StructDLL.ViewTypes.Original;
            mediaItemInfo.Volume = 1.0f;
            mediaItemInfo.FadeOut_length = 0;
            mediaItemInfo.FadeIn_length = 0;
            mediaItemInfo.Video_FadeIn_len = 0;
            mediaItemInfo.Video_FadeOut_len = 0;
            mediaItemInfo.EnableHwaccel = false;
            // The video is turned off when the file has no video stream.
            mediaItemInfo.VideoDisable = (mediaInfo.m_bVideoStream != 0) ? 0 : 1;
            // Whether audio is on depends on the default audio stream entry, so
            // m_defaultAudioStream must be a valid index into m_AudioStreamInfo.
            mediaItemInfo.AudioDisable = (mediaInfo.m_AudioStreamInfo[mediaInfo.m_defaultAudioStream].m_bAudioStream != 0) ? 0 : 1;
            mediaItemInfo.AudioStreamIndex = mediaInfo.m_defaultAudioStream;
            
            mediaItemInfo.EffectID = StructDLL.Effects.No_Effect;
            // Marshal.SizeOf gives the unmanaged size of mediaItemInfo, recorded in Cbsize.
            mediaItemInfo.Cbsize = System.Runtime.InteropServices.Marshal.SizeOf(mediaItemInfo);
            // The watermark settings are read, changed and assigned back to mediaItemInfo. The
            // default box is a quarter of the crop size and centred. For example, a 1920x1080 crop
            // gives a 480x270 box at (720, 405).
            StructDLL.WatermarkInfo watermarkInfo = mediaItemInfo.WaterMarkInfo;
            watermarkInfo.watermartType = StructDLL.Water_Type.WATERMARK_TYPE_NONE;
            watermarkInfo.water_H = mediaItemInfo.CropH / 4;
            watermarkInfo.water_W = mediaItemInfo.CropW / 4;
            watermarkInfo.water_X = (mediaItemInfo.CropW - watermarkInfo.water_W) / 2;
            watermarkInfo.water_Y = (mediaItemInfo.CropH - watermarkInfo.water_H) / 2;
            watermarkInfo.transparency = 128;
            // The font settings are edited the same way and stored back into watermarkInfo before
            // watermarkInfo goes back into mediaItemInfo.
            StructDLL.TextInfo textInfo = watermarkInfo.fontInfo;
            textInfo.fontColor = (uint)System.Drawing.Color.White.ToArgb();
            textInfo.fontName = "Arial";
            textInfo.fontSize = 72;
            textInfo.fontStyle = StructDLL.FontStyle.FONTSTYLE_NONE;
            watermarkInfo.fontInfo = textInfo;
            mediaItemInfo.WaterMarkInfo = watermarkInfo;
            StructDLL.EffectsArgs effectsArgs = mediaItemInfo.PEffectArgs_3D;
            effectsArgs.arg1 = StructDLL.NoneValue;
            mediaItemInfo.PEffectArgs_3D = effectsArgs;

            listItem.ItemConfigInfo.MediaItemInfo = mediaItemInfo;
            listItem.ItemConfigInfo.ConvertOptionInfo = new StructDLL.ConvertOption();
            StructDLL.MetaData metaInfo = new StructDLL.MetaData();

            StructDLL.MetaDataInfos infos = new StructDLL.MetaDataInfos();
            // A return of 0 with a positive count means there are tags to read. Each entry goes to
            // SetData, which fills one field of metaInfo. Otherwise metaInfo keeps its defaults.
            int ret = VideoPlay.GetMetaDataInfo(out infos, fileName);
            if (ret == 0 && infos.count > 0)
            {
                for (int i = 0; i < infos.count; i++)
                {
                    StructDLL.MetaDataInfo dataInfo = infos.metaDataInfoArr[i];
                    SetData(infos, dataInfo, i, ref metaInfo);
                }
            }
            listItem.ItemConfigInfo.MetaDatInfo = metaInfo;
            SetItemAudioStreams(listItem);
            // The output name defaults to the source file name without its extension.
            listItem.VideoOutName = System.IO.Path.GetFileNameWithoutExtension(fileName);
            listItem.ThumbnailImagePath = thumbnailImagePath;
            listItem.IsShowMetaBtn = isShowMetaBtn;
            listItem.ConverterTypeId = TypeId;
            // The anonymous handler captures listItem so that MediaInfoChanged reports the item
            // itself as sender.
            listItem.ItemConfigInfo.MediaItemInfoChanged += delegate(object senderInfo, EventArgs eInfo)
                {
                    if (MediaInfoChanged != null)
                        MediaInfoChanged(listItem, EventArgs.Empty);
                };
            // The list is updated before Controls.Add so that ControlAdded's SortItems sees the
            // item. Selecting it then scrolls it into view.
            ItemsList.Add(listItem);
            this.Controls.Add(listItem);            
            SelectedItem = listItem;            
            this.Refresh();            
    }
        /// <summary>
        /// Adds an item that already exists. Its media configuration is kept and only its audio
        /// stream list is rebuilt. A negative or out-of-range index appends the item; any other
        /// index inserts it there.
        /// </summary>
        public void AddItem(PlayListItem pli, int index = -1)
        {
            pli.MouseDown += new MouseEventHandler(listItem_Click);
            pli.DeleteItem += new EventHandler(listItem_DeleteItem);
            pli.MoveUpItem += new EventHandler(listItem_MoveUpItem);
            pli.MoveDownItem += new EventHandler(listItem_MoveDownItem);
            pli.ConvertStateChanged += new PlayListItem.StateChangeHandler(listItem_ConvertStateChanged);
            pli.MateButtonClick += new EventHandler(listItem_metaInfoClicks);
            int itemsCout = 0;
            foreach (var item in this.ItemsList)
            {
                if (item.Visible)
                    itemsCout++;
            }
            pli.IsShowMetaBtn = isShowMetaBtn;
            // The same first placement as in the other AddItem, which SortItems from ControlAdded
            // then replaces using the item's list position.
            int y = itemsCout * (pli.Height + ElementLineSpacing) + ElementLineSpacing - this.VerticalScroll.Value;
            pli.Location = new Point(ElementColumnSpancing, y);
            pli.Width = (this.VerticalScroll.Visible) ? this.Width - ElementColumnSpancing * 2 - _scrollWidth : this.Width - ElementColumnSpancing * 2;
            pli.VideoOutName = pli.VideoOutName;
            pli.ItemConfigInfo.MediaItemInfoChanged += delegate(object senderInfo, EventArgs eInfo)
            {
                if (MediaInfoChanged != null)
                    MediaInfoChanged(pli, EventArgs.Empty);
            };
            if (index < 0 || index >= ItemsList.Count) //不在列表中
                ItemsList.Add(pli);
            else
                ItemsList.Insert(index, pli);
            SetItemAudioStreams(pli);

            this.Controls.Add(pli);
            SelectedItem = pli;            
            this.Invalidate(true);
        }

        /// <summary>
        /// Makes name unique among the items' output names, ignoring pli so that an item does not
        /// clash with itself. Each clash with the current candidate appends _i to the base name.
        /// For example, with items named "a" and then "a_1", "a" becomes "a_1" and then "a_2".
        /// </summary>
        public string SetItemName(string name, PlayListItem pli = null)
        {
            int i = 1;
            string newName = name;
            foreach (var item in ItemsList)
            {
                if (item.VideoOutName == newName && item != pli)
                {
                    newName = name + "_" + i;
                    i++;
                }
            }
            return newName;

        }

        /// <summary>
        /// Stores one tag entry into metaInfo according to its key. Trailing NUL characters are
        /// trimmed from each value.
        /// </summary>
        private void SetData(StructDLL.MetaDataInfos info, StructDLL.MetaDataInfo metaDataTypeInfo, int index, ref StructDLL.MetaData metaInfo)
        {
             string path;
            if (metaDataTypeInfo.key == StructDLL.MetadataType.IMAGEPATH)
            {
                // Image paths are decoded with the system default code page.
                path = System.Text.Encoding.Default.GetString(info.metaDataInfoArr[index].value).TrimEnd('\0');
                // The path is kept only if it is not empty and names a file that exists and opens
                // as an image.
                if (path != ""&&System.IO.File.Exists(path.Trim()))
                {
                    // The image is only opened to check it, and closed again so the file is not
                    // kept locked.
                    using (System.Drawing.Image audioIcon = System.Drawing.Image.FromFile(path))
                    {
                        if (audioIcon != null)
                        {
                            metaInfo.ImagePath = path;
                            return;
                        }
                    }
                }

            }
            else
            {
                // Other tag values arrive as UTF-8 and are decoded as such, so characters outside
                // the default code page are kept.
                byte[] bytes = info.metaDataInfoArr[index].value;
                string title = System.Text.Encoding.UTF8.GetString(bytes).TrimEnd('\0');
                if (metaDataTypeInfo.key == StructDLL.MetadataType.TITLE)
                {
                    metaInfo.Title = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.COMMENT)
                {
                    metaInfo.Comment = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.ARIST)
                {
                    metaInfo.Arist = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.GENRE)
                {
                    // A genre of "none" is mapped to the first GenreType entry.
                    metaInfo.Genre = (title == "none") ? StructDLL.GenreType[0] : title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.COMPOSER)
                {
                    metaInfo.Composer = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.ALBUM)
                {
                    metaInfo.Album = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.ALBUM_ARTIST)
                {
                    metaInfo.Album_Artist = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.TRACKNUMBER)
                {
                    metaInfo.TruckNumber = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.DISKNUMBER)
                {
                    metaInfo.DiskNumber = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.GROUPING)
                {
                    metaInfo.Grouping = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.YEAR)
                {
                    metaInfo.Year = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_SHOW_NAME)
                {
                    metaInfo.TV_Show_Name = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_SEASON)
                {
                    metaInfo.TV_Season = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_EPISODE_ID)
                {
                    metaInfo.TV_Episode_ID = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.TV_EPISODE)
                {
                    metaInfo.TV_Episode = title;
                    return;
                }
                if (metaDataTypeInfo.key == StructDLL.MetadataType.DESCRIPTION)
                {
                    metaInfo.Description = title;
                }
            }

        }
        /// <summary>
        /// When an item starts converting, it is scrolled into view without being selected.
        /// </summary>
        private void listItem_ConvertStateChanged(object sender, ConvertStates oldState)
        {
            PlayListItem listItem = sender as PlayListItem;
            if (listItem != null)
            {
                if (listItem.ConvertState == ConvertStates.CONVERTING)
                {
                    this.ShowSelectedItem(listItem);
                }
            }
        }

        private void listItem_DeleteItem(object sender, EventArgs e)
        {
            PlayListItem ctrol = sender as PlayListItem;
            if (ctrol != null)
            {
                DeleteItem(ctrol);
            }
        }
        /// <summary>
        /// Removes pli from any group it belongs to, from ItemsList and from Controls, then selects
        /// the nearest visible item. A group parent that is hidden and whose only child is pli is
        /// deleted first, through a recursive call.
        /// </summary>
        public void DeleteItem(PlayListItem pli)
        {
            if (pli.GroupParentItem != null)
            {
                PlayListItem parentItem = pli.GroupParentItem;
                if (parentItem.GroupSubItems.Count == 1 && !parentItem.Visible)
                {
                    DeleteItem(parentItem);
                }
                else
                {
                    // The timespan is removed at the child's index before the child itself is
                    // removed. Reversing the order would lose that index.
                    parentItem.MediaTimespans.RemoveAt(parentItem.GroupSubItems.IndexOf(pli));
                    parentItem.GroupSubItems.Remove(pli);
                }
            }

            // The index is taken before removal, so afterwards it points at the item that followed
            // pli.
            int tempIndex = ItemsList.IndexOf(pli);

            ItemsList.Remove(pli);
            this.Controls.Remove(pli);

            // This raises SelectedItemChanged even when nothing is selected afterwards.
            SelectedItem = null;
            if (ItemsList.Count > 0)
            {
                int i = tempIndex;
                // tempIndex now points at the item that followed the deleted one. If the deleted
                // item was last, tempIndex equals Count, so the search walks backwards. Otherwise
                // it walks forwards to the nearest visible item, and turns back at the end. With
                // no visible item left, nothing is selected.
                int step = (i == ItemsList.Count) ? -1 : 1;
                // For example, deleting C from [A, B, C] leaves i = 2 = Count. The first pass
                // steps back to 1 and checks B. The loop ends once i drops below 0.
                while (SelectedItem == null && i >= 0)
                {
                    if (i == ItemsList.Count)
                    {
                        i--;
                        step = -1;
                    }
                    if (ItemsList[i].Visible) SelectedItem = ItemsList[i];
                    i += step;
                }
            }
        }

        /// <summary>
        /// Removes every item whose GroupParentItem is pli from both ItemsList and Controls. pli
        /// itself and the current selection are left alone.
        /// </summary>
        public void ClearSubItemsByItem(PlayListItem pli)
        {
            ItemsList.RemoveAll(pliTemp =>
                                    {
                                        if (pliTemp.GroupParentItem == pli)
                                        {
                                            Controls.Remove(pliTemp);
                                            return true;
                                        }
                                        return false;
                                    });
        }

        /// <summary>
        /// The _isClear flag makes ControlRemoved skip layout for each removal. Controls.Clear
        /// removes all child controls. The control is left hidden, so the caller must show it
        /// again.
        /// </summary>
        public void ClearItems()
        {
            _isClear = true;
            Hide();
            SelectedItem = null;
            ItemsList.Clear();
            Controls.Clear();
            _isClear = false;
        }


        public void listItem_Click(object sender, MouseEventArgs e)
        {
            // While a conversion is running, clicks do not change the selection.
            if (VideoConVerterApp.Convercer.ConverterManager.IsConverting)
                return;
            PlayListItem item = sender as PlayListItem;
            if (item != null && !object.ReferenceEquals(SelectedItem, item))
            {
                SelectedItem = item;
            }
        }
        /// <summary>
        /// MoveItems ignores an index outside the list, so moving the last item down does nothing.
        /// </summary>
        private void listItem_MoveDownItem(object sender, EventArgs e)
        {
            PlayListItem pli = sender as PlayListItem;
            this.MoveItems(this.ItemsList.IndexOf(pli) + 1, pli);
        }

        /// <summary>
        /// Moving the first item up gives index -1, which MoveItems ignores.
        /// </summary>
        private void listItem_MoveUpItem(object sender, EventArgs e)
        {
            PlayListItem pli = sender as PlayListItem;
            this.MoveItems(this.ItemsList.IndexOf(pli) - 1, pli);
        }

        /// <summary>
        /// Forwards an item's metadata button click, with that item as sender.
        /// </summary>
        public event metaInfoClicks MetaInfoClicks;
        public delegate void metaInfoClicks(object sender, EventArgs e);
        void listItem_metaInfoClicks(object sender, EventArgs e)
        {
            if (MetaInfoClicks != null)
                MetaInfoClicks(sender, e);
        }

        /// <summary>
        /// Removing the item and then inserting it at its old position plus or minus one swaps it
        /// with its neighbour. For example, moving B down in [A, B, C] gives index 2: [A, C]
        /// becomes [A, C, B]. After re-sorting, the item is selected, which scrolls it into view.
        /// </summary>
        private void MoveItems(int index, PlayListItem pli)//将该列表项移到指定位置
        {
            if (index < this.ItemsList.Count && index > -1)
            {
                this.ItemsList.Remove(pli);
                this.ItemsList.Insert(index, pli);
                this.SortItems();
                pli.IsMouseEntered = pli.IsMouseEntered;
                this.SelectedItem = pli;
            }
        }


        /// <summary>
        /// Places visible items top to bottom in ItemsList order, each one taking its own height
        /// plus the line spacing. Hidden items take no space. Adding DisplayRectangle.Top shifts
        /// the positions by the scroll offset. For example, with scroll 100, height 60 and spacing
        /// 2, the fourth visible item gets 3*62 + 2 - 100 = 88.
        /// </summary>
        public void SortItems(Control control = null)//adding一个控件控件的显示顺序。
        {
            int j = 0;
            for (int i = 0; i < this.ItemsList.Count; i++)
            {
                if (ItemsList[i].Visible)
                {
                    ItemsList[i].Top = j * (ItemsList[i].Height + ElementLineSpacing) + ElementLineSpacing + this.DisplayRectangle.Top;
                    j++;
                }
            }
            return;
        }

        /// <summary>
        /// One bitmap for each button state: normal, pressed, hovered and disabled.
        /// </summary>
        public class BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;
        }
        /// <summary>
        /// Creates the item list only once, so loading again keeps the items already there.
        /// </summary>
        void PlayListView_Load(object sender, EventArgs e)
        {
            if (_items == null)
            {
                _items = new List<PlayListItem>();
            }
        }
    }
}
