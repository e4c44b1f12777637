/*
 * Shows a borderless, skinned modal dialog for previewing and editing each visible playlist item's
 * crop and view type, colour effects and rotation, 3D effect and depth, volume and audio fades,
 * video fade transitions and watermark. ShowDialog copies each visible item's MediaItemInfo and
 * WatermarkSelect into the parallel lists _itemOptions and _itemWaterSelect. Every editor changes
 * only the entry at ImgPreList.SelectedIndex, through SaveConfigTemp or SaveTransitionTemp, which
 * also push the change to the shared VideoPlay.VideoPlayer while it is playing or paused. The
 * player reports crop and watermark edits made on the preview as window messages, which DefWndProc
 * merges into the same working copies. Only OkBtn_Click writes those copies back to the playlist
 * items. Use ShowDialog(items) rather than the base overload, because the Load handler reads
 * _items[0].
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using VideoConVerterApp.CustContrls;
using ProjectInfoManger;

namespace VideoConVerterApp
{
	public class AdjustmentForm : Form
	{
		#region Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox MainImage;
		private DRM.Controls.DRMLabel TitleLab;
		private XuImageButton ExitBtn;
		private XuImageButton OkBtn;
		private XuImageButton MinBtn;
		private XuImageButton PlayBtn;
		private XuImageButton StopBtn;
		private XuImageButton ClockwiseVideoBtn;
		private XuImageButton HorizontalVideoBtn;
		private XuImageButton VerticalVideoBtn;
		private XuImageButton TabCropBtn;
		private XuImageButton TabEffectBtn;
		private System.Windows.Forms.Panel TabCropPanel;
		private System.Windows.Forms.Panel TabEffectPanel;
		private XuImageButton CropResetBtn;
		private XuImageButton EffectResetBtn;
		private DRM.Controls.DRMLabel ZoomLab;
		private DRM.Controls.DRMLabel BottomLab;
		private DRM.Controls.DRMLabel TopLab;
		private DRM.Controls.DRMLabel RightLab;
		private DRM.Controls.DRMLabel LeftLab;
		private System.Windows.Forms.NumericUpDown BottomNum;
		private System.Windows.Forms.NumericUpDown TopNum;
		private System.Windows.Forms.NumericUpDown RightNum;
		private System.Windows.Forms.NumericUpDown LeftNum;
		private System.Windows.Forms.ComboBox ViewTypesBox;
		private System.Windows.Forms.ComboBox EffectBox;
		private DRM.Controls.DRMLabel EffectLab;
		private DRM.Controls.DRMLabel SaturationLab;
		private DRM.Controls.DRMLabel ContrastLab;
		private DRM.Controls.DRMLabel BrightLab;
		private PlayProgressBar VideoTrack_TBar;
		private PlayProgressBar EffectSaturation_Track;
		private PlayProgressBar EffectContrast_Track;
		private PlayProgressBar EffectBright_Track;
        private VideoConVerterApp.CustContrls.ImagePreviewList ImgPreList;
        private System.Windows.Forms.Panel OutputPanel;
        private VideoConVerterApp.CustContrls.DoubleBufferedPanel OriginalPanel;
        private XuImageButton AntiClockwiseVideoBtn;
		private DRM.Controls.DRMLabel PlayerTimeLab;
        private Timer StartTimer;
        private DRM.Controls.DRMLabel DepthLab;
        private PlayProgressBar EffectDepth_Track;
        private System.Windows.Forms.Panel Tab3DEffectPanel;
        private XuImageButton btn_effectReset3D;
        private VideoConVerterApp.CustContrls.NewCombobox EffectBox_3d;
        private XuImageButton Tab3DEffectBtn;
        private VideoConVerterApp.CustContrls.DRMImageList IMG_Glasses;
        private DRM.Controls.DRMLabel EffectLab_3d;
        private System.Windows.Forms.Panel TabAudioEffectPanel;
        private PlayProgressBar Volume_Track;
        private DRM.Controls.DRMLabel VolumeLab;
        private XuImageButton btn_audioReset;
        private XuImageButton TabAudioEffectBtn;
        private DRM.Controls.DRMLabel VolumeFadeInLab;
        private DRM.Controls.DRMLabel VolumeFadeOutLab;
        private PlayProgressBar VolumeFadeOut_Track;
        private PlayProgressBar VolumeFadeIn_Track;
        private XuImageButton btn_addVol;
        private XuImageButton btn_subVol;
        private DRM.Controls.DRMLabel ShowFadeOutLab;
        private DRM.Controls.DRMLabel ShowFadeInLab;
        private XuImageButton SetFadeOutDownBtn;
        private XuImageButton SetFadeOutUpBtn;
        private XuImageButton SetFadeInDownBtn;
        private XuImageButton SetFadeInUpBtn;
        private System.Windows.Forms.PictureBox ShowFadeOutPic;
        private System.Windows.Forms.PictureBox ShowFadeInPic;
        private DRM.Controls.DRMLabel VolumeValueLab;
        private System.Windows.Forms.PictureBox pic_playaudio;
		private System.Windows.Forms.Panel TabWatermarkPanel;
		private DRM.Controls.DRMLabel TransparencyNumLab;
		private XuImageButton WaterFontBtn;
		private XuImageButton ImageWaterBtn;
		private NewRadioButton rbTextType;
		private NewRadioButton rbImageType;
		private NewRadioButton rbNone;
		private PlayProgressBar Transparency_Track;
		private DRM.Controls.DRMLabel TransparencyLab;
		private XuImageButton TabWatermarkBtn;
		private XuImageButton ApplytoallBtn;
		private System.Windows.Forms.TextBox WaterText;
        private System.Windows.Forms.Panel TabTransitionPanel;
        private System.Windows.Forms.Label TranShowFadeOutLab;
        private System.Windows.Forms.Label TranShowFadeInLab;
        private System.Windows.Forms.PictureBox TranShowFadeOutPic;
        private System.Windows.Forms.PictureBox TranShowFadeInPic;
        private System.Windows.Forms.Label TranFadeInLab;
        private System.Windows.Forms.Label TranFadeOutLab;
        private XuImageButton TranSetFadeOutDownBtn;
        private XuImageButton TranSetFadeOutUpBtn;
        private XuImageButton TranSetFadeInDownBtn;
        private XuImageButton TranSetFadeInUpBtn;
        private PlayProgressBar TranFadeOut_Track;
        private PlayProgressBar TranFadeIn_Track;
        private XuImageButton btn_TranReset;
		private XuImageButton TabTranBtn;
		private XuImageButton btnClockwiseWatermark;
		private XuImageButton btnAntiClockwiseWatermark;
		private XuImageButton btnVerticalWatermark;
		private XuImageButton btnHorizontalWatermark;
		#endregion

		#region Fields

		/// <summary>
		/// Visible playlist items, in the order they appear in ImgPreList. Index i here, in
		/// _itemOptions and in _itemWaterSelect always refers to the same item.
		/// </summary>
		private List<PlayListItem> _items;
        /// <summary>
        /// Working copies of each item's MediaItemInfo that every editor changes. They are written
        /// back to _items only in OkBtn_Click.
        /// </summary>
        private List<StructDLL.MediaItem> _itemOptions;
		/// <summary>
		/// Working watermark mode per item: 0 none, 1 image, 2 text. rbNone_Click sets it, and
		/// SetEditData and ApplytoallBtn_Click read it.
		/// </summary>
		private List<int> _itemWaterSelect;
        /// <summary>
        /// While true, the crop NumericUpDown handlers return at once, and
        /// SaveConfigTemp/SaveTransitionTemp store edits without pushing them to the player. It is
        /// raised around programmatic loads of the crop boxes.
        /// </summary>
        private bool _notNumValueChanged = false;
        /// <summary>
        /// Milliseconds that the volume percentage label stays visible; timerVolumeValue_Tick
        /// counts it down.
        /// </summary>
        private int _showVolumeValueTime;
        /// <summary>
        /// Backing state for TimerRun: whether _timerVolumeValue is running and VolumeValueLab is
        /// shown.
        /// </summary>
        private bool _timerRun;
        /// <summary>
        /// Raised only for the duration of a watermark-related save, so SetPlayStyle or
        /// SetVideoTransitionStyle receive true as their second argument.
        /// </summary>
        private bool isWater;
        /// <summary>
        /// Ticks every 100 ms (the interval is set in the constructor) to hide the volume label
        /// once its display time runs out.
        /// </summary>
        private Timer _timerVolumeValue = new Timer();

        private IntPtr _pMediaItemsArray = IntPtr.Zero;
		#endregion

		#region Render Message

		/// <summary>
		/// Private message numbers the player sends to this window; DefWndProc dispatches on them.
		/// </summary>
		private const int MSG_RENDER_END = 2026;
		private const int MSG_CROP_CHANGE = 2027;
		/// <summary>
		/// The standard Windows WM_SIZE message, used here to restart the fade-in when the window
		/// is restored.
		/// </summary>
		private const int WM_SIZE = 5;
		private const int MSG_WATERMARK_CHANGE = 2028;
		/// <summary>
		/// Smallest crop in preview pixels; cropMinWidth and cropMinHeight convert it into video
		/// pixels.
		/// </summary>
		private const int _minWidthHeight = 20;
		
		#endregion

		#region Designer

		/// <summary>
		/// Disposes the designer container, which holds StartTimer, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout. The constructor later moves many of these controls onto
		/// MainImage. EditForm_Load overwrites several values set here, such as track ranges, tags
		/// and the transparency value.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TitleLab = new DRM.Controls.DRMLabel();
			this.TabCropPanel = new System.Windows.Forms.Panel();
			this.ViewTypesBox = new System.Windows.Forms.ComboBox();
			this.BottomNum = new System.Windows.Forms.NumericUpDown();
			this.TopNum = new System.Windows.Forms.NumericUpDown();
			this.RightNum = new System.Windows.Forms.NumericUpDown();
			this.LeftNum = new System.Windows.Forms.NumericUpDown();
			this.ZoomLab = new DRM.Controls.DRMLabel();
			this.BottomLab = new DRM.Controls.DRMLabel();
			this.TopLab = new DRM.Controls.DRMLabel();
			this.RightLab = new DRM.Controls.DRMLabel();
			this.LeftLab = new DRM.Controls.DRMLabel();
			this.CropResetBtn = new XuImageButton();
			this.TabEffectPanel = new System.Windows.Forms.Panel();
			this.EffectSaturation_Track = new PlayProgressBar();
			this.EffectContrast_Track = new PlayProgressBar();
			this.EffectBright_Track = new PlayProgressBar();
			this.EffectBox = new System.Windows.Forms.ComboBox();
			this.EffectLab = new DRM.Controls.DRMLabel();
			this.SaturationLab = new DRM.Controls.DRMLabel();
			this.ContrastLab = new DRM.Controls.DRMLabel();
			this.BrightLab = new DRM.Controls.DRMLabel();
			this.EffectResetBtn = new XuImageButton();
			this.DepthLab = new DRM.Controls.DRMLabel();
			this.OutputPanel = new System.Windows.Forms.Panel();
			this.MainImage = new System.Windows.Forms.PictureBox();
			this.PlayerTimeLab = new DRM.Controls.DRMLabel();
			this.StartTimer = new System.Windows.Forms.Timer(this.components);
			this.Tab3DEffectPanel = new System.Windows.Forms.Panel();
			this.EffectLab_3d = new DRM.Controls.DRMLabel();
			this.EffectDepth_Track = new PlayProgressBar();
			this.EffectBox_3d = new VideoConVerterApp.CustContrls.NewCombobox();
			this.btn_effectReset3D = new XuImageButton();
			this.TabAudioEffectPanel = new System.Windows.Forms.Panel();
			this.VolumeValueLab = new DRM.Controls.DRMLabel();
			this.ShowFadeOutLab = new DRM.Controls.DRMLabel();
			this.ShowFadeInLab = new DRM.Controls.DRMLabel();
			this.SetFadeOutDownBtn = new XuImageButton();
			this.SetFadeOutUpBtn = new XuImageButton();
			this.SetFadeInDownBtn = new XuImageButton();
			this.SetFadeInUpBtn = new XuImageButton();
			this.ShowFadeOutPic = new System.Windows.Forms.PictureBox();
			this.ShowFadeInPic = new System.Windows.Forms.PictureBox();
			this.btn_addVol = new XuImageButton();
			this.btn_subVol = new XuImageButton();
			this.VolumeFadeOut_Track = new PlayProgressBar();
			this.VolumeFadeIn_Track = new PlayProgressBar();
			this.VolumeFadeInLab = new DRM.Controls.DRMLabel();
			this.VolumeFadeOutLab = new DRM.Controls.DRMLabel();
			this.Volume_Track = new PlayProgressBar();
			this.VolumeLab = new DRM.Controls.DRMLabel();
			this.btn_audioReset = new XuImageButton();
			this.pic_playaudio = new System.Windows.Forms.PictureBox();
			this.TabWatermarkPanel = new System.Windows.Forms.Panel();
			this.btnClockwiseWatermark = new XuImageButton();
			this.WaterText = new System.Windows.Forms.TextBox();
			this.ApplytoallBtn = new XuImageButton();
			this.TransparencyNumLab = new DRM.Controls.DRMLabel();
			this.WaterFontBtn = new XuImageButton();
			this.ImageWaterBtn = new XuImageButton();
			this.rbTextType = new NewRadioButton();
			this.rbImageType = new NewRadioButton();
			this.rbNone = new NewRadioButton();
			this.Transparency_Track = new PlayProgressBar();
			this.TransparencyLab = new DRM.Controls.DRMLabel();
			this.TabTransitionPanel = new System.Windows.Forms.Panel();
			this.btn_TranReset = new XuImageButton();
			this.TranSetFadeOutDownBtn = new XuImageButton();
			this.TranSetFadeOutUpBtn = new XuImageButton();
			this.TranSetFadeInDownBtn = new XuImageButton();
			this.TranSetFadeInUpBtn = new XuImageButton();
			this.TranFadeOut_Track = new PlayProgressBar();
			this.TranFadeIn_Track = new PlayProgressBar();
			this.TranShowFadeOutLab = new System.Windows.Forms.Label();
			this.TranShowFadeInLab = new System.Windows.Forms.Label();
			this.TranShowFadeOutPic = new System.Windows.Forms.PictureBox();
			this.TranShowFadeInPic = new System.Windows.Forms.PictureBox();
			this.TranFadeInLab = new System.Windows.Forms.Label();
			this.TranFadeOutLab = new System.Windows.Forms.Label();
			this.TabTranBtn = new XuImageButton();
			this.TabWatermarkBtn = new XuImageButton();
			this.TabAudioEffectBtn = new XuImageButton();
			this.Tab3DEffectBtn = new XuImageButton();
			this.OriginalPanel = new VideoConVerterApp.CustContrls.DoubleBufferedPanel();
			this.ImgPreList = new VideoConVerterApp.CustContrls.ImagePreviewList();
			this.VideoTrack_TBar = new PlayProgressBar();
			this.TabEffectBtn = new XuImageButton();
			this.TabCropBtn = new XuImageButton();
			this.VerticalVideoBtn = new XuImageButton();
			this.HorizontalVideoBtn = new XuImageButton();
			this.AntiClockwiseVideoBtn = new XuImageButton();
			this.ClockwiseVideoBtn = new XuImageButton();
			this.StopBtn = new XuImageButton();
			this.PlayBtn = new XuImageButton();
			this.MinBtn = new XuImageButton();
			this.OkBtn = new XuImageButton();
			this.ExitBtn = new XuImageButton();
			this.IMG_Glasses = new VideoConVerterApp.CustContrls.DRMImageList();
			this.btnAntiClockwiseWatermark = new XuImageButton();
			this.btnVerticalWatermark = new XuImageButton();
			this.btnHorizontalWatermark = new XuImageButton();
			this.TabCropPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BottomNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftNum)).BeginInit();
			this.TabEffectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
			this.Tab3DEffectPanel.SuspendLayout();
			this.TabAudioEffectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ShowFadeOutPic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ShowFadeInPic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_playaudio)).BeginInit();
			this.TabWatermarkPanel.SuspendLayout();
			this.TabTransitionPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TranShowFadeOutPic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TranShowFadeInPic)).BeginInit();
			this.SuspendLayout();
			// 
			// TitleLab
			// 
			this.TitleLab.AutoSize = true;
			this.TitleLab.BackColor = System.Drawing.Color.Transparent;
			this.TitleLab.Location = new System.Drawing.Point(10, 9);
			this.TitleLab.Name = "TitleLab";
			this.TitleLab.Size = new System.Drawing.Size(53, 12);
			this.TitleLab.TabIndex = 140;
			this.TitleLab.Text = "TitleLab";
			this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
			// 
			// TabCropPanel
			// 
			this.TabCropPanel.BackColor = System.Drawing.Color.Transparent;
			this.TabCropPanel.Controls.Add(this.ViewTypesBox);
			this.TabCropPanel.Controls.Add(this.BottomNum);
			this.TabCropPanel.Controls.Add(this.TopNum);
			this.TabCropPanel.Controls.Add(this.RightNum);
			this.TabCropPanel.Controls.Add(this.LeftNum);
			this.TabCropPanel.Controls.Add(this.ZoomLab);
			this.TabCropPanel.Controls.Add(this.BottomLab);
			this.TabCropPanel.Controls.Add(this.TopLab);
			this.TabCropPanel.Controls.Add(this.RightLab);
			this.TabCropPanel.Controls.Add(this.LeftLab);
			this.TabCropPanel.Controls.Add(this.CropResetBtn);
			this.TabCropPanel.Location = new System.Drawing.Point(55, 191);
			this.TabCropPanel.Name = "TabCropPanel";
			this.TabCropPanel.Size = new System.Drawing.Size(643, 64);
			this.TabCropPanel.TabIndex = 163;
			// 
			// ViewTypesBox
			// 
			this.ViewTypesBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ViewTypesBox.FormattingEnabled = true;
			this.ViewTypesBox.Items.AddRange(new object[] {
            "Original",
            "Full",
            "16:9",
            "4:3"});
			this.ViewTypesBox.Location = new System.Drawing.Point(49, 37);
			this.ViewTypesBox.Name = "ViewTypesBox";
			this.ViewTypesBox.Size = new System.Drawing.Size(121, 20);
			this.ViewTypesBox.TabIndex = 172;
			this.ViewTypesBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConfig_SelectedIndexChanged);
			// 
			// BottomNum
			// 
			this.BottomNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.BottomNum.Location = new System.Drawing.Point(534, 7);
			this.BottomNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.BottomNum.Name = "BottomNum";
			this.BottomNum.Size = new System.Drawing.Size(84, 21);
			this.BottomNum.TabIndex = 171;
			this.BottomNum.ValueChanged += new System.EventHandler(this.BottomNum_ValueChanged);
			this.BottomNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
			// 
			// TopNum
			// 
			this.TopNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.TopNum.Location = new System.Drawing.Point(352, 7);
			this.TopNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.TopNum.Name = "TopNum";
			this.TopNum.Size = new System.Drawing.Size(69, 21);
			this.TopNum.TabIndex = 170;
			this.TopNum.ValueChanged += new System.EventHandler(this.TopNum_ValueChanged);
			this.TopNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
			// 
			// RightNum
			// 
			this.RightNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.RightNum.Location = new System.Drawing.Point(203, 7);
			this.RightNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.RightNum.Name = "RightNum";
			this.RightNum.Size = new System.Drawing.Size(70, 21);
			this.RightNum.TabIndex = 169;
			this.RightNum.ValueChanged += new System.EventHandler(this.RightNum_ValueChanged);
			this.RightNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
			// 
			// LeftNum
			// 
			this.LeftNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.LeftNum.Location = new System.Drawing.Point(49, 7);
			this.LeftNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.LeftNum.Name = "LeftNum";
			this.LeftNum.Size = new System.Drawing.Size(76, 21);
			this.LeftNum.TabIndex = 168;
			this.LeftNum.ValueChanged += new System.EventHandler(this.LeftNum_ValueChanged);
			this.LeftNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
			// 
			// ZoomLab
			// 
			this.ZoomLab.BackColor = System.Drawing.Color.Transparent;
			this.ZoomLab.Location = new System.Drawing.Point(13, 37);
			this.ZoomLab.Name = "ZoomLab";
			this.ZoomLab.Size = new System.Drawing.Size(58, 12);
			this.ZoomLab.TabIndex = 167;
			this.ZoomLab.Text = "Zoom";
			// 
			// BottomLab
			// 
			this.BottomLab.BackColor = System.Drawing.Color.Transparent;
			this.BottomLab.Location = new System.Drawing.Point(480, 9);
			this.BottomLab.Name = "BottomLab";
			this.BottomLab.Size = new System.Drawing.Size(58, 12);
			this.BottomLab.TabIndex = 166;
			this.BottomLab.Text = "Bottom";
			// 
			// TopLab
			// 
			this.TopLab.BackColor = System.Drawing.Color.Transparent;
			this.TopLab.Location = new System.Drawing.Point(310, 9);
			this.TopLab.Name = "TopLab";
			this.TopLab.Size = new System.Drawing.Size(58, 12);
			this.TopLab.TabIndex = 165;
			this.TopLab.Text = "Top";
			// 
			// RightLab
			// 
			this.RightLab.BackColor = System.Drawing.Color.Transparent;
			this.RightLab.Location = new System.Drawing.Point(153, 9);
			this.RightLab.Name = "RightLab";
			this.RightLab.Size = new System.Drawing.Size(58, 12);
			this.RightLab.TabIndex = 164;
			this.RightLab.Text = "Right";
			// 
			// LeftLab
			// 
			this.LeftLab.BackColor = System.Drawing.Color.Transparent;
			this.LeftLab.Location = new System.Drawing.Point(13, 9);
			this.LeftLab.Name = "LeftLab";
			this.LeftLab.Size = new System.Drawing.Size(36, 12);
			this.LeftLab.TabIndex = 163;
			this.LeftLab.Text = "Left";
			// 
			// CropResetBtn
			// 
			this.CropResetBtn.BackColor = System.Drawing.Color.Transparent;
			this.CropResetBtn.ButtonBackground = null;
			this.CropResetBtn.ButtonBackgroundB = null;
			this.CropResetBtn.ButtonIcon = null;
			this.CropResetBtn.Caption = "Reset";
			this.CropResetBtn.LabHint = true;
			this.CropResetBtn.Location = new System.Drawing.Point(509, 37);
			this.CropResetBtn.MouDisabled = null;
			this.CropResetBtn.MouDisabledB = null;
			this.CropResetBtn.MouMouseDown = null;
			this.CropResetBtn.MouMouseDownB = null;
			this.CropResetBtn.MouMouseOn = null;
			this.CropResetBtn.MouMouseOnB = null;
			this.CropResetBtn.MouNormal = null;
			this.CropResetBtn.MouNormalB = null;
			this.CropResetBtn.Name = "CropResetBtn";
			this.CropResetBtn.Selected = false;
			this.CropResetBtn.SelectedImage = null;
			this.CropResetBtn.SetTip = "";
			this.CropResetBtn.ShowCaption = true;
			this.CropResetBtn.ShowIcon = false;
			this.CropResetBtn.Size = new System.Drawing.Size(100, 23);
			this.CropResetBtn.TabIndex = 162;
			this.CropResetBtn.TextMove = true;
			this.CropResetBtn.Click += new System.EventHandler(this.CropResetBtn_Click);
			// 
			// TabEffectPanel
			// 
			this.TabEffectPanel.BackColor = System.Drawing.Color.Transparent;
			this.TabEffectPanel.Controls.Add(this.EffectSaturation_Track);
			this.TabEffectPanel.Controls.Add(this.EffectContrast_Track);
			this.TabEffectPanel.Controls.Add(this.EffectBright_Track);
			this.TabEffectPanel.Controls.Add(this.EffectBox);
			this.TabEffectPanel.Controls.Add(this.EffectLab);
			this.TabEffectPanel.Controls.Add(this.SaturationLab);
			this.TabEffectPanel.Controls.Add(this.ContrastLab);
			this.TabEffectPanel.Controls.Add(this.BrightLab);
			this.TabEffectPanel.Controls.Add(this.EffectResetBtn);
			this.TabEffectPanel.Location = new System.Drawing.Point(55, 261);
			this.TabEffectPanel.Name = "TabEffectPanel";
			this.TabEffectPanel.Size = new System.Drawing.Size(643, 74);
			this.TabEffectPanel.TabIndex = 164;
			this.TabEffectPanel.Visible = false;
			// 
			// EffectSaturation_Track
			// 
			this.EffectSaturation_Track.AlwayChangeValue = true;
			this.EffectSaturation_Track.AlwayShowProgressBtn = true;
			this.EffectSaturation_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.EffectSaturation_Track.CanChangeProgressByMouse = true;
			this.EffectSaturation_Track.ElementOffset_X = 6;
			this.EffectSaturation_Track.ForeColor = System.Drawing.Color.Transparent;
			this.EffectSaturation_Track.ForeImage = null;
			this.EffectSaturation_Track.Location = new System.Drawing.Point(406, 7);
			this.EffectSaturation_Track.MaxValue = 100L;
			this.EffectSaturation_Track.Name = "EffectSaturation_Track";
			this.EffectSaturation_Track.ProgressBackImage = null;
			this.EffectSaturation_Track.ProgressHeight = 3;
			this.EffectSaturation_Track.ProgressWidth = 88;
			this.EffectSaturation_Track.Size = new System.Drawing.Size(100, 13);
			this.EffectSaturation_Track.TabIndex = 180;
			this.EffectSaturation_Track.Tag = "Satruation";
			this.EffectSaturation_Track.Value = 0L;
			this.EffectSaturation_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.EffectSaturation_Track.ValueBtnImage = null;
			this.EffectSaturation_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 13, 13);
			this.EffectSaturation_Track.ValueImageBtnDefault = null;
			this.EffectSaturation_Track.ValueImageBtnDisabled = null;
			this.EffectSaturation_Track.ValueImageBtnDown = null;
			this.EffectSaturation_Track.ValueImageBtnOn = null;
			this.EffectSaturation_Track.ValueChanged += new System.EventHandler(this.EffectValue_Track_ValueChanged);
			// 
			// EffectContrast_Track
			// 
			this.EffectContrast_Track.AlwayChangeValue = true;
			this.EffectContrast_Track.AlwayShowProgressBtn = true;
			this.EffectContrast_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.EffectContrast_Track.CanChangeProgressByMouse = true;
			this.EffectContrast_Track.ElementOffset_X = 6;
			this.EffectContrast_Track.ForeColor = System.Drawing.Color.Transparent;
			this.EffectContrast_Track.ForeImage = null;
			this.EffectContrast_Track.Location = new System.Drawing.Point(230, 7);
			this.EffectContrast_Track.MaxValue = 100L;
			this.EffectContrast_Track.Name = "EffectContrast_Track";
			this.EffectContrast_Track.ProgressBackImage = null;
			this.EffectContrast_Track.ProgressHeight = 3;
			this.EffectContrast_Track.ProgressWidth = 88;
			this.EffectContrast_Track.Size = new System.Drawing.Size(100, 13);
			this.EffectContrast_Track.TabIndex = 179;
			this.EffectContrast_Track.Tag = "Contrast";
			this.EffectContrast_Track.Value = 0L;
			this.EffectContrast_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.EffectContrast_Track.ValueBtnImage = null;
			this.EffectContrast_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 13, 13);
			this.EffectContrast_Track.ValueImageBtnDefault = null;
			this.EffectContrast_Track.ValueImageBtnDisabled = null;
			this.EffectContrast_Track.ValueImageBtnDown = null;
			this.EffectContrast_Track.ValueImageBtnOn = null;
			this.EffectContrast_Track.ValueChanged += new System.EventHandler(this.EffectValue_Track_ValueChanged);
			// 
			// EffectBright_Track
			// 
			this.EffectBright_Track.AlwayChangeValue = true;
			this.EffectBright_Track.AlwayShowProgressBtn = true;
			this.EffectBright_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.EffectBright_Track.CanChangeProgressByMouse = true;
			this.EffectBright_Track.ElementOffset_X = 6;
			this.EffectBright_Track.ForeColor = System.Drawing.Color.Transparent;
			this.EffectBright_Track.ForeImage = null;
			this.EffectBright_Track.Location = new System.Drawing.Point(80, 7);
			this.EffectBright_Track.MaxValue = 100L;
			this.EffectBright_Track.Name = "EffectBright_Track";
			this.EffectBright_Track.ProgressBackImage = null;
			this.EffectBright_Track.ProgressHeight = 3;
			this.EffectBright_Track.ProgressWidth = 78;
			this.EffectBright_Track.Size = new System.Drawing.Size(90, 13);
			this.EffectBright_Track.TabIndex = 178;
			this.EffectBright_Track.Tag = "Brightness";
			this.EffectBright_Track.Value = 0L;
			this.EffectBright_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.EffectBright_Track.ValueBtnImage = null;
			this.EffectBright_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 13, 13);
			this.EffectBright_Track.ValueImageBtnDefault = null;
			this.EffectBright_Track.ValueImageBtnDisabled = null;
			this.EffectBright_Track.ValueImageBtnDown = null;
			this.EffectBright_Track.ValueImageBtnOn = null;
			this.EffectBright_Track.ValueChanged += new System.EventHandler(this.EffectValue_Track_ValueChanged);
			// 
			// EffectBox
			// 
			this.EffectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.EffectBox.FormattingEnabled = true;
			this.EffectBox.Items.AddRange(new object[] {
            "No Effect",
            "Gray",
            "Emboss",
            "Old film"});
			this.EffectBox.Location = new System.Drawing.Point(91, 43);
			this.EffectBox.Name = "EffectBox";
			this.EffectBox.Size = new System.Drawing.Size(121, 20);
			this.EffectBox.TabIndex = 177;
			this.EffectBox.SelectedIndexChanged += new System.EventHandler(this.EffectBox_SelectedIndexChanged);
			this.EffectBox.Click += new System.EventHandler(this.EffectBox_SelectedIndexChanged);
			// 
			// EffectLab
			// 
			this.EffectLab.BackColor = System.Drawing.Color.Transparent;
			this.EffectLab.Location = new System.Drawing.Point(19, 43);
			this.EffectLab.Name = "EffectLab";
			this.EffectLab.Size = new System.Drawing.Size(65, 12);
			this.EffectLab.TabIndex = 176;
			this.EffectLab.Text = "Effect:";
			// 
			// SaturationLab
			// 
			this.SaturationLab.BackColor = System.Drawing.Color.Transparent;
			this.SaturationLab.Location = new System.Drawing.Point(336, 7);
			this.SaturationLab.Name = "SaturationLab";
			this.SaturationLab.Size = new System.Drawing.Size(58, 12);
			this.SaturationLab.TabIndex = 175;
			this.SaturationLab.Text = "Saturation";
			// 
			// ContrastLab
			// 
			this.ContrastLab.BackColor = System.Drawing.Color.Transparent;
			this.ContrastLab.Location = new System.Drawing.Point(177, 7);
			this.ContrastLab.Name = "ContrastLab";
			this.ContrastLab.Size = new System.Drawing.Size(58, 12);
			this.ContrastLab.TabIndex = 174;
			this.ContrastLab.Text = "Contrast";
			// 
			// BrightLab
			// 
			this.BrightLab.BackColor = System.Drawing.Color.Transparent;
			this.BrightLab.Location = new System.Drawing.Point(27, 7);
			this.BrightLab.Name = "BrightLab";
			this.BrightLab.Size = new System.Drawing.Size(58, 12);
			this.BrightLab.TabIndex = 173;
			this.BrightLab.Text = "Bright";
			// 
			// EffectResetBtn
			// 
			this.EffectResetBtn.BackColor = System.Drawing.Color.Transparent;
			this.EffectResetBtn.ButtonBackground = null;
			this.EffectResetBtn.ButtonBackgroundB = null;
			this.EffectResetBtn.ButtonIcon = null;
			this.EffectResetBtn.Caption = "Reset";
			this.EffectResetBtn.LabHint = true;
			this.EffectResetBtn.Location = new System.Drawing.Point(505, 46);
			this.EffectResetBtn.MouDisabled = null;
			this.EffectResetBtn.MouDisabledB = null;
			this.EffectResetBtn.MouMouseDown = null;
			this.EffectResetBtn.MouMouseDownB = null;
			this.EffectResetBtn.MouMouseOn = null;
			this.EffectResetBtn.MouMouseOnB = null;
			this.EffectResetBtn.MouNormal = null;
			this.EffectResetBtn.MouNormalB = null;
			this.EffectResetBtn.Name = "EffectResetBtn";
			this.EffectResetBtn.Selected = false;
			this.EffectResetBtn.SelectedImage = null;
			this.EffectResetBtn.SetTip = "";
			this.EffectResetBtn.ShowCaption = true;
			this.EffectResetBtn.ShowIcon = false;
			this.EffectResetBtn.Size = new System.Drawing.Size(100, 23);
			this.EffectResetBtn.TabIndex = 163;
			this.EffectResetBtn.TextMove = true;
			this.EffectResetBtn.Click += new System.EventHandler(this.EffectResetBtn_Click);
			// 
			// DepthLab
			// 
			this.DepthLab.Location = new System.Drawing.Point(248, 14);
			this.DepthLab.Name = "DepthLab";
			this.DepthLab.Size = new System.Drawing.Size(34, 14);
			this.DepthLab.TabIndex = 181;
			this.DepthLab.Text = "Depth";
			// 
			// OutputPanel
			// 
			this.OutputPanel.BackColor = System.Drawing.Color.Transparent;
			this.OutputPanel.Location = new System.Drawing.Point(375, 80);
			this.OutputPanel.Name = "OutputPanel";
			this.OutputPanel.Size = new System.Drawing.Size(323, 65);
			this.OutputPanel.TabIndex = 171;
			// 
			// MainImage
			// 
			this.MainImage.Location = new System.Drawing.Point(124, 11);
			this.MainImage.Name = "MainImage";
			this.MainImage.Size = new System.Drawing.Size(139, 13);
			this.MainImage.TabIndex = 141;
			this.MainImage.TabStop = false;
			this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
			// 
			// PlayerTimeLab
			// 
			this.PlayerTimeLab.Location = new System.Drawing.Point(615, 174);
			this.PlayerTimeLab.Name = "PlayerTimeLab";
			this.PlayerTimeLab.Size = new System.Drawing.Size(80, 14);
			this.PlayerTimeLab.TabIndex = 172;
			this.PlayerTimeLab.Text = "PlayerTimeLab";
			// 
			// StartTimer
			// 
			this.StartTimer.Enabled = true;
			this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
			// 
			// Tab3DEffectPanel
			// 
			this.Tab3DEffectPanel.BackColor = System.Drawing.Color.Transparent;
			this.Tab3DEffectPanel.Controls.Add(this.EffectLab_3d);
			this.Tab3DEffectPanel.Controls.Add(this.EffectDepth_Track);
			this.Tab3DEffectPanel.Controls.Add(this.DepthLab);
			this.Tab3DEffectPanel.Controls.Add(this.EffectBox_3d);
			this.Tab3DEffectPanel.Controls.Add(this.btn_effectReset3D);
			this.Tab3DEffectPanel.Location = new System.Drawing.Point(55, 341);
			this.Tab3DEffectPanel.Name = "Tab3DEffectPanel";
			this.Tab3DEffectPanel.Size = new System.Drawing.Size(643, 62);
			this.Tab3DEffectPanel.TabIndex = 183;
			this.Tab3DEffectPanel.Visible = false;
			// 
			// EffectLab_3d
			// 
			this.EffectLab_3d.Location = new System.Drawing.Point(21, 15);
			this.EffectLab_3d.Name = "EffectLab_3d";
			this.EffectLab_3d.Size = new System.Drawing.Size(54, 14);
			this.EffectLab_3d.TabIndex = 185;
			this.EffectLab_3d.Text = "3D Effect:";
			// 
			// EffectDepth_Track
			// 
			this.EffectDepth_Track.AlwayChangeValue = true;
			this.EffectDepth_Track.AlwayShowProgressBtn = true;
			this.EffectDepth_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.EffectDepth_Track.CanChangeProgressByMouse = true;
			this.EffectDepth_Track.ElementOffset_X = 7;
			this.EffectDepth_Track.ForeColor = System.Drawing.Color.Transparent;
			this.EffectDepth_Track.ForeImage = null;
			this.EffectDepth_Track.Location = new System.Drawing.Point(295, 12);
			this.EffectDepth_Track.MaxValue = 10L;
			this.EffectDepth_Track.Name = "EffectDepth_Track";
			this.EffectDepth_Track.ProgressBackImage = null;
			this.EffectDepth_Track.ProgressHeight = 4;
			this.EffectDepth_Track.ProgressWidth = 86;
			this.EffectDepth_Track.Size = new System.Drawing.Size(100, 14);
			this.EffectDepth_Track.TabIndex = 182;
			this.EffectDepth_Track.Tag = "";
			this.EffectDepth_Track.Value = 0L;
			this.EffectDepth_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.EffectDepth_Track.ValueBtnImage = null;
			this.EffectDepth_Track.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
			this.EffectDepth_Track.ValueImageBtnDefault = null;
			this.EffectDepth_Track.ValueImageBtnDisabled = null;
			this.EffectDepth_Track.ValueImageBtnDown = null;
			this.EffectDepth_Track.ValueImageBtnOn = null;
			this.EffectDepth_Track.ValueChanged += new System.EventHandler(this.EffectDepth_Track_ValueChanged);
			// 
			// EffectBox_3d
			// 
			this.EffectBox_3d.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.EffectBox_3d.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.EffectBox_3d.FormattingEnabled = true;
			this.EffectBox_3d.HeaderBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
			this.EffectBox_3d.Items.AddRange(new object[] {
            "No Effect",
            "Gray",
            "Emboss",
            "Old film"});
			this.EffectBox_3d.Location = new System.Drawing.Point(92, 12);
			this.EffectBox_3d.Name = "EffectBox_3d";
			this.EffectBox_3d.SelectedItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
			this.EffectBox_3d.ShowImage = false;
			this.EffectBox_3d.Size = new System.Drawing.Size(121, 22);
			this.EffectBox_3d.TabIndex = 183;
			this.EffectBox_3d.SelectedValueChanged += new System.EventHandler(this.EffectBox_3d_SelectedValueChanged);
			// 
			// btn_effectReset3D
			// 
			this.btn_effectReset3D.BackColor = System.Drawing.Color.Transparent;
			this.btn_effectReset3D.ButtonBackground = null;
			this.btn_effectReset3D.ButtonBackgroundB = null;
			this.btn_effectReset3D.ButtonIcon = null;
			this.btn_effectReset3D.Caption = "Reset";
			this.btn_effectReset3D.LabHint = true;
			this.btn_effectReset3D.Location = new System.Drawing.Point(509, 38);
			this.btn_effectReset3D.MouDisabled = null;
			this.btn_effectReset3D.MouDisabledB = null;
			this.btn_effectReset3D.MouMouseDown = null;
			this.btn_effectReset3D.MouMouseDownB = null;
			this.btn_effectReset3D.MouMouseOn = null;
			this.btn_effectReset3D.MouMouseOnB = null;
			this.btn_effectReset3D.MouNormal = null;
			this.btn_effectReset3D.MouNormalB = null;
			this.btn_effectReset3D.Name = "btn_effectReset3D";
			this.btn_effectReset3D.Selected = false;
			this.btn_effectReset3D.SelectedImage = null;
			this.btn_effectReset3D.SetTip = "";
			this.btn_effectReset3D.ShowCaption = true;
			this.btn_effectReset3D.ShowIcon = false;
			this.btn_effectReset3D.Size = new System.Drawing.Size(100, 23);
			this.btn_effectReset3D.TabIndex = 183;
			this.btn_effectReset3D.TextMove = true;
			this.btn_effectReset3D.Click += new System.EventHandler(this.btn_effectReset3D_Click);
			// 
			// TabAudioEffectPanel
			// 
			this.TabAudioEffectPanel.BackColor = System.Drawing.Color.Transparent;
			this.TabAudioEffectPanel.Controls.Add(this.VolumeValueLab);
			this.TabAudioEffectPanel.Controls.Add(this.ShowFadeOutLab);
			this.TabAudioEffectPanel.Controls.Add(this.ShowFadeInLab);
			this.TabAudioEffectPanel.Controls.Add(this.SetFadeOutDownBtn);
			this.TabAudioEffectPanel.Controls.Add(this.SetFadeOutUpBtn);
			this.TabAudioEffectPanel.Controls.Add(this.SetFadeInDownBtn);
			this.TabAudioEffectPanel.Controls.Add(this.SetFadeInUpBtn);
			this.TabAudioEffectPanel.Controls.Add(this.ShowFadeOutPic);
			this.TabAudioEffectPanel.Controls.Add(this.ShowFadeInPic);
			this.TabAudioEffectPanel.Controls.Add(this.btn_addVol);
			this.TabAudioEffectPanel.Controls.Add(this.btn_subVol);
			this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeOut_Track);
			this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeIn_Track);
			this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeInLab);
			this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeOutLab);
			this.TabAudioEffectPanel.Controls.Add(this.Volume_Track);
			this.TabAudioEffectPanel.Controls.Add(this.VolumeLab);
			this.TabAudioEffectPanel.Controls.Add(this.btn_audioReset);
			this.TabAudioEffectPanel.Location = new System.Drawing.Point(55, 409);
			this.TabAudioEffectPanel.Name = "TabAudioEffectPanel";
			this.TabAudioEffectPanel.Size = new System.Drawing.Size(643, 75);
			this.TabAudioEffectPanel.TabIndex = 186;
			this.TabAudioEffectPanel.Visible = false;
			// 
			// VolumeValueLab
			// 
			this.VolumeValueLab.BackColor = System.Drawing.Color.Transparent;
			this.VolumeValueLab.Location = new System.Drawing.Point(67, 45);
			this.VolumeValueLab.Name = "VolumeValueLab";
			this.VolumeValueLab.Size = new System.Drawing.Size(72, 14);
			this.VolumeValueLab.TabIndex = 200;
			this.VolumeValueLab.Text = "VolumeValue";
			// 
			// ShowFadeOutLab
			// 
			this.ShowFadeOutLab.BackColor = System.Drawing.Color.Transparent;
			this.ShowFadeOutLab.Location = new System.Drawing.Point(457, 60);
			this.ShowFadeOutLab.Name = "ShowFadeOutLab";
			this.ShowFadeOutLab.Size = new System.Drawing.Size(95, 14);
			this.ShowFadeOutLab.TabIndex = 198;
			this.ShowFadeOutLab.Text = "ShowFadeOutLab";
			// 
			// ShowFadeInLab
			// 
			this.ShowFadeInLab.BackColor = System.Drawing.Color.Transparent;
			this.ShowFadeInLab.Location = new System.Drawing.Point(247, 57);
			this.ShowFadeInLab.Name = "ShowFadeInLab";
			this.ShowFadeInLab.Size = new System.Drawing.Size(87, 14);
			this.ShowFadeInLab.TabIndex = 199;
			this.ShowFadeInLab.Text = "ShowFadeInLab";
			// 
			// SetFadeOutDownBtn
			// 
			this.SetFadeOutDownBtn.BackColor = System.Drawing.Color.Transparent;
			this.SetFadeOutDownBtn.ButtonBackground = null;
			this.SetFadeOutDownBtn.ButtonBackgroundB = null;
			this.SetFadeOutDownBtn.ButtonIcon = null;
			this.SetFadeOutDownBtn.Caption = "SetFadeOutDownBtn";
			this.SetFadeOutDownBtn.LabHint = true;
			this.SetFadeOutDownBtn.Location = new System.Drawing.Point(512, 49);
			this.SetFadeOutDownBtn.MouDisabled = null;
			this.SetFadeOutDownBtn.MouDisabledB = null;
			this.SetFadeOutDownBtn.MouMouseDown = null;
			this.SetFadeOutDownBtn.MouMouseDownB = null;
			this.SetFadeOutDownBtn.MouMouseOn = null;
			this.SetFadeOutDownBtn.MouMouseOnB = null;
			this.SetFadeOutDownBtn.MouNormal = null;
			this.SetFadeOutDownBtn.MouNormalB = null;
			this.SetFadeOutDownBtn.Name = "SetFadeOutDownBtn";
			this.SetFadeOutDownBtn.Selected = false;
			this.SetFadeOutDownBtn.SelectedImage = null;
			this.SetFadeOutDownBtn.SetTip = "";
			this.SetFadeOutDownBtn.ShowCaption = true;
			this.SetFadeOutDownBtn.ShowIcon = false;
			this.SetFadeOutDownBtn.Size = new System.Drawing.Size(29, 12);
			this.SetFadeOutDownBtn.TabIndex = 196;
			this.SetFadeOutDownBtn.TextMove = true;
			this.SetFadeOutDownBtn.Click += new System.EventHandler(this.SetFadeOutDownBtn_Click);
			// 
			// SetFadeOutUpBtn
			// 
			this.SetFadeOutUpBtn.BackColor = System.Drawing.Color.Transparent;
			this.SetFadeOutUpBtn.ButtonBackground = null;
			this.SetFadeOutUpBtn.ButtonBackgroundB = null;
			this.SetFadeOutUpBtn.ButtonIcon = null;
			this.SetFadeOutUpBtn.Caption = "SetFadeOutUpBtn";
			this.SetFadeOutUpBtn.LabHint = true;
			this.SetFadeOutUpBtn.Location = new System.Drawing.Point(512, 35);
			this.SetFadeOutUpBtn.MouDisabled = null;
			this.SetFadeOutUpBtn.MouDisabledB = null;
			this.SetFadeOutUpBtn.MouMouseDown = null;
			this.SetFadeOutUpBtn.MouMouseDownB = null;
			this.SetFadeOutUpBtn.MouMouseOn = null;
			this.SetFadeOutUpBtn.MouMouseOnB = null;
			this.SetFadeOutUpBtn.MouNormal = null;
			this.SetFadeOutUpBtn.MouNormalB = null;
			this.SetFadeOutUpBtn.Name = "SetFadeOutUpBtn";
			this.SetFadeOutUpBtn.Selected = false;
			this.SetFadeOutUpBtn.SelectedImage = null;
			this.SetFadeOutUpBtn.SetTip = "";
			this.SetFadeOutUpBtn.ShowCaption = true;
			this.SetFadeOutUpBtn.ShowIcon = false;
			this.SetFadeOutUpBtn.Size = new System.Drawing.Size(29, 12);
			this.SetFadeOutUpBtn.TabIndex = 197;
			this.SetFadeOutUpBtn.TextMove = true;
			this.SetFadeOutUpBtn.Click += new System.EventHandler(this.SetFadeOutUpBtn_Click);
			// 
			// SetFadeInDownBtn
			// 
			this.SetFadeInDownBtn.BackColor = System.Drawing.Color.Transparent;
			this.SetFadeInDownBtn.ButtonBackground = null;
			this.SetFadeInDownBtn.ButtonBackgroundB = null;
			this.SetFadeInDownBtn.ButtonIcon = null;
			this.SetFadeInDownBtn.Caption = "SetFadeInDownBtn";
			this.SetFadeInDownBtn.LabHint = true;
			this.SetFadeInDownBtn.Location = new System.Drawing.Point(312, 46);
			this.SetFadeInDownBtn.MouDisabled = null;
			this.SetFadeInDownBtn.MouDisabledB = null;
			this.SetFadeInDownBtn.MouMouseDown = null;
			this.SetFadeInDownBtn.MouMouseDownB = null;
			this.SetFadeInDownBtn.MouMouseOn = null;
			this.SetFadeInDownBtn.MouMouseOnB = null;
			this.SetFadeInDownBtn.MouNormal = null;
			this.SetFadeInDownBtn.MouNormalB = null;
			this.SetFadeInDownBtn.Name = "SetFadeInDownBtn";
			this.SetFadeInDownBtn.Selected = false;
			this.SetFadeInDownBtn.SelectedImage = null;
			this.SetFadeInDownBtn.SetTip = "";
			this.SetFadeInDownBtn.ShowCaption = true;
			this.SetFadeInDownBtn.ShowIcon = false;
			this.SetFadeInDownBtn.Size = new System.Drawing.Size(29, 12);
			this.SetFadeInDownBtn.TabIndex = 194;
			this.SetFadeInDownBtn.TextMove = true;
			this.SetFadeInDownBtn.Click += new System.EventHandler(this.SetFadeInDownBtn_Click);
			// 
			// SetFadeInUpBtn
			// 
			this.SetFadeInUpBtn.BackColor = System.Drawing.Color.Transparent;
			this.SetFadeInUpBtn.ButtonBackground = null;
			this.SetFadeInUpBtn.ButtonBackgroundB = null;
			this.SetFadeInUpBtn.ButtonIcon = null;
			this.SetFadeInUpBtn.Caption = "SetFadeInUpBtn";
			this.SetFadeInUpBtn.LabHint = true;
			this.SetFadeInUpBtn.Location = new System.Drawing.Point(312, 32);
			this.SetFadeInUpBtn.MouDisabled = null;
			this.SetFadeInUpBtn.MouDisabledB = null;
			this.SetFadeInUpBtn.MouMouseDown = null;
			this.SetFadeInUpBtn.MouMouseDownB = null;
			this.SetFadeInUpBtn.MouMouseOn = null;
			this.SetFadeInUpBtn.MouMouseOnB = null;
			this.SetFadeInUpBtn.MouNormal = null;
			this.SetFadeInUpBtn.MouNormalB = null;
			this.SetFadeInUpBtn.Name = "SetFadeInUpBtn";
			this.SetFadeInUpBtn.Selected = false;
			this.SetFadeInUpBtn.SelectedImage = null;
			this.SetFadeInUpBtn.SetTip = "";
			this.SetFadeInUpBtn.ShowCaption = true;
			this.SetFadeInUpBtn.ShowIcon = false;
			this.SetFadeInUpBtn.Size = new System.Drawing.Size(29, 12);
			this.SetFadeInUpBtn.TabIndex = 195;
			this.SetFadeInUpBtn.TextMove = true;
			this.SetFadeInUpBtn.Click += new System.EventHandler(this.SetFadeInUpBtn_Click);
			// 
			// ShowFadeOutPic
			// 
			this.ShowFadeOutPic.BackColor = System.Drawing.Color.Transparent;
			this.ShowFadeOutPic.Location = new System.Drawing.Point(468, 38);
			this.ShowFadeOutPic.Name = "ShowFadeOutPic";
			this.ShowFadeOutPic.Size = new System.Drawing.Size(38, 19);
			this.ShowFadeOutPic.TabIndex = 192;
			this.ShowFadeOutPic.TabStop = false;
			// 
			// ShowFadeInPic
			// 
			this.ShowFadeInPic.BackColor = System.Drawing.Color.Transparent;
			this.ShowFadeInPic.Location = new System.Drawing.Point(241, 33);
			this.ShowFadeInPic.Name = "ShowFadeInPic";
			this.ShowFadeInPic.Size = new System.Drawing.Size(65, 19);
			this.ShowFadeInPic.TabIndex = 193;
			this.ShowFadeInPic.TabStop = false;
			// 
			// btn_addVol
			// 
			this.btn_addVol.BackColor = System.Drawing.Color.Transparent;
			this.btn_addVol.ButtonBackground = null;
			this.btn_addVol.ButtonBackgroundB = null;
			this.btn_addVol.ButtonIcon = null;
			this.btn_addVol.Caption = "addVol";
			this.btn_addVol.LabHint = true;
			this.btn_addVol.Location = new System.Drawing.Point(135, 32);
			this.btn_addVol.MouDisabled = null;
			this.btn_addVol.MouDisabledB = null;
			this.btn_addVol.MouMouseDown = null;
			this.btn_addVol.MouMouseDownB = null;
			this.btn_addVol.MouMouseOn = null;
			this.btn_addVol.MouMouseOnB = null;
			this.btn_addVol.MouNormal = null;
			this.btn_addVol.MouNormalB = null;
			this.btn_addVol.Name = "btn_addVol";
			this.btn_addVol.Selected = false;
			this.btn_addVol.SelectedImage = null;
			this.btn_addVol.SetTip = "";
			this.btn_addVol.ShowCaption = true;
			this.btn_addVol.ShowIcon = false;
			this.btn_addVol.Size = new System.Drawing.Size(56, 17);
			this.btn_addVol.TabIndex = 191;
			this.btn_addVol.TextMove = true;
			this.btn_addVol.Click += new System.EventHandler(this.btn_addVol_Click);
			// 
			// btn_subVol
			// 
			this.btn_subVol.BackColor = System.Drawing.Color.Transparent;
			this.btn_subVol.ButtonBackground = null;
			this.btn_subVol.ButtonBackgroundB = null;
			this.btn_subVol.ButtonIcon = null;
			this.btn_subVol.Caption = "subVol";
			this.btn_subVol.LabHint = true;
			this.btn_subVol.Location = new System.Drawing.Point(30, 32);
			this.btn_subVol.MouDisabled = null;
			this.btn_subVol.MouDisabledB = null;
			this.btn_subVol.MouMouseDown = null;
			this.btn_subVol.MouMouseDownB = null;
			this.btn_subVol.MouMouseOn = null;
			this.btn_subVol.MouMouseOnB = null;
			this.btn_subVol.MouNormal = null;
			this.btn_subVol.MouNormalB = null;
			this.btn_subVol.Name = "btn_subVol";
			this.btn_subVol.Selected = false;
			this.btn_subVol.SelectedImage = null;
			this.btn_subVol.SetTip = "";
			this.btn_subVol.ShowCaption = true;
			this.btn_subVol.ShowIcon = false;
			this.btn_subVol.Size = new System.Drawing.Size(56, 17);
			this.btn_subVol.TabIndex = 190;
			this.btn_subVol.TextMove = true;
			this.btn_subVol.Click += new System.EventHandler(this.btn_subVol_Click);
			// 
			// VolumeFadeOut_Track
			// 
			this.VolumeFadeOut_Track.AlwayChangeValue = true;
			this.VolumeFadeOut_Track.AlwayShowProgressBtn = true;
			this.VolumeFadeOut_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.VolumeFadeOut_Track.CanChangeProgressByMouse = true;
			this.VolumeFadeOut_Track.ElementOffset_X = 7;
			this.VolumeFadeOut_Track.ForeColor = System.Drawing.Color.Transparent;
			this.VolumeFadeOut_Track.ForeImage = null;
			this.VolumeFadeOut_Track.Location = new System.Drawing.Point(438, 17);
			this.VolumeFadeOut_Track.MaxValue = 10L;
			this.VolumeFadeOut_Track.Name = "VolumeFadeOut_Track";
			this.VolumeFadeOut_Track.ProgressBackImage = null;
			this.VolumeFadeOut_Track.ProgressHeight = 4;
			this.VolumeFadeOut_Track.ProgressWidth = 86;
			this.VolumeFadeOut_Track.Size = new System.Drawing.Size(100, 14);
			this.VolumeFadeOut_Track.TabIndex = 189;
			this.VolumeFadeOut_Track.Tag = "";
			this.VolumeFadeOut_Track.Value = 0L;
			this.VolumeFadeOut_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.VolumeFadeOut_Track.ValueBtnImage = null;
			this.VolumeFadeOut_Track.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
			this.VolumeFadeOut_Track.ValueImageBtnDefault = null;
			this.VolumeFadeOut_Track.ValueImageBtnDisabled = null;
			this.VolumeFadeOut_Track.ValueImageBtnDown = null;
			this.VolumeFadeOut_Track.ValueImageBtnOn = null;
			this.VolumeFadeOut_Track.ValueChanged += new System.EventHandler(this.VolumeFadeOut_Track_ValueChanged_1);
			// 
			// VolumeFadeIn_Track
			// 
			this.VolumeFadeIn_Track.AlwayChangeValue = true;
			this.VolumeFadeIn_Track.AlwayShowProgressBtn = true;
			this.VolumeFadeIn_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.VolumeFadeIn_Track.CanChangeProgressByMouse = true;
			this.VolumeFadeIn_Track.ElementOffset_X = 7;
			this.VolumeFadeIn_Track.ForeColor = System.Drawing.Color.Transparent;
			this.VolumeFadeIn_Track.ForeImage = null;
			this.VolumeFadeIn_Track.Location = new System.Drawing.Point(241, 13);
			this.VolumeFadeIn_Track.MaxValue = 10L;
			this.VolumeFadeIn_Track.Name = "VolumeFadeIn_Track";
			this.VolumeFadeIn_Track.ProgressBackImage = null;
			this.VolumeFadeIn_Track.ProgressHeight = 4;
			this.VolumeFadeIn_Track.ProgressWidth = 86;
			this.VolumeFadeIn_Track.Size = new System.Drawing.Size(100, 14);
			this.VolumeFadeIn_Track.TabIndex = 188;
			this.VolumeFadeIn_Track.Tag = "";
			this.VolumeFadeIn_Track.Value = 0L;
			this.VolumeFadeIn_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.VolumeFadeIn_Track.ValueBtnImage = null;
			this.VolumeFadeIn_Track.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
			this.VolumeFadeIn_Track.ValueImageBtnDefault = null;
			this.VolumeFadeIn_Track.ValueImageBtnDisabled = null;
			this.VolumeFadeIn_Track.ValueImageBtnDown = null;
			this.VolumeFadeIn_Track.ValueImageBtnOn = null;
			this.VolumeFadeIn_Track.ValueChanged += new System.EventHandler(this.VolumeFadeIn_Track_ValueChanged);
			// 
			// VolumeFadeInLab
			// 
			this.VolumeFadeInLab.Location = new System.Drawing.Point(194, 15);
			this.VolumeFadeInLab.Name = "VolumeFadeInLab";
			this.VolumeFadeInLab.Size = new System.Drawing.Size(39, 14);
			this.VolumeFadeInLab.TabIndex = 187;
			this.VolumeFadeInLab.Text = "Fadein";
			// 
			// VolumeFadeOutLab
			// 
			this.VolumeFadeOutLab.Location = new System.Drawing.Point(363, 17);
			this.VolumeFadeOutLab.Name = "VolumeFadeOutLab";
			this.VolumeFadeOutLab.Size = new System.Drawing.Size(48, 14);
			this.VolumeFadeOutLab.TabIndex = 186;
			this.VolumeFadeOutLab.Text = "FadeOut";
			// 
			// Volume_Track
			// 
			this.Volume_Track.AlwayChangeValue = true;
			this.Volume_Track.AlwayShowProgressBtn = true;
			this.Volume_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.Volume_Track.CanChangeProgressByMouse = true;
			this.Volume_Track.ElementOffset_X = 7;
			this.Volume_Track.ForeColor = System.Drawing.Color.Transparent;
			this.Volume_Track.ForeImage = null;
			this.Volume_Track.Location = new System.Drawing.Point(63, 15);
			this.Volume_Track.MaxValue = 10L;
			this.Volume_Track.Name = "Volume_Track";
			this.Volume_Track.ProgressBackImage = null;
			this.Volume_Track.ProgressHeight = 4;
			this.Volume_Track.ProgressWidth = 86;
			this.Volume_Track.Size = new System.Drawing.Size(100, 14);
			this.Volume_Track.TabIndex = 185;
			this.Volume_Track.Tag = "";
			this.Volume_Track.Value = 0L;
			this.Volume_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.Volume_Track.ValueBtnImage = null;
			this.Volume_Track.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
			this.Volume_Track.ValueImageBtnDefault = null;
			this.Volume_Track.ValueImageBtnDisabled = null;
			this.Volume_Track.ValueImageBtnDown = null;
			this.Volume_Track.ValueImageBtnOn = null;
			this.Volume_Track.ValueChanged += new System.EventHandler(this.Volume_Track_ValueChanged);
			// 
			// VolumeLab
			// 
			this.VolumeLab.Location = new System.Drawing.Point(7, 17);
			this.VolumeLab.Name = "VolumeLab";
			this.VolumeLab.Size = new System.Drawing.Size(43, 14);
			this.VolumeLab.TabIndex = 184;
			this.VolumeLab.Text = "Volume";
			// 
			// btn_audioReset
			// 
			this.btn_audioReset.BackColor = System.Drawing.Color.Transparent;
			this.btn_audioReset.ButtonBackground = null;
			this.btn_audioReset.ButtonBackgroundB = null;
			this.btn_audioReset.ButtonIcon = null;
			this.btn_audioReset.Caption = "Reset";
			this.btn_audioReset.LabHint = true;
			this.btn_audioReset.Location = new System.Drawing.Point(562, 40);
			this.btn_audioReset.MouDisabled = null;
			this.btn_audioReset.MouDisabledB = null;
			this.btn_audioReset.MouMouseDown = null;
			this.btn_audioReset.MouMouseDownB = null;
			this.btn_audioReset.MouMouseOn = null;
			this.btn_audioReset.MouMouseOnB = null;
			this.btn_audioReset.MouNormal = null;
			this.btn_audioReset.MouNormalB = null;
			this.btn_audioReset.Name = "btn_audioReset";
			this.btn_audioReset.Selected = false;
			this.btn_audioReset.SelectedImage = null;
			this.btn_audioReset.SetTip = "";
			this.btn_audioReset.ShowCaption = true;
			this.btn_audioReset.ShowIcon = false;
			this.btn_audioReset.Size = new System.Drawing.Size(56, 17);
			this.btn_audioReset.TabIndex = 183;
			this.btn_audioReset.TextMove = true;
			this.btn_audioReset.Click += new System.EventHandler(this.btn_audioReset_Click);
			// 
			// pic_playaudio
			// 
			this.pic_playaudio.Location = new System.Drawing.Point(12, 104);
			this.pic_playaudio.Name = "pic_playaudio";
			this.pic_playaudio.Size = new System.Drawing.Size(50, 21);
			this.pic_playaudio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic_playaudio.TabIndex = 188;
			this.pic_playaudio.TabStop = false;
			this.pic_playaudio.Visible = false;
			// 
			// TabWatermarkPanel
			// 
			this.TabWatermarkPanel.BackColor = System.Drawing.Color.Transparent;
			this.TabWatermarkPanel.Controls.Add(this.btnVerticalWatermark);
			this.TabWatermarkPanel.Controls.Add(this.btnHorizontalWatermark);
			this.TabWatermarkPanel.Controls.Add(this.btnAntiClockwiseWatermark);
			this.TabWatermarkPanel.Controls.Add(this.btnClockwiseWatermark);
			this.TabWatermarkPanel.Controls.Add(this.WaterText);
			this.TabWatermarkPanel.Controls.Add(this.ApplytoallBtn);
			this.TabWatermarkPanel.Controls.Add(this.TransparencyNumLab);
			this.TabWatermarkPanel.Controls.Add(this.WaterFontBtn);
			this.TabWatermarkPanel.Controls.Add(this.ImageWaterBtn);
			this.TabWatermarkPanel.Controls.Add(this.rbTextType);
			this.TabWatermarkPanel.Controls.Add(this.rbImageType);
			this.TabWatermarkPanel.Controls.Add(this.rbNone);
			this.TabWatermarkPanel.Controls.Add(this.Transparency_Track);
			this.TabWatermarkPanel.Controls.Add(this.TransparencyLab);
			this.TabWatermarkPanel.Location = new System.Drawing.Point(55, 490);
			this.TabWatermarkPanel.Name = "TabWatermarkPanel";
			this.TabWatermarkPanel.Size = new System.Drawing.Size(643, 68);
			this.TabWatermarkPanel.TabIndex = 186;
			this.TabWatermarkPanel.Visible = false;
			// 
			// btnClockwiseWatermark
			// 
			this.btnClockwiseWatermark.BackColor = System.Drawing.Color.Transparent;
			this.btnClockwiseWatermark.ButtonBackground = null;
			this.btnClockwiseWatermark.ButtonBackgroundB = null;
			this.btnClockwiseWatermark.ButtonIcon = null;
			this.btnClockwiseWatermark.Caption = "btnClockwiseWatermark";
			this.btnClockwiseWatermark.LabHint = true;
			this.btnClockwiseWatermark.Location = new System.Drawing.Point(386, 43);
			this.btnClockwiseWatermark.MouDisabled = null;
			this.btnClockwiseWatermark.MouDisabledB = null;
			this.btnClockwiseWatermark.MouMouseDown = null;
			this.btnClockwiseWatermark.MouMouseDownB = null;
			this.btnClockwiseWatermark.MouMouseOn = null;
			this.btnClockwiseWatermark.MouMouseOnB = null;
			this.btnClockwiseWatermark.MouNormal = null;
			this.btnClockwiseWatermark.MouNormalB = null;
			this.btnClockwiseWatermark.Name = "btnClockwiseWatermark";
			this.btnClockwiseWatermark.Selected = false;
			this.btnClockwiseWatermark.SelectedImage = null;
			this.btnClockwiseWatermark.SetTip = "";
			this.btnClockwiseWatermark.ShowCaption = true;
			this.btnClockwiseWatermark.ShowIcon = false;
			this.btnClockwiseWatermark.Size = new System.Drawing.Size(48, 22);
			this.btnClockwiseWatermark.TabIndex = 212;
			this.btnClockwiseWatermark.Tag = "0";
			this.btnClockwiseWatermark.TextMove = true;
			this.btnClockwiseWatermark.Click += new System.EventHandler(this.btnClockwiseWatermark_Click);
			// 
			// WaterText
			// 
			this.WaterText.Location = new System.Drawing.Point(125, 41);
			this.WaterText.Name = "WaterText";
			this.WaterText.Size = new System.Drawing.Size(85, 21);
			this.WaterText.TabIndex = 193;
			this.WaterText.TextChanged += new System.EventHandler(this.WaterText_TextChanged);
			// 
			// ApplytoallBtn
			// 
			this.ApplytoallBtn.ButtonBackground = null;
			this.ApplytoallBtn.ButtonBackgroundB = null;
			this.ApplytoallBtn.ButtonIcon = null;
			this.ApplytoallBtn.Caption = "Apply to all";
			this.ApplytoallBtn.LabHint = true;
			this.ApplytoallBtn.Location = new System.Drawing.Point(488, 43);
			this.ApplytoallBtn.MouDisabled = null;
			this.ApplytoallBtn.MouDisabledB = null;
			this.ApplytoallBtn.MouMouseDown = null;
			this.ApplytoallBtn.MouMouseDownB = null;
			this.ApplytoallBtn.MouMouseOn = null;
			this.ApplytoallBtn.MouMouseOnB = null;
			this.ApplytoallBtn.MouNormal = null;
			this.ApplytoallBtn.MouNormalB = null;
			this.ApplytoallBtn.Name = "ApplytoallBtn";
			this.ApplytoallBtn.Selected = false;
			this.ApplytoallBtn.SelectedImage = null;
			this.ApplytoallBtn.SetTip = "";
			this.ApplytoallBtn.ShowCaption = true;
			this.ApplytoallBtn.ShowIcon = false;
			this.ApplytoallBtn.Size = new System.Drawing.Size(92, 13);
			this.ApplytoallBtn.TabIndex = 192;
			this.ApplytoallBtn.TextMove = true;
			this.ApplytoallBtn.Click += new System.EventHandler(this.ApplytoallBtn_Click);
			// 
			// TransparencyNumLab
			// 
			this.TransparencyNumLab.Location = new System.Drawing.Point(573, 19);
			this.TransparencyNumLab.Name = "TransparencyNumLab";
			this.TransparencyNumLab.Size = new System.Drawing.Size(116, 14);
			this.TransparencyNumLab.TabIndex = 190;
			this.TransparencyNumLab.Text = "TransparencyNumLab";
			// 
			// WaterFontBtn
			// 
			this.WaterFontBtn.ButtonBackground = null;
			this.WaterFontBtn.ButtonBackgroundB = null;
			this.WaterFontBtn.ButtonIcon = null;
			this.WaterFontBtn.Caption = " FontBtn";
			this.WaterFontBtn.LabHint = true;
			this.WaterFontBtn.Location = new System.Drawing.Point(247, 46);
			this.WaterFontBtn.MouDisabled = null;
			this.WaterFontBtn.MouDisabledB = null;
			this.WaterFontBtn.MouMouseDown = null;
			this.WaterFontBtn.MouMouseDownB = null;
			this.WaterFontBtn.MouMouseOn = null;
			this.WaterFontBtn.MouMouseOnB = null;
			this.WaterFontBtn.MouNormal = null;
			this.WaterFontBtn.MouNormalB = null;
			this.WaterFontBtn.Name = "WaterFontBtn";
			this.WaterFontBtn.Selected = false;
			this.WaterFontBtn.SelectedImage = null;
			this.WaterFontBtn.SetTip = "";
			this.WaterFontBtn.ShowCaption = false;
			this.WaterFontBtn.ShowIcon = false;
			this.WaterFontBtn.Size = new System.Drawing.Size(58, 13);
			this.WaterFontBtn.TabIndex = 189;
			this.WaterFontBtn.TextMove = true;
			this.WaterFontBtn.Click += new System.EventHandler(this.WaterFontBtn_Click);
			// 
			// ImageWaterBtn
			// 
			this.ImageWaterBtn.ButtonBackground = null;
			this.ImageWaterBtn.ButtonBackgroundB = null;
			this.ImageWaterBtn.ButtonIcon = null;
			this.ImageWaterBtn.Caption = " ImageBtn";
			this.ImageWaterBtn.LabHint = true;
			this.ImageWaterBtn.Location = new System.Drawing.Point(120, 21);
			this.ImageWaterBtn.MouDisabled = null;
			this.ImageWaterBtn.MouDisabledB = null;
			this.ImageWaterBtn.MouMouseDown = null;
			this.ImageWaterBtn.MouMouseDownB = null;
			this.ImageWaterBtn.MouMouseOn = null;
			this.ImageWaterBtn.MouMouseOnB = null;
			this.ImageWaterBtn.MouNormal = null;
			this.ImageWaterBtn.MouNormalB = null;
			this.ImageWaterBtn.Name = "ImageWaterBtn";
			this.ImageWaterBtn.Selected = false;
			this.ImageWaterBtn.SelectedImage = null;
			this.ImageWaterBtn.SetTip = "";
			this.ImageWaterBtn.ShowCaption = false;
			this.ImageWaterBtn.ShowIcon = false;
			this.ImageWaterBtn.Size = new System.Drawing.Size(39, 15);
			this.ImageWaterBtn.TabIndex = 188;
			this.ImageWaterBtn.TextMove = true;
			this.ImageWaterBtn.Click += new System.EventHandler(this.ImageWaterBtn_Click);
			// 
			// rbTextType
			// 
			this.rbTextType.AutoSize = true;
			this.rbTextType.Location = new System.Drawing.Point(15, 43);
			this.rbTextType.Name = "rbTextType";
			this.rbTextType.NoBtnDisabled = null;
			this.rbTextType.NoBtnMouseDown = null;
			this.rbTextType.NoBtnMouseOn = null;
			this.rbTextType.NoBtnNormal = null;
			this.rbTextType.Size = new System.Drawing.Size(77, 16);
			this.rbTextType.TabIndex = 185;
			this.rbTextType.TabStop = true;
			this.rbTextType.Text = "Text Type";
			this.rbTextType.UseVisualStyleBackColor = true;
			this.rbTextType.YesBtnDisabled = null;
			this.rbTextType.YesBtnMouseDown = null;
			this.rbTextType.YesBtnMouseOn = null;
			this.rbTextType.YesBtnNormal = null;
			this.rbTextType.Click += new System.EventHandler(this.rbNone_Click);
			// 
			// rbImageType
			// 
			this.rbImageType.AutoSize = true;
			this.rbImageType.Location = new System.Drawing.Point(15, 23);
			this.rbImageType.Name = "rbImageType";
			this.rbImageType.NoBtnDisabled = null;
			this.rbImageType.NoBtnMouseDown = null;
			this.rbImageType.NoBtnMouseOn = null;
			this.rbImageType.NoBtnNormal = null;
			this.rbImageType.Size = new System.Drawing.Size(83, 16);
			this.rbImageType.TabIndex = 184;
			this.rbImageType.TabStop = true;
			this.rbImageType.Text = "Image Type";
			this.rbImageType.UseVisualStyleBackColor = true;
			this.rbImageType.YesBtnDisabled = null;
			this.rbImageType.YesBtnMouseDown = null;
			this.rbImageType.YesBtnMouseOn = null;
			this.rbImageType.YesBtnNormal = null;
			this.rbImageType.Click += new System.EventHandler(this.rbNone_Click);
			// 
			// rbNone
			// 
			this.rbNone.AutoSize = true;
			this.rbNone.Location = new System.Drawing.Point(15, 3);
			this.rbNone.Name = "rbNone";
			this.rbNone.NoBtnDisabled = null;
			this.rbNone.NoBtnMouseDown = null;
			this.rbNone.NoBtnMouseOn = null;
			this.rbNone.NoBtnNormal = null;
			this.rbNone.Size = new System.Drawing.Size(47, 16);
			this.rbNone.TabIndex = 183;
			this.rbNone.TabStop = true;
			this.rbNone.Text = "None";
			this.rbNone.UseVisualStyleBackColor = true;
			this.rbNone.YesBtnDisabled = null;
			this.rbNone.YesBtnMouseDown = null;
			this.rbNone.YesBtnMouseOn = null;
			this.rbNone.YesBtnNormal = null;
			this.rbNone.Click += new System.EventHandler(this.rbNone_Click);
			// 
			// Transparency_Track
			// 
			this.Transparency_Track.AlwayChangeValue = true;
			this.Transparency_Track.AlwayShowProgressBtn = true;
			this.Transparency_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.Transparency_Track.CanChangeProgressByMouse = true;
			this.Transparency_Track.ElementOffset_X = 7;
			this.Transparency_Track.ForeColor = System.Drawing.Color.Transparent;
			this.Transparency_Track.ForeImage = null;
			this.Transparency_Track.Location = new System.Drawing.Point(467, 17);
			this.Transparency_Track.MaxValue = 255L;
			this.Transparency_Track.Name = "Transparency_Track";
			this.Transparency_Track.ProgressBackImage = null;
			this.Transparency_Track.ProgressHeight = 4;
			this.Transparency_Track.ProgressWidth = 86;
			this.Transparency_Track.Size = new System.Drawing.Size(100, 14);
			this.Transparency_Track.TabIndex = 182;
			this.Transparency_Track.Tag = "";
			this.Transparency_Track.Value = 125L;
			this.Transparency_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.Transparency_Track.ValueBtnImage = null;
			this.Transparency_Track.ValueBtnRectangle = new System.Drawing.Rectangle(42, 0, 14, 14);
			this.Transparency_Track.ValueImageBtnDefault = null;
			this.Transparency_Track.ValueImageBtnDisabled = null;
			this.Transparency_Track.ValueImageBtnDown = null;
			this.Transparency_Track.ValueImageBtnOn = null;
			this.Transparency_Track.ValueChanged += new System.EventHandler(this.Transparency_Track_ValueChanged);
			// 
			// TransparencyLab
			// 
			this.TransparencyLab.Location = new System.Drawing.Point(384, 19);
			this.TransparencyLab.Name = "TransparencyLab";
			this.TransparencyLab.Size = new System.Drawing.Size(73, 14);
			this.TransparencyLab.TabIndex = 181;
			this.TransparencyLab.Text = "Transparency";
			// 
			// TabTransitionPanel
			// 
			this.TabTransitionPanel.BackColor = System.Drawing.Color.Transparent;
			this.TabTransitionPanel.Controls.Add(this.btn_TranReset);
			this.TabTransitionPanel.Controls.Add(this.TranSetFadeOutDownBtn);
			this.TabTransitionPanel.Controls.Add(this.TranSetFadeOutUpBtn);
			this.TabTransitionPanel.Controls.Add(this.TranSetFadeInDownBtn);
			this.TabTransitionPanel.Controls.Add(this.TranSetFadeInUpBtn);
			this.TabTransitionPanel.Controls.Add(this.TranFadeOut_Track);
			this.TabTransitionPanel.Controls.Add(this.TranFadeIn_Track);
			this.TabTransitionPanel.Controls.Add(this.TranShowFadeOutLab);
			this.TabTransitionPanel.Controls.Add(this.TranShowFadeInLab);
			this.TabTransitionPanel.Controls.Add(this.TranShowFadeOutPic);
			this.TabTransitionPanel.Controls.Add(this.TranShowFadeInPic);
			this.TabTransitionPanel.Controls.Add(this.TranFadeInLab);
			this.TabTransitionPanel.Controls.Add(this.TranFadeOutLab);
			this.TabTransitionPanel.Location = new System.Drawing.Point(42, 564);
			this.TabTransitionPanel.Name = "TabTransitionPanel";
			this.TabTransitionPanel.Size = new System.Drawing.Size(643, 75);
			this.TabTransitionPanel.TabIndex = 210;
			this.TabTransitionPanel.Visible = false;
			// 
			// btn_TranReset
			// 
			this.btn_TranReset.BackColor = System.Drawing.Color.Transparent;
			this.btn_TranReset.ButtonBackground = null;
			this.btn_TranReset.ButtonBackgroundB = null;
			this.btn_TranReset.ButtonIcon = null;
			this.btn_TranReset.Caption = "Reset";
			this.btn_TranReset.LabHint = true;
			this.btn_TranReset.Location = new System.Drawing.Point(547, 20);
			this.btn_TranReset.MouDisabled = null;
			this.btn_TranReset.MouDisabledB = null;
			this.btn_TranReset.MouMouseDown = null;
			this.btn_TranReset.MouMouseDownB = null;
			this.btn_TranReset.MouMouseOn = null;
			this.btn_TranReset.MouMouseOnB = null;
			this.btn_TranReset.MouNormal = null;
			this.btn_TranReset.MouNormalB = null;
			this.btn_TranReset.Name = "btn_TranReset";
			this.btn_TranReset.Selected = false;
			this.btn_TranReset.SelectedImage = null;
			this.btn_TranReset.SetTip = "";
			this.btn_TranReset.ShowCaption = true;
			this.btn_TranReset.ShowIcon = false;
			this.btn_TranReset.Size = new System.Drawing.Size(75, 23);
			this.btn_TranReset.TabIndex = 211;
			this.btn_TranReset.TextMove = true;
			this.btn_TranReset.Click += new System.EventHandler(this.btn_TranReset_Click);
			// 
			// TranSetFadeOutDownBtn
			// 
			this.TranSetFadeOutDownBtn.BackColor = System.Drawing.Color.Transparent;
			this.TranSetFadeOutDownBtn.ButtonBackground = null;
			this.TranSetFadeOutDownBtn.ButtonBackgroundB = null;
			this.TranSetFadeOutDownBtn.ButtonIcon = null;
			this.TranSetFadeOutDownBtn.Caption = "SetFadeInDownBtn";
			this.TranSetFadeOutDownBtn.LabHint = true;
			this.TranSetFadeOutDownBtn.Location = new System.Drawing.Point(512, 45);
			this.TranSetFadeOutDownBtn.MouDisabled = null;
			this.TranSetFadeOutDownBtn.MouDisabledB = null;
			this.TranSetFadeOutDownBtn.MouMouseDown = null;
			this.TranSetFadeOutDownBtn.MouMouseDownB = null;
			this.TranSetFadeOutDownBtn.MouMouseOn = null;
			this.TranSetFadeOutDownBtn.MouMouseOnB = null;
			this.TranSetFadeOutDownBtn.MouNormal = null;
			this.TranSetFadeOutDownBtn.MouNormalB = null;
			this.TranSetFadeOutDownBtn.Name = "TranSetFadeOutDownBtn";
			this.TranSetFadeOutDownBtn.Selected = false;
			this.TranSetFadeOutDownBtn.SelectedImage = null;
			this.TranSetFadeOutDownBtn.SetTip = "";
			this.TranSetFadeOutDownBtn.ShowCaption = true;
			this.TranSetFadeOutDownBtn.ShowIcon = false;
			this.TranSetFadeOutDownBtn.Size = new System.Drawing.Size(29, 12);
			this.TranSetFadeOutDownBtn.TabIndex = 204;
			this.TranSetFadeOutDownBtn.TextMove = true;
			this.TranSetFadeOutDownBtn.Click += new System.EventHandler(this.TranSetFadeOutDownBtn_Click);
			// 
			// TranSetFadeOutUpBtn
			// 
			this.TranSetFadeOutUpBtn.BackColor = System.Drawing.Color.Transparent;
			this.TranSetFadeOutUpBtn.ButtonBackground = null;
			this.TranSetFadeOutUpBtn.ButtonBackgroundB = null;
			this.TranSetFadeOutUpBtn.ButtonIcon = null;
			this.TranSetFadeOutUpBtn.Caption = "SetFadeInUpBtn";
			this.TranSetFadeOutUpBtn.LabHint = true;
			this.TranSetFadeOutUpBtn.Location = new System.Drawing.Point(512, 31);
			this.TranSetFadeOutUpBtn.MouDisabled = null;
			this.TranSetFadeOutUpBtn.MouDisabledB = null;
			this.TranSetFadeOutUpBtn.MouMouseDown = null;
			this.TranSetFadeOutUpBtn.MouMouseDownB = null;
			this.TranSetFadeOutUpBtn.MouMouseOn = null;
			this.TranSetFadeOutUpBtn.MouMouseOnB = null;
			this.TranSetFadeOutUpBtn.MouNormal = null;
			this.TranSetFadeOutUpBtn.MouNormalB = null;
			this.TranSetFadeOutUpBtn.Name = "TranSetFadeOutUpBtn";
			this.TranSetFadeOutUpBtn.Selected = false;
			this.TranSetFadeOutUpBtn.SelectedImage = null;
			this.TranSetFadeOutUpBtn.SetTip = "";
			this.TranSetFadeOutUpBtn.ShowCaption = true;
			this.TranSetFadeOutUpBtn.ShowIcon = false;
			this.TranSetFadeOutUpBtn.Size = new System.Drawing.Size(29, 12);
			this.TranSetFadeOutUpBtn.TabIndex = 205;
			this.TranSetFadeOutUpBtn.TextMove = true;
			this.TranSetFadeOutUpBtn.Click += new System.EventHandler(this.TranSetFadeOutUpBtn_Click);
			// 
			// TranSetFadeInDownBtn
			// 
			this.TranSetFadeInDownBtn.BackColor = System.Drawing.Color.Transparent;
			this.TranSetFadeInDownBtn.ButtonBackground = null;
			this.TranSetFadeInDownBtn.ButtonBackgroundB = null;
			this.TranSetFadeInDownBtn.ButtonIcon = null;
			this.TranSetFadeInDownBtn.Caption = "SetFadeInDownBtn";
			this.TranSetFadeInDownBtn.LabHint = true;
			this.TranSetFadeInDownBtn.Location = new System.Drawing.Point(203, 45);
			this.TranSetFadeInDownBtn.MouDisabled = null;
			this.TranSetFadeInDownBtn.MouDisabledB = null;
			this.TranSetFadeInDownBtn.MouMouseDown = null;
			this.TranSetFadeInDownBtn.MouMouseDownB = null;
			this.TranSetFadeInDownBtn.MouMouseOn = null;
			this.TranSetFadeInDownBtn.MouMouseOnB = null;
			this.TranSetFadeInDownBtn.MouNormal = null;
			this.TranSetFadeInDownBtn.MouNormalB = null;
			this.TranSetFadeInDownBtn.Name = "TranSetFadeInDownBtn";
			this.TranSetFadeInDownBtn.Selected = false;
			this.TranSetFadeInDownBtn.SelectedImage = null;
			this.TranSetFadeInDownBtn.SetTip = "";
			this.TranSetFadeInDownBtn.ShowCaption = true;
			this.TranSetFadeInDownBtn.ShowIcon = false;
			this.TranSetFadeInDownBtn.Size = new System.Drawing.Size(29, 12);
			this.TranSetFadeInDownBtn.TabIndex = 202;
			this.TranSetFadeInDownBtn.TextMove = true;
			this.TranSetFadeInDownBtn.Click += new System.EventHandler(this.TranSetFadeInDownBtn_Click);
			// 
			// TranSetFadeInUpBtn
			// 
			this.TranSetFadeInUpBtn.BackColor = System.Drawing.Color.Transparent;
			this.TranSetFadeInUpBtn.ButtonBackground = null;
			this.TranSetFadeInUpBtn.ButtonBackgroundB = null;
			this.TranSetFadeInUpBtn.ButtonIcon = null;
			this.TranSetFadeInUpBtn.Caption = "SetFadeInUpBtn";
			this.TranSetFadeInUpBtn.LabHint = true;
			this.TranSetFadeInUpBtn.Location = new System.Drawing.Point(203, 31);
			this.TranSetFadeInUpBtn.MouDisabled = null;
			this.TranSetFadeInUpBtn.MouDisabledB = null;
			this.TranSetFadeInUpBtn.MouMouseDown = null;
			this.TranSetFadeInUpBtn.MouMouseDownB = null;
			this.TranSetFadeInUpBtn.MouMouseOn = null;
			this.TranSetFadeInUpBtn.MouMouseOnB = null;
			this.TranSetFadeInUpBtn.MouNormal = null;
			this.TranSetFadeInUpBtn.MouNormalB = null;
			this.TranSetFadeInUpBtn.Name = "TranSetFadeInUpBtn";
			this.TranSetFadeInUpBtn.Selected = false;
			this.TranSetFadeInUpBtn.SelectedImage = null;
			this.TranSetFadeInUpBtn.SetTip = "";
			this.TranSetFadeInUpBtn.ShowCaption = true;
			this.TranSetFadeInUpBtn.ShowIcon = false;
			this.TranSetFadeInUpBtn.Size = new System.Drawing.Size(29, 12);
			this.TranSetFadeInUpBtn.TabIndex = 203;
			this.TranSetFadeInUpBtn.TextMove = true;
			this.TranSetFadeInUpBtn.Click += new System.EventHandler(this.TranSetFadeInUpBtn_Click);
			// 
			// TranFadeOut_Track
			// 
			this.TranFadeOut_Track.AlwayChangeValue = true;
			this.TranFadeOut_Track.AlwayShowProgressBtn = true;
			this.TranFadeOut_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.TranFadeOut_Track.CanChangeProgressByMouse = true;
			this.TranFadeOut_Track.ElementOffset_X = 7;
			this.TranFadeOut_Track.ForeColor = System.Drawing.Color.Transparent;
			this.TranFadeOut_Track.ForeImage = null;
			this.TranFadeOut_Track.Location = new System.Drawing.Point(422, 15);
			this.TranFadeOut_Track.MaxValue = 10L;
			this.TranFadeOut_Track.Name = "TranFadeOut_Track";
			this.TranFadeOut_Track.ProgressBackImage = null;
			this.TranFadeOut_Track.ProgressHeight = 4;
			this.TranFadeOut_Track.ProgressWidth = 86;
			this.TranFadeOut_Track.Size = new System.Drawing.Size(100, 14);
			this.TranFadeOut_Track.TabIndex = 201;
			this.TranFadeOut_Track.Tag = "";
			this.TranFadeOut_Track.Value = 0L;
			this.TranFadeOut_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.TranFadeOut_Track.ValueBtnImage = null;
			this.TranFadeOut_Track.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
			this.TranFadeOut_Track.ValueImageBtnDefault = null;
			this.TranFadeOut_Track.ValueImageBtnDisabled = null;
			this.TranFadeOut_Track.ValueImageBtnDown = null;
			this.TranFadeOut_Track.ValueImageBtnOn = null;
			this.TranFadeOut_Track.ValueChanged += new System.EventHandler(this.TranFadeOut_Track_ValueChanged);
			// 
			// TranFadeIn_Track
			// 
			this.TranFadeIn_Track.AlwayChangeValue = true;
			this.TranFadeIn_Track.AlwayShowProgressBtn = true;
			this.TranFadeIn_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.TranFadeIn_Track.CanChangeProgressByMouse = true;
			this.TranFadeIn_Track.ElementOffset_X = 7;
			this.TranFadeIn_Track.ForeColor = System.Drawing.Color.Transparent;
			this.TranFadeIn_Track.ForeImage = null;
			this.TranFadeIn_Track.Location = new System.Drawing.Point(132, 13);
			this.TranFadeIn_Track.MaxValue = 10L;
			this.TranFadeIn_Track.Name = "TranFadeIn_Track";
			this.TranFadeIn_Track.ProgressBackImage = null;
			this.TranFadeIn_Track.ProgressHeight = 4;
			this.TranFadeIn_Track.ProgressWidth = 86;
			this.TranFadeIn_Track.Size = new System.Drawing.Size(100, 14);
			this.TranFadeIn_Track.TabIndex = 200;
			this.TranFadeIn_Track.Tag = "";
			this.TranFadeIn_Track.Value = 0L;
			this.TranFadeIn_Track.ValueBtnColor = System.Drawing.Color.Red;
			this.TranFadeIn_Track.ValueBtnImage = null;
			this.TranFadeIn_Track.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
			this.TranFadeIn_Track.ValueImageBtnDefault = null;
			this.TranFadeIn_Track.ValueImageBtnDisabled = null;
			this.TranFadeIn_Track.ValueImageBtnDown = null;
			this.TranFadeIn_Track.ValueImageBtnOn = null;
			this.TranFadeIn_Track.ValueChanged += new System.EventHandler(this.TranFadeIn_Track_ValueChanged);
			// 
			// TranShowFadeOutLab
			// 
			this.TranShowFadeOutLab.AutoSize = true;
			this.TranShowFadeOutLab.BackColor = System.Drawing.Color.Transparent;
			this.TranShowFadeOutLab.Location = new System.Drawing.Point(457, 60);
			this.TranShowFadeOutLab.Name = "TranShowFadeOutLab";
			this.TranShowFadeOutLab.Size = new System.Drawing.Size(41, 12);
			this.TranShowFadeOutLab.TabIndex = 198;
			this.TranShowFadeOutLab.Text = "label2";
			// 
			// TranShowFadeInLab
			// 
			this.TranShowFadeInLab.AutoSize = true;
			this.TranShowFadeInLab.BackColor = System.Drawing.Color.Transparent;
			this.TranShowFadeInLab.Location = new System.Drawing.Point(132, 57);
			this.TranShowFadeInLab.Name = "TranShowFadeInLab";
			this.TranShowFadeInLab.Size = new System.Drawing.Size(41, 12);
			this.TranShowFadeInLab.TabIndex = 199;
			this.TranShowFadeInLab.Text = "label3";
			// 
			// TranShowFadeOutPic
			// 
			this.TranShowFadeOutPic.BackColor = System.Drawing.Color.Transparent;
			this.TranShowFadeOutPic.Location = new System.Drawing.Point(468, 38);
			this.TranShowFadeOutPic.Name = "TranShowFadeOutPic";
			this.TranShowFadeOutPic.Size = new System.Drawing.Size(38, 19);
			this.TranShowFadeOutPic.TabIndex = 192;
			this.TranShowFadeOutPic.TabStop = false;
			// 
			// TranShowFadeInPic
			// 
			this.TranShowFadeInPic.BackColor = System.Drawing.Color.Transparent;
			this.TranShowFadeInPic.Location = new System.Drawing.Point(126, 33);
			this.TranShowFadeInPic.Name = "TranShowFadeInPic";
			this.TranShowFadeInPic.Size = new System.Drawing.Size(65, 19);
			this.TranShowFadeInPic.TabIndex = 193;
			this.TranShowFadeInPic.TabStop = false;
			// 
			// TranFadeInLab
			// 
			this.TranFadeInLab.AutoSize = true;
			this.TranFadeInLab.Location = new System.Drawing.Point(79, 15);
			this.TranFadeInLab.Name = "TranFadeInLab";
			this.TranFadeInLab.Size = new System.Drawing.Size(47, 12);
			this.TranFadeInLab.TabIndex = 187;
			this.TranFadeInLab.Text = "Fade in";
			// 
			// TranFadeOutLab
			// 
			this.TranFadeOutLab.AutoSize = true;
			this.TranFadeOutLab.Location = new System.Drawing.Point(363, 17);
			this.TranFadeOutLab.Name = "TranFadeOutLab";
			this.TranFadeOutLab.Size = new System.Drawing.Size(53, 12);
			this.TranFadeOutLab.TabIndex = 186;
			this.TranFadeOutLab.Text = "Fade out";
			// 
			// TabTranBtn
			// 
			this.TabTranBtn.BackColor = System.Drawing.Color.Transparent;
			this.TabTranBtn.ButtonBackground = null;
			this.TabTranBtn.ButtonBackgroundB = null;
			this.TabTranBtn.ButtonIcon = null;
			this.TabTranBtn.Caption = "Transition";
			this.TabTranBtn.LabHint = true;
			this.TabTranBtn.Location = new System.Drawing.Point(49, 172);
			this.TabTranBtn.MouDisabled = null;
			this.TabTranBtn.MouDisabledB = null;
			this.TabTranBtn.MouMouseDown = null;
			this.TabTranBtn.MouMouseDownB = null;
			this.TabTranBtn.MouMouseOn = null;
			this.TabTranBtn.MouMouseOnB = null;
			this.TabTranBtn.MouNormal = null;
			this.TabTranBtn.MouNormalB = null;
			this.TabTranBtn.Name = "TabTranBtn";
			this.TabTranBtn.Selected = false;
			this.TabTranBtn.SelectedImage = null;
			this.TabTranBtn.SetTip = "";
			this.TabTranBtn.ShowCaption = true;
			this.TabTranBtn.ShowIcon = false;
			this.TabTranBtn.Size = new System.Drawing.Size(81, 13);
			this.TabTranBtn.TabIndex = 211;
			this.TabTranBtn.TextMove = true;
			this.TabTranBtn.Click += new System.EventHandler(this.TabTranBtn_Click);
			// 
			// TabWatermarkBtn
			// 
			this.TabWatermarkBtn.BackColor = System.Drawing.Color.Transparent;
			this.TabWatermarkBtn.ButtonBackground = null;
			this.TabWatermarkBtn.ButtonBackgroundB = null;
			this.TabWatermarkBtn.ButtonIcon = null;
			this.TabWatermarkBtn.Caption = "Watermark";
			this.TabWatermarkBtn.LabHint = true;
			this.TabWatermarkBtn.Location = new System.Drawing.Point(350, 172);
			this.TabWatermarkBtn.MouDisabled = null;
			this.TabWatermarkBtn.MouDisabledB = null;
			this.TabWatermarkBtn.MouMouseDown = null;
			this.TabWatermarkBtn.MouMouseDownB = null;
			this.TabWatermarkBtn.MouMouseOn = null;
			this.TabWatermarkBtn.MouMouseOnB = null;
			this.TabWatermarkBtn.MouNormal = null;
			this.TabWatermarkBtn.MouNormalB = null;
			this.TabWatermarkBtn.Name = "TabWatermarkBtn";
			this.TabWatermarkBtn.Selected = false;
			this.TabWatermarkBtn.SelectedImage = null;
			this.TabWatermarkBtn.SetTip = "";
			this.TabWatermarkBtn.ShowCaption = true;
			this.TabWatermarkBtn.ShowIcon = false;
			this.TabWatermarkBtn.Size = new System.Drawing.Size(61, 13);
			this.TabWatermarkBtn.TabIndex = 189;
			this.TabWatermarkBtn.TextMove = true;
			this.TabWatermarkBtn.Click += new System.EventHandler(this.TabWatermarkBtn_Click);
			// 
			// TabAudioEffectBtn
			// 
			this.TabAudioEffectBtn.BackColor = System.Drawing.Color.Transparent;
			this.TabAudioEffectBtn.ButtonBackground = null;
			this.TabAudioEffectBtn.ButtonBackgroundB = null;
			this.TabAudioEffectBtn.ButtonIcon = null;
			this.TabAudioEffectBtn.Caption = "Audio";
			this.TabAudioEffectBtn.LabHint = true;
			this.TabAudioEffectBtn.Location = new System.Drawing.Point(415, 172);
			this.TabAudioEffectBtn.MouDisabled = null;
			this.TabAudioEffectBtn.MouDisabledB = null;
			this.TabAudioEffectBtn.MouMouseDown = null;
			this.TabAudioEffectBtn.MouMouseDownB = null;
			this.TabAudioEffectBtn.MouMouseOn = null;
			this.TabAudioEffectBtn.MouMouseOnB = null;
			this.TabAudioEffectBtn.MouNormal = null;
			this.TabAudioEffectBtn.MouNormalB = null;
			this.TabAudioEffectBtn.Name = "TabAudioEffectBtn";
			this.TabAudioEffectBtn.Selected = false;
			this.TabAudioEffectBtn.SelectedImage = null;
			this.TabAudioEffectBtn.SetTip = "";
			this.TabAudioEffectBtn.ShowCaption = true;
			this.TabAudioEffectBtn.ShowIcon = false;
			this.TabAudioEffectBtn.Size = new System.Drawing.Size(51, 13);
			this.TabAudioEffectBtn.TabIndex = 187;
			this.TabAudioEffectBtn.TextMove = true;
			this.TabAudioEffectBtn.Click += new System.EventHandler(this.TabAudioEffectBtn_Click);
			// 
			// Tab3DEffectBtn
			// 
			this.Tab3DEffectBtn.BackColor = System.Drawing.Color.Transparent;
			this.Tab3DEffectBtn.ButtonBackground = null;
			this.Tab3DEffectBtn.ButtonBackgroundB = null;
			this.Tab3DEffectBtn.ButtonIcon = null;
			this.Tab3DEffectBtn.Caption = "3dEffect";
			this.Tab3DEffectBtn.LabHint = true;
			this.Tab3DEffectBtn.Location = new System.Drawing.Point(279, 172);
			this.Tab3DEffectBtn.MouDisabled = null;
			this.Tab3DEffectBtn.MouDisabledB = null;
			this.Tab3DEffectBtn.MouMouseDown = null;
			this.Tab3DEffectBtn.MouMouseDownB = null;
			this.Tab3DEffectBtn.MouMouseOn = null;
			this.Tab3DEffectBtn.MouMouseOnB = null;
			this.Tab3DEffectBtn.MouNormal = null;
			this.Tab3DEffectBtn.MouNormalB = null;
			this.Tab3DEffectBtn.Name = "Tab3DEffectBtn";
			this.Tab3DEffectBtn.Selected = false;
			this.Tab3DEffectBtn.SelectedImage = null;
			this.Tab3DEffectBtn.SetTip = "";
			this.Tab3DEffectBtn.ShowCaption = true;
			this.Tab3DEffectBtn.ShowIcon = false;
			this.Tab3DEffectBtn.Size = new System.Drawing.Size(81, 13);
			this.Tab3DEffectBtn.TabIndex = 184;
			this.Tab3DEffectBtn.TextMove = true;
			this.Tab3DEffectBtn.VisibleChanged += new System.EventHandler(this.Tab3DEffectBtn_VisibleChanged);
			this.Tab3DEffectBtn.Click += new System.EventHandler(this.Tab3DEffectBtn_Click);
			// 
			// OriginalPanel
			// 
			this.OriginalPanel.BackColor = System.Drawing.Color.Transparent;
			this.OriginalPanel.Location = new System.Drawing.Point(106, 80);
			this.OriginalPanel.Name = "OriginalPanel";
			this.OriginalPanel.Size = new System.Drawing.Size(270, 65);
			this.OriginalPanel.TabIndex = 170;
			// 
			// ImgPreList
			// 
			this.ImgPreList.BackColor = System.Drawing.Color.DarkRed;
			this.ImgPreList.CanDelete = false;
			this.ImgPreList.ElementImgSize = new System.Drawing.Size(0, 0);
			this.ImgPreList.ElementSpacing = 4;
			this.ImgPreList.Location = new System.Drawing.Point(67, 30);
			this.ImgPreList.Name = "ImgPreList";
			this.ImgPreList.PictureBoxBorderColorStr = null;
			this.ImgPreList.Size = new System.Drawing.Size(639, 44);
			this.ImgPreList.TabIndex = 169;
			// 
			// VideoTrack_TBar
			// 
			this.VideoTrack_TBar.AlwayChangeValue = false;
			this.VideoTrack_TBar.AlwayShowProgressBtn = false;
			this.VideoTrack_TBar.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.VideoTrack_TBar.CanChangeProgressByMouse = true;
			this.VideoTrack_TBar.ElementOffset_X = 6;
			this.VideoTrack_TBar.ForeColor = System.Drawing.Color.Yellow;
			this.VideoTrack_TBar.ForeImage = null;
			this.VideoTrack_TBar.Location = new System.Drawing.Point(526, 171);
			this.VideoTrack_TBar.MaxValue = 100L;
			this.VideoTrack_TBar.Name = "VideoTrack_TBar";
			this.VideoTrack_TBar.ProgressBackImage = null;
			this.VideoTrack_TBar.ProgressHeight = 3;
			this.VideoTrack_TBar.ProgressWidth = 69;
			this.VideoTrack_TBar.Size = new System.Drawing.Size(81, 13);
			this.VideoTrack_TBar.TabIndex = 166;
			this.VideoTrack_TBar.Value = 0L;
			this.VideoTrack_TBar.ValueBtnColor = System.Drawing.Color.Red;
			this.VideoTrack_TBar.ValueBtnImage = null;
			this.VideoTrack_TBar.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 13, 13);
			this.VideoTrack_TBar.ValueImageBtnDefault = null;
			this.VideoTrack_TBar.ValueImageBtnDisabled = null;
			this.VideoTrack_TBar.ValueImageBtnDown = null;
			this.VideoTrack_TBar.ValueImageBtnOn = null;
			this.VideoTrack_TBar.DragValueChanged += new PlayProgressBar.DragValueChangedHandler(this.VideoTrack_TBar_DragValueChanged);
			// 
			// TabEffectBtn
			// 
			this.TabEffectBtn.BackColor = System.Drawing.Color.Transparent;
			this.TabEffectBtn.ButtonBackground = null;
			this.TabEffectBtn.ButtonBackgroundB = null;
			this.TabEffectBtn.ButtonIcon = null;
			this.TabEffectBtn.Caption = "TabEffectBtn";
			this.TabEffectBtn.LabHint = true;
			this.TabEffectBtn.Location = new System.Drawing.Point(193, 174);
			this.TabEffectBtn.MouDisabled = null;
			this.TabEffectBtn.MouDisabledB = null;
			this.TabEffectBtn.MouMouseDown = null;
			this.TabEffectBtn.MouMouseDownB = null;
			this.TabEffectBtn.MouMouseOn = null;
			this.TabEffectBtn.MouMouseOnB = null;
			this.TabEffectBtn.MouNormal = null;
			this.TabEffectBtn.MouNormalB = null;
			this.TabEffectBtn.Name = "TabEffectBtn";
			this.TabEffectBtn.Selected = false;
			this.TabEffectBtn.SelectedImage = null;
			this.TabEffectBtn.SetTip = "";
			this.TabEffectBtn.ShowCaption = true;
			this.TabEffectBtn.ShowIcon = false;
			this.TabEffectBtn.Size = new System.Drawing.Size(81, 13);
			this.TabEffectBtn.TabIndex = 162;
			this.TabEffectBtn.TextMove = true;
			this.TabEffectBtn.Click += new System.EventHandler(this.TabEffectBtn_Click);
			// 
			// TabCropBtn
			// 
			this.TabCropBtn.BackColor = System.Drawing.Color.Transparent;
			this.TabCropBtn.ButtonBackground = null;
			this.TabCropBtn.ButtonBackgroundB = null;
			this.TabCropBtn.ButtonIcon = null;
			this.TabCropBtn.Caption = "TabCropBtn";
			this.TabCropBtn.LabHint = true;
			this.TabCropBtn.Location = new System.Drawing.Point(123, 173);
			this.TabCropBtn.MouDisabled = null;
			this.TabCropBtn.MouDisabledB = null;
			this.TabCropBtn.MouMouseDown = null;
			this.TabCropBtn.MouMouseDownB = null;
			this.TabCropBtn.MouMouseOn = null;
			this.TabCropBtn.MouMouseOnB = null;
			this.TabCropBtn.MouNormal = null;
			this.TabCropBtn.MouNormalB = null;
			this.TabCropBtn.Name = "TabCropBtn";
			this.TabCropBtn.Selected = false;
			this.TabCropBtn.SelectedImage = null;
			this.TabCropBtn.SetTip = "";
			this.TabCropBtn.ShowCaption = true;
			this.TabCropBtn.ShowIcon = false;
			this.TabCropBtn.Size = new System.Drawing.Size(81, 13);
			this.TabCropBtn.TabIndex = 161;
			this.TabCropBtn.TextMove = true;
			this.TabCropBtn.Click += new System.EventHandler(this.TabCropBtn_Click);
			// 
			// VerticalVideoBtn
			// 
			this.VerticalVideoBtn.BackColor = System.Drawing.Color.Transparent;
			this.VerticalVideoBtn.ButtonBackground = null;
			this.VerticalVideoBtn.ButtonBackgroundB = null;
			this.VerticalVideoBtn.ButtonIcon = null;
			this.VerticalVideoBtn.Caption = "VerticalVideoBtn";
			this.VerticalVideoBtn.LabHint = true;
			this.VerticalVideoBtn.Location = new System.Drawing.Point(327, 151);
			this.VerticalVideoBtn.MouDisabled = null;
			this.VerticalVideoBtn.MouDisabledB = null;
			this.VerticalVideoBtn.MouMouseDown = null;
			this.VerticalVideoBtn.MouMouseDownB = null;
			this.VerticalVideoBtn.MouMouseOn = null;
			this.VerticalVideoBtn.MouMouseOnB = null;
			this.VerticalVideoBtn.MouNormal = null;
			this.VerticalVideoBtn.MouNormalB = null;
			this.VerticalVideoBtn.Name = "VerticalVideoBtn";
			this.VerticalVideoBtn.Selected = false;
			this.VerticalVideoBtn.SelectedImage = null;
			this.VerticalVideoBtn.SetTip = "";
			this.VerticalVideoBtn.ShowCaption = true;
			this.VerticalVideoBtn.ShowIcon = false;
			this.VerticalVideoBtn.Size = new System.Drawing.Size(110, 13);
			this.VerticalVideoBtn.TabIndex = 159;
			this.VerticalVideoBtn.Tag = "0";
			this.VerticalVideoBtn.TextMove = true;
			this.VerticalVideoBtn.Click += new System.EventHandler(this.VerticalVideoBtn_Click);
			// 
			// HorizontalVideoBtn
			// 
			this.HorizontalVideoBtn.BackColor = System.Drawing.Color.Transparent;
			this.HorizontalVideoBtn.ButtonBackground = null;
			this.HorizontalVideoBtn.ButtonBackgroundB = null;
			this.HorizontalVideoBtn.ButtonIcon = null;
			this.HorizontalVideoBtn.Caption = "HorizontalVideoBtn";
			this.HorizontalVideoBtn.LabHint = true;
			this.HorizontalVideoBtn.Location = new System.Drawing.Point(190, 151);
			this.HorizontalVideoBtn.MouDisabled = null;
			this.HorizontalVideoBtn.MouDisabledB = null;
			this.HorizontalVideoBtn.MouMouseDown = null;
			this.HorizontalVideoBtn.MouMouseDownB = null;
			this.HorizontalVideoBtn.MouMouseOn = null;
			this.HorizontalVideoBtn.MouMouseOnB = null;
			this.HorizontalVideoBtn.MouNormal = null;
			this.HorizontalVideoBtn.MouNormalB = null;
			this.HorizontalVideoBtn.Name = "HorizontalVideoBtn";
			this.HorizontalVideoBtn.Selected = false;
			this.HorizontalVideoBtn.SelectedImage = null;
			this.HorizontalVideoBtn.SetTip = "";
			this.HorizontalVideoBtn.ShowCaption = true;
			this.HorizontalVideoBtn.ShowIcon = false;
			this.HorizontalVideoBtn.Size = new System.Drawing.Size(131, 13);
			this.HorizontalVideoBtn.TabIndex = 158;
			this.HorizontalVideoBtn.Tag = "1";
			this.HorizontalVideoBtn.TextMove = true;
			this.HorizontalVideoBtn.Click += new System.EventHandler(this.HorizontalVideoBtn_Click);
			// 
			// AntiClockwiseVideoBtn
			// 
			this.AntiClockwiseVideoBtn.BackColor = System.Drawing.Color.Transparent;
			this.AntiClockwiseVideoBtn.ButtonBackground = null;
			this.AntiClockwiseVideoBtn.ButtonBackgroundB = null;
			this.AntiClockwiseVideoBtn.ButtonIcon = null;
			this.AntiClockwiseVideoBtn.Caption = "AntiClockwiseVideoBtn";
			this.AntiClockwiseVideoBtn.LabHint = true;
			this.AntiClockwiseVideoBtn.Location = new System.Drawing.Point(601, 151);
			this.AntiClockwiseVideoBtn.MouDisabled = null;
			this.AntiClockwiseVideoBtn.MouDisabledB = null;
			this.AntiClockwiseVideoBtn.MouMouseDown = null;
			this.AntiClockwiseVideoBtn.MouMouseDownB = null;
			this.AntiClockwiseVideoBtn.MouMouseOn = null;
			this.AntiClockwiseVideoBtn.MouMouseOnB = null;
			this.AntiClockwiseVideoBtn.MouNormal = null;
			this.AntiClockwiseVideoBtn.MouNormalB = null;
			this.AntiClockwiseVideoBtn.Name = "AntiClockwiseVideoBtn";
			this.AntiClockwiseVideoBtn.Selected = false;
			this.AntiClockwiseVideoBtn.SelectedImage = null;
			this.AntiClockwiseVideoBtn.SetTip = "";
			this.AntiClockwiseVideoBtn.ShowCaption = true;
			this.AntiClockwiseVideoBtn.ShowIcon = false;
			this.AntiClockwiseVideoBtn.Size = new System.Drawing.Size(137, 13);
			this.AntiClockwiseVideoBtn.TabIndex = 157;
			this.AntiClockwiseVideoBtn.TextMove = true;
			this.AntiClockwiseVideoBtn.Click += new System.EventHandler(this.AntiClockwiseVideoBtn_Click);
			// 
			// ClockwiseVideoBtn
			// 
			this.ClockwiseVideoBtn.BackColor = System.Drawing.Color.Transparent;
			this.ClockwiseVideoBtn.ButtonBackground = null;
			this.ClockwiseVideoBtn.ButtonBackgroundB = null;
			this.ClockwiseVideoBtn.ButtonIcon = null;
			this.ClockwiseVideoBtn.Caption = "ClockwiseVideoBtn";
			this.ClockwiseVideoBtn.LabHint = true;
			this.ClockwiseVideoBtn.Location = new System.Drawing.Point(464, 152);
			this.ClockwiseVideoBtn.MouDisabled = null;
			this.ClockwiseVideoBtn.MouDisabledB = null;
			this.ClockwiseVideoBtn.MouMouseDown = null;
			this.ClockwiseVideoBtn.MouMouseDownB = null;
			this.ClockwiseVideoBtn.MouMouseOn = null;
			this.ClockwiseVideoBtn.MouMouseOnB = null;
			this.ClockwiseVideoBtn.MouNormal = null;
			this.ClockwiseVideoBtn.MouNormalB = null;
			this.ClockwiseVideoBtn.Name = "ClockwiseVideoBtn";
			this.ClockwiseVideoBtn.Selected = false;
			this.ClockwiseVideoBtn.SelectedImage = null;
			this.ClockwiseVideoBtn.SetTip = "";
			this.ClockwiseVideoBtn.ShowCaption = true;
			this.ClockwiseVideoBtn.ShowIcon = false;
			this.ClockwiseVideoBtn.Size = new System.Drawing.Size(117, 13);
			this.ClockwiseVideoBtn.TabIndex = 157;
			this.ClockwiseVideoBtn.TextMove = true;
			this.ClockwiseVideoBtn.Click += new System.EventHandler(this.ClockwiseVideoBtn_Click);
			// 
			// StopBtn
			// 
			this.StopBtn.BackColor = System.Drawing.Color.Transparent;
			this.StopBtn.ButtonBackground = null;
			this.StopBtn.ButtonBackgroundB = null;
			this.StopBtn.ButtonIcon = null;
			this.StopBtn.Caption = "StopBtn";
			this.StopBtn.LabHint = true;
			this.StopBtn.Location = new System.Drawing.Point(109, 151);
			this.StopBtn.MouDisabled = null;
			this.StopBtn.MouDisabledB = null;
			this.StopBtn.MouMouseDown = null;
			this.StopBtn.MouMouseDownB = null;
			this.StopBtn.MouMouseOn = null;
			this.StopBtn.MouMouseOnB = null;
			this.StopBtn.MouNormal = null;
			this.StopBtn.MouNormalB = null;
			this.StopBtn.Name = "StopBtn";
			this.StopBtn.Selected = false;
			this.StopBtn.SelectedImage = null;
			this.StopBtn.SetTip = "";
			this.StopBtn.ShowCaption = true;
			this.StopBtn.ShowIcon = false;
			this.StopBtn.Size = new System.Drawing.Size(71, 13);
			this.StopBtn.TabIndex = 153;
			this.StopBtn.TextMove = true;
			this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
			// 
			// PlayBtn
			// 
			this.PlayBtn.BackColor = System.Drawing.Color.Transparent;
			this.PlayBtn.BtnState = true;
			this.PlayBtn.BtnType = true;
			this.PlayBtn.ButtonBackground = null;
			this.PlayBtn.ButtonBackgroundB = null;
			this.PlayBtn.ButtonIcon = null;
			this.PlayBtn.Caption = "PlayBtn";
			this.PlayBtn.LabHint = true;
			this.PlayBtn.Location = new System.Drawing.Point(53, 151);
			this.PlayBtn.MouDisabled = null;
			this.PlayBtn.MouDisabledB = null;
			this.PlayBtn.MouMouseDown = null;
			this.PlayBtn.MouMouseDownB = null;
			this.PlayBtn.MouMouseOn = null;
			this.PlayBtn.MouMouseOnB = null;
			this.PlayBtn.MouNormal = null;
			this.PlayBtn.MouNormalB = null;
			this.PlayBtn.Name = "PlayBtn";
			this.PlayBtn.Selected = false;
			this.PlayBtn.SelectedImage = null;
			this.PlayBtn.SetTip = "";
			this.PlayBtn.ShowCaption = true;
			this.PlayBtn.ShowIcon = false;
			this.PlayBtn.Size = new System.Drawing.Size(81, 13);
			this.PlayBtn.TabIndex = 152;
			this.PlayBtn.TextMove = true;
			this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
			// 
			// MinBtn
			// 
			this.MinBtn.BackColor = System.Drawing.Color.Transparent;
			this.MinBtn.ButtonBackground = null;
			this.MinBtn.ButtonBackgroundB = null;
			this.MinBtn.ButtonIcon = null;
			this.MinBtn.Caption = "MinBtn";
			this.MinBtn.LabHint = true;
			this.MinBtn.Location = new System.Drawing.Point(692, 1);
			this.MinBtn.MouDisabled = null;
			this.MinBtn.MouDisabledB = null;
			this.MinBtn.MouMouseDown = null;
			this.MinBtn.MouMouseDownB = null;
			this.MinBtn.MouMouseOn = null;
			this.MinBtn.MouMouseOnB = null;
			this.MinBtn.MouNormal = null;
			this.MinBtn.MouNormalB = null;
			this.MinBtn.Name = "MinBtn";
			this.MinBtn.Selected = false;
			this.MinBtn.SelectedImage = null;
			this.MinBtn.SetTip = "";
			this.MinBtn.ShowCaption = true;
			this.MinBtn.ShowIcon = false;
			this.MinBtn.Size = new System.Drawing.Size(50, 23);
			this.MinBtn.TabIndex = 151;
			this.MinBtn.TextMove = true;
			this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
			// 
			// OkBtn
			// 
			this.OkBtn.BackColor = System.Drawing.Color.Transparent;
			this.OkBtn.ButtonBackground = null;
			this.OkBtn.ButtonBackgroundB = null;
			this.OkBtn.ButtonIcon = null;
			this.OkBtn.Caption = "OkBtn";
			this.OkBtn.LabHint = true;
			this.OkBtn.Location = new System.Drawing.Point(704, 268);
			this.OkBtn.MouDisabled = null;
			this.OkBtn.MouDisabledB = null;
			this.OkBtn.MouMouseDown = null;
			this.OkBtn.MouMouseDownB = null;
			this.OkBtn.MouMouseOn = null;
			this.OkBtn.MouMouseOnB = null;
			this.OkBtn.MouNormal = null;
			this.OkBtn.MouNormalB = null;
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Selected = false;
			this.OkBtn.SelectedImage = null;
			this.OkBtn.SetTip = "";
			this.OkBtn.ShowCaption = true;
			this.OkBtn.ShowIcon = false;
			this.OkBtn.Size = new System.Drawing.Size(50, 23);
			this.OkBtn.TabIndex = 149;
			this.OkBtn.TextMove = true;
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// ExitBtn
			// 
			this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
			this.ExitBtn.ButtonBackground = null;
			this.ExitBtn.ButtonBackgroundB = null;
			this.ExitBtn.ButtonIcon = null;
			this.ExitBtn.Caption = "ExitBtn";
			this.ExitBtn.LabHint = true;
			this.ExitBtn.Location = new System.Drawing.Point(768, 1);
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
			this.ExitBtn.TabIndex = 139;
			this.ExitBtn.TextMove = true;
			this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
			// 
			// IMG_Glasses
			// 
			this.IMG_Glasses.BackColor = System.Drawing.Color.Aqua;
			this.IMG_Glasses.Location = new System.Drawing.Point(776, 30);
			this.IMG_Glasses.Name = "IMG_Glasses";
			this.IMG_Glasses.Size = new System.Drawing.Size(41, 36);
			this.IMG_Glasses.TabIndex = 185;
			this.IMG_Glasses.Text = "drmImageList1";
			// 
			// btnAntiClockwiseWatermark
			// 
			this.btnAntiClockwiseWatermark.BackColor = System.Drawing.Color.Transparent;
			this.btnAntiClockwiseWatermark.ButtonBackground = null;
			this.btnAntiClockwiseWatermark.ButtonBackgroundB = null;
			this.btnAntiClockwiseWatermark.ButtonIcon = null;
			this.btnAntiClockwiseWatermark.Caption = "btnClockwiseWatermark";
			this.btnAntiClockwiseWatermark.LabHint = true;
			this.btnAntiClockwiseWatermark.Location = new System.Drawing.Point(440, 43);
			this.btnAntiClockwiseWatermark.MouDisabled = null;
			this.btnAntiClockwiseWatermark.MouDisabledB = null;
			this.btnAntiClockwiseWatermark.MouMouseDown = null;
			this.btnAntiClockwiseWatermark.MouMouseDownB = null;
			this.btnAntiClockwiseWatermark.MouMouseOn = null;
			this.btnAntiClockwiseWatermark.MouMouseOnB = null;
			this.btnAntiClockwiseWatermark.MouNormal = null;
			this.btnAntiClockwiseWatermark.MouNormalB = null;
			this.btnAntiClockwiseWatermark.Name = "btnAntiClockwiseWatermark";
			this.btnAntiClockwiseWatermark.Selected = false;
			this.btnAntiClockwiseWatermark.SelectedImage = null;
			this.btnAntiClockwiseWatermark.SetTip = "";
			this.btnAntiClockwiseWatermark.ShowCaption = true;
			this.btnAntiClockwiseWatermark.ShowIcon = false;
			this.btnAntiClockwiseWatermark.Size = new System.Drawing.Size(47, 22);
			this.btnAntiClockwiseWatermark.TabIndex = 213;
			this.btnAntiClockwiseWatermark.Tag = "0";
			this.btnAntiClockwiseWatermark.TextMove = true;
			this.btnAntiClockwiseWatermark.Click += new System.EventHandler(this.btnAntiClockwiseWatermark_Click);
			// 
			// btnVerticalWatermark
			// 
			this.btnVerticalWatermark.BackColor = System.Drawing.Color.Transparent;
			this.btnVerticalWatermark.ButtonBackground = null;
			this.btnVerticalWatermark.ButtonBackgroundB = null;
			this.btnVerticalWatermark.ButtonIcon = null;
			this.btnVerticalWatermark.Caption = "VerticalVideoBtn";
			this.btnVerticalWatermark.LabHint = true;
			this.btnVerticalWatermark.Location = new System.Drawing.Point(322, 46);
			this.btnVerticalWatermark.MouDisabled = null;
			this.btnVerticalWatermark.MouDisabledB = null;
			this.btnVerticalWatermark.MouMouseDown = null;
			this.btnVerticalWatermark.MouMouseDownB = null;
			this.btnVerticalWatermark.MouMouseOn = null;
			this.btnVerticalWatermark.MouMouseOnB = null;
			this.btnVerticalWatermark.MouNormal = null;
			this.btnVerticalWatermark.MouNormalB = null;
			this.btnVerticalWatermark.Name = "btnVerticalWatermark";
			this.btnVerticalWatermark.Selected = false;
			this.btnVerticalWatermark.SelectedImage = null;
			this.btnVerticalWatermark.SetTip = "";
			this.btnVerticalWatermark.ShowCaption = true;
			this.btnVerticalWatermark.ShowIcon = false;
			this.btnVerticalWatermark.Size = new System.Drawing.Size(58, 13);
			this.btnVerticalWatermark.TabIndex = 213;
			this.btnVerticalWatermark.Tag = "0";
			this.btnVerticalWatermark.TextMove = true;
			this.btnVerticalWatermark.Click += new System.EventHandler(this.btnVerticalWatermark_Click);
			// 
			// btnHorizontalWatermark
			// 
			this.btnHorizontalWatermark.BackColor = System.Drawing.Color.Transparent;
			this.btnHorizontalWatermark.ButtonBackground = null;
			this.btnHorizontalWatermark.ButtonBackgroundB = null;
			this.btnHorizontalWatermark.ButtonIcon = null;
			this.btnHorizontalWatermark.Caption = "HorizontalVideoBtn";
			this.btnHorizontalWatermark.LabHint = true;
			this.btnHorizontalWatermark.Location = new System.Drawing.Point(253, 46);
			this.btnHorizontalWatermark.MouDisabled = null;
			this.btnHorizontalWatermark.MouDisabledB = null;
			this.btnHorizontalWatermark.MouMouseDown = null;
			this.btnHorizontalWatermark.MouMouseDownB = null;
			this.btnHorizontalWatermark.MouMouseOn = null;
			this.btnHorizontalWatermark.MouMouseOnB = null;
			this.btnHorizontalWatermark.MouNormal = null;
			this.btnHorizontalWatermark.MouNormalB = null;
			this.btnHorizontalWatermark.Name = "btnHorizontalWatermark";
			this.btnHorizontalWatermark.Selected = false;
			this.btnHorizontalWatermark.SelectedImage = null;
			this.btnHorizontalWatermark.SetTip = "";
			this.btnHorizontalWatermark.ShowCaption = true;
			this.btnHorizontalWatermark.ShowIcon = false;
			this.btnHorizontalWatermark.Size = new System.Drawing.Size(68, 13);
			this.btnHorizontalWatermark.TabIndex = 212;
			this.btnHorizontalWatermark.Tag = "1";
			this.btnHorizontalWatermark.TextMove = true;
			this.btnHorizontalWatermark.Click += new System.EventHandler(this.btnHorizontalWatermark_Click);
			// 
			// AdjustmentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(862, 706);
			this.Controls.Add(this.TabTranBtn);
			this.Controls.Add(this.TabTransitionPanel);
			this.Controls.Add(this.TabWatermarkBtn);
			this.Controls.Add(this.TabWatermarkPanel);
			this.Controls.Add(this.pic_playaudio);
			this.Controls.Add(this.TabAudioEffectBtn);
			this.Controls.Add(this.TabAudioEffectPanel);
			this.Controls.Add(this.Tab3DEffectBtn);
			this.Controls.Add(this.Tab3DEffectPanel);
			this.Controls.Add(this.PlayerTimeLab);
			this.Controls.Add(this.OriginalPanel);
			this.Controls.Add(this.MainImage);
			this.Controls.Add(this.OutputPanel);
			this.Controls.Add(this.ImgPreList);
			this.Controls.Add(this.TabEffectPanel);
			this.Controls.Add(this.VideoTrack_TBar);
			this.Controls.Add(this.TabCropPanel);
			this.Controls.Add(this.TabEffectBtn);
			this.Controls.Add(this.TabCropBtn);
			this.Controls.Add(this.VerticalVideoBtn);
			this.Controls.Add(this.HorizontalVideoBtn);
			this.Controls.Add(this.AntiClockwiseVideoBtn);
			this.Controls.Add(this.ClockwiseVideoBtn);
			this.Controls.Add(this.StopBtn);
			this.Controls.Add(this.PlayBtn);
			this.Controls.Add(this.MinBtn);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.TitleLab);
			this.Controls.Add(this.ExitBtn);
			this.Controls.Add(this.IMG_Glasses);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "AdjustmentForm";
			this.Opacity = 0D;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "brileDex Video Converter";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdjustmentForm_FormClosed);
			this.Load += new System.EventHandler(this.EditForm_Load);
			this.TabCropPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BottomNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftNum)).EndInit();
			this.TabEffectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
			this.Tab3DEffectPanel.ResumeLayout(false);
			this.TabAudioEffectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ShowFadeOutPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ShowFadeInPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_playaudio)).EndInit();
			this.TabWatermarkPanel.ResumeLayout(false);
			this.TabWatermarkPanel.PerformLayout();
			this.TabTransitionPanel.ResumeLayout(false);
			this.TabTransitionPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TranShowFadeOutPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TranShowFadeInPic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Init
		/// <summary>
		/// Builds the controls, loads the skin and moves the window chrome and tab panels onto
		/// MainImage. If the skin cannot be loaded, the form is closed here, and ShowDialog detects
		/// that through IsDisposed.
		/// </summary>
		public AdjustmentForm()
		{
			InitializeComponent();

			if (!FormStyleFunc.LoadSkinInfo(this))
			{
				MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
				this.Close();
			}

			// With MainImage as their parent, controls with transparent backgrounds show
			// MainImage's picture instead of the form behind it.
			this.TitleLab.Parent = this.MainImage;
			this.ExitBtn.Parent = this.MainImage;
			this.MinBtn.Parent = this.MainImage;
			this.ImgPreList.Parent = this.MainImage;
			this.PlayBtn.Parent = this.MainImage;
			this.StopBtn.Parent = this.MainImage;
			this.HorizontalVideoBtn.Parent = this.MainImage;
			this.VerticalVideoBtn.Parent = this.MainImage;
			this.VideoTrack_TBar.Parent = this.MainImage;
			this.TabCropBtn.Parent = this.MainImage;
            this.TabEffectBtn.Parent = this.MainImage;
            this.TabTranBtn.Parent = this.MainImage;
            this.Tab3DEffectBtn.Parent = this.MainImage;
			this.TabWatermarkBtn.Parent = this.MainImage;
            this.TabAudioEffectBtn.Parent = this.MainImage;
			this.TabEffectPanel.Parent = this.MainImage;
            this.TabAudioEffectPanel.Parent = this.MainImage;
            this.Tab3DEffectPanel.Parent = this.MainImage;
			this.TabCropPanel.Parent = this.MainImage;
            this.TabTransitionPanel.Parent = this.MainImage;
			this.TabWatermarkPanel.Parent = this.MainImage;
			this.OkBtn.Parent = this.MainImage;
			this.PlayerTimeLab.Parent = this.MainImage;
			this.ClockwiseVideoBtn.Parent = this.MainImage;
			this.AntiClockwiseVideoBtn.Parent = this.MainImage;
			this.OutputPanel.Parent = this.MainImage;
			this.OriginalPanel.Parent = this.MainImage;
            // The fade time labels sit inside their picture boxes so that they draw over those
            // images.
            this.TranShowFadeInLab.Parent = this.TranShowFadeInPic;
            this.TranShowFadeOutLab.Parent = this.TranShowFadeOutPic;

            // The designer gives the tracks an opaque ActiveCaption back colour; these lines make
            // the tracks and labels transparent at run time.
            this.VolumeValueLab.BackColor = Color.Transparent;
            this.PlayerTimeLab.BackColor = Color.Transparent;
            this.ImgPreList.BackColor = Color.Transparent;
            this.VideoTrack_TBar.BackColor = Color.Transparent;
            this.EffectSaturation_Track.BackColor = Color.Transparent;
            this.EffectDepth_Track.BackColor = Color.Transparent;
            this.EffectContrast_Track.BackColor = Color.Transparent;
            this.EffectBright_Track.BackColor = Color.Transparent;
            this.Volume_Track.BackColor = Color.Transparent;
            this.VolumeFadeIn_Track.BackColor = Color.Transparent;
            this.VolumeFadeOut_Track.BackColor = Color.Transparent;
			this.Transparency_Track.BackColor = Color.Transparent;
            this.TranFadeOut_Track.BackColor = Color.Transparent;
            this.TranFadeIn_Track.BackColor = Color.Transparent;
            this.EffectSaturation_Track.ForeColor = Color.Transparent;
            this.EffectDepth_Track.ForeColor = Color.Transparent;
            this.EffectContrast_Track.ForeColor = Color.Transparent;
            this.EffectBright_Track.ForeColor = Color.Transparent;
            this.Volume_Track.ForeColor = Color.Transparent;
            this.VolumeFadeIn_Track.ForeColor = Color.Transparent;
            this.VolumeFadeOut_Track.ForeColor = Color.Transparent;
            this.Transparency_Track.ForeColor = Color.Transparent;
            this.TranFadeOut_Track.ForeColor = Color.Transparent;
            this.TranFadeIn_Track.ForeColor = Color.Transparent;
            this.ShowFadeInLab.Parent = this.ShowFadeInPic;
            this.ShowFadeOutLab.Parent = this.ShowFadeOutPic;

			// The title is re-centred whenever its text, font or size changes, or its parent's
			// size changes. TitleLab_ParentChanged re-hooks the parent's SizeChanged when the
			// parent is replaced.
			this.ImgPreList.SelectedChanged += new EventHandler(ImgPreList_SelectedChanged);
			this.TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
			this.TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);
			this.TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
			this.TitleLab.FontChanged += new EventHandler(TitleLab_TextChanged);
			this.TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged);

            // TimerRun is assigned false while _timerRun is already false, so the setter does
            // nothing; the next line hides VolumeValueLab explicitly.
            this._timerVolumeValue.Tick += new System.EventHandler(this.timerVolumeValue_Tick);
            this._timerVolumeValue.Interval = 100;
            this.TimerRun = false;
            this.VolumeValueLab.Visible = false;
		}

        /// <summary>
        /// Handles the player's notification messages and the restore case of WM_SIZE, then passes
        /// every message on to the base window procedure.
        /// </summary>
        protected override void DefWndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_SIZE:
					{
						IntPtr ptr = m.WParam;
						int wParam = ptr.ToInt32();
						
						// A WM_SIZE wParam of 0 means the window was restored. Opacity drops to 0
						// and StartTimer fades the window back in, as it does on first show.
						if (wParam == 0)
						{
							this.Opacity = 0;
							this.StartTimer.Enabled = true;
						}

						break;
					}
				case MSG_CROP_CHANGE:
					{
						// Both parameters are forwarded as ints; SetCropInfoByDll uses lParam as
						// the player's item index.
						SetCropInfoByDll((int)m.WParam, (int)m.LParam);

						break;
					}
				case MSG_WATERMARK_CHANGE:
					{
						// Position and size arrive packed as two 16-bit halves per parameter;
						// SetWatermarkInfoByDll unpacks them.
						SetWatermarkInfoByDll((int)m.WParam, (int)m.LParam);

						break;
					}
				case MSG_RENDER_END:
					{
						// Marks playback as finished in the shared player state.
						VideoPlay.VideoPlayer.PlayState = VideoPlay.PlayerState.Finished;
						break;
					}
			}

			base.DefWndProc(ref m);
		}
		/// <summary>
		/// The title's parent changes when the constructor moves it onto MainImage. The new
		/// parent's SizeChanged is hooked so that resizing the parent re-centres the title.
		/// </summary>
		private void TitleLab_ParentChanged(object sender, EventArgs e)
		{
			this.TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
			FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.MainImage);
		}
		private void TitleLab_TextChanged(object sender, EventArgs e)
		{
			FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.MainImage);
		}

		/// <summary>
		/// Stops playback, then commits every working copy back to its playlist item, rounding odd
		/// crop sizes down to even. It marks the previewed item as selected and closes with OK.
		/// </summary>
		private void OkBtn_Click(object sender, EventArgs e)
		{
			this.StopBtn_Click(this.StopBtn, EventArgs.Empty);
			
			for (int i = 0; i < _itemOptions.Count; i++)
			{
				StructDLL.MediaItem mediaItem = _itemOptions[i];
				// x >> 1 << 1 clears the lowest bit, so it differs from x only when x is odd: a
				// CropW of 641 is committed as 640.
				if (_itemOptions[i].CropW >> 1 << 1 != _itemOptions[i].CropW)
				{
					mediaItem.CropW -= 1;
				}
				if (_itemOptions[i].CropH >> 1 << 1 != _itemOptions[i].CropH)
				{
					mediaItem.CropH -= 1;
				}
				_items[i].ItemConfigInfo.MediaItemInfo = mediaItem;
				_items[i].ItemConfigInfo.WatermarkSelect = _itemWaterSelect[i];
			}

			// Only the item shown in ImgPreList has Selected set here; the other items' flags are
			// left as they were.
			_items[this.ImgPreList.SelectedIndex].Selected = true;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		/// <summary>
		/// A left-button drag on the title image or label moves the borderless window. Capture is
		/// released, and WM_SYSCOMMAND with 0xF012 asks Windows to run its own move loop as if the
		/// caption were being dragged.
		/// </summary>
		private void MainImage_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Win32.ReleaseCapture();
                Win32.SendMessage(base.Handle, Win32.WM_SYSCOMMAND, 0xF012, 0);
			}
		}
		private void TabAudioEffectBtn_Click(object sender, EventArgs e)
		{
			if (!this.TabAudioEffectBtn.Selected)
			{
				this.SetTab(this.TabAudioEffectPanel, this.TabAudioEffectBtn);

			}
		}
		private void Tab3DEffectBtn_Click(object sender, EventArgs e)
		{
			this.SetTab(this.Tab3DEffectPanel, this.Tab3DEffectBtn);
		}
		private void TabCropBtn_Click(object sender, EventArgs e)
		{
			this.SetTab(this.TabCropPanel, this.TabCropBtn);
		}
		private void TabEffectBtn_Click(object sender, EventArgs e)
		{
            this.SetTab(this.TabEffectPanel, this.TabEffectBtn);
		}

        private void TabWatermarkBtn_Click(object sender, EventArgs e)
        {
            this.SetTab(this.TabWatermarkPanel, this.TabWatermarkBtn);
        }
        private void TabTranBtn_Click(object sender, EventArgs e)
        {
            this.SetTab(this.TabTransitionPanel, this.TabTranBtn);
        }

        /// <summary>
        /// Switches the visible tab by z-order only: the panel is brought in front of the others.
        /// All six tab buttons are cleared and btn is selected, so only one tab shows as selected.
        /// Clicking the tab that is already selected does nothing.
        /// </summary>
        private void SetTab(Panel pan, XuImageButton btn)
        {
            if (btn.Selected) return;

            pan.BringToFront();

            this.TabEffectBtn.Selected = false;
            this.TabCropBtn.Selected = false;
            this.Tab3DEffectBtn.Selected = false;
            this.TabAudioEffectBtn.Selected = false;
            this.TabWatermarkBtn.Selected = false;
            this.TabTranBtn.Selected = false;

            btn.Selected = true;
        }

        private void MinBtn_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}
		/// <summary>
		/// Setting DialogResult on a modal form closes it. The working copies are discarded, since
		/// _items is not written on this path.
		/// </summary>
		private void ExitBtn_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

        /// <summary>
        /// Calls VideoPlay.Display on closing, as EditForm_Load does on opening.
        /// </summary>
        private void AdjustmentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            VideoPlay.Display();
        }
        /// <summary>
        /// Fades the form in from the designer's Opacity of 0. Each tick adds 0.5, so after two
        /// ticks (100 ms apart at the timer's default interval) the form is fully opaque and the
        /// timer disables itself.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            this.Opacity += 0.5;

            if (this.Opacity >= 1)
                ((Timer)sender).Enabled = false;
        }

        /// <summary>
        /// Entry point for showing the form. Only items whose Visible flag is set are edited. Their
        /// current settings are copied into the working lists before base.ShowDialog raises Load,
        /// which needs _items filled and non-empty.
        /// </summary>
        public DialogResult ShowDialog(List<PlayListItem> items, bool is3D = false)
		{
            // Closed in the constructor (no skin), the form is already disposed and is not shown.
            if (this.IsDisposed)
            {
                return DialogResult.Cancel;
            }
            // If the crop tab button has zero width, the initial selection goes to the audio tab
            // instead.
            if (is3D) this.SetTab(this.Tab3DEffectPanel, this.Tab3DEffectBtn);
            else if (this.TabCropBtn.Width > 0) this.SetTab(this.TabCropPanel, this.TabCropBtn);
			else this.SetTab(this.TabAudioEffectPanel, this.TabAudioEffectBtn);

            _items = new List<PlayListItem>();
			foreach (PlayListItem item in items)
			{
				if (item.Visible)
				{
					_items.Add(item);
				}
			}

			_itemOptions = new List<StructDLL.MediaItem>();
			_itemWaterSelect = new List<int>();
			for (int i = 0; i < _items.Count; i++)
			{
				_itemOptions.Add(_items[i].ItemConfigInfo.MediaItemInfo);
				_itemWaterSelect.Add(_items[i].ItemConfigInfo.WatermarkSelect);
			}

			DialogResult result = base.ShowDialog();

            // Preview images are cleared on a separate thread, so the result is returned without
            // waiting for the clearing to finish.
            new System.Threading.Thread(this.ImgPreList.Clear).Start();

      		return result;
		}
		/// <summary>
		/// Binds the player's progress bar and sets the value range that each track is read with.
		/// It fills the three combo boxes from the StructDLL enums and loads one preview image per
		/// item, which also sets the item to edit first.
		/// </summary>
		private void EditForm_Load(object sender, EventArgs e)
		{
			this.WaterText.ImeMode = ImeMode.On;

            // The window text is built from release information, replacing the designer's Text.
            this.Text = ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.ProductName;

			VideoPlay.Display();

			// The player drives VideoTrack_TBar as its progress bar, and PlayProgress_ValueChanged
			// mirrors its position into PlayerTimeLab.
			VideoPlay.VideoPlayer.PlayProgress = VideoTrack_TBar;

            VideoPlay.VideoPlayer.PlayStateChanged += new EventHandler(VideoPlayer_PlayStateChanged);
            VideoPlay.VideoPlayer.PlayProgress.ValueChanged += new EventHandler(PlayProgress_ValueChanged);

			// Tags are the MediaItem property names that SaveConfigTemp sets by reflection, so
			// they must match those names exactly, spelling included. Colour tracks run from 0 to
			// 400 and store the value minus 200, giving a range of -200 to 200 with 200 on the
			// track as neutral.
			this.EffectBright_Track.Tag = "Brightness";
			this.EffectContrast_Track.Tag = "Contrast";
			this.EffectSaturation_Track.Tag = "Satruation";
			this.EffectBright_Track.MaxValue = 400;
			this.EffectContrast_Track.MaxValue = 400;
			this.EffectSaturation_Track.MaxValue = 400;

			// Volume is stored as track value / 100, so 0..300 maps to 0.0..3.0, with 100 meaning
			// 1.0.
			this.Volume_Track.Tag = "Volume";
			this.Volume_Track.MaxValue = 300;
			this.Volume_Track.Value = 100;

			// Fade tracks count 100 steps per second, so 0..1000 covers 0 to 10 seconds, and the
			// handlers divide by 100.
			this.VolumeFadeIn_Track.Tag = "FadeIn_length";
			this.VolumeFadeIn_Track.MaxValue = 1000;
			this.VolumeFadeIn_Track.Value = 0;

			this.VolumeFadeOut_Track.Tag = "FadeOut_length";
			this.VolumeFadeOut_Track.MaxValue = 1000;
			this.VolumeFadeOut_Track.Value = 0;

            this.TranFadeIn_Track.Tag = "Video_FadeIn_len";
            this.TranFadeIn_Track.MaxValue = 1000;
            this.TranFadeIn_Track.Value = 0;

            this.TranFadeOut_Track.Tag = "Video_FadeOut_len";
            this.TranFadeOut_Track.MaxValue = 1000;
            this.TranFadeOut_Track.Value = 0;

			// Replaces the designer's 125; the track range is 0..255.
			this.Transparency_Track.Value = 128;

            // The depth track value is (arg1 + 20) * 10, so 0..400 covers arg1 from -20 to 20.
            this.EffectDepth_Track.MaxValue = 400;
            this.EffectDepth_Track.Value = StructDLL.DefaultDepthValue * 10;

			ViewTypesBox.Tag = "ViewType";
			// Combo entries come from the enum's public static fields, each paired with its
			// integer value. In the display text a double underscore becomes a colon and the
			// remaining underscores are removed, so a member named _16__9 would show as 16:9.
			FieldInfo[] viewTypes = typeof(StructDLL.ViewTypes).GetFields(BindingFlags.Public | BindingFlags.Static);
			NewComboboxItem[] viewTypeItems = new NewComboboxItem[viewTypes.Length];
			for (int i = 0; i < viewTypes.Length; i++)
			{
				NewComboboxItem item = new NewComboboxItem();
				item.Value = Convert.ToInt32(viewTypes[i].GetValue(null));
				item.Text = viewTypes[i].Name.Replace("__", ":").Replace("_", "");

				viewTypeItems[i] = item;
			}
			ViewTypesBox.DisplayMember = "Text";
			ViewTypesBox.ValueMember = "Value";
			ViewTypesBox.DataSource = viewTypeItems;
			// The first visible item's view type is preselected; SetEditData later reloads it for
			// whichever item is selected.
			ViewTypesBox.SelectedValue = (int)_items[0].ItemConfigInfo.MediaItemInfo.ViewType;

			EffectBox.Tag = "EffectID";
			FieldInfo[] effectTypes = typeof(StructDLL.Effects).GetFields(BindingFlags.Public | BindingFlags.Static);
			NewComboboxItem[] effectTypeItems = new NewComboboxItem[effectTypes.Length];
			for (int i = 0; i < effectTypes.Length; i++)
			{
				NewComboboxItem item = new NewComboboxItem();
				item.Value = Convert.ToInt32(effectTypes[i].GetValue(null));
				// Effect names only swap underscores for spaces, so No_Effect shows as No Effect.
				item.Text = effectTypes[i].Name.Replace("_", " ");

				effectTypeItems[i] = item;
			}
			this.EffectBox.DataSource = effectTypeItems;
			this.EffectBox.DisplayMember = "Text";
			this.EffectBox.ValueMember = "Value";
			this.EffectBox.SelectedValue = (int)_items[0].ItemConfigInfo.MediaItemInfo.EffectID;
            // The 3D combo draws images only when the glasses image list contains any.
            if (this.IMG_Glasses.ImageList.Count > 0)
            {
                this.EffectBox_3d.ShowImage = true;
            }
            this.EffectBox_3d.Tag = "EffectID_3d";
            FieldInfo[] effectTypes_3d = typeof(StructDLL.Effects_3D).GetFields(BindingFlags.Public | BindingFlags.Static);
            NewComboboxItem[] effectTypeItems_3d = new NewComboboxItem[effectTypes_3d.Length];
            for (int i = 0; i < effectTypes_3d.Length; i++)
            {
                NewComboboxItem item = new NewComboboxItem();
                item.Value = Convert.ToInt32(effectTypes_3d[i].GetValue(null));
                item.Text = effectTypes_3d[i].Name.Replace("_", " ");
                // Entry 0 never gets an image. Entry i takes the i-th glasses image when the list
                // is long enough and that slot is not null.
                if (i != 0 && i < this.IMG_Glasses.ImageList.Count && this.IMG_Glasses.ImageList[i] != null)
                {
                    item.Image = this.IMG_Glasses.ImageList[i];
                }
                effectTypeItems_3d[i] = item;
            }
            this.EffectBox_3d.DataSource = effectTypeItems_3d;
            this.EffectBox_3d.DisplayMember = "Text";
            this.EffectBox_3d.ValueMember = "Value";
            this.EffectBox_3d.SelectedValue = (int)_items[0].ItemConfigInfo.MediaItemInfo.EffectID_3d;

			// Items without a thumbnail file get the generic video or audio thumbnail, chosen from
			// the media file name. The last item flagged Selected becomes the preview selection;
			// if none is flagged, the first item is used.
			for (int i = 0; i < _items.Count; i++)
			{
				string filePath = _items[i].ThumbnailImagePath;
				if (File.Exists(filePath))
					this.ImgPreList.AddImage(filePath);
				else
				{
					Image defaultImage = VideoPlay.IsVideo(_items[i].ItemConfigInfo.MediaItemInfo.FileName)
						? PlayListView.ListItemsThumbnailVideo : PlayListView.ListItemsThumbnailAudio;
					ImgPreList.AddImage(defaultImage);
				}
				if (_items[i].Selected)
				{
					ImgPreList.SelectedIndex = i;
				}
			}
			if (ImgPreList.SelectedIndex == -1 && _items.Count > 0)
			{
				ImgPreList.SelectedIndex = 0;
			}

			// Selected tab buttons reuse their pressed-state image.
			this.TabEffectBtn.SelectedImage = this.TabEffectBtn.MouMouseDown;
			this.TabCropBtn.SelectedImage = this.TabCropBtn.MouMouseDown;
            this.TabTranBtn.SelectedImage = this.TabTranBtn.MouMouseDown;
            this.Tab3DEffectBtn.SelectedImage = this.Tab3DEffectBtn.MouMouseDown;
            this.TabAudioEffectBtn.SelectedImage = this.TabAudioEffectBtn.MouMouseDown;
			this.TabWatermarkBtn.SelectedImage = this.TabWatermarkBtn.MouMouseDown;
		}
		/// <summary>
		/// Runs when the preview selection changes. It stops the current preview, starts playing
		/// the new item through the play path, reloads every editor from its working copy and
		/// rewrites the title.
		/// </summary>
		private void ImgPreList_SelectedChanged(object sender, EventArgs e)
		{
			if (ImgPreList.SelectedIndex < _itemOptions.Count && ImgPreList.SelectedIndex >= 0)
			{
				this.OriginalPanel.Visible = false;
				this.OutputPanel.Visible = false;
				StopBtn_Click(StopBtn, EventArgs.Empty);
				// BtnState is forced to true so that PlayBtn_Click takes the play branch instead
				// of pausing.
				PlayBtn.BtnState = true;
				this.PlayBtn_Click(this.PlayBtn, System.EventArgs.Empty);
				SetEditData();

				// The title keeps its text up to the first ': ' (or all of it) and appends the
				// item's output name. It then drops trailing characters one at a time until the
				// string measures 130 pixels or less in the title font, adding '..' if anything
				// was cut. For example, a string measuring 150 pixels loses characters until it
				// fits within 130.
				string title = this.TitleLab.Text;
				int index = title.IndexOf(": ");
				if (index == -1) index = title.Length;

				string newTitle = title.Substring(0, index) + ": " + _items[ImgPreList.SelectedIndex].VideoOutName;
				Graphics graphics = this.CreateGraphics();
				int len = 0;
				while (graphics.MeasureString(newTitle.Substring(0, newTitle.Length - len), this.TitleLab.Font).Width > 130)
				{
					len++;
				}
				graphics.Dispose();
				this.TitleLab.Text = newTitle.Substring(0, newTitle.Length - len) + (len > 0 ? ".." : "");
			}
		}
		/// <summary>
		/// Loads every editor from the selected item's working copy. Audio-only items (VideoDisable
		/// == 1) get only the volume and fade values. They are switched to the audio tab, and all
		/// video tabs and flip/rotate buttons are disabled.
		/// </summary>
		private void SetEditData()
		{
			if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
            StructDLL.MediaItem mediaItem = _itemOptions[ImgPreList.SelectedIndex];

            if (mediaItem.VideoDisable == 1)
            {
                //音频
                this.Volume_Track.Value = (int)(mediaItem.Volume * 100);
                this.VolumeFadeIn_Track.Value = mediaItem.FadeIn_length * 100;
                this.VolumeFadeOut_Track.Value = mediaItem.FadeOut_length * 100;
                this.TranFadeIn_Track.Value = mediaItem.Video_FadeIn_len * 100;
                this.TranFadeOut_Track.Value = mediaItem.Video_FadeOut_len * 100;
                SetTab(this.TabAudioEffectPanel, this.TabAudioEffectBtn);

                this.TabEffectBtn.Enabled = this.TabCropBtn.Enabled = this.Tab3DEffectBtn.Enabled = this.TabWatermarkBtn.Enabled = this.TabTranBtn.Enabled = false;
                this.HorizontalVideoBtn.Enabled = this.VerticalVideoBtn.Enabled = this.ClockwiseVideoBtn.Enabled = this.AntiClockwiseVideoBtn.Enabled = false;
                return;
            }
            else if (!this.TabEffectBtn.Enabled && !this.TabCropBtn.Enabled && !this.Tab3DEffectBtn.Enabled && !this.TabWatermarkBtn.Enabled)
            {
                // The video tabs are re-enabled only when all four are off, which is the state the
                // audio branch leaves behind.
                this.HorizontalVideoBtn.Enabled = this.VerticalVideoBtn.Enabled = this.ClockwiseVideoBtn.Enabled = this.AntiClockwiseVideoBtn.Enabled = true;
                this.TabEffectBtn.Enabled = this.TabCropBtn.Enabled = this.Tab3DEffectBtn.Enabled = this.TabWatermarkBtn.Enabled = this.TabTranBtn.Enabled = true;
            }

            this.Volume_Track.Value = (int)(mediaItem.Volume * 100);
            this.VolumeFadeIn_Track.Value = mediaItem.FadeIn_length * 100;
			this.VolumeFadeOut_Track.Value = mediaItem.FadeOut_length * 100;
            this.TranFadeIn_Track.Value = mediaItem.Video_FadeIn_len * 100;
            this.TranFadeOut_Track.Value = mediaItem.Video_FadeOut_len * 100;

			// Crop boxes are loaded with their handlers suppressed. Each Maximum is set before its
			// Value, because NumericUpDown rejects a value outside its range. Example: a 1920-wide
			// video, a 270-pixel OriginalPanel, CropX 100 and CropW 1600 give a minimum width of
			// 1920*20/270 = 142. LeftNum.Maximum is then 1700-142 = 1558, RightNum.Maximum is
			// 1920-100-142 = 1678, and RightNum shows 1920-100-1600 = 220.
			this._notNumValueChanged = true;
			this.LeftNum.Maximum = mediaItem.CropX + mediaItem.CropW - cropMinWidth(mediaItem.Info.m_Width);
			this.RightNum.Maximum = mediaItem.Info.m_Width - mediaItem.CropX - cropMinWidth(mediaItem.Info.m_Width);
			this.BottomNum.Maximum = mediaItem.Info.m_Height - mediaItem.CropY - cropMinHeight(mediaItem.Info.m_Height);
			this.TopNum.Maximum = mediaItem.CropY + mediaItem.CropH - cropMinHeight(mediaItem.Info.m_Height);
			this.LeftNum.Value = mediaItem.CropX;
			this.TopNum.Value = mediaItem.CropY;
			this.RightNum.Value = mediaItem.Info.m_Width - mediaItem.CropX - mediaItem.CropW;
			this.BottomNum.Value = mediaItem.Info.m_Height - mediaItem.CropY - mediaItem.CropH;
			this._notNumValueChanged = false;

			// Stored colour values are shifted by +200 into the track range, so a Brightness of
			// -50 shows as 150.
			this.EffectBright_Track.Value = mediaItem.Brightness + 200;
			this.EffectContrast_Track.Value = mediaItem.Contrast + 200;
			this.EffectSaturation_Track.Value = mediaItem.Satruation + 200;

            // A NoneValue depth argument means 3D is off; in that case the track shows the default
            // depth.
            if (mediaItem.PEffectArgs_3D.arg1 != StructDLL.NoneValue)
                this.EffectDepth_Track.Value = (mediaItem.PEffectArgs_3D.arg1 + 20) * 10;
            else
                this.EffectDepth_Track.Value = StructDLL.DefaultDepthValue * 10;
			this.ViewTypesBox.SelectedValue = (int)mediaItem.ViewType;
			this.EffectBox.SelectedValue = (int)mediaItem.EffectID;
            this.EffectBox_3d.SelectedValue = (int)mediaItem.EffectID_3d;
            // Depth can be changed only while a 3D effect other than Turn_off_3D_Effect is chosen.
            this.EffectDepth_Track.Enabled = mediaItem.EffectID_3d != StructDLL.Effects_3D.Turn_off_3D_Effect;

            // Transparency is a 0..255 value that the track shows directly.
            this.Transparency_Track.Value = mediaItem.WaterMarkInfo.transparency;
			this.WaterText.Text = mediaItem.WaterMarkInfo.waterText;

			// The stored watermark mode is replayed through rbNone_Click, so the matching inputs
			// are enabled and the watermark type is saved for the player.
			switch (_itemWaterSelect[ImgPreList.SelectedIndex])
			{
				case 2 :
					this.rbTextType.Checked = true;
					rbNone_Click(this.rbTextType, EventArgs.Empty);
					break;
				case 1 :
					this.rbImageType.Checked = true;
					rbNone_Click(this.rbImageType, EventArgs.Empty);
					break;
				case 0 :
					this.rbNone.Checked = true;
					rbNone_Click(this.rbNone, EventArgs.Empty);
					break;
			}
		}

        /// <summary>
        /// BtnState true means play: a paused player resumes, and otherwise the selected item
        /// starts from the beginning. BtnState false pauses.
        /// </summary>
        private void PlayBtn_Click(object sender, EventArgs e)
		{
            if (this.PlayBtn.BtnState)
			{
                if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPausing)
				{
					VideoPlay.VideoPlayer.ResumePlay();
				}
				else
				{
					if (ImgPreList.SelectedIndex >= _items.Count || ImgPreList.SelectedIndex < 0) return;
					// The progress range is the item's committed segment length, MediaEndPos minus
					// MediaStartPos, taken from _items rather than from the working copy.
					VideoPlay.VideoPlayer.PlayProgress.MaxValue =
						_items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaEndPos
						- _items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaStartPos;

					// Each entry the player derives from the list item is replaced by the working
					// copy, keeping only the entry's start and end positions and audio fade
					// lengths. The preview therefore shows the unsaved edits over the item's own
					// segment timing.
					StructDLL.MediaItem[] mediaItemInfo = VideoPlay.GetMediaItemInfoByListItem(_items[ImgPreList.SelectedIndex]);

					for (int i = 0; i < mediaItemInfo.Length; i++)
					{
						StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
						mediaItemTemp.MediaStartPos = mediaItemInfo[i].MediaStartPos;
						mediaItemTemp.MediaEndPos = mediaItemInfo[i].MediaEndPos;
						mediaItemTemp.FadeIn_length = mediaItemInfo[i].FadeIn_length;
						mediaItemTemp.FadeOut_length = mediaItemInfo[i].FadeOut_length;
						mediaItemInfo[i] = mediaItemTemp;
					}

					// Audio-only items (VideoDisable not 0) play with no output panel.
					Panel outputPanel = null;
					if (_itemOptions[ImgPreList.SelectedIndex].VideoDisable == 0)
					{
						outputPanel = OutputPanel;
					}

					int ret = VideoPlay.VideoPlayer.StartPlay(mediaItemInfo, OriginalPanel, outputPanel);
					// A non-zero result is a StructDLL.ResultCode. The button returns to its
					// non-playing state, and the error text is shown if there is any.
					if (ret != 0)
					{
						PlayBtn.BtnState = false;
						string errorStr = StructDLL.GetErrorString((StructDLL.ResultCode)ret);
						if (!string.IsNullOrEmpty(errorStr))
						{
							ShowMessage.MsgBox.Show("Information", errorStr, ShowMessage.PicType.error, MessageBoxButtons.OK, false);						
						}
					}
				}
			}
			else
			{
				VideoPlay.VideoPlayer.PausePlay();
			}
		}

        private void StopBtn_Click(object sender, EventArgs e)
		{
			VideoPlay.VideoPlayer.StopPlay();
		}

        /// <summary>
        /// Keeps the buttons and preview panels in step with the player state.
        /// </summary>
        private void VideoPlayer_PlayStateChanged(object sender, EventArgs e)
		{
            switch (VideoPlay.VideoPlayer.PlayState)
			{
				case VideoPlay.PlayerState.IsPlaying:
					this.StopBtn.Enabled = true;
					this.OriginalPanel.Visible = true;
					this.OutputPanel.Visible = true;
					if (ImgPreList.SelectedIndex < _itemOptions.Count && ImgPreList.SelectedIndex >= 0)
					{
						// For audio items, both video panels are hidden and pic_playaudio is
						// stretched from OriginalPanel's left edge to OutputPanel's right edge.
						// With the designer sizes, that is 375 + 323 - 106 = 592 pixels wide.
						if (_itemOptions[ImgPreList.SelectedIndex].VideoDisable != 0)
						{
							this.pic_playaudio.Location = OriginalPanel.Location;
							this.pic_playaudio.Width = OutputPanel.Width + OutputPanel.Left - pic_playaudio.Left;
							this.pic_playaudio.Height = OriginalPanel.Height;
							this.pic_playaudio.Visible = true;

							this.OriginalPanel.Visible = OutputPanel.Visible = false;
						}
						else
						{
							this.pic_playaudio.Visible = false;
						}
					}
					break;
				// On Finished, the play handler runs again with the current BtnState: true
				// restarts the item from its start, and false only pauses.
				case VideoPlay.PlayerState.Finished:
					this.StopBtn.Enabled = false;
					PlayBtn_Click(this.PlayBtn, new EventArgs());
					break;
				case VideoPlay.PlayerState.Default:
					this.PlayBtn.BtnState = false;
					this.PlayBtn.Enabled = true;
					this.StopBtn.Enabled = false;
					this.PlayerTimeLab.Text = "00:00:00/00:00:00";
					break;
			}
		}
        private void PlayProgress_ValueChanged(object sender, EventArgs e)
		{
			this.PlayerTimeLab.Text =
				VideoPlay.FormatTime(VideoTrack_TBar.Value) + "/" + VideoPlay.FormatTime(VideoTrack_TBar.MaxValue);
		}

        /// <summary>
        /// Left crop. LeftNum's own Maximum is recomputed from the right margin so the crop keeps
        /// at least the minimum width. CropX becomes the left margin, and CropW the width between
        /// the two margins. For a 1920-wide video with Left 100 and Right 220, CropW = 1920 - 320 =
        /// 1600.
        /// </summary>
        private void LeftNum_ValueChanged(object sender, EventArgs e)
		{
			if (this._notNumValueChanged) return;

			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			this.LeftNum.Maximum = mediaItemTemp.Info.m_Width - RightNum.Value - cropMinWidth(mediaItemTemp.Info.m_Width);
			mediaItemTemp.CropX = Convert.ToInt32(LeftNum.Value);
			mediaItemTemp.CropW = mediaItemTemp.Info.m_Width - Convert.ToInt32(RightNum.Value + LeftNum.Value);
			SaveConfigTemp(mediaItemTemp);
            // SetCrop is also called directly, whatever the play state, in addition to any push
            // from SaveConfigTemp.
            VideoPlay.VideoPlayer.SetCrop(mediaItemTemp.CropX, mediaItemTemp.CropY, mediaItemTemp.CropW, mediaItemTemp.CropH);
		}
		/// <summary>
		/// Right crop changes only CropW; CropX stays at the left margin.
		/// </summary>
		private void RightNum_ValueChanged(object sender, EventArgs e)
		{
			if (this._notNumValueChanged) return;

			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			this.RightNum.Maximum = mediaItemTemp.Info.m_Width - LeftNum.Value - cropMinWidth(mediaItemTemp.Info.m_Width);
			mediaItemTemp.CropW = mediaItemTemp.Info.m_Width - Convert.ToInt32(RightNum.Value + LeftNum.Value);
			SaveConfigTemp(mediaItemTemp);
            VideoPlay.VideoPlayer.SetCrop(mediaItemTemp.CropX, mediaItemTemp.CropY, mediaItemTemp.CropW, mediaItemTemp.CropH);
		}
		/// <summary>
		/// Vertical counterpart of LeftNum_ValueChanged: CropY is the top margin, and CropH is the
		/// height left between the top and bottom margins.
		/// </summary>
		private void TopNum_ValueChanged(object sender, EventArgs e)
		{
			if (this._notNumValueChanged) return;

			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			this.TopNum.Maximum = mediaItemTemp.Info.m_Height - BottomNum.Value - cropMinHeight(mediaItemTemp.Info.m_Height);
			mediaItemTemp.CropY = Convert.ToInt32(TopNum.Value);
			mediaItemTemp.CropH = mediaItemTemp.Info.m_Height - Convert.ToInt32(TopNum.Value + BottomNum.Value);
			SaveConfigTemp(mediaItemTemp);
            VideoPlay.VideoPlayer.SetCrop(mediaItemTemp.CropX, mediaItemTemp.CropY, mediaItemTemp.CropW, mediaItemTemp.CropH);
		}
		/// <summary>
		/// Changes only CropH. For a 1080-high video with Top 40 and Bottom 40, CropH = 1000.
		/// </summary>
		private void BottomNum_ValueChanged(object sender, EventArgs e)
		{
			if (this._notNumValueChanged) return;

			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			this.BottomNum.Maximum = mediaItemTemp.Info.m_Height - TopNum.Value - cropMinHeight(mediaItemTemp.Info.m_Height);
			mediaItemTemp.CropH = mediaItemTemp.Info.m_Height - Convert.ToInt32(TopNum.Value + BottomNum.Value);
			SaveConfigTemp(mediaItemTemp);
            VideoPlay.VideoPlayer.SetCrop(mediaItemTemp.CropX, mediaItemTemp.CropY, mediaItemTemp.CropW, mediaItemTemp.CropH);
		}
		/// <summary>
		/// Applies a crop the player reports through MSG_CROP_CHANGE for the player item at index
		/// lParam. The player's copy is taken whole except for the fade lengths and start/end
		/// positions, which are kept from the working copy, the reverse of the substitution
		/// PlayBtn_Click makes. The result is stored, sent back with SetPlayStyle for that index,
		/// and loaded into the crop boxes under the suppress flag.
		/// </summary>
		private void SetCropInfoByDll(int wParam, int lParam)
		{
			int index = lParam;
            StructDLL.MediaItem mediaItem = VideoPlay.VideoPlayer.getItem(index);
            mediaItem.FadeIn_length = _itemOptions[ImgPreList.SelectedIndex].FadeIn_length;
            mediaItem.FadeOut_length = _itemOptions[ImgPreList.SelectedIndex].FadeOut_length;
            mediaItem.MediaStartPos = _itemOptions[ImgPreList.SelectedIndex].MediaStartPos;
            mediaItem.MediaEndPos = _itemOptions[ImgPreList.SelectedIndex].MediaEndPos;

            _itemOptions[ImgPreList.SelectedIndex] = mediaItem;
            VideoPlay.VideoPlayer.SetPlayStyle(mediaItem, false, index);

            Invalidate();

            this._notNumValueChanged = true;
            this.LeftNum.Maximum = mediaItem.CropX + mediaItem.CropW - cropMinWidth(mediaItem.Info.m_Width);
			this.RightNum.Maximum = mediaItem.Info.m_Width - mediaItem.CropX - cropMinWidth(mediaItem.Info.m_Width);
			this.BottomNum.Maximum = mediaItem.Info.m_Height - mediaItem.CropY - cropMinHeight(mediaItem.Info.m_Height);
			this.TopNum.Maximum = mediaItem.CropY + mediaItem.CropH - cropMinHeight(mediaItem.Info.m_Height);
			this.LeftNum.Value = mediaItem.CropX;
			this.TopNum.Value = mediaItem.CropY;
			this.RightNum.Value = mediaItem.Info.m_Width - mediaItem.CropX - mediaItem.CropW;
			this.BottomNum.Value = mediaItem.Info.m_Height - mediaItem.CropY - mediaItem.CropH;
			this._notNumValueChanged = false;
		}

		/// <summary>
		/// Converts the minimum crop of _minWidthHeight preview pixels into video pixels,
		/// truncating: 1920 * 20 / 270 = 142 for a 270-pixel-wide OriginalPanel.
		/// </summary>
		private int cropMinWidth(int VideoWidth)
		{
			return VideoWidth * _minWidthHeight / OriginalPanel.Width;
		}

		/// <summary>
		/// Height counterpart of cropMinWidth: 1080 * 20 / 65 = 332 with the designer's 65-pixel
		/// panel height.
		/// </summary>
		private int cropMinHeight(int VideoHeight)
		{
			return VideoHeight * _minWidthHeight / OriginalPanel.Height;
		}

		/// <summary>
		/// Stores the new view type and sets the watermark's m_changed_flag to CHANGE_AREA. It
		/// saves with isWater raised, so the player receives the update as watermark-related.
		/// </summary>
		private void ComboBoxConfig_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
			if (this.ViewTypesBox.SelectedValue == null) return;
			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			mediaItemTemp.ViewType = (StructDLL.ViewTypes)this.ViewTypesBox.SelectedValue;

			StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;
			watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_AREA;
			mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
			this.isWater = true;
			this.SaveConfigTemp(mediaItemTemp);
			this.isWater = false;
		}
		/// <summary>
		/// Also wired to Click. The null check skips calls made while the box has no selected
		/// value.
		/// </summary>
		private void EffectBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
			if (this.EffectBox.SelectedValue == null) return;
			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			mediaItemTemp.EffectID = (StructDLL.Effects)this.EffectBox.SelectedValue;
			this.SaveConfigTemp(mediaItemTemp);
		}
        /// <summary>
        /// Switching on a 3D effect either seeds the depth argument from the track, or moves the
        /// track to the stored depth. The seed is (value / 10) - 20, so a track at 250 gives 5, and
        /// arg6 carries the effect id. Turning 3D off stores NoneValue in arg1 and disables the
        /// track.
        /// </summary>
        private void EffectBox_3d_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
            if (this.EffectBox.SelectedValue == null) return;
            StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
            mediaItemTemp.EffectID_3d = (StructDLL.Effects_3D)this.EffectBox_3d.SelectedValue;
            if (mediaItemTemp.EffectID_3d != StructDLL.Effects_3D.Turn_off_3D_Effect)
            {
                if (mediaItemTemp.PEffectArgs_3D.arg1 == StructDLL.NoneValue)
                {
                    mediaItemTemp.PEffectArgs_3D = new StructDLL.EffectsArgs()
                    {
                        arg1 = (int)(this.EffectDepth_Track.Value / 10) - 20,
                    };
                }
                else
                {
                    this.EffectDepth_Track.Value = (mediaItemTemp.PEffectArgs_3D.arg1 + 20) * 10;
                }
                StructDLL.EffectsArgs effect_3d = mediaItemTemp.PEffectArgs_3D;
                effect_3d.arg6 = (int)mediaItemTemp.EffectID_3d;
                mediaItemTemp.PEffectArgs_3D = effect_3d;
                this.EffectDepth_Track.Enabled = true;
            }
            else
            {
                StructDLL.EffectsArgs effect_3d = mediaItemTemp.PEffectArgs_3D;
                effect_3d.arg1 = StructDLL.NoneValue;
                mediaItemTemp.PEffectArgs_3D = effect_3d;
                this.EffectDepth_Track.Enabled = false;
            }
            this.SaveConfigTemp(mediaItemTemp);
        }
		/// <summary>
		/// The sender's Tag names the MediaItem property to set. The stored value is the track
		/// value minus 200, so a contrast track at 260 stores 60.
		/// </summary>
		private void EffectValue_Track_ValueChanged(object sender, EventArgs e)
		{
            this.SaveConfigTemp((sender as Control).Tag.ToString(), (int)(sender as PlayProgressBar).Value - 200);
		}
        /// <summary>
        /// Depth edits are saved only while 3D is on, which the code recognises by arg1 not being
        /// NoneValue. arg1 = value/10 - 20, so 400 gives 20.
        /// </summary>
        private void EffectDepth_Track_ValueChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex > -1 && ImgPreList.SelectedIndex < _itemOptions.Count)
            {
                if (_itemOptions[ImgPreList.SelectedIndex].PEffectArgs_3D.arg1 != StructDLL.NoneValue)
                {
                    StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
                    StructDLL.EffectsArgs effect_3d = mediaItemTemp.PEffectArgs_3D;
                    effect_3d.arg1 = (int)(this.EffectDepth_Track.Value / 10) - 20;
                    mediaItemTemp.PEffectArgs_3D = effect_3d;
                    this.SaveConfigTemp(mediaItemTemp);
                }
            }
        }
        /// <summary>
        /// Acts only on a real change: it shows or hides VolumeValueLab and starts or stops
        /// _timerVolumeValue to match.
        /// </summary>
        private bool TimerRun
        {
            set
            {
                if (value != this._timerRun)
                {
                    this._timerRun = value;
                    this.VolumeValueLab.Visible = this._timerRun;
                    if (this._timerRun)
                        this._timerVolumeValue.Start();
                    else
                        this._timerVolumeValue.Stop();
                }
            }
        }
        /// <summary>
        /// Negative values are clamped to 0, and the label stays shown exactly while the remaining
        /// time is above 0.
        /// </summary>
        private int ShowVolumeValueTime
        {
            get { return _showVolumeValueTime; }
            set
            {
                _showVolumeValueTime = (value <= 0) ? 0 : value;
                TimerRun = _showVolumeValueTime > 0;
            }
        }
        /// <summary>
        /// Counts down 100 ms per tick, so the 1200 ms set by Volume_Track_ValueChanged hides the
        /// label after 12 ticks.
        /// </summary>
        private void timerVolumeValue_Tick(object sender, EventArgs e)
        {
            ShowVolumeValueTime -= 100;
        }

        /// <summary>
        /// Saves Volume as track value / 100, so 150 gives 1.5. While the audio panel is visible,
        /// the percentage label shows above the thumb for 1200 ms. Values above 100 are displayed
        /// compressed as (value - 100) / 2 + 100, so 300 shows as 200% and 150 as 125%.
        /// </summary>
        private void Volume_Track_ValueChanged(object sender, EventArgs e)
        {
            PlayProgressBar track = sender as PlayProgressBar;

            if (track != null)
            {
                this.SaveConfigTemp(track.Tag.ToString(), (int)track.Value / 100f);
                if (this.TabAudioEffectPanel.Visible)
                {
                    string volumeText = track.Value + "%";
                    if (track.Value > 100)
                    {
                        volumeText = ((track.Value - 100) / 2 + 100) + "%";
                    }
                    this.VolumeValueLab.Text = volumeText;
                    // Centres the label over the thumb: the thumb's left edge minus half the width
                    // difference between the label and the thumb.
                    this.VolumeValueLab.Left = track.Left + track.ValueBtnRectangle.Left - ((this.VolumeValueLab.Width - track.ValueBtnRectangle.Width) >> 1);
                    this.ShowVolumeValueTime = 1200;
                }
            }
        }

        /// <summary>
        /// The volume buttons step by 10, which is 0.1 of volume.
        /// </summary>
        private void btn_addVol_Click(object sender, EventArgs e)
        {
            this.Volume_Track.Value += 10;
        }

        private void btn_subVol_Click(object sender, EventArgs e)
        {
            this.Volume_Track.Value -= 10;
        }

        /// <summary>
        /// The fade buttons step by 100, which is one second.
        /// </summary>
        private void SetFadeInUpBtn_Click(object sender, EventArgs e)
        {
            this.VolumeFadeIn_Track.Value += 100;
        }

        private void SetFadeInDownBtn_Click(object sender, EventArgs e)
        {
            this.VolumeFadeIn_Track.Value -= 100;
        }

        private void SetFadeOutUpBtn_Click(object sender, EventArgs e)
        {
            this.VolumeFadeOut_Track.Value += 100;
        }

        private void SetFadeOutDownBtn_Click(object sender, EventArgs e)
        {
            this.VolumeFadeOut_Track.Value -= 100;
        }

        /// <summary>
        /// Limits the fade-in so that fade-in plus fade-out never exceeds the clip length in whole
        /// seconds. fileDur divides the progress range by 1,000,000: a range of 8,500,000 gives 8.
        /// With a 3-second fade-out, a requested fade-in of 7 is cut to 5 and the track is moved to
        /// 500. The seconds are stored as an int under the track's Tag.
        /// </summary>
        private void VolumeFadeIn_Track_ValueChanged(object sender, EventArgs e)
        {
            if (this.ImgPreList.SelectedIndex < 0 || this.ImgPreList.SelectedIndex >= this._itemOptions.Count) return;
            int fadeOut = (int)(this.VolumeFadeOut_Track.Value / 100);
            int fadeIn = (int)(this.VolumeFadeIn_Track.Value / 100);
            int fileDur = (int)(this.VideoTrack_TBar.MaxValue / 1000000);

            int maxFadeIn_Out = fileDur - fadeOut;
            if (fadeIn > maxFadeIn_Out)
            {
                fadeIn = maxFadeIn_Out;
                this.VolumeFadeIn_Track.Value = fadeIn * 100;
            }
            this.SaveConfigTemp(this.VolumeFadeIn_Track.Tag.ToString(), fadeIn);
            this.ShowFadeInLab.Text = fadeIn + "s";
        }

        /// <summary>
        /// Mirror of VolumeFadeIn_Track_ValueChanged: the fade-out is limited to the clip length
        /// minus the fade-in.
        /// </summary>
        private void VolumeFadeOut_Track_ValueChanged_1(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
            int fadeOut = (int)(this.VolumeFadeOut_Track.Value / 100);
            int fadeIn = (int)(this.VolumeFadeIn_Track.Value / 100);
            int fileDur = (int)(VideoTrack_TBar.MaxValue / 1000000);

            int maxFadeIn_Out = fileDur - fadeIn;
            if (fadeOut > maxFadeIn_Out)
            {
                fadeOut = maxFadeIn_Out;
                VolumeFadeOut_Track.Value = fadeOut * 100;
            }

            this.SaveConfigTemp(this.VolumeFadeOut_Track.Tag.ToString(), fadeOut);
            this.ShowFadeOutLab.Text = fadeOut + "s";
        }

        /// <summary>
        /// Clears both video fades on the tracks, the labels and the working copy, then reloads
        /// every editor.
        /// </summary>
        private void btn_TranReset_Click(object sender, EventArgs e)
        {
            this.TranFadeIn_Track.Value = 0;
            this.TranFadeOut_Track.Value = 0;
            this.TranShowFadeInLab.Text = "0s";
            this.TranShowFadeOutLab.Text = "0s";
            StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
            mediaItemTemp.Video_FadeIn_len = 0;
            mediaItemTemp.Video_FadeOut_len = 0;
            this.SaveTransitionTemp(mediaItemTemp);

            this.SetEditData();
        }

        private void TranSetFadeInUpBtn_Click(object sender, EventArgs e)
        {
            this.TranFadeIn_Track.Value += 100;
        }

        private void TranSetFadeInDownBtn_Click(object sender, EventArgs e)
        {
            this.TranFadeIn_Track.Value -= 100;
        }

        private void TranSetFadeOutUpBtn_Click(object sender, EventArgs e)
        {
            this.TranFadeOut_Track.Value += 100;
        }

        private void TranSetFadeOutDownBtn_Click(object sender, EventArgs e)
        {
            this.TranFadeOut_Track.Value -= 100;
        }

        /// <summary>
        /// Video fade-in, limited like the audio fade-in except that the limit never drops below 0,
        /// so a fade-out longer than the clip forces the fade-in to 0.
        /// </summary>
        private void TranFadeIn_Track_ValueChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
            int fadeOut = (int)(this.TranFadeOut_Track.Value / 100);
            int fadeIn = (int)(this.TranFadeIn_Track.Value / 100);
            int fileDur = (int)(VideoTrack_TBar.MaxValue / 1000000);

            int maxFadeIn_Out = fileDur - fadeOut;
            if (maxFadeIn_Out <= 0) {
                maxFadeIn_Out = 0;
            }
            if (fadeIn > maxFadeIn_Out)
            {
                fadeIn = maxFadeIn_Out;
                TranFadeIn_Track.Value = fadeIn * 100;
            }
            this.SaveTransitionTemp(this.TranFadeIn_Track.Tag.ToString(), fadeIn);
            this.TranShowFadeInLab.Text = fadeIn + "s";
        }

        /// <summary>
        /// Video fade-out, limited to the clip length minus the fade-in and floored at 0.
        /// </summary>
        private void TranFadeOut_Track_ValueChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
            int fadeOut = (int)(this.TranFadeOut_Track.Value / 100);
            int fadeIn = (int)(this.TranFadeIn_Track.Value / 100);
            int fileDur = (int)(VideoTrack_TBar.MaxValue / 1000000);

            int maxFadeIn_Out = fileDur - fadeIn;
            if (maxFadeIn_Out <= 0)
            {
                maxFadeIn_Out = 0;
            }
            if (fadeOut > maxFadeIn_Out)
            {
                fadeOut = maxFadeIn_Out;
                TranFadeOut_Track.Value = fadeOut * 100;
            }

            this.SaveTransitionTemp(this.TranFadeOut_Track.Tag.ToString(), fadeOut);
            this.TranShowFadeOutLab.Text = fadeOut + "s";
        }

        /// <summary>
        /// Uses the same reflection path as SaveConfigTemp(string, object). The value must already
        /// be of the property's exact type, since PropertyInfo.SetValue does not convert between
        /// numeric types.
        /// </summary>
        private void SaveTransitionTemp(string attributeName, object attributeValue)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
            object item = _itemOptions[ImgPreList.SelectedIndex];
            item.GetType().GetProperty(attributeName).SetValue(item, attributeValue, null);
            this.SaveTransitionTemp((StructDLL.MediaItem)item);
        }
        /// <summary>
        /// Like SaveConfigTemp(MediaItem), but pushes the edit with SetVideoTransitionStyle, also
        /// passing -1 as the index argument.
        /// </summary>
        private void SaveTransitionTemp(StructDLL.MediaItem mediaItemTemp)
        {
            _itemOptions[ImgPreList.SelectedIndex] = mediaItemTemp;
            if (!this._notNumValueChanged)
            {
                if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPlaying || VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPausing)
                {
                    VideoPlay.VideoPlayer.SetVideoTransitionStyle(_itemOptions[ImgPreList.SelectedIndex], this.isWater, -1);
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// XOR with 1 toggles the flip between 0 and 1.
        /// </summary>
        private void HorizontalVideoBtn_Click(object sender, EventArgs e)
        {
            this.SaveConfigTemp("RotateFlip_X", _itemOptions[ImgPreList.SelectedIndex].RotateFlip_X ^ 1);
        }
        private void VerticalVideoBtn_Click(object sender, EventArgs e)
        {
            this.SaveConfigTemp("RotateFlip_Y", _itemOptions[ImgPreList.SelectedIndex].RotateFlip_Y ^ 1);
        }
        /// <summary>
        /// Clockwise adds 270 modulo 360, so 0 becomes 270 and 270 becomes 180.
        /// </summary>
        private void ClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            this.SaveConfigTemp("RotateAngle", (StructDLL.RotateAngles)(((int)_itemOptions[ImgPreList.SelectedIndex].RotateAngle + 270) % 360));
        }
        /// <summary>
        /// Anticlockwise adds 90 modulo 360, so 270 becomes 0.
        /// </summary>
        private void AntiClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            this.SaveConfigTemp("RotateAngle", (StructDLL.RotateAngles)(((int)_itemOptions[ImgPreList.SelectedIndex].RotateAngle + 90) % 360));
        }
		/// <summary>
		/// Sets one MediaItem property by name on the selected working copy; attributeName must be
		/// an existing public property name. The item is held as object so that
		/// PropertyInfo.SetValue can change it, then cast back and stored.
		/// </summary>
		private void SaveConfigTemp(string attributeName, object attributeValue)
		{
			if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
			object item = _itemOptions[ImgPreList.SelectedIndex];
			item.GetType().GetProperty(attributeName).SetValue(item, attributeValue, null);
			this.SaveConfigTemp((StructDLL.MediaItem)item);
		}
		/// <summary>
		/// The single place where edits land. It stores the copy at the selected index and, unless
		/// loading is suppressed, sends it to the player only while playing or paused, passing
		/// isWater through and -1 as the index argument.
		/// </summary>
		private void SaveConfigTemp(StructDLL.MediaItem mediaItemTemp)
		{
			_itemOptions[ImgPreList.SelectedIndex] = mediaItemTemp;
			if (!this._notNumValueChanged)
			{
                if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPlaying || VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPausing)
				{
					VideoPlay.VideoPlayer.SetPlayStyle(_itemOptions[ImgPreList.SelectedIndex], this.isWater, -1);
				}
			}
			this.Invalidate();
		}
		/// <summary>
		/// Resets the flips, rotation, colour values and effect, then reloads the editors from the
		/// result.
		/// </summary>
		private void EffectResetBtn_Click(object sender, EventArgs e)
		{
			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			mediaItemTemp.RotateFlip_X = 0;
			mediaItemTemp.RotateFlip_Y = 0;
			mediaItemTemp.RotateAngle = 0;
			mediaItemTemp.Brightness = 0;
			mediaItemTemp.Satruation = 0;
			mediaItemTemp.Contrast = 0;
			mediaItemTemp.EffectID = StructDLL.Effects.No_Effect;
			this.SaveConfigTemp(mediaItemTemp);
			this.SetEditData();
		}
		/// <summary>
		/// Restores the full frame from the committed item's size and the Original view type, then
		/// reloads the crop boxes and sends the crop to the player.
		/// </summary>
		private void CropResetBtn_Click(object sender, EventArgs e)
		{
			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			mediaItemTemp.CropX = 0;
			mediaItemTemp.CropY = 0;
			mediaItemTemp.CropW = _items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.Info.m_Width;
			mediaItemTemp.CropH = _items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.Info.m_Height;
			mediaItemTemp.ViewType = StructDLL.ViewTypes.Original;
			this.SaveConfigTemp(mediaItemTemp);
			this.SetEditData();
            VideoPlay.VideoPlayer.SetCrop(mediaItemTemp.CropX, mediaItemTemp.CropY, mediaItemTemp.CropW, mediaItemTemp.CropH);
		}
        /// <summary>
        /// Turns 3D off and marks the depth as unset with NoneValue.
        /// </summary>
        private void btn_effectReset3D_Click(object sender, EventArgs e)
        {
            StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
            mediaItemTemp.EffectID_3d = StructDLL.Effects_3D.Turn_off_3D_Effect;
            mediaItemTemp.PEffectArgs_3D = new StructDLL.EffectsArgs()
            {
                arg1 = StructDLL.NoneValue,
            };
            this.SaveConfigTemp(mediaItemTemp);
            this.SetEditData();
        }
        /// <summary>
        /// Sets the volume back to 1.0 and both audio fades to 0.
        /// </summary>
        private void btn_audioReset_Click(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;

            StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
            mediaItemTemp.Volume = 1;
            mediaItemTemp.FadeIn_length = 0;
            mediaItemTemp.FadeOut_length = 0;
            this.SaveConfigTemp(mediaItemTemp);
            this.SetEditData();
        }

        /// <summary>
        /// Once a handle exists, moves or resizes the native window directly with SetWindowPos;
        /// before that, only the managed bounds are updated. 0x0014 combines SWP_NOZORDER and
        /// SWP_NOACTIVATE. SWP_NOMOVE (0x0002) and SWP_NOSIZE (0x0001) are added when the form's
        /// location or size already equals the requested one.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, height, specified);
            if (!this.IsHandleCreated)
            {
                this.UpdateBounds(x, y, width, height);
            }
            else
            {
                int swpFlags = 0x0014;
                if (this.Location.X == x && this.Location.Y == y)
                    swpFlags |= 0x0002;
                if (this.Width == width && this.Height == height)
                    swpFlags |= 0x0001;
                FuncDLL.SetWindowPos(new HandleRef(this, this.Handle), new HandleRef(null, IntPtr.Zero), x, y, width, height, swpFlags);
            }

        }

        private void Tab3DEffectBtn_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared click handler for the three watermark radio buttons, told apart by Name. It
        /// records the mode in _itemWaterSelect, enables only the matching inputs, and sets the
        /// watermark type. The type falls back to WATERMARK_TYPE_NONE when image mode has no image
        /// path or text mode has empty text. The change is saved with the CHANGE_IMAGE flag and
        /// isWater raised.
        /// </summary>
        private void rbNone_Click(object sender, EventArgs e)
		{
			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;
			NewRadioButton radioButton = sender as NewRadioButton;

			if (radioButton != null)
			{
				StructDLL.Water_Type rbType = StructDLL.Water_Type.WATERMARK_TYPE_NONE;

				if (radioButton.Name == "rbNone")
				{
					_itemWaterSelect[ImgPreList.SelectedIndex] = 0;
					this.ImageWaterBtn.Enabled = this.WaterText.Enabled = this.WaterFontBtn.Enabled = false;
					this.Transparency_Track.Enabled = false;

					rbType = StructDLL.Water_Type.WATERMARK_TYPE_NONE;
				}
				else if (radioButton.Name == "rbImageType")
				{
					_itemWaterSelect[ImgPreList.SelectedIndex] = 1;
					if (watermarkInfoTemp.imagePath == null)
					{
						rbType = StructDLL.Water_Type.WATERMARK_TYPE_NONE;
					}
					else
					{
						rbType = StructDLL.Water_Type.WATERMARK_TYPE_IMAGE;
					}
					this.ImageWaterBtn.Enabled = this.Transparency_Track.Enabled = true;
					this.WaterText.Enabled = this.WaterFontBtn.Enabled = false;
				}
				else if (radioButton.Name == "rbTextType")
				{
					_itemWaterSelect[ImgPreList.SelectedIndex] = 2;
					if (this.WaterText.Text == string.Empty)
					{
						rbType = StructDLL.Water_Type.WATERMARK_TYPE_NONE;
					}
					else
					{
						rbType = StructDLL.Water_Type.WATERMARK_TYPE_TEXT;
					}
					this.ImageWaterBtn.Enabled = false;
					this.WaterText.Enabled = this.WaterFontBtn.Enabled = this.Transparency_Track.Enabled = true;
				}

				watermarkInfoTemp.watermartType = rbType;
				watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_IMAGE;
				mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
				this.isWater = true;
				this.SaveConfigTemp(mediaItemTemp);
				this.isWater = false;
			}
		}
		/// <summary>
		/// The vertical button toggles the Y flip and the horizontal button the X flip. The
		/// rotation buttons add 270 or 90, like the video rotation buttons.
		/// </summary>
		private void btnVerticalWatermark_Click(object sender, EventArgs e)
		{
			this.setRotateForWatermark(0, true, false);
		}

		private void btnHorizontalWatermark_Click(object sender, EventArgs e)
		{
			this.setRotateForWatermark(0, false, true);
		}

		private void btnClockwiseWatermark_Click(object sender, EventArgs e)
		{
			this.setRotateForWatermark(270, false, false);
		}

		private void btnAntiClockwiseWatermark_Click(object sender, EventArgs e)
		{
			this.setRotateForWatermark(90, false, false);
		}

		/// <summary>
		/// Adds rotateAngle to the watermark's angle modulo 360 (90 + 270 = 0) and toggles the
		/// requested flips, then saves with CHANGE_AREA.
		/// </summary>
		private void setRotateForWatermark(int rotateAngle, bool changeVertical, bool changeHorizontal)
		{
			if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;
			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
			StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;

			watermarkInfoTemp.m_RotateAngle = (watermarkInfoTemp.m_RotateAngle + rotateAngle) % 360;
			if (changeVertical)
			{
				watermarkInfoTemp.m_RotateFlip_Y = watermarkInfoTemp.m_RotateFlip_Y == 0 ? 1 : 0;
			}
			if (changeHorizontal)
			{
				watermarkInfoTemp.m_RotateFlip_X = watermarkInfoTemp.m_RotateFlip_X == 0 ? 1 : 0;
			}

			watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_AREA;

			mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
			this.isWater = true;
			this.SaveConfigTemp(mediaItemTemp);
			this.isWater = false;
		}
		/// <summary>
		/// Stores the 0..255 transparency with CHANGE_ALL and shows it as a percentage, value * 100
		/// / 255 truncated, so 128 shows as 50%.
		/// </summary>
		private void Transparency_Track_ValueChanged(object sender, EventArgs e)
		{
			PlayProgressBar track = sender as PlayProgressBar;

			if (track != null)
			{
				if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count) return;

				StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
				StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;

				watermarkInfoTemp.transparency = (int)this.Transparency_Track.Value;
				watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_ALL;

				mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
				this.isWater = true;
				this.SaveConfigTemp(mediaItemTemp);
				this.isWater = false;

				string tempstr = (track.Value * 100 / 255).ToString();

				this.TransparencyNumLab.Text = tempstr + "%";
			}
        }

		/// <summary>
		/// Unpacks the watermark rectangle the player reports: the high 16 bits of wParam are X and
		/// the low 16 bits Y, and lParam holds W and H the same way. A wParam of 6553650 (100
		/// &lt;&lt; 16 | 50) gives X 100 and Y 50. The result is saved without isWater and without
		/// changing m_changed_flag.
		/// </summary>
		private void SetWatermarkInfoByDll(int wParam, int lParam)
		{
			StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];

			int water_X = wParam >> 16;
			int water_Y = wParam & 65535;

			int water_W = lParam >> 16;
			int water_H = lParam & 65535;

			StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;
			watermarkInfoTemp.water_X = water_X;
			watermarkInfoTemp.water_Y = water_Y;
			watermarkInfoTemp.water_W = water_W;
			watermarkInfoTemp.water_H = water_H;
			mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
			this.SaveConfigTemp(mediaItemTemp);

        }

		/// <summary>
		/// On OK, switches the watermark to image type with the chosen file and sets CHANGE_IMAGE;
		/// cancelling changes nothing.
		/// </summary>
		private void ImageWaterBtn_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDailog = new OpenFileDialog();
			openFileDailog.Filter = "Image Files|*.bmp;*.ico;*.jpeg;*.jpg;*.png;*.tif;*.tiff";

			if (DialogResult.OK == openFileDailog.ShowDialog())
			{
				string watermarkimageFileName = openFileDailog.FileName;

				StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];

				StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;
				watermarkInfoTemp.watermartType = StructDLL.Water_Type.WATERMARK_TYPE_IMAGE;
				watermarkInfoTemp.imagePath = watermarkimageFileName;

				watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_IMAGE;
				mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
				this.isWater = true;
				this.SaveConfigTemp(mediaItemTemp);
				this.isWater = false;
			}
		}

        /// <summary>
        /// Opens the font dialog on the stored font and colour. On OK, the name, size (truncated to
        /// whole points), style and ARGB colour are copied back, and the watermark type becomes
        /// text. If showing the dialog throws, the message is displayed and the item is left as it
        /// was.
        /// </summary>
        private void WaterFontBtn_Click(object sender, EventArgs e)
        {
            StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
            StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;
            StructDLL.TextInfo textInfoTemp = watermarkInfoTemp.fontInfo;

            // The dialog is released when the method ends.
            using (DRM.Controls.FontDialog fontDlg = new DRM.Controls.FontDialog())
            {
                fontDlg.Font = new Font(textInfoTemp.fontName, textInfoTemp.fontSize, (FontStyle)textInfoTemp.fontStyle);
                fontDlg.FontColor = Color.FromArgb((int)textInfoTemp.fontColor);
                fontDlg.StartPosition = FormStartPosition.CenterScreen;

                DialogResult dr = DialogResult.Cancel;
                try
                {
                    dr = fontDlg.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                if (dr == DialogResult.OK)
                {
                    textInfoTemp.fontName = fontDlg.Font.Name;
                    textInfoTemp.fontSize = (int)fontDlg.Font.Size;
                    textInfoTemp.fontStyle = (StructDLL.FontStyle)fontDlg.Font.Style;
                    textInfoTemp.fontColor = (uint)fontDlg.FontColor.ToArgb();

                    watermarkInfoTemp.watermartType = StructDLL.Water_Type.WATERMARK_TYPE_TEXT;
                    watermarkInfoTemp.fontInfo = textInfoTemp;
                    watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_IMAGE;
                    mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;

                    this.isWater = true;
                    this.SaveConfigTemp(mediaItemTemp);
                    this.isWater = false;
                }
            }
        }

        /// <summary>
        /// Stores the trimmed text, or null when it is blank, and sets the watermark type to text
        /// with CHANGE_IMAGE.
        /// </summary>
        private void WaterText_TextChanged(object sender, EventArgs e)
        {
            StructDLL.MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
            StructDLL.WatermarkInfo watermarkInfoTemp = mediaItemTemp.WaterMarkInfo;
            watermarkInfoTemp.watermartType = StructDLL.Water_Type.WATERMARK_TYPE_TEXT;
            watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_IMAGE;

            string waterTextTemp = this.WaterText.Text.Trim();
            watermarkInfoTemp.waterText = (string.IsNullOrEmpty(waterTextTemp) ? null : waterTextTemp);

            mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
            this.isWater = true;
            this.SaveConfigTemp(mediaItemTemp);
            this.isWater = false;
        }

		/// <summary>
		/// Copies the selected item's watermark mode and settings to every other item's working
		/// copy, scaled by the ratio of the crop rectangles. Nothing is copied when image mode has
		/// no path or text mode has no text. Example: with a selected crop of X 0, W 1920 and a
		/// target crop of X 0, W 1280, water_W 300 becomes 1280 * 300 / 1920 = 200 and water_X 960
		/// becomes 640. The player is not told now; the copies take effect when those items are
		/// previewed or committed.
		/// </summary>
		private void ApplytoallBtn_Click(object sender, EventArgs e)
		{
			StructDLL.MediaItem mediaItemTempSelect = _itemOptions[ImgPreList.SelectedIndex];
			StructDLL.WatermarkInfo watermarkInfoTempTemp = mediaItemTempSelect.WaterMarkInfo;

			if (_itemWaterSelect[ImgPreList.SelectedIndex] == 1 && string.IsNullOrEmpty(watermarkInfoTempTemp.imagePath))
			{
				return;
			}
			if (_itemWaterSelect[ImgPreList.SelectedIndex] == 2 && string.IsNullOrEmpty(watermarkInfoTempTemp.waterText))
			{
				return;
			}

			for (int i = 0; i < _itemOptions.Count; i++)
			{
				if (i == ImgPreList.SelectedIndex)
				{
					continue;
				}
				_itemWaterSelect[i] = _itemWaterSelect[ImgPreList.SelectedIndex];
				StructDLL.MediaItem mediaItemTemp = _itemOptions[i];
				StructDLL.WatermarkInfo watermarkInfoTemp = watermarkInfoTempTemp;

				watermarkInfoTemp.water_W = mediaItemTemp.CropW * watermarkInfoTemp.water_W / mediaItemTempSelect.CropW;
				watermarkInfoTemp.water_H = mediaItemTemp.CropH * watermarkInfoTemp.water_H / mediaItemTempSelect.CropH;

				watermarkInfoTemp.water_X = mediaItemTemp.CropW * (watermarkInfoTemp.water_X - mediaItemTempSelect.CropX) / mediaItemTempSelect.CropW + mediaItemTemp.CropX;
				watermarkInfoTemp.water_Y = mediaItemTemp.CropH * (watermarkInfoTemp.water_Y - mediaItemTempSelect.CropY) / mediaItemTempSelect.CropH + mediaItemTemp.CropY;

				watermarkInfoTemp.m_changed_flag = StructDLL.WATERMARK_FLAG.WATERMARK_FLAG_CHANGE_ALL;

				mediaItemTemp.WaterMarkInfo = watermarkInfoTemp;
				_itemOptions[i] = mediaItemTemp;
			}
		}

		/// <summary>
		/// When the user leaves a crop box with its text erased, the text is restored from Value so
		/// the box does not stay blank.
		/// </summary>
		private void NumericUpDownEmpty(object sender, EventArgs e)
		{	
			NumericUpDown item = (NumericUpDown)sender;
			if (item.Text.Trim().Length == 0)
			{
				item.Text = item.Value.ToString();
			}
		}

        private void VideoTrack_TBar_DragValueChanged(object sender, PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {

        }
		#endregion
    }
}
