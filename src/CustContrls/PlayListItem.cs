/*
 * Shows one row of a conversion playlist as a WinForms user control: thumbnail, output name,
 * duration, output resolution, audio-stream choice, conversion profile button and progress. The
 * constructor reads control bounds from the skin's layout XML, and the parent PlayListView later
 * supplies the skin images when the row is added to it. Setting ConverterTypeId turns the chosen
 * profile's defaults into a ConvertOption stored on ItemConfigInfo; changes there refresh the
 * duration and resolution labels. Setting ConvertState raises ConvertStateChanged, which the row
 * handles itself to swap visible controls and to run a timer that polls ConverterManager for
 * progress; custom window messages can also set the state. Clicking the name label opens an inline
 * editor, and a global low-level mouse hook closes it on an outside click, which commits the new
 * name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using ProFile.Controls;
using static VideoConVerterApp.StructDLL;
using VideoConVerterApp.Convercer;
using System.Drawing.Imaging;
using ProjectInfoManger;
using DRM.MessagePro;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// A row can belong to a group: a parent keeps its members in GroupSubItems and one
    /// VideoTimespan per member in MediaTimespans, at the same index.
    /// </summary>
    [Serializable]
    public class PlayListItem : UserControl
    {
        // Custom message
        private const int MSG_CONVERTER_END = 0x7e9;   //电脑播放器发送的自定义消息
        /// <summary>
        /// Public so that senders can post it to the row's handle; WParam carries a ConvertStates
        /// value cast to int.
        /// </summary>
        public const int MSG_CONVERTER_CHANGE = 0x7ea;
        //Hooks
        private const int WH_MOUSE_LL = 14;

        /// <summary>
        /// Handle of the low-level mouse hook while the name editor is open; 0 means none is
        /// installed, and SetHook treats only positive values as installed.
        /// </summary>
        private int _hMouseHook = 0;
        /// <summary>
        /// Kept in a field so the garbage collector cannot reclaim the delegate while native code
        /// still calls it.
        /// </summary>
        private static FuncDLL.HookProc _mouseHookProcedure;

        /// <summary>
        /// Compared against wParam in MouseHookProc and also sent to this control's own handle so
        /// that clicks on child controls select the row.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_RBUTTONDOWN = 0x204;

        #region 控件声明

        private IContainer components;
        private TextBox OutNameText;
        private PictureBox ThumbnailPic;
        private PictureBox OutNamePic;
        private PictureBox FileTimePic;
        private PictureBox ViewSizePic;
        private DRM.Controls.DRMLabel OutNameLab;
        private DRM.Controls.DRMLabel FileTimeLab;
        private DRM.Controls.DRMLabel ViewSizeLab;
        private PlayProgressBar ConvertProgressBar;
        private XuImageButton MoveUpBtn;
        private XuImageButton MoveDownBtn;
        private XuImageButton DeleteBtn;
        public XuImageButton StopBtn;
        /// <summary>
        /// Icon of the current profile, drawn centred into the three state bitmaps of
        /// ConvertTypeBtn.
        /// </summary>
        private System.Drawing.Image _convertTypeImage;
        private PictureBox MainImage;
        private PictureBox AudioInfoPic;
        private DRM.Controls.DRMLabel AudioInfoLab;
        private PictureBox SubTitlePic;
        private DRM.Controls.DRMLabel SubTitleLab;
        private XuImageButton ConvertTypeBtn;
        private PictureBox ConvertStatePic;
        /// <summary>
        /// Width in pixels of the left and right edges of the row background, read from the layout
        /// XML; GetBackImage copies these edges unscaled and tiles the part between them.
        /// </summary>
        private int _backSideWidth;
        /// <summary>
        /// Counts pointer entries into child controls; a value above zero counts as hovered.
        /// </summary>
        private int _isMouseEntered = 0;
        private string _thumbnailImagePath = string.Empty;
        /// <summary>
        /// Starts at 0, and the setter reacts only to a different value, so assigning 0 to a new
        /// row builds no options.
        /// </summary>
        private int _converterTypeId = 0;
        private bool isCanModidyMetaInfo = false;
        private string _videoName = string.Empty;
        private bool _selected;
        private XuImageButton AudioStreamBtn;
        private ContextMenuStrip cmsAudioStreamSelect;
        private PictureBox AudioStreamPic;
        private DoubleBufferedPanel pan_operation;
        private DRM.Controls.DRMLabel labProgress;

        #endregion 控件声明


        #region 属性、事件

        #region mine

        /// <summary>
        /// Member rows of a group; a member's index here is also its index into the parent's
        /// _mediaTimespans.
        /// </summary>
        private List<PlayListItem> _groupSubItems = new List<PlayListItem>();
        /// <summary>
        /// True by default; GetTotalTime sums the timespans only while this is true.
        /// </summary>
        private bool _isMerge = true;
        private List<VideoTimespan> _mediaTimespans;
        /// <summary>
        /// Null unless this row is a member of a group.
        /// </summary>
        private PlayListItem _groupParentItem;

        /// <summary>
        /// Assigning the list re-runs _itemConfigInfo_Changed so the duration label follows the new
        /// spans; changing the list in place does not.
        /// </summary>
        internal List<VideoTimespan> MediaTimespans
        {
            get { return _mediaTimespans; }
            set
            {
                _mediaTimespans = value;
                _itemConfigInfo_Changed(this, new EventArgs());
            }
        }

        public PlayListItem GroupParentItem
        {
            get { return _groupParentItem; }
            set { _groupParentItem = value; }
        }

        public List<PlayListItem> GroupSubItems
        {
            get { return _groupSubItems; }
            set { _groupSubItems = value; }
        }

        /// <summary>
        /// Also drives Visible, so false hides the row from the list.
        /// </summary>
        public bool IsMerge
        {
            get { return _isMerge; }
            set
            {
                _isMerge = value;
                this.Visible = value;
            }
        }


        public int SplitByTime { get; set; }

        public int SplitByNumber { get; set; }


        #endregion
        /// <summary>
        /// Set by GetOptionsById together with the metadata button's visibility; the DEFAULT state
        /// reads it to show that button again.
        /// </summary>
        public Boolean IsCanModidyMetaInfo
        {
            get
            {
                return isCanModidyMetaInfo;
            }
            set
            {
                isCanModidyMetaInfo = value;
            }
        }

        /// <summary>
        /// Current item mouse entered or not.
        /// </summary>
        public int IsMouseEntered
        {
            get
            {
                return _isMouseEntered;
            }
            // Hover changes the buttons only in DEFAULT; in other states the convert-state handler
            // decides which controls are shown.
            set
            {
                _isMouseEntered = value;
                // Any positive count means the pointer is over the row.
                bool show = _isMouseEntered > 0;
                if (ConvertState == ConvertStates.DEFAULT)
                {
                    DisplayStatusChange(show);
                }
            }
        }

        /// <summary>
        /// Thumbnail image path of the current video.
        /// </summary>
        public string ThumbnailImagePath
        {
            get { return _thumbnailImagePath; }
            // Loads the file, scales it to ThumbnailPic's size and replaces the old image; a
            // missing file leaves the current thumbnail unchanged.
            set
            {
                _thumbnailImagePath = value;

                Bitmap bitmap = null;
                try
                {
                    if (File.Exists(ThumbnailImagePath))
                    {
                        bitmap = new Bitmap(ThumbnailImagePath);
                    }
                }
                catch (Exception exp)
                {
                    // A load failure is reported and the setter goes on with a null bitmap, so
                    // nothing is replaced.
                    MessageBox.Show("Failed to create image.\n" + exp.Message);
                }

                if (bitmap != null)
                {
                    // GetThumbnailImage requires an abort callback; this one returns false, so
                    // scaling is never aborted.
                    Image.GetThumbnailImageAbort cb = new Image.GetThumbnailImageAbort(() => false);
                    Image thumb = bitmap.GetThumbnailImage(ThumbnailPic.Width, ThumbnailPic.Height, cb, IntPtr.Zero);
                    // The previous thumbnail is disposed before the new one takes its place.
                    if (ThumbnailPic.Image != null)
                    {
                        ThumbnailPic.Image.Dispose();
                    }
                    ThumbnailPic.Image = thumb;
                    // The source bitmap is no longer needed once the scaled image exists.
                    bitmap.Dispose();
                }
            }
        }

        /// <summary>
        /// The id if current item in convert type sets.
        /// </summary>
        public int ConverterTypeId
        {
            get { return _converterTypeId; }
            // The id is stored before the options are rebuilt, so after a failed GetOptionsById
            // the id stays changed while the earlier options remain.
            set
            {
                if (value != _converterTypeId)
                {
                    _converterTypeId = value;

                    try
                    {
                        GetOptionsById(_converterTypeId);
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show("Failed to obtain information.\n" + exp.Message);
                    }
                }
            }
        }

        /// <summary>
        /// output video name
        /// </summary>
        public string VideoOutName
        {
            get { return _videoName; }
            set
            {
                _videoName = value;
                OutNameLab.Text = _videoName;
                // Removes one character at a time until the auto-sized label fits in the editor
                // width minus 20; with a 100-pixel editor the label must end up at most 80 pixels
                // wide.
                while (OutNameLab.Width > (OutNameText.Width - 20))
                {
                    OutNameLab.Text = OutNameLab.Text.Substring(0, OutNameLab.Text.Length - 1);
                }
            }
        }

        public string VideoOutFileNameEX { get; set; }

        /// <summary>
        /// Selected or not.
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            // Only a change does anything; when the row sits in a PlayListView, selecting reports
            // a left click at 0,0 to it, and either change redraws the background from the
            // matching half of the skin.
            set
            {
                if (value != _selected)
                {
                    _selected = value;
                    PlayListView par = this.Parent as PlayListView;
                    if (par != null)
                    {
                        if (value)
                        {
                            par.listItem_Click(this, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                        }
                        MainImage.Image = GetBackImage();
                    }
                }
            }
        }

        /// <summary>
        /// 当前项转换状态，默认值为DEFAULT；
        /// </summary>
        private ConvertStates _convertState;
        public ConvertStates ConvertState
        {
            get { return _convertState; }
            // The event fires only when the value changes and carries the previous state; the
            // row's own handler was subscribed in the constructor, so it runs before handlers
            // added later.
            set
            {
                if (value != _convertState)
                {
                    ConvertStates oldState = _convertState;
                    _convertState = value;
                    if (ConvertStateChanged != null)
                    {
                        ConvertStateChanged(this, oldState);
                    }
                }
            }
        }

        /// <summary>
        ///  项的信息
        /// </summary>
        private ItemConfigInfo _itemConfigInfo;
        public ItemConfigInfo ItemConfigInfo
        {
            get { return _itemConfigInfo; }
            set { _itemConfigInfo = value; }
        }

        private Boolean isShowMetaBtn = false;
        /// <summary>
        /// Read by GetOptionsById, so it must be set before ConverterTypeId to affect the metadata
        /// button.
        /// </summary>
        public Boolean IsShowMetaBtn
        {
            get { return isShowMetaBtn; }
            set { isShowMetaBtn = value; }
        }

        #endregion 属性


        #region 事件

        #region 内置事件 ;

        public event EventHandler DeleteItem;
        public event EventHandler MoveUpItem;
        public event EventHandler MoveDownItem;
        /// <summary>
        /// Raised by SetMediaDataBtn_Click.
        /// </summary>
        public event EventHandler MateButtonClick;     //打开meta按钮
        private XuImageButton SetMediaDataBtn;
        /// <summary>
        /// Handlers get the state the row had before the change.
        /// </summary>
        public event StateChangeHandler ConvertStateChanged;

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// One tooltip shared by every row; the first constructor creates it.
        /// </summary>
        private static ToolTip toolTip;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            OutNameText = new TextBox();
            ThumbnailPic = new PictureBox();
            OutNamePic = new PictureBox();
            FileTimePic = new PictureBox();
            ViewSizePic = new PictureBox();
            OutNameLab = new DRM.Controls.DRMLabel();
            FileTimeLab = new DRM.Controls.DRMLabel();
            ViewSizeLab = new DRM.Controls.DRMLabel();
            MainImage = new PictureBox();
            AudioInfoPic = new PictureBox();
            AudioInfoLab = new DRM.Controls.DRMLabel();
            SubTitlePic = new PictureBox();
            SubTitleLab = new DRM.Controls.DRMLabel();
            cmsAudioStreamSelect = new ContextMenuStrip(components);
            AudioStreamPic = new PictureBox();
            pan_operation = new DoubleBufferedPanel();
            ConvertTypeBtn = new XuImageButton();
            ConvertStatePic = new PictureBox();
            MoveDownBtn = new XuImageButton();
            DeleteBtn = new XuImageButton();
            MoveUpBtn = new XuImageButton();
            StopBtn = new XuImageButton();
            AudioStreamBtn = new XuImageButton();
            ConvertProgressBar = new PlayProgressBar();
            labProgress = new DRM.Controls.DRMLabel();
            SetMediaDataBtn = new XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(ThumbnailPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(OutNamePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FileTimePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ViewSizePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AudioInfoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SubTitlePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AudioStreamPic)).BeginInit();
            pan_operation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ConvertStatePic)).BeginInit();
            SuspendLayout();
            // 
            // OutNameText
            // 
            OutNameText.BorderStyle = BorderStyle.None;
            OutNameText.Location = new Point(168, 11);
            OutNameText.Name = "OutNameText";
            OutNameText.Size = new Size(100, 13);
            OutNameText.TabIndex = 0;
            OutNameText.Visible = false;
            OutNameText.TextChanged += new EventHandler(NameText_TextChanged);
            OutNameText.VisibleChanged += new EventHandler(NameText_VisibleChanged);
            // 
            // ThumbnailPic
            // 
            ThumbnailPic.BackColor = Color.Transparent;
            ThumbnailPic.Location = new Point(3, 25);
            ThumbnailPic.Name = "ThumbnailPic";
            ThumbnailPic.Size = new Size(85, 63);
            ThumbnailPic.SizeMode = PictureBoxSizeMode.StretchImage;
            ThumbnailPic.TabIndex = 2;
            ThumbnailPic.TabStop = false;
            // 
            // OutNamePic
            // 
            OutNamePic.BackColor = Color.Transparent;
            OutNamePic.Location = new Point(139, 25);
            OutNamePic.Name = "OutNamePic";
            OutNamePic.Size = new Size(23, 16);
            OutNamePic.SizeMode = PictureBoxSizeMode.AutoSize;
            OutNamePic.TabIndex = 3;
            OutNamePic.TabStop = false;
            // 
            // FileTimePic
            // 
            FileTimePic.BackColor = Color.Transparent;
            FileTimePic.Location = new Point(170, 112);
            FileTimePic.Name = "FileTimePic";
            FileTimePic.Size = new Size(23, 16);
            FileTimePic.SizeMode = PictureBoxSizeMode.AutoSize;
            FileTimePic.TabIndex = 3;
            FileTimePic.TabStop = false;
            // 
            // ViewSizePic
            // 
            ViewSizePic.BackColor = Color.Transparent;
            ViewSizePic.Location = new Point(218, 112);
            ViewSizePic.Name = "ViewSizePic";
            ViewSizePic.Size = new Size(23, 16);
            ViewSizePic.SizeMode = PictureBoxSizeMode.AutoSize;
            ViewSizePic.TabIndex = 3;
            ViewSizePic.TabStop = false;
            // 
            // OutNameLab
            // 
            OutNameLab.AutoSize = true;
            OutNameLab.BackColor = Color.Transparent;
            OutNameLab.Location = new Point(168, 29);
            OutNameLab.Name = "OutNameLab";
            OutNameLab.Size = new Size(35, 13);
            OutNameLab.TabIndex = 4;
            OutNameLab.Text = "label1";
            OutNameLab.MouseDown += new MouseEventHandler(OutNameLab_MouseDown);
            // 
            // FileTimeLab
            // 
            FileTimeLab.AutoSize = true;
            FileTimeLab.BackColor = Color.Transparent;
            FileTimeLab.Location = new Point(195, 112);
            FileTimeLab.Name = "FileTimeLab";
            FileTimeLab.Size = new Size(0, 13);
            FileTimeLab.TabIndex = 4;
            // 
            // ViewSizeLab
            // 
            ViewSizeLab.AutoSize = true;
            ViewSizeLab.BackColor = Color.Transparent;
            ViewSizeLab.Location = new Point(247, 112);
            ViewSizeLab.Name = "ViewSizeLab";
            ViewSizeLab.Size = new Size(68, 13);
            ViewSizeLab.TabIndex = 4;
            ViewSizeLab.Text = "ViewSizeLab";
            // 
            // MainImage
            // 
            MainImage.Location = new Point(21, 5);
            MainImage.Name = "MainImage";
            MainImage.Size = new Size(105, 12);
            MainImage.SizeMode = PictureBoxSizeMode.AutoSize;
            MainImage.TabIndex = 148;
            MainImage.TabStop = false;
            // 
            // AudioInfoPic
            // 
            AudioInfoPic.BackColor = Color.Transparent;
            AudioInfoPic.Location = new Point(308, 25);
            AudioInfoPic.Name = "AudioInfoPic";
            AudioInfoPic.Size = new Size(28, 21);
            AudioInfoPic.SizeMode = PictureBoxSizeMode.AutoSize;
            AudioInfoPic.TabIndex = 149;
            AudioInfoPic.TabStop = false;
            AudioInfoPic.Visible = false;
            // 
            // AudioInfoLab
            // 
            AudioInfoLab.AutoSize = true;
            AudioInfoLab.Location = new Point(348, 29);
            AudioInfoLab.Name = "AudioInfoLab";
            AudioInfoLab.Size = new Size(70, 13);
            AudioInfoLab.TabIndex = 150;
            AudioInfoLab.Text = "AudioInfoLab";
            AudioInfoLab.Visible = false;
            // 
            // SubTitlePic
            // 
            SubTitlePic.BackColor = Color.Transparent;
            SubTitlePic.Location = new Point(324, 106);
            SubTitlePic.Name = "SubTitlePic";
            SubTitlePic.Size = new Size(28, 21);
            SubTitlePic.SizeMode = PictureBoxSizeMode.AutoSize;
            SubTitlePic.TabIndex = 149;
            SubTitlePic.TabStop = false;
            SubTitlePic.Visible = false;
            // 
            // SubTitleLab
            // 
            SubTitleLab.AutoSize = true;
            SubTitleLab.Location = new Point(373, 112);
            SubTitleLab.Name = "SubTitleLab";
            SubTitleLab.Size = new Size(64, 13);
            SubTitleLab.TabIndex = 150;
            SubTitleLab.Text = "SubTitleLab";
            SubTitleLab.Visible = false;
            // 
            // cmsAudioStreamSelect
            // 
            cmsAudioStreamSelect.BackColor = Color.FromArgb(0, 247, 235, 188);
            cmsAudioStreamSelect.Name = "cmsAudioStreamSelect";
            cmsAudioStreamSelect.Size = new Size(61, 4);
            // 
            // AudioStreamPic
            // 
            AudioStreamPic.BackColor = Color.Transparent;
            AudioStreamPic.Location = new Point(139, 106);
            AudioStreamPic.Name = "AudioStreamPic";
            AudioStreamPic.Size = new Size(23, 16);
            AudioStreamPic.SizeMode = PictureBoxSizeMode.AutoSize;
            AudioStreamPic.TabIndex = 3;
            AudioStreamPic.TabStop = false;
            // 
            // pan_operation
            // 
            pan_operation.BackColor = Color.Transparent;
            pan_operation.Controls.Add(ConvertTypeBtn);
            pan_operation.Controls.Add(ConvertStatePic);
            pan_operation.Controls.Add(MoveDownBtn);
            pan_operation.Controls.Add(DeleteBtn);
            pan_operation.Controls.Add(MoveUpBtn);
            pan_operation.Controls.Add(StopBtn);
            pan_operation.Location = new Point(464, 29);
            pan_operation.Name = "pan_operation";
            pan_operation.Size = new Size(230, 100);
            pan_operation.TabIndex = 152;
            // 
            // ConvertTypeBtn
            // 
            ConvertTypeBtn.BackColor = Color.DarkRed;
            ConvertTypeBtn.ButtonBackground = null;
            ConvertTypeBtn.ButtonBackgroundB = null;
            ConvertTypeBtn.ButtonIcon = null;
            ConvertTypeBtn.Caption = "ConvertTypeBtn";
            ConvertTypeBtn.LabHint = true;
            ConvertTypeBtn.Location = new Point(22, 20);
            ConvertTypeBtn.MouDisabled = null;
            ConvertTypeBtn.MouDisabledB = null;
            ConvertTypeBtn.MouMouseDown = null;
            ConvertTypeBtn.MouMouseDownB = null;
            ConvertTypeBtn.MouMouseOn = null;
            ConvertTypeBtn.MouMouseOnB = null;
            ConvertTypeBtn.MouNormal = null;
            ConvertTypeBtn.MouNormalB = null;
            ConvertTypeBtn.Name = "ConvertTypeBtn";
            ConvertTypeBtn.Selected = false;
            ConvertTypeBtn.SelectedImage = null;
            ConvertTypeBtn.SetTip = "";
            ConvertTypeBtn.ShowCaption = false;
            ConvertTypeBtn.ShowIcon = false;
            ConvertTypeBtn.Size = new Size(79, 56);
            ConvertTypeBtn.TabIndex = 147;
            ConvertTypeBtn.TextMove = true;
            // 
            // ConvertStatePic
            // 
            ConvertStatePic.BackColor = Color.Transparent;
            ConvertStatePic.Location = new Point(138, 20);
            ConvertStatePic.Name = "ConvertStatePic";
            ConvertStatePic.Size = new Size(28, 22);
            ConvertStatePic.TabIndex = 151;
            ConvertStatePic.TabStop = false;
            ConvertStatePic.Visible = false;
            // 
            // MoveDownBtn
            // 
            MoveDownBtn.BackColor = Color.Transparent;
            MoveDownBtn.ButtonBackground = null;
            MoveDownBtn.ButtonBackgroundB = null;
            MoveDownBtn.ButtonIcon = null;
            MoveDownBtn.Caption = "Down";
            MoveDownBtn.LabHint = true;
            MoveDownBtn.Location = new Point(171, 39);
            MoveDownBtn.MouDisabled = null;
            MoveDownBtn.MouDisabledB = null;
            MoveDownBtn.MouMouseDown = null;
            MoveDownBtn.MouMouseDownB = null;
            MoveDownBtn.MouMouseOn = null;
            MoveDownBtn.MouMouseOnB = null;
            MoveDownBtn.MouNormal = null;
            MoveDownBtn.MouNormalB = null;
            MoveDownBtn.Name = "MoveDownBtn";
            MoveDownBtn.Selected = false;
            MoveDownBtn.SelectedImage = null;
            MoveDownBtn.SetTip = "";
            MoveDownBtn.ShowCaption = true;
            MoveDownBtn.ShowIcon = false;
            MoveDownBtn.Size = new Size(36, 31);
            MoveDownBtn.TabIndex = 147;
            MoveDownBtn.TextMove = true;
            MoveDownBtn.Visible = false;
            MoveDownBtn.Click += new EventHandler(MoveDownBtn_Click);
            // 
            // DeleteBtn
            // 
            DeleteBtn.BackColor = Color.Transparent;
            DeleteBtn.ButtonBackground = null;
            DeleteBtn.ButtonBackgroundB = null;
            DeleteBtn.ButtonIcon = null;
            DeleteBtn.Caption = "Del";
            DeleteBtn.LabHint = true;
            DeleteBtn.Location = new Point(181, 21);
            DeleteBtn.MouDisabled = null;
            DeleteBtn.MouDisabledB = null;
            DeleteBtn.MouMouseDown = null;
            DeleteBtn.MouMouseDownB = null;
            DeleteBtn.MouMouseOn = null;
            DeleteBtn.MouMouseOnB = null;
            DeleteBtn.MouNormal = null;
            DeleteBtn.MouNormalB = null;
            DeleteBtn.Name = "DeleteBtn";
            DeleteBtn.Selected = false;
            DeleteBtn.SelectedImage = null;
            DeleteBtn.SetTip = "";
            DeleteBtn.ShowCaption = true;
            DeleteBtn.ShowIcon = false;
            DeleteBtn.Size = new Size(26, 21);
            DeleteBtn.TabIndex = 147;
            DeleteBtn.TextMove = true;
            DeleteBtn.Visible = false;
            DeleteBtn.Click += new EventHandler(DeleteBtn_Click);
            // 
            // MoveUpBtn
            // 
            MoveUpBtn.BackColor = Color.Transparent;
            MoveUpBtn.ButtonBackground = null;
            MoveUpBtn.ButtonBackgroundB = null;
            MoveUpBtn.ButtonIcon = null;
            MoveUpBtn.Caption = "Up";
            MoveUpBtn.LabHint = true;
            MoveUpBtn.Location = new Point(123, 48);
            MoveUpBtn.MouDisabled = null;
            MoveUpBtn.MouDisabledB = null;
            MoveUpBtn.MouMouseDown = null;
            MoveUpBtn.MouMouseDownB = null;
            MoveUpBtn.MouMouseOn = null;
            MoveUpBtn.MouMouseOnB = null;
            MoveUpBtn.MouNormal = null;
            MoveUpBtn.MouNormalB = null;
            MoveUpBtn.Name = "MoveUpBtn";
            MoveUpBtn.Selected = false;
            MoveUpBtn.SelectedImage = null;
            MoveUpBtn.SetTip = "";
            MoveUpBtn.ShowCaption = true;
            MoveUpBtn.ShowIcon = false;
            MoveUpBtn.Size = new Size(22, 21);
            MoveUpBtn.TabIndex = 147;
            MoveUpBtn.TextMove = true;
            MoveUpBtn.Visible = false;
            MoveUpBtn.Click += new EventHandler(MoveUpBtn_Click);
            // 
            // StopBtn
            // 
            StopBtn.BackColor = Color.Transparent;
            StopBtn.BtnType = true;
            StopBtn.ButtonBackground = null;
            StopBtn.ButtonBackgroundB = null;
            StopBtn.ButtonIcon = null;
            StopBtn.Caption = "Stop";
            StopBtn.LabHint = true;
            StopBtn.Location = new Point(151, 67);
            StopBtn.MouDisabled = null;
            StopBtn.MouDisabledB = null;
            StopBtn.MouMouseDown = null;
            StopBtn.MouMouseDownB = null;
            StopBtn.MouMouseOn = null;
            StopBtn.MouMouseOnB = null;
            StopBtn.MouNormal = null;
            StopBtn.MouNormalB = null;
            StopBtn.Name = "StopBtn";
            StopBtn.Selected = false;
            StopBtn.SelectedImage = null;
            StopBtn.SetTip = "";
            StopBtn.ShowCaption = true;
            StopBtn.ShowIcon = false;
            StopBtn.Size = new Size(31, 29);
            StopBtn.TabIndex = 147;
            StopBtn.TextMove = true;
            StopBtn.Visible = false;
            StopBtn.Click += new EventHandler(StopBtn_Click);
            // 
            // AudioStreamBtn
            // 
            AudioStreamBtn.BackColor = Color.DarkRed;
            AudioStreamBtn.ButtonBackground = null;
            AudioStreamBtn.ButtonBackgroundB = null;
            AudioStreamBtn.ButtonIcon = null;
            AudioStreamBtn.Caption = "";
            AudioStreamBtn.LabHint = true;
            AudioStreamBtn.Location = new Point(206, 68);
            AudioStreamBtn.MouDisabled = null;
            AudioStreamBtn.MouDisabledB = null;
            AudioStreamBtn.MouMouseDown = null;
            AudioStreamBtn.MouMouseDownB = null;
            AudioStreamBtn.MouMouseOn = null;
            AudioStreamBtn.MouMouseOnB = null;
            AudioStreamBtn.MouNormal = null;
            AudioStreamBtn.MouNormalB = null;
            AudioStreamBtn.Name = "AudioStreamBtn";
            AudioStreamBtn.Selected = false;
            AudioStreamBtn.SelectedImage = null;
            AudioStreamBtn.SetTip = "";
            AudioStreamBtn.ShowCaption = false;
            AudioStreamBtn.ShowIcon = false;
            AudioStreamBtn.Size = new Size(71, 26);
            AudioStreamBtn.TabIndex = 147;
            AudioStreamBtn.TextMove = false;
            AudioStreamBtn.Click += new EventHandler(AudioStreamBtn_Click);
            AudioStreamBtn.MouseDown += new MouseEventHandler(AudioStreamBtn_MouseDown);
            // 
            // ConvertProgressBar
            // 
            ConvertProgressBar.AlwayChangeValue = false;
            ConvertProgressBar.AlwayShowProgressBtn = false;
            ConvertProgressBar.BackColor = Color.Transparent;
            ConvertProgressBar.CanChangeProgressByMouse = false;
            ConvertProgressBar.ElementOffset_X = 7;
            ConvertProgressBar.ForeColor = Color.Transparent;
            ConvertProgressBar.ForeImage = null;
            ConvertProgressBar.Location = new Point(296, 68);
            ConvertProgressBar.MaxValue = 100;
            ConvertProgressBar.Name = "ConvertProgressBar";
            ConvertProgressBar.ProgressBackImage = null;
            ConvertProgressBar.ProgressHeight = 0;
            ConvertProgressBar.ProgressWidth = 86;
            ConvertProgressBar.Size = new Size(100, 15);
            ConvertProgressBar.TabIndex = 6;
            ConvertProgressBar.Value = 0;
            ConvertProgressBar.ValueBtnColor = Color.Transparent;
            ConvertProgressBar.ValueBtnImage = null;
            ConvertProgressBar.ValueBtnRectangle = new Rectangle(0, 0, 15, 15);
            ConvertProgressBar.ValueImageBtnDefault = null;
            ConvertProgressBar.ValueImageBtnDisabled = null;
            ConvertProgressBar.ValueImageBtnDown = null;
            ConvertProgressBar.ValueImageBtnOn = null;
            ConvertProgressBar.Visible = false;
            // 
            // labProgress
            // 
            labProgress.AutoSize = true;
            labProgress.BackColor = Color.Transparent;
            labProgress.Location = new Point(402, 68);
            labProgress.Name = "labProgress";
            labProgress.Size = new Size(21, 13);
            labProgress.TabIndex = 153;
            labProgress.Text = "lab";
            labProgress.Visible = false;

            // 
            // SetMediaDataBtn
            // 
            this.SetMediaDataBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetMediaDataBtn.ButtonBackground = null;
            this.SetMediaDataBtn.ButtonBackgroundB = null;
            this.SetMediaDataBtn.ButtonIcon = null;
            this.SetMediaDataBtn.Caption = "SetMediaDataBtn";
            this.SetMediaDataBtn.LabHint = true;
            this.SetMediaDataBtn.Location = new System.Drawing.Point(87, 87);
            this.SetMediaDataBtn.MouDisabled = null;
            this.SetMediaDataBtn.MouDisabledB = null;
            this.SetMediaDataBtn.MouMouseDown = null;
            this.SetMediaDataBtn.MouMouseDownB = null;
            this.SetMediaDataBtn.MouMouseOn = null;
            this.SetMediaDataBtn.MouMouseOnB = null;
            this.SetMediaDataBtn.MouNormal = null;
            this.SetMediaDataBtn.MouNormalB = null;
            this.SetMediaDataBtn.Name = "SetMediaDataBtn";
            this.SetMediaDataBtn.Selected = false;
            this.SetMediaDataBtn.SelectedImage = null;
            this.SetMediaDataBtn.SetTip = "Edit metadata";
            this.SetMediaDataBtn.ShowCaption = true;
            this.SetMediaDataBtn.ShowIcon = false;
            this.SetMediaDataBtn.Size = new System.Drawing.Size(19, 18);
            this.SetMediaDataBtn.TabIndex = 154;
            this.SetMediaDataBtn.TextMove = false;
            this.SetMediaDataBtn.Visible = false;
            this.SetMediaDataBtn.LocationChanged += new System.EventHandler(this.SetMediaDataBtn_LocationChanged);
            this.SetMediaDataBtn.SizeChanged += new System.EventHandler(this.SetMediaDataBtn_SizeChanged);
            this.SetMediaDataBtn.Click += new System.EventHandler(this.SetMediaDataBtn_Click);
            this.SetMediaDataBtn.ParentChanged += new System.EventHandler(this.SetMediaDataBtn_ParentChanged);
            // 
            // PlayListItem
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labProgress);
            Controls.Add(pan_operation);
            Controls.Add(SetMediaDataBtn);
            Controls.Add(SubTitleLab);
            Controls.Add(AudioInfoLab);
            Controls.Add(SubTitlePic);
            Controls.Add(AudioInfoPic);
            Controls.Add(MainImage);
            Controls.Add(AudioStreamBtn);
            Controls.Add(ConvertProgressBar);
            Controls.Add(ViewSizeLab);
            Controls.Add(FileTimeLab);
            Controls.Add(OutNameLab);
            Controls.Add(ViewSizePic);
            Controls.Add(AudioStreamPic);
            Controls.Add(FileTimePic);
            Controls.Add(OutNamePic);
            Controls.Add(ThumbnailPic);
            Controls.Add(OutNameText);
            DoubleBuffered = true;
            Name = "PlayListItem";
            Size = new Size(707, 195);

            Load += new EventHandler(PlayListItem_Load);
            SizeChanged += new EventHandler(PlayListItem_SizeChanged);
            ParentChanged += new EventHandler(PlayListItem_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(ThumbnailPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(OutNamePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(FileTimePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ViewSizePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AudioInfoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SubTitlePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AudioStreamPic)).EndInit();
            pan_operation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ConvertStatePic)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }


        #endregion

        /// <summary>
        /// InitializeComponent must run first so LoadControlRectangle finds the controls it
        /// positions; loading reads the skin XML, so a missing or broken layout file throws here.
        /// </summary>
        public PlayListItem()
        {
            this.InitializeComponent();
            // Paints in WM_PAINT only and through an off-screen buffer, which limits flicker while
            // the background image is redrawn.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // 加载控件的矩形配置信息，界面布局
            LoadControlRectangle();

            // 初始化
            this._itemConfigInfo = new ItemConfigInfo();
            // Both kinds of change refresh the duration and resolution labels.
            this._itemConfigInfo.ConvertOptionInfoChanged += new EventHandler(_itemConfigInfo_Changed);
            this._itemConfigInfo.MediaItemInfoChanged += new EventHandler(_itemConfigInfo_Changed);
            // An empty list makes GetTotalTime use the media start and end positions.
            _mediaTimespans = new List<VideoTimespan>();

            // The row reacts to its own state changes first, before any outside subscriber.
            ConvertStateChanged += new StateChangeHandler(PlayListItem_ConvertStateChanged);
            ConvertTypeBtn.MouseDown += new MouseEventHandler(ConvertTypeBtn_MouseDown);
            ConvertTypeBtn.MouseClick += new MouseEventHandler(ConvertTypeBtn_MouseClick);
            // Static and created once, so later rows reuse the delays set here.
            if (toolTip == null)
            {
                toolTip = new ToolTip();
                toolTip.AutoPopDelay = 3000;
                toolTip.InitialDelay = 1000;
                toolTip.ReshowDelay = 500;
                toolTip.ShowAlways = true;
            }

        }

        ~PlayListItem()
        {
        }

        /// <summary>
        /// Messages not handled elsewhere reach this override; the two custom ids are turned into
        /// state changes before normal handling goes on.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case PlayListItem.MSG_CONVERTER_END:
                    // An end message moves a converting row to SUCCESS; in any other state it only
                    // stores 2 in ConverterManager.FunctionIdens, the same value ConvertSuccessed
                    // stores.
                    if (ConvertState == ConvertStates.CONVERTING)
                    {
                        ConvertState = ConvertStates.SUCCESS;
                    }
                    else
                    {
                        ConverterManager.FunctionIdens = 2;
                    }
                    break;
                case PlayListItem.MSG_CONVERTER_CHANGE:
                    // WParam is read as an int and cast straight to the enum, so the sender must
                    // use ConvertStates' numeric values.
                    ConvertState = (ConvertStates)(int)m.WParam;
                    break;
            }
            // The base handler still runs for every message, custom ones included.
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// Moves the display controls onto MainImage so their transparent backgrounds show the
        /// painted row background; SetMediaDataBtn goes onto ThumbnailPic, where its
        /// LocationChanged handler pins it to the thumbnail's corner.
        /// </summary>
        private void PlayListItem_Load(object sender, EventArgs e)
        {
            this.MainImage.ImeMode = System.Windows.Forms.ImeMode.Inherit;
            this.OutNamePic.Parent = this.MainImage;
            this.OutNameLab.Parent = this.MainImage;
            this.FileTimePic.Parent = this.MainImage;
            this.FileTimeLab.Parent = this.MainImage;
            this.ViewSizePic.Parent = this.MainImage;
            this.ViewSizeLab.Parent = this.MainImage;
            this.AudioInfoLab.Parent = this.MainImage;
            this.AudioInfoPic.Parent = this.MainImage;
            this.AudioInfoLab.Parent = this.MainImage;
            this.SubTitleLab.Parent = this.MainImage;
            this.labProgress.Parent = this.MainImage;
            this.SubTitlePic.Parent = this.MainImage;
            this.ThumbnailPic.Parent = this.MainImage;
            this.AudioStreamPic.Parent = this.MainImage;
            this.AudioStreamPic.BackColor = System.Drawing.Color.Transparent;
            this.AudioStreamBtn.Parent = this.MainImage;
            this.AudioStreamBtn.BackColor = System.Drawing.Color.Transparent;
            SetMediaDataBtn.Parent = ThumbnailPic;
            this.ConvertTypeBtn.Visible = true;
            this.ConvertTypeBtn.BackColor = System.Drawing.Color.Transparent;
            this.ConvertProgressBar.Parent = this.MainImage;
            this.OutNameText.Parent = this.MainImage;
            this.OutNameText.BringToFront();
            // MainImage spans the row so the background covers the whole width.
            this.MainImage.Width = this.Width;
            this.pan_operation.Parent = this.MainImage;
            this.ConvertProgressBar.BringToFront();
            labProgress.BringToFront();
            this.SetMediaDataBtn.BringToFront();
            // Runs after the reparenting, so the recursive walk reaches the controls that now sit
            // under MainImage.
            this.RegistMouseDownEvent(this);
        }

        /// <summary>
        /// Takes the profile with the given id and sets the extension, format, middle quality,
        /// device, disabled streams, the video fields (only when video is enabled) and the audio
        /// fields from each option's default list entry, then stores the result on ItemConfigInfo
        /// and rebuilds the profile button.
        /// </summary>
        private void GetOptionsById(int _id)
        {
            ProfileInfo pr = ConverterManager.ConvertProFile.GetProfileInfo(_id);
            ConvertOption Options = new ConvertOption();
            // Only the extension is set here; an ExtName of mp4 gives ".mp4".
            Options.outfile = "." + pr.ExtName;
            Options.format = pr.Format;

            Options.video_qp = VideoQuality.Middle;
            int MetaInfoSupport = 0;
            try
            {
                string ext = pr.ExtName;
                VideoPlay.TrimString(ext, Encoding.Unicode.GetByteCount(ext));
                // The extension is copied to an unmanaged ANSI string for the native check and
                // freed right after it.
                IntPtr IExt = Marshal.StringToHGlobalAnsi(ext);
                MetaInfoSupport = FuncDLL.CheckFile(IExt);
                Marshal.FreeHGlobal(IExt);
                // The metadata button shows only when IsShowMetaBtn is set and CheckFile returned
                // 0.
                if (IsShowMetaBtn)
                {
                    if (MetaInfoSupport == 0)
                    {
                        IsCanModidyMetaInfo = this.SetMediaDataBtn.Visible = true;
                    }else
                    {
                        IsCanModidyMetaInfo = this.SetMediaDataBtn.Visible = false;
                    } 
                }
                else
                {
                    // With the button turned off, IsLoadMetaInfo is also cleared, so the SUCCESS
                    // state goes straight to ConvertSuccessed.
                    ItemConfigInfo.IsLoadMetaInfo=IsCanModidyMetaInfo = this.SetMediaDataBtn.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                // On an exception the button is hidden, but IsLoadMetaInfo keeps its earlier
                // value.
                IsCanModidyMetaInfo = this.SetMediaDataBtn.Visible = false;
            }
            // Device and Type apply only when they are plain digit strings.
            if (IsNumber(pr.Device))
            {
                Options.device = Convert.ToInt32(pr.Device);
            }
            if (IsNumber(pr.Type))
            {
                int type = Convert.ToInt32(pr.Type);
                // Type 2 sets audio_disable and type 1 sets video_disable; other values leave both
                // streams on.
                if (type == 2)
                {
                    Options.audio_disable = 1;
                }
                if (type == 1)
                {
                    Options.video_disable = 1;
                }
            }

            TagConfigItem tci;

            #region 视频高级属性，s：分辨率，r：帧频，vcode：编码方式，b:比特率

            if (Options.video_disable == 0) //没有视频，所以不需要求默认解析，帧率，编码方式，比特率等
            {
                tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
                {
                    return temp.name == "s";
                }));
                // defaultValue is an index into ListItems; "2" picks the third entry.
                if (IsNumber(tci.defaultValue))
                {
                    string temp = tci.ListItems[Convert.ToInt32(tci.defaultValue)].StrValue;
                    // The aspect ratio is reset to 1:1 whenever a resolution default exists.
                    Options.aspect_height = 1;
                    Options.aspect_width = 1;

                    // "1280x720" gives Width 1280 and Height 720; "Custom" takes the media's crop
                    // size, and "Smart-Fit" sets 0 x 0, which _itemConfigInfo_Changed treats as no
                    // fixed size.
                    if (temp.Contains("x"))
                    {
                        string[] str = temp.Split('x');
                        Options.Width = Convert.ToInt32(str[0]);
                        Options.Height = Convert.ToInt32(str[1]);
                    }
                    else if (temp == "Custom")
                    {
                        Options.Width = ItemConfigInfo.MediaItemInfo.CropW;
                        Options.Height = ItemConfigInfo.MediaItemInfo.CropH;
                    }
                    else if (temp == "Smart-Fit") { Options.Width = Options.Height = 0; }
                }
                tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
                {
                    return temp.name == "r";
                }));
                if (IsNumber(tci.defaultValue))
                {
                    string temp = tci.ListItems[Convert.ToInt32(tci.defaultValue)].StrValue;
                    // The chosen frame-rate text is kept on ItemConfigInfo as it appears in the
                    // list.
                    ItemConfigInfo.FrameRateSected = temp.Trim();
                    // Rates are stored as frame_den divided by frame_num; 29.97 gives 30000/1001.
                    // The checks run in order and the first match wins.
                    if (temp.Trim().Contains("29.97"))
                    {
                        Options.frame_den = 30000;
                        Options.frame_num = 1001;
                    }
                    else if (temp.Trim().Contains("23.97"))
                    {
                        Options.frame_den = 24000;
                        Options.frame_num = 1001;
                    }
                    else if (temp.Trim().Contains("14.98"))
                    {
                        Options.frame_den = 15000;
                        Options.frame_num = 1001;
                    }
                    else if (temp.Trim().Contains("0.0"))
                    {
                        // Text that contains 0.0 and none of the earlier rates maps to 24000/1001.
                        Options.frame_den = 24000;
                        Options.frame_num = 1001;
                    }
                    else if (temp.Trim().Contains("59.94"))
                    {
                        Options.frame_den = 60000;
                        Options.frame_num = 1001;
                    }
                    else
                    {
                        // Any other text must be a whole number: "25" gives 25/1, while
                        // non-integer text throws, and the ConverterTypeId setter catches and
                        // reports that.
                        Options.frame_den = Convert.ToInt32(temp.Trim());
                        Options.frame_num = 1;
                    }
                }
                tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
                {
                    return temp.name == "vcodec";
                }));
                if (IsNumber(tci.defaultValue))
                {
                    // VCode keeps the list index and vcodec the entry text.
                    ItemConfigInfo.VCode = Convert.ToInt32(tci.defaultValue);
                    Options.vcodec = tci.ListItems[Convert.ToInt32(tci.defaultValue)].StrValue;
                }
                tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
                {
                    return temp.name == "b";
                }));
                if (IsNumber(tci.defaultValue))
                {
                    int index = Convert.ToInt32(tci.defaultValue);
                    // A non-numeric entry leaves video_bitrate unchanged.
                    if (IsNumber(tci.ListItems[index].StrValue))
                    {
                        Options.video_bitrate = Convert.ToInt32(tci.ListItems[index].StrValue);
                    }

                }
            }

            #endregion

            #region 音频高级属性，acodec:音频编码方式，ab：音频比特率，ar：音频采样率，ac：音频声道数

            // The audio fields are filled even when audio_disable was set above.
            tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
            {
                return temp.name == "acodec";
            }));
            if (IsNumber(tci.defaultValue))
            {
                Options.acodec = tci.ListItems[Convert.ToInt32(tci.defaultValue)].StrValue;
            }
            tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
            {
                return temp.name == "ab";
            }));
            if (IsNumber(tci.defaultValue))
            {
                int index = Convert.ToInt32(tci.defaultValue);
                // As with video, only a numeric entry sets the audio bitrate.
                if (IsNumber(tci.ListItems[index].StrValue))
                {
                    Options.audio_bitrate = Convert.ToInt32(tci.ListItems[index].StrValue);
                }
            }
            tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
            {
                return temp.name == "ac";
            }));
            if (IsNumber(tci.defaultValue))
            {
                int index = Convert.ToInt32(tci.defaultValue);
                if (IsNumber(tci.ListItems[index].StrValue))
                {
                    Options.audio_channels = Convert.ToInt32(tci.ListItems[index].StrValue);
                }
            }
            tci = pr.CusConfigList.Find(new Predicate<TagConfigItem>(delegate(TagConfigItem temp)
            {
                return temp.name == "ar";
            }));
            if (IsNumber(tci.defaultValue))
            {
                int index = Convert.ToInt32(tci.defaultValue);
                if (IsNumber(tci.ListItems[index].StrValue))
                {
                    Options.audio_sample_rate = Convert.ToInt32(tci.ListItems[index].StrValue);
                }
            }
            // The sample size is always 16 bits, whatever the profile lists.
            Options.audio_sample_bits = 16;

            #endregion

            // cbSize is set to the marshalled size of the struct for native code that reads it.
            Options.cbSize = Marshal.SizeOf(Options);
            ItemConfigInfo.ConvertOptionInfo = Options;
            // The icon is fetched before the button images are rebuilt, since
            // SetConvertTypeSelectBtnImage draws it.
            _convertTypeImage = ConverterManager.ConvertProFile.GetThumbnails(pr.IconName);
            SetConvertTypeSelectBtnImage();
            this.Invalidate();
        }

        /// <summary>
        /// True only for a non-empty string of ASCII digits, so "-1", "1.5", " 3", null and empty
        /// give false.
        /// </summary>
        private bool IsNumber(string str)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(str))
            {
                result = true;
                foreach (char c in str)
                {
                    if (c < '0' || c > '9')
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Set while _itemConfigInfo_Changed writes a corrected resolution back, so the change
        /// event that write raises returns at once.
        /// </summary>
        private bool isCheckingWH = false;

        /// <summary>
        /// A System.Timers timer fires on a thread-pool thread, so setProgress must marshal to the
        /// UI thread.
        /// </summary>
        private System.Timers.Timer timerConverter;
        private void timerConverter_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.setProgress(VideoConVerterApp.Convercer.ConverterManager.GetConvertProgress(), VideoConVerterApp.Convercer.ConverterManager.GetConvertProgressMax());
        }

        /// <summary>
        /// 设置进度条及百分比
        /// </summary>
        /// <param name="now"></param>
        /// <param name="sum"></param>
        private void setProgress(long now, long sum)
        {
            // Called from the timer thread, the update is reposted to the UI thread without
            // waiting for it.
            if (this.InvokeRequired)
            {
                Action<long, long> act = new Action<long, long>(this.setProgress);
                this.BeginInvoke(act, new object[] { now, sum });
            }
            else
            {
                // The value is held one below MaxValue so the bar shows full only after
                // ConvertSuccessed; with Max 100, a now of 100 becomes 99.
                if (now >= this.ConvertProgressBar.MaxValue)
                {
                    now = this.ConvertProgressBar.MaxValue - 1;
                }
                // The percent uses the clamped value: now 45 of a sum of 180 shows "25%".
                this.labProgress.Text = string.Format("{0}%", now * 100L / sum);
                this.ConvertProgressBar.Value = now;
            }
        }

        /// <summary>
        /// True when any running process with the given name has its main module at exactly that
        /// path, compared case-sensitively.
        /// </summary>
        private bool FindProcess(string processName, string fileName)
        {
            Process[] processesByName = Process.GetProcessesByName(processName);
            foreach (Process process in processesByName)
            {
                if (process.MainModule.FileName.Equals(fileName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries name, then name(1), name(2) and so on in the configured output folder, adding a
        /// trailing backslash to the folder path if it has none.
        /// </summary>
        private string GetFileName(string fileName, string extName)
        {
            string outpath = ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.OutPutPath;
            if (outpath[outpath.Length - 1] != '\\')
            {
                outpath = outpath + '\\';
            }
            int i = 1;
            string temp = outpath + fileName + extName;
            string result = temp;
            while (File.Exists(temp))
            {
                result = temp;
                temp = outpath + fileName + "(" + i + ")" + extName;
                i++;
            }
            return result;
        }

        private string GetUTF8Char(string ResourceString)
        {
            //将输入的字符串转换成Byte数组然后用UTF-8编码，再将转换成以UTF-8编码的内码来输出为真正的中文字符
            string strTempCode = "";
            Encoding utf8 = Encoding.GetEncoding("UTF-8");
            byte[] utf8Bytes = utf8.GetBytes(ResourceString);
            byte[] newBytes = Encoding.Convert(Encoding.Default, utf8, utf8Bytes);
            strTempCode = utf8.GetString(newBytes);
            return strTempCode;
        }

        /// <summary>
        /// While showing, finds the first and last visible rows in the parent so that Up is
        /// disabled on the first and Down on the last; hidden group members are skipped.
        /// </summary>
        public void DisplayStatusChange(Boolean isShow)
        {
            if (isShow)
            {
                PlayListView par = this.Parent as PlayListView;
                if (par != null)
                {
                    PlayListItem first = null;
                    PlayListItem last = null;
                    foreach (PlayListItem item in par.ItemsList)
                    {
                        if (item.Visible && first == null)
                        {
                            first = item;
                        }
                        if (item.Visible)
                        {
                            last = item;
                        }
                    }
                    // With rows A visible, B hidden and C visible, A gets Up disabled and C gets
                    // Down disabled.
                    this.MoveUpBtn.Enabled = (this != first);
                    this.MoveDownBtn.Enabled = (this != last);
                }
            }
            // Visibility is changed only on a real change, and all three buttons are set together.
            if (DeleteBtn.Visible != isShow)
            {
                DeleteBtn.Visible = MoveUpBtn.Visible = MoveDownBtn.Visible = isShow;
                string type = ConverterManager.ConvertProFile.GetProfileInfo(ConverterTypeId).Format;
            }
        }

        /// <summary>
        /// Wires each child so that a press anywhere selects the row; the interactive controls keep
        /// their own clicks and are not entered, but every control gets the hover counting.
        /// </summary>
        private void RegistMouseDownEvent(System.Windows.Forms.Control con)
        {
            foreach (Control c in con.Controls)
            {
                if (c.Name != this.OutNameLab.Name && c.Name != this.StopBtn.Name && c.Name != this.ConvertTypeBtn.Name
                    && c.Name != this.MoveDownBtn.Name && c.Name != this.MoveUpBtn.Name && c.Name != this.DeleteBtn.Name
                    && c.Name != this.AudioStreamBtn.Name && c.Name != this.SetMediaDataBtn.Name)
                {
                    c.MouseDown += (sender, e) =>
                    {
                        // SendMessage delivers the click to the row synchronously, as if the row
                        // itself had been pressed.
                        FuncDLL.SendMessage(this.Handle, WM_LBUTTONDOWN, 1, IntPtr.Zero);
                    };
                    if (c.Controls.Count > 0)
                    {
                        // Nested controls are wired too, so MainImage's reparented children select
                        // the row.
                        this.RegistMouseDownEvent(c);
                    }
                }
                c.MouseEnter += (sender, e) =>
                    {
                        this.IsMouseEntered++;
                    };
                c.MouseLeave += (sender, e) =>
                    {
                        // The leave is handled 50 ms later by a one-shot timer, so moving between
                        // children does not flicker the buttons.
                        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                        t.Tick += (object senderTemp, EventArgs eTemp) =>
                            {
                                System.Windows.Forms.Timer timer1 = senderTemp as System.Windows.Forms.Timer;
                                if (timer1 != null)
                                {
                                    timer1.Stop();
                                    timer1.Dispose();
                                }
                                // Enter and leave can be lost while a button is held, so the count
                                // follows where the pointer is now.
                                bool inside = this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition));
                                // With the pointer still inside, a count of 3 becomes 2 and a
                                // count of 1 stays 1; outside it becomes 0, which hides the
                                // buttons in DEFAULT.
                                this.IsMouseEntered = inside ? Math.Max(this.IsMouseEntered - 1, 1) : 0;
                            };
                        t.Interval = 50;
                        t.Start();
                    };
            }
        }

        /// <summary>
        /// Pins the button to the thumbnail's bottom-right corner, one pixel lower; an 85x63
        /// thumbnail and a 19x17 button give (66, 47). Setting the same location again raises no
        /// further event.
        /// </summary>
        private void SetMediaDataBtn_LocationChanged(object sender, EventArgs e)
        {
            SetMediaDataBtn.Location = new Point(ThumbnailPic.Width - SetMediaDataBtn.Width, ThumbnailPic.Height - SetMediaDataBtn.Height + 1);
        }

        private void SetMediaDataBtn_SizeChanged(object sender, EventArgs e)
        {
            // Any size change is turned back to 19x17, which is also what the corner position
            // above assumes.
            SetMediaDataBtn.Size = new Size(19, 17);
        }

        private void SetMediaDataBtn_Click(object sender, EventArgs e)
        {
            if (MateButtonClick != null)
            {
                MateButtonClick(this, new EventArgs());
            }
        }

        private void SetMediaDataBtn_ParentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Renaming is allowed only in DEFAULT; the row is selected first, then the editor opens
        /// with the current name selected and the hook is set to catch an outside click.
        /// </summary>
        private void OutNameLab_MouseDown(object sender, MouseEventArgs e)
        {
            if (ConvertState == ConvertStates.DEFAULT)
            {
                FuncDLL.SendMessage(this.Handle, WM_LBUTTONDOWN, 1, IntPtr.Zero);
                this.OutNameText.Text = VideoOutName;
                this.OutNameText.Visible = true;
                this.OutNameText.Focus();
                this.OutNameText.SelectAll();
                SetHook();
            }
        }

        /// <summary>
        /// Installs a global low-level mouse hook (no module handle, thread 0); if that fails,
        /// Enter and losing focus close the editor instead.
        /// </summary>
        private void SetHook()
        {
            // A hook still installed (the editor reopened while it is open) is removed first, so
            // its handle is not lost with it still running.
            if (_hMouseHook > 0)
            {
                FuncDLL.UnhookWindowsHookEx(_hMouseHook);
            }
            // Stored in the static field so the delegate stays alive while the hook is installed.
            _mouseHookProcedure = new FuncDLL.HookProc(MouseHookProc);

            _hMouseHook = FuncDLL.SetWindowsHookEx(WH_MOUSE_LL, _mouseHookProcedure, IntPtr.Zero, 0);
            if (_hMouseHook <= 0)
            {
                this.OutNameText.KeyDown += new KeyEventHandler(OutNameText_KeyDown);
                this.OutNameText.Leave += new EventHandler(OutNameText_Leave);
            }
        }

        /// <summary>
        /// Looks for characters Windows forbids in file names; if any is found the whole edit is
        /// undone, not just that character.
        /// </summary>
        private void NameText_TextChanged(object sender, EventArgs e)
        {
            char[] limitchar = new char[] { '\\', '/', ':', '*', '?', '\"', '<', '>', '|' };
            string str = this.OutNameText.Text;
            bool isRight = true;
            for (int i = 0; i < str.Length; i++)
            {
                char talgetchar = str[i];
                foreach (char c in limitchar)
                {
                    if (c.Equals(talgetchar))
                    {
                        string temp = str.Substring(i + 1);
                        str = str.Remove(i) + temp;
                        // Stepping back rechecks the position that the removal shifted into.
                        i--;
                        isRight = false;
                        break;
                    }
                }
            }
            if (!isRight)
            {
                // Resetting the text raises this handler again with the previous name, which has
                // no forbidden characters.
                this.OutNameText.Text = VideoOutName;
                ShowMessage.MsgBox.Show("Information", "Illegal filename.", ShowMessage.PicType.error, MessageBoxButtons.OK, false);
                this.OutNameText.Visible = true;
                this.OutNameText.Focus();
                this.OutNameText.SelectAll();
                // The message box can move focus away, so the editor is shown again and the hook
                // reinstalled.
                this.SetHook();
            }
        }

        /// <summary>
        /// Hiding the editor commits it: a non-blank name replaces VideoOutName, and a blank one
        /// keeps the old name.
        /// </summary>
        private void NameText_VisibleChanged(object sender, EventArgs e)
        {
            if (!OutNameText.Visible)
            {
                try
                {
                    PlayListView listView = this.Parent as PlayListView;
                    if (listView != null)
                    {
                        if (!string.IsNullOrEmpty(OutNameText.Text.Trim()))
                        {
                            VideoOutName = OutNameText.Text;
                            // For a group member, the name is also written into the parent's
                            // timespan at the same index by reading the entry, changing it and
                            // storing it back.
                            if(GroupParentItem!=null)
                            {
                                int index = GroupParentItem.GroupSubItems.IndexOf(this);
                                // Goes through the field directly, so the parent's MediaTimespans
                                // setter and its label refresh do not run.
                                VideoTimespan span = GroupParentItem._mediaTimespans[index];

                                span.OutName = VideoOutName;
                                GroupParentItem._mediaTimespans[index] = span;
                            }
                        }
                    }
                    // Focus moves off the hidden editor onto the row.
                    this.Focus();
                }
                finally
                {
                    //释放我们的钩子 
                    if (_hMouseHook != 0)
                    {
                        FuncDLL.UnhookWindowsHookEx(_hMouseHook);
                        _hMouseHook = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The key/mouse hook procedure.
        /// </summary>
        /// <param name="nCode">HC_ACTION—这个值说明wParam和lParam中的消息是被送到邻近或认定目标并且已经被处理</param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        public int MouseHookProc(int nCode, int wParam, IntPtr lParam)
        {
            // Runs for every mouse event in the session while installed; a left or right press
            // outside the editor's screen rectangle hides it, which commits the name.
            try
            {
                if (nCode >= 0)
                {
                    if (wParam == WM_LBUTTONDOWN || wParam == WM_RBUTTONDOWN)
                    {
                        // For low-level mouse hooks lParam points to the event data, which
                        // includes the screen position of the press.
                        FuncDLL.MouseLLHookStruct hookStruct = (FuncDLL.MouseLLHookStruct)Marshal.PtrToStructure(lParam, typeof(FuncDLL.MouseLLHookStruct));
                        Point MouseCurrPos = new Point(hookStruct.pt.x, hookStruct.pt.y);
                        Rectangle rect = new Rectangle(PointToScreen(OutNameText.Location), OutNameText.Size);
                        if (!rect.Contains(MouseCurrPos) && OutNameText.Visible)
                        {
                            OutNameText.Visible = false;
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                }
                // After a hide, the visibility handler has already unhooked and zeroed the handle,
                // so 0 is returned without passing the event on.
                if (_hMouseHook <= 0 || nCode < 0)
                {
                    return 0;
                }
                //继续传递
                return FuncDLL.CallNextHookEx(_hMouseHook, nCode, wParam, lParam);
            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown, since they would otherwise surface
                // inside the hook callback.
                LogManager.WriteLineError("Failed to hook mouse, error:" + exp.Message + ".");
                return 0;
            }
        }

        private void OutNameText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to MainImage, which fires Leave and closes the editor when no hook
            // is in place.
            if (e.KeyCode == Keys.Enter)
            {
                this.MainImage.Focus();
            }
        }

        private void OutNameText_Leave(object sender, EventArgs e)
        {
            // Applies only to the no-hook case; with a hook, the outside click closes the editor.
            if (this.OutNameText.Visible && _hMouseHook <= 0)
            {
                this.OutNameText.Visible = false;
            }
        }

        private void MoveUpBtn_Click(object sender, EventArgs e)
        {
            if (MoveUpItem != null)
            {
                // The row does not move itself; subscribers reorder the list.
                MoveUpItem(this, new EventArgs());
            }
        }

        private void MoveDownBtn_Click(object sender, EventArgs e)
        {
            if (MoveDownItem != null)
            {
                MoveDownItem(this, new EventArgs());
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (DeleteItem != null)
            {
                // Deletion is left to subscribers.
                DeleteItem(this, new EventArgs());
            }
        }

        /// <summary>
        /// Pressing the profile button also selects the row in the parent list.
        /// </summary>
        private void ConvertTypeBtn_MouseDown(object sender, MouseEventArgs e)
        {
            (Parent as PlayListView).listItem_Click(this, e);
        }

        private void ConvertTypeBtn_MouseClick(object sender, MouseEventArgs e)
        {
            // The picker opens to the right of the button on the left half of the primary screen,
            // and 430 pixels to the left otherwise. With a 1920-wide work area and a 79-wide
            // button, x 500 gives 579 and x 1500 gives 1070.
            Point buttonPoint = this.PointToScreen(ConvertTypeBtn.Location);
            int offsetX = buttonPoint.X < (Screen.PrimaryScreen.WorkingArea.Width / 2) ? ConvertTypeBtn.Width : -430;
            ConverterManager.ConvertProFile.Show(new Point(buttonPoint.X + offsetX, buttonPoint.Y), ConverterTypeId);
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            // BtnState is toggled by the button itself; true sets FORBIDDEN and false sets
            // ALLOWCONVERT.
            if (this.StopBtn.BtnState)
            {
                ConvertState = ConvertStates.FORBIDDEN;
            }
            else
            {
                ConvertState = ConvertStates.ALLOWCONVERT;
            }
        }

        private void AudioStreamBtn_MouseDown(object sender, MouseEventArgs e)
        {
            (Parent as PlayListView).listItem_Click(this, e);
        }

        private void AudioStreamBtn_Click(object sender, EventArgs e)
        {
            Control button = sender as Control;
            // The menu opens under the button and is not reopened while it is already open.
            if (button != null && !cmsAudioStreamSelect.Visible)
            {
                cmsAudioStreamSelect.Show(button, new Point(0, button.Height));
            }
        }

        private void tsmiTemp_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            // Clicking only checks an item, so clicking the checked item cannot leave no item
            // checked.
            if (menuItem != null && !menuItem.Checked)
            {
                menuItem.Checked = true;
            }
        }

        /// <summary>
        /// Tag -1 is the mute entry: it disables audio for a video and is refused, by unchecking it
        /// again, for other files. Any other tag selects that audio stream.
        /// </summary>
        private void tsmiTemp_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null && menuItem.Checked)
            {
                int streamIndex = (int)menuItem.Tag;
                // The media info is read, changed and assigned back as a whole.
                StructDLL.MediaItem mediaItem = ItemConfigInfo.MediaItemInfo;
                if (streamIndex != -1)
                {
                    mediaItem.AudioDisable = 0;
                    mediaItem.AudioStreamIndex = streamIndex;
                }
                else if (VideoPlay.IsVideo(ItemConfigInfo.MediaItemInfo.FileName))
                {
                    mediaItem.AudioDisable = 1;
                }
                else
                {
                    menuItem.Checked = false;
                    return;
                }
                ItemConfigInfo.MediaItemInfo = mediaItem;
                foreach (ToolStripMenuItem other in cmsAudioStreamSelect.Items)
                {
                    // Unchecking the other items raises this handler for them, but with Checked
                    // false they do nothing.
                    if (other != sender)
                    {
                        other.Checked = false;
                    }
                }
                AudioStreamBtn.Caption = menuItem.Text;
            }
        }

        /// <summary>
        /// Does nothing for null or empty input; disabled audio forces the mute entry to be
        /// preselected. Streams {0:"eng", 1:"jpn"} with index 1 add mute, eng and jpn, with jpn
        /// checked.
        /// </summary>
        public void SetAudioStreamArr(Dictionary<int, string> streams, int selectedIndex)
        {
            if (streams == null || streams.Count <= 0)
            {
                return;
            }
            StructDLL.MediaItem mediaItem = ItemConfigInfo.MediaItemInfo;
            if (mediaItem.AudioDisable == 1)
            {
                selectedIndex = -1;
            }
            if (VideoPlay.IsVideo(ItemConfigInfo.MediaItemInfo.FileName))
            {
                // The mute entry comes first and only for video files.
                AddToolStripMenuItem("mute", selectedIndex, -1);
            }
            foreach (int key in streams.Keys)
            {
                AddToolStripMenuItem(streams[key], selectedIndex, key);
            }
        }

        private void AddToolStripMenuItem(string text, int selectedIndex, int item)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(text);
            menuItem.Tag = item;
            menuItem.Click += new EventHandler(tsmiTemp_Click);
            menuItem.CheckedChanged += new EventHandler(tsmiTemp_CheckedChanged);
            // Checked is set after the handlers are attached, so a preselected entry also updates
            // MediaItemInfo and the button caption.
            if (item == selectedIndex)
            {
                menuItem.Checked = true;
            }
            cmsAudioStreamSelect.Items.Add(menuItem);
        }

        /// <summary>
        /// Refreshes the duration label and, when video is enabled, the resolution label; returns
        /// at once while a corrected resolution is being written back.
        /// </summary>
        private void _itemConfigInfo_Changed(object sender, EventArgs e)
        {
            if (isCheckingWH)
            {
                return;
            }
            long totalTime = GetTotalTime();
            FileTimeLab.Text = VideoPlay.FormatTime(totalTime);
            if (ItemConfigInfo.ConvertOptionInfo.video_disable != 1)
            {
                int width = 0;
                int height = 0;
                if (_itemConfigInfo.ConvertOptionInfo.Width != 0 && _itemConfigInfo.ConvertOptionInfo.Height != 0)
                {
                    width = _itemConfigInfo.ConvertOptionInfo.Width;
                    height = _itemConfigInfo.ConvertOptionInfo.Height;
                    // CheckResolution may change the size; only a changed size is written back to
                    // the options, with the guard set.
                    ConverterManager.CheckResolution(ref width, ref height, this);
                    if (width != _itemConfigInfo.ConvertOptionInfo.Width || height != _itemConfigInfo.ConvertOptionInfo.Height)
                    {
                        isCheckingWH = true;
                        ConvertOption option = _itemConfigInfo.ConvertOptionInfo;
                        option.Width = width;
                        option.Height = height;
                        _itemConfigInfo.ConvertOptionInfo = option;
                        isCheckingWH = false;
                    }
                }
                else
                {
                    // Without a fixed size, zeros are passed in and the label shows whatever
                    // CheckResolution returns.
                    ConverterManager.CheckResolution(ref width, ref height, this);
                }
                // Shown as width*height, such as "1280*720".
                ViewSizeLab.Text = width + "*" + height;
                ViewSizeLab.Visible = ViewSizePic.Visible = true;
            }
            else
            {
                ViewSizeLab.Visible = ViewSizePic.Visible = false;
            }
        }

        /// <summary>
        /// For a merged group with spans, adds up each span's length, so [0, 5000] and [8000,
        /// 10000] give 7000; otherwise uses the media end position minus the start position.
        /// </summary>
        public long GetTotalTime()
        {
            long totalTime;
            if (MediaTimespans != null && MediaTimespans.Count > 0 && IsMerge)
            {
                totalTime = 0;
                for (int i = 0; i < MediaTimespans.Count; i++)
                {
                    totalTime += MediaTimespans[i].EndTime - MediaTimespans[i].StartTime;
                }
            }
            else
            {
                totalTime = _itemConfigInfo.MediaItemInfo.MediaEndPos - _itemConfigInfo.MediaItemInfo.MediaStartPos;
            }
            return totalTime;
        }

        /// <summary>
        /// Applies the PlayListView's skin colours and images to every child control; another kind
        /// of parent changes nothing.
        /// </summary>
        private void PlayListItem_ParentChanged(object sender, EventArgs e)
        {
            PlayListView pv = this.Parent as PlayListView;
            if (pv != null)
            {
                toolTip.SetToolTip(ThumbnailPic, VideoOutName);
                this.BackgroundImage = pv.BackgroundImage;
                MainImage.BackColor = Color.Transparent;
                labProgress.ForeColor = OutNameLab.ForeColor = FileTimeLab.ForeColor = ViewSizeLab.ForeColor = pv.ForeColor;
                AudioStreamPic.Image = pv.ListItemsAudioStreamImage;
                OutNamePic.Image = pv.ListItemsOutNameImage;
                FileTimePic.Image = pv.ListItemsFileTimeImage;
                ViewSizePic.Image = pv.ListItemsViewSizeImage;
                AudioInfoPic.Image = pv.ListItemsAudioInfoImage;
                SubTitlePic.Image = pv.ListItemsSubTitleImage;
                ConvertProgressBar.ProgressBackImage = pv.ListItemsProgressBackImage;
                ConvertProgressBar.ForeImage = pv.ListItemsProgressForeImage;
                AudioStreamBtn.MouNormal = pv.ListItemsAudioStreamBtnImage.Normal;
                AudioStreamBtn.MouMouseOn = pv.ListItemsAudioStreamBtnImage.MouseOn;
                AudioStreamBtn.MouMouseDown = pv.ListItemsAudioStreamBtnImage.MouseDown;
                AudioStreamBtn.MouDisabled = pv.ListItemsAudioStreamBtnImage.Disabled;
                AudioStreamBtn.ShowCaption = true;
                MoveDownBtn.MouNormal = pv.ListItemsMoveDownBtnImage.Normal;
                MoveDownBtn.MouMouseOn = pv.ListItemsMoveDownBtnImage.MouseOn;
                MoveDownBtn.MouMouseDown = pv.ListItemsMoveDownBtnImage.MouseDown;
                MoveDownBtn.MouDisabled = pv.ListItemsMoveDownBtnImage.Disabled;
                MoveDownBtn.ShowCaption = false;
                MoveUpBtn.MouNormal = pv.ListItemsMoveUpBtnImage.Normal;
                MoveUpBtn.MouMouseOn = pv.ListItemsMoveUpBtnImage.MouseOn;
                MoveUpBtn.MouMouseDown = pv.ListItemsMoveUpBtnImage.MouseDown;
                MoveUpBtn.MouDisabled = pv.ListItemsMoveUpBtnImage.Disabled;
                MoveUpBtn.ShowCaption = false;
                DeleteBtn.MouNormal = pv.ListItemsDeleteBtnImage.Normal;
                DeleteBtn.MouMouseOn = pv.ListItemsDeleteBtnImage.MouseOn;
                DeleteBtn.MouMouseDown = pv.ListItemsDeleteBtnImage.MouseDown;
                DeleteBtn.MouDisabled = pv.ListItemsDeleteBtnImage.Disabled;
                DeleteBtn.ShowCaption = false;
                SetMediaDataBtn.MouNormal = pv.ListItemsMediaDataBtnImage.Normal;
                SetMediaDataBtn.MouMouseOn = pv.ListItemsMediaDataBtnImage.MouseOn;
                SetMediaDataBtn.MouMouseDown = pv.ListItemsMediaDataBtnImage.MouseDown;
                SetMediaDataBtn.MouDisabled = pv.ListItemsMediaDataBtnImage.Disabled;
                SetMediaDataBtn.ShowCaption = false;
                StopBtn.MouNormal = pv.ListItemsStopBtnImage.Normal;
                StopBtn.MouMouseOn = pv.ListItemsStopBtnImage.MouseOn;
                StopBtn.MouMouseDown = pv.ListItemsStopBtnImage.MouseDown;
                StopBtn.MouDisabled = pv.ListItemsStopBtnImage.Disabled;
                StopBtn.MouNormalB = pv.ListItemsStopBtnImageB.Normal;
                StopBtn.MouMouseOnB = pv.ListItemsStopBtnImageB.MouseOn;
                StopBtn.MouMouseDownB = pv.ListItemsStopBtnImageB.MouseDown;
                StopBtn.MouDisabledB = pv.ListItemsStopBtnImageB.Disabled;
                StopBtn.ShowCaption = false;
                // A row without a loaded thumbnail gets the generic video or audio picture.
                if (ThumbnailPic.Image == null)
                {
                    ThumbnailPic.Image = VideoPlay.IsVideo(ItemConfigInfo.MediaItemInfo.FileName) ? PlayListView.ListItemsThumbnailVideo : PlayListView.ListItemsThumbnailAudio;
                }
                // Rebuilt here because the hover and pressed backgrounds come from the parent.
                SetConvertTypeSelectBtnImage();
                // The current gap is captured so ConvertTypeBtn keeps the same distance from
                // DeleteBtn whenever DeleteBtn moves later.
                int tempOffset = DeleteBtn.Left - ConvertTypeBtn.Left;
                DeleteBtn.LocationChanged += (sender1, e1) =>
                {
                    ConvertTypeBtn.Left = DeleteBtn.Left - tempOffset;
                };
            }
        }

        private void SetConvertTypeSelectBtnImage()
        {
            // Does nothing until a profile icon has been loaded.
            if (_convertTypeImage == null)
            {
                return;
            }
            // The images built for the previous profile are released.
            if (ConvertTypeBtn.MouNormal != null)
            {
                ConvertTypeBtn.MouNormal.Dispose();
                ConvertTypeBtn.MouMouseOn.Dispose();
                ConvertTypeBtn.MouMouseDown.Dispose();
            }
            Bitmap normalImage = new Bitmap(ConvertTypeBtn.Width, ConvertTypeBtn.Height);
            Bitmap mouseOnImage = new Bitmap(ConvertTypeBtn.Width, ConvertTypeBtn.Height);
            Bitmap mouseDownImage = new Bitmap(ConvertTypeBtn.Width, ConvertTypeBtn.Height);
            Graphics normalGraphics = Graphics.FromImage(normalImage);
            // Centres the icon: a 79x56 button and a 48x48 icon give (15, 4).
            normalGraphics.DrawImage(_convertTypeImage, (normalImage.Width - _convertTypeImage.Width) / 2, (normalImage.Height - _convertTypeImage.Height) / 2);
            ConvertTypeBtn.MouNormal = normalImage;
            Graphics mouseOnGraphics = Graphics.FromImage(mouseOnImage);
            Graphics mouseDownGraphics = Graphics.FromImage(mouseDownImage);
            PlayListView pv = this.Parent as PlayListView;
            // The hover and pressed backgrounds are drawn only when the parent supplies both.
            if (pv != null && pv.ListItemsConvertTypeMouseDownImage != null && pv.ListItemsConvertTypeMouseOnImage != null)
            {
                mouseOnGraphics.DrawImage(pv.ListItemsConvertTypeMouseOnImage, 0, 0);
                mouseDownGraphics.DrawImage(pv.ListItemsConvertTypeMouseDownImage, 0, 0);
            }
            mouseOnGraphics.DrawImage(_convertTypeImage, (mouseOnImage.Width - _convertTypeImage.Width) / 2, (mouseOnImage.Height - _convertTypeImage.Height) / 2);
            // The pressed icon sits one pixel right and one pixel down, at (16, 5) in the example
            // above.
            mouseDownGraphics.DrawImage(_convertTypeImage, (mouseDownImage.Width - _convertTypeImage.Width) / 2 + 1, (mouseDownImage.Height - _convertTypeImage.Height) / 2 + 1);
            ConvertTypeBtn.MouMouseOn = mouseOnImage;
            ConvertTypeBtn.MouMouseDown = mouseDownImage;
            // Only the Graphics objects are released; the bitmaps now belong to the button.
            normalGraphics.Dispose();
            mouseOnGraphics.Dispose();
            mouseDownGraphics.Dispose();
        }

        /// <summary>
        /// 装载新配置信息
        /// </summary>
        public void LoadControlRectangle()
        {

            // The layout file is looked up under the startup folder in skins, then the configured
            // skin name, then PlayListItemLayout.xml.
            string path = Application.StartupPath + "\\skins\\" + ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SkinStr + "\\" + "PlayListItemLayout.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // Only Item children of the root Rect element are read; each sets the row height and
            // edge width, and its children give Id, Left, Top, Width and Height for one control.
            XmlNode root = doc.SelectSingleNode("Rect");
            XmlNodeList xnls = root.ChildNodes;
            for (int i = 0; i < xnls.Count; i++)
            {
                XmlElement item = (XmlElement)xnls.Item(i);
                switch (item.LocalName)
                {
                    case "Item":
                        // The row and MainImage get the same height; PlayListItem_SizeChanged
                        // keeps them equal afterwards.
                        this.Height = this.MainImage.Height = Convert.ToInt32(item.GetAttribute("Height").ToString());
                        _backSideWidth = Convert.ToInt32(item.GetAttribute("_backSideWidth").ToString());
                        XmlNodeList iitems = xnls.Item(i).ChildNodes;
                        for (int j = 0; j < iitems.Count; j++)
                        {
                            string str = iitems[j].Attributes["Id"].Value;
                            Rectangle rec = new Rectangle(Convert.ToInt32(iitems[j].Attributes["Left"].Value),
                                Convert.ToInt32(iitems[j].Attributes["Top"].Value),
                                Convert.ToInt32(iitems[j].Attributes["Width"].Value),
                                Convert.ToInt32(iitems[j].Attributes["Height"].Value));
                            Control con = null;
                            switch (str)
                            {
                                case "ThumbnailPic": con = ThumbnailPic; break;
                                case "OutNamePic": con = OutNamePic; break;
                                case "OutNameLab": con = OutNameLab; break;
                                case "FileTimePic": con = FileTimePic; break;
                                case "FileTimeLab": con = FileTimeLab; break;
                                case "ViewSizePic": con = ViewSizePic; break;
                                case "ViewSizeLab": con = ViewSizeLab; break;
                                case "ConvertTypeBtn": con = ConvertTypeBtn; break;
                                case "StopBtn": con = StopBtn; break;
                                case "MoveUpBtn": con = MoveUpBtn; break;
                                case "MoveDownBtn": con = MoveDownBtn; break;
                                case "DeleteBtn": con = DeleteBtn; break;
                                case "ConvertProgressBar": con = ConvertProgressBar; break;
                                case "MainImage": con = MainImage; break;
                                case "SubTitleLab": con = SubTitleLab; break;
                                case "SubTitlePic": con = SubTitlePic; break;
                                case "AudioInfoLab": con = AudioInfoLab; break;
                                case "AudioInfoPic": con = AudioInfoPic; break;
                                case "OutNameText": con = OutNameText; break;
                                case "ConvertStatePic": con = ConvertStatePic; break;
                                case "AudioStreamBtn": con = this.AudioStreamBtn; break;
                                case "AudioStreamPic": con = this.AudioStreamPic; break;
                                case "pan_operation": con = this.pan_operation; break;
                                case "labProgress": con = labProgress; break;
                                case "SetMediaDataBtn": con = SetMediaDataBtn; break;
                            }
                            // Ids that match no control are ignored, while a missing attribute
                            // throws.
                            if (con != null)
                            {
                                con.Size = new Size(rec.Width, rec.Height);
                                con.Location = new Point(rec.X, rec.Y);
                                if (con == pan_operation)
                                {
                                    // The operation panel is always aligned to the right edge,
                                    // whatever Left the file gives.
                                    this.pan_operation.Left = this.Width - pan_operation.Width;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the row background from the skin, whose top half is the normal look and bottom
        /// half the selected look; returns null if the parent or either image is missing.
        /// </summary>
        private Image GetBackImage()
        {
            PlayListView pv = this.Parent as PlayListView;
            if (pv == null || pv.ListItemsBackImage == null || pv.ListItemsOperationPanelBackImage == null)
            {
                return null;
            }
            Bitmap resultBitmap = new Bitmap(this.Width, this.Height);
            Graphics resultGraphics = Graphics.FromImage(resultBitmap);
            // The edges keep their width and the centre stretches: a 707-wide row with 10-pixel
            // edges gives left 0 to 9, right 697 to 706 and a centre 687 pixels wide.
            Rectangle recLeft = new Rectangle(0, 0, this._backSideWidth, this.Height);
            Rectangle recRight = new Rectangle(this.Width - this._backSideWidth, 0, this._backSideWidth, this.Height);
            Rectangle recCenter = new Rectangle(recLeft.Width, 0, this.Width - recLeft.Width - recRight.Width, this.Height);
            Bitmap tempBitmapLeft = new Bitmap(pv.ListItemsBackImage.Width, pv.ListItemsBackImage.Height / 2);
            Graphics tempGraphics = Graphics.FromImage(tempBitmapLeft);
            Bitmap tempBitmapLeft2 = new Bitmap(pv.ListItemsOperationPanelBackImage.Width, pv.ListItemsOperationPanelBackImage.Height / 2);
            Graphics tempGraphics2 = Graphics.FromImage(tempBitmapLeft2);
            if (!Selected)
            {
                tempGraphics.DrawImage(pv.ListItemsBackImage, new Rectangle(0, 0, tempBitmapLeft.Width, tempBitmapLeft.Height), 0, 0, pv.ListItemsBackImage.Width, pv.ListItemsBackImage.Height / 2, GraphicsUnit.Pixel);
                tempGraphics2.DrawImage(pv.ListItemsOperationPanelBackImage, new Rectangle(0, 0, tempBitmapLeft2.Width, tempBitmapLeft2.Height), 0, 0, pv.ListItemsOperationPanelBackImage.Width, pv.ListItemsOperationPanelBackImage.Height / 2, GraphicsUnit.Pixel);
            }
            else
            {
                tempGraphics.DrawImage(pv.ListItemsBackImage, new Rectangle(0, 0, tempBitmapLeft.Width, tempBitmapLeft.Height), 0, pv.ListItemsBackImage.Height / 2, pv.ListItemsBackImage.Width, pv.ListItemsBackImage.Height / 2, GraphicsUnit.Pixel);
                tempGraphics2.DrawImage(pv.ListItemsOperationPanelBackImage, new Rectangle(0, 0, tempBitmapLeft2.Width, tempBitmapLeft2.Height), 0, pv.ListItemsOperationPanelBackImage.Height / 2, pv.ListItemsOperationPanelBackImage.Width, pv.ListItemsOperationPanelBackImage.Height / 2, GraphicsUnit.Pixel);
            }
            resultGraphics.DrawImage(tempBitmapLeft, recLeft, 0, 0, this._backSideWidth, this.Height, GraphicsUnit.Pixel);
            Bitmap centerBitmap = new Bitmap(1, this.Height);
            Graphics centerGraphics = Graphics.FromImage(centerBitmap);
            // A one-pixel column taken just past the left edge is tiled across the centre.
            centerGraphics.DrawImage(tempBitmapLeft, new Rectangle(0, 0, centerBitmap.Width, centerBitmap.Height), this._backSideWidth + 1, 0, 1, this.Height, GraphicsUnit.Pixel);
            TextureBrush tb = new TextureBrush(centerBitmap);
            resultGraphics.FillRectangle(tb, recCenter);
            resultGraphics.DrawImage(tempBitmapLeft, recRight, tempBitmapLeft.Width - this._backSideWidth, 0, this._backSideWidth, this.Height, GraphicsUnit.Pixel);
            // The operation panel's background is drawn only while no conversion is running.
            if (!ConverterManager.IsConverting)
            {
                resultGraphics.DrawImage(tempBitmapLeft2, new Rectangle(this.Width - tempBitmapLeft2.Width, 0, tempBitmapLeft2.Width, this.Height), 0, 0, tempBitmapLeft2.Width, this.Height, GraphicsUnit.Pixel);
            }
            tempGraphics.Dispose();
            tempBitmapLeft.Dispose();
            tempGraphics2.Dispose();
            tempBitmapLeft2.Dispose();
            tb.Dispose();
            centerGraphics.Dispose();
            centerBitmap.Dispose();
            resultGraphics.Dispose();
            return resultBitmap;
        }

        private void PlayListItem_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the row as tall as MainImage, rebuilds the background for the new width and
            // moves the panel back to the right edge.
            this.Height = this.MainImage.Height;
            this.MainImage.Image = GetBackImage();
            this.pan_operation.Left = this.Width - pan_operation.Width;
        }

        public delegate void StateChangeHandler(object sender, ConvertStates oldState);

        /// <summary>
        /// Switches the visible controls for each state; oldState separates a first ALLOWCONVERT
        /// from a return to it after converting, and marks FORBIDDEN as a stop during conversion.
        /// </summary>
        private void PlayListItem_ConvertStateChanged(object sender, ConvertStates oldState)
        {
            Thread thread;
            switch (ConvertState)
            {
                case ConvertStates.DEFAULT:
                    // The metadata button returns only if the current profile allows editing.
                    if (this.IsCanModidyMetaInfo)
                    {
                        SetMediaDataBtn.Visible = true;
                    }
                    FileTimePic.Visible = true;
                    // The resolution shows only when video is enabled.
                    ViewSizeLab.Visible = ViewSizePic.Visible = !(ItemConfigInfo.ConvertOptionInfo.video_disable == 1);
                    FileTimeLab.Visible = true;
                    ConvertTypeBtn.Visible = true;
                    AudioStreamPic.Visible = AudioStreamBtn.Visible = true;
                    StopBtn.Visible = false;
                    StopBtn.BtnState = false;
                    ConvertProgressBar.Visible = false;
                    labProgress.Visible = false;
                    ConvertStatePic.Visible = false;
                    if (timerConverter != null)
                    {
                        timerConverter.Stop();
                    }
                    MainImage.Image = GetBackImage();
                    break;
                case ConvertStates.ALLOWCONVERT:
                    // The info controls are swapped for the stop button and progress bar only on
                    // entry from a state other than CONVERTING; the bar is reset in both cases.
                    if (oldState != ConvertStates.CONVERTING)
                    {
                        AudioStreamPic.Visible = AudioStreamBtn.Visible = FileTimePic.Visible = ViewSizePic.Visible = SubTitlePic.Visible = FileTimeLab.Visible = ViewSizeLab.Visible = SubTitleLab.Visible = ConvertTypeBtn.Visible = false;
                        StopBtn.Visible = true;
                        SetMediaDataBtn.Visible = false;
                        ConvertProgressBar.Visible = true;
                        DisplayStatusChange(false);
                        MainImage.Image = GetBackImage();
                    }
                    ConvertProgressBar.Value = 0L;
                    labProgress.Visible = false;
                    break;
                case ConvertStates.FORBIDDEN:
                    // Stopping a running conversion stores 0 in FunctionIdens and stops polling;
                    // from other states only the percent label is hidden.
                    if (oldState == ConvertStates.CONVERTING)
                    {
                        VideoConVerterApp.Convercer.ConverterManager.FunctionIdens = 0;
                        if (timerConverter != null)
                        {
                            timerConverter.Stop();
                        }
                    }
                    labProgress.Visible = false;
                    break;
                case ConvertStates.CONVERTING:
                    SetMediaDataBtn.Visible = false;
                    labProgress.Text = "0%";
                    labProgress.Visible = true;

                    // The bar's maximum comes from the converter before polling starts every 1200
                    // ms.
                    ConvertProgressBar.MaxValue = VideoConVerterApp.Convercer.ConverterManager.GetConvertProgressMax();
                    timerConverter = new System.Timers.Timer();
                    timerConverter.Elapsed += new System.Timers.ElapsedEventHandler(timerConverter_Elapsed);
                    timerConverter.Interval = 1200;
                    timerConverter.Start();
                    break;
                case ConvertStates.SUCCESS:
                    if (ItemConfigInfo.IsLoadMetaInfo)
                    {
                        // The bar stays one step short of full, as setProgress keeps it, while
                        // metadata is written on a separate thread that is given this row.
                        ConvertProgressBar.Value = ConvertProgressBar.MaxValue - 1;
                        thread = new Thread(new ParameterizedThreadStart(VideoConVerterApp.Convercer.ConverterManager.EditMediaMetaInfo));
                        thread.Start(this);
                    }
                    else
                    {
                        ConvertSuccessed();
                    }
                    break;
                case ConvertStates.FAILED:
                    // The progress bar stays visible with its last value, and the failure icon is
                    // shown only if the skin has one.
                    StopBtn.Visible = false; 
                    if (timerConverter != null)
                    {
                        timerConverter.Stop();
                    }
                    PlayListView pv = this.Parent as PlayListView;
                    if (pv != null && pv.ListItemsConvertStateFailedImage != null)
                    {
                        ConvertStatePic.Image = pv.ListItemsConvertStateFailedImage;
                        ConvertStatePic.Visible = true;
                    }
                    labProgress.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Fills the bar, stops polling, shows the success icon when the skin has one and stores 2
        /// in FunctionIdens.
        /// </summary>
        public void ConvertSuccessed()
        {
            ConvertProgressBar.Value = ConvertProgressBar.MaxValue;
            StopBtn.Visible = false;
            if (timerConverter != null)
            {
                timerConverter.Stop();
            }
            PlayListView pv = this.Parent as PlayListView;
            if (pv != null && pv.ListItemsConvertStateSuccessImage != null)
            {
                ConvertStatePic.Image = pv.ListItemsConvertStateSuccessImage;
                ConvertStatePic.Visible = true;
            }
            labProgress.Visible = false;
            ConverterManager.FunctionIdens = 2;
        }
    }
}
