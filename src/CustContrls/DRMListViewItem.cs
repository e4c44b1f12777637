/*
 * Draws one row of a video list entirely by hand: a selection background, a thumbnail, a site
 * icon, a title, a progress bar, four icon-and-text labels, two status texts and six image
 * buttons, all painted in OnPaint at rectangles the caller supplies. Property setters store
 * content and invalidate only the areas they touch, so layout values must be assigned before parts
 * can appear. Mouse overrides hit-test the button rectangles in a fixed priority order and keep
 * per-button hover and pressed flags. Those flags choose each button's image from its ControlImage
 * set, and clicks raise events. ProValue is clamped to 0..ProMaxValue, and while ProIsWaiting is
 * true a 50 ms timer bounces a wait image across the bar instead of the fill.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DRM.MessagePro;
using DRM.Controls;
using DRM.Basic;
using DRM.FaceManager;
using System.ComponentModel;
using static VideoConVerterApp.ShowMessage;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// A Control with user painting and no child controls. Each visible part is a pair of content
    /// and rectangle fields, and hit-testing uses the same rectangles that painting uses, so moving
    /// a button's rectangle moves both its image and its clickable area.
    /// </summary>
    public class DRMListViewItem : Control
    {

        #region 私有变量
        /// <summary>
        /// Used for every text part that OnPaint draws; it is replaced when ForeColor changes and
        /// disposed with the control.
        /// </summary>
        private Brush _foreBrush;//字体笔刷
        private bool _selected;//是否被选中
        /// <summary>
        /// One tooltip shared by the open-file and import buttons; it is shown when the pointer
        /// enters either of them.
        /// </summary>
        private ToolTip _toolTip;
        #endregion

        #region "公共属性"

        /// <summary>
        /// Only a real change stores the flag, repaints and raises SelectedChanged; assigning the
        /// current value again does nothing, so handlers see one notification per actual change.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    // The whole control is invalidated because the selected background is
                    // stretched over the full ClientRectangle.
                    Invalidate();
                    OnSelectedChanged(EventArgs.Empty);
                }
            }
        }
        private Image _selectedBackgroundImages;
        /// <summary>
        /// Stretched over the full client area while Selected is true. The setter only stores the
        /// image and does not repaint, so a new image shows at the next repaint of the row.
        /// </summary>
        public Image SelectedBackgroundImage
        {
            get
            {
                return _selectedBackgroundImages;
            }
            set
            {
                _selectedBackgroundImages = value;
            }
        }

        #endregion

      
        #region "拓展名"

        /// <summary>
        /// Gets or sets the visible of location.
        /// </summary>
        /// <value>The visible of location.</value>
        private bool _extension_visible;
        /// <summary>
        /// Invalidates both the text area and the icon area so they appear or vanish; OnPaint skips
        /// the icon and text of this group while the flag is false.
        /// </summary>
        public bool ExtensionVisible
        {
            get
            {
                return _extension_visible;
            }
            set
            {
                _extension_visible = value;
                Invalidate(_extensionTextRectangle);
                Invalidate(_extensionRectangle);
            }
        }

        /// <summary>
        /// Gets or sets the background.
        /// </summary>
        /// <value>The background.</value>
        private Image _extensionImage;//拓展名图片
        private Rectangle _extensionRectangle;//拓展名图片范围
        /// <summary>
        /// The guard lets a null on either side through, so assigning null always repaints the icon
        /// area, while a non-null image that Equals the current one is skipped.
        /// </summary>
        public Image ExtensionImage
        {
            get
            {
                return _extensionImage;
            }
            set
            {
                if (_extensionImage == null || value == null || (!_extensionImage.Equals(value)))
                {
                    _extensionImage = value;
                    Invalidate(_extensionRectangle);
                }
            }
        }
        /// <summary>
        /// Only the new rectangle is invalidated here, unlike ExtensionTextLocation, which
        /// invalidates both the old and the new area.
        /// </summary>
        public Rectangle ExtensionImageRectangle
        {
            get
            {
                return _extensionRectangle;
            }
            set
            {
                _extensionRectangle = value;
                Invalidate(_extensionRectangle);
            }
        }
        /// <summary>
        /// Location where str should be drew.
        /// </summary>
        /// <value>The Location.</value>
        private string _extensionText;//拓展名文本
        private Rectangle _extensionTextRectangle;//拓展名文本范围
        /// <summary>
        /// Moves the text but keeps its measured size. Example: text measured 40 x 15 at (10,10)
        /// moved to (60,10) invalidates (10,10,40,15) and then (60,10,40,15), erasing the old
        /// position and drawing the new one.
        /// </summary>
        public Point ExtensionTextLocation
        {
            get
            {
                return _extensionTextRectangle.Location;
            }
            set
            {
                // Rectangle is a struct, so this copy keeps the old position after the field is
                // changed below.
                Rectangle originalRec = _extensionTextRectangle;
                _extensionTextRectangle.Location = value;

                Invalidate(originalRec);
                Invalidate(_extensionTextRectangle);
            }
        }
        /// <summary>
        /// Gets or sets the extensionText of sting.
        /// </summary>
        /// <value>The extensionText.</value>

        public string ExtensionText
        {
            get
            {
                return _extensionText;
            }
            set
            {
                // The new text is measured again so its rectangle matches it for painting and for
                // the repaint-region test in DrawString.
                _extensionText = value;
                UpdateDrawingInfo_extensionText();
            }
        }
        /// <summary>
        /// Measures the text with a Graphics on BackgroundImage and this control's Font, rounds
        /// width and height up to whole pixels, and invalidates the old and new extents. Example: a
        /// measured 37.2 x 14.6 becomes 38 x 15. Without a BackgroundImage nothing is measured or
        /// invalidated, and the rectangle keeps its previous size.
        /// </summary>
        private void UpdateDrawingInfo_extensionText()
        {
            if (BackgroundImage != null)
            {
                // This Graphics is used only for measuring and is disposed right after, before the
                // rectangle is touched.
                Graphics g = Graphics.FromImage(BackgroundImage);
                SizeF sf = g.MeasureString(_extensionText, this.Font);
                g.Dispose();
                Rectangle originalRec = _extensionTextRectangle;
                _extensionTextRectangle.Size = new Size((int)Math.Ceiling(sf.Width), (int)Math.Ceiling(sf.Height));
                Invalidate(originalRec);
                Invalidate(_extensionTextRectangle);
            }
        }
        #endregion

        #region "文件大小"

        /// <summary>
        /// Gets or sets the visible of location.
        /// </summary>
        /// <value>The visible of location.</value>
        private bool _fileSize_visible;
        /// <summary>
        /// Same pattern as ExtensionVisible: both the file-size text area and its icon area are
        /// invalidated, and OnPaint draws the group only while the flag is true.
        /// </summary>
        public bool FileSizeVisible
        {
            get
            {
                return _fileSize_visible;
            }
            set
            {
                _fileSize_visible = value;
                Invalidate(_fileSizeTextRectangle);
                Invalidate(_fileSizeRectangle);
            }
        }

        /// <summary>
        /// Gets or sets the background.
        /// </summary>
        /// <value>The background.</value>
        private Image _fileSizeImage;
        private Rectangle _fileSizeRectangle;
        /// <summary>
        /// A null on either side always passes the guard; a non-null image equal to the current one
        /// causes no repaint.
        /// </summary>
        public Image FileSizeImage
        {
            get
            {
                return _fileSizeImage;
            }
            set
            {
                if (_fileSizeImage == null || value == null || (!_fileSizeImage.Equals(value)))
                {
                    _fileSizeImage = value;
                    Invalidate(_fileSizeRectangle);
                }
            }
        }
        /// <summary>
        /// Stores the icon area and invalidates only the new position.
        /// </summary>
        public Rectangle FileSizeImageRectangle
        {
            get
            {
                return _fileSizeRectangle;
            }
            set
            {
                _fileSizeRectangle = value;
                Invalidate(_fileSizeRectangle);
            }
        }
        /// <summary>
        /// Location where str should be drew.
        /// </summary>
        /// <value>The Location.</value>
        private string _fileSizeText;
        private Rectangle _fileSizeTextRectangle;
        /// <summary>
        /// Keeps the measured size; the old area and the moved area are both invalidated.
        /// </summary>
        public Point FileSizeTextLocation
        {
            get
            {
                return _fileSizeTextRectangle.Location;
            }
            set
            {
                Rectangle originalRec = _fileSizeTextRectangle;
                _fileSizeTextRectangle.Location = value;

                Invalidate(originalRec);
                Invalidate(_fileSizeTextRectangle);

            }
        }
        /// <summary>
        /// Gets or sets the fileSizeText of sting.
        /// </summary>
        /// <value>The fileSizeText.</value>
        public string FileSizeText
        {
            get
            {
                return _fileSizeText;
            }
            set
            {
                _fileSizeText = value;
                UpdateDrawingInfo_fileSizeText();
            }
        }
        /// <summary>
        /// Measures the file-size text as for the extension text; nothing happens while
        /// BackgroundImage is null.
        /// </summary>
        private void UpdateDrawingInfo_fileSizeText()
        {
            if (BackgroundImage != null)
            {
                Graphics g = Graphics.FromImage(BackgroundImage);
                SizeF sf = g.MeasureString(_fileSizeText, this.Font);
                g.Dispose();
                Rectangle originalRec = _fileSizeTextRectangle;
                _fileSizeTextRectangle.Size = new Size((int)Math.Ceiling(sf.Width), (int)Math.Ceiling(sf.Height));
                Invalidate(originalRec);
                Invalidate(_fileSizeTextRectangle);
            }
        }
        #endregion        

        #region "视频分辨率"

        /// <summary>
        /// Gets or sets the visible of location.
        /// </summary>
        /// <value>The visible of location.</value>
        private bool _resolution_visible;
        /// <summary>
        /// Toggles the resolution group; its text and icon areas are both invalidated so the change
        /// shows at once.
        /// </summary>
        public bool ResolutionVisible
        {
            get
            {
                return _resolution_visible;
            }
            set
            {
                _resolution_visible = value;
                Invalidate(_resolutionTextRectangle);
                Invalidate(_resolutionRectangle);
            }
        }

        /// <summary>
        /// Gets or sets the background.
        /// </summary>
        /// <value>The background.</value>
        private Image _resolutionImage;
        private Rectangle _resolutionRectangle;
        /// <summary>
        /// Assigning null always repaints the icon area; a non-null image that Equals the current
        /// one is ignored.
        /// </summary>
        public Image ResolutionImage
        {
            get
            {
                return _resolutionImage;
            }
            set
            {
                if (_resolutionImage == null || value == null || (!_resolutionImage.Equals(value)))
                {
                    _resolutionImage = value;
                    Invalidate(_resolutionRectangle);
                }
            }
        }
        public Rectangle ResolutionImageRectangle
        {
            get
            {
                return _resolutionRectangle;
            }
            set
            {
                _resolutionRectangle = value;
                Invalidate(_resolutionRectangle);
            }
        }
        /// <summary>
        /// Location where str should be drew.
        /// </summary>
        /// <value>The Location.</value>
        private string _resolutionText;
        private Rectangle _resolutionTextRectangle;
        /// <summary>
        /// Moves the resolution text while keeping its measured size, repainting where it was and
        /// where it goes.
        /// </summary>
        public Point ResolutionTextLocation
        {
            get
            {
                return _resolutionTextRectangle.Location;
            }
            set
            {
                Rectangle originalRec = _resolutionTextRectangle;
                _resolutionTextRectangle.Location = value;

                Invalidate(originalRec);
                Invalidate(_resolutionTextRectangle);

            }
        }
        /// <summary>
        /// Gets or sets the resolutionText of sting.
        /// </summary>
        /// <value>The resolutionText.</value>
        public string ResolutionText
        {
            get
            {
                return _resolutionText;
            }
            set
            {
                _resolutionText = value;
                UpdateDrawingInfo_resolutionText();
            }
        }
        /// <summary>
        /// Resizes the resolution text rectangle to the measured text, rounded up to whole pixels,
        /// only when a BackgroundImage is available to measure on.
        /// </summary>
        private void UpdateDrawingInfo_resolutionText()
        {
            if (BackgroundImage != null)
            {
                Graphics g = Graphics.FromImage(BackgroundImage);
                SizeF sf = g.MeasureString(_resolutionText, this.Font);
                g.Dispose();
                Rectangle originalRec = _resolutionTextRectangle;
                _resolutionTextRectangle.Size = new Size((int)Math.Ceiling(sf.Width), (int)Math.Ceiling(sf.Height));
                Invalidate(originalRec);
                Invalidate(_resolutionTextRectangle);
            }
        }
        #endregion        

        #region "提示"

        /// <summary>
        /// Gets or sets the visible of location.
        /// </summary>
        /// <value>The visible of location.</value>
        private bool _message_visible;
        /// <summary>
        /// Toggles the message group, made of an optional icon and a text, invalidating both areas.
        /// </summary>
        public bool MessageVisible
        {
            get
            {
                return _message_visible;
            }
            set
            {
                _message_visible = value;
                Invalidate(_messageTextRectangle);
                Invalidate(_messageRectangle);
            }
        }

        /// <summary>
        /// Gets or sets the background.
        /// </summary>
        /// <value>The background.</value>
        private Image _messageImage;
        private Rectangle _messageRectangle;
        /// <summary>
        /// Assigning null always repaints; an equal non-null image is skipped by the guard.
        /// </summary>
        public Image MessageImage
        {
            get
            {
                return _messageImage;
            }
            set
            {
                if (_messageImage == null || value == null || (!_messageImage.Equals(value)))
                {
                    _messageImage = value;
                    Invalidate(_messageRectangle);
                }
            }
        }
        public Rectangle MessageImageRectangle
        {
            get
            {
                return _messageRectangle;
            }
            set
            {
                _messageRectangle = value;
                Invalidate(_messageRectangle);
            }
        }
        /// <summary>
        /// Location where str should be drew.
        /// </summary>
        /// <value>The Location.</value>
        private string _messgaeText;
        private Rectangle _messageTextRectangle;
        /// <summary>
        /// Moves the message text; both the old and the new areas are invalidated.
        /// </summary>
        public Point MessageTextLocation
        {
            get
            {
                return _messageTextRectangle.Location;
            }
            set
            {
                Rectangle originalRec = _messageTextRectangle;
                _messageTextRectangle.Location = value;

                Invalidate(originalRec);
                Invalidate(_messageTextRectangle);

            }
        }

        /// <summary>
        /// Gets or sets the messageText of sting.
        /// </summary>
        /// <value>The messageText.</value>
        public string MessageText
        {
            get
            {
                return _messgaeText;
            }
            set
            {
                _messgaeText = value;
                UpdateDrawingInfo_MessageText();
            }
        }
        /// <summary>
        /// Measures the message text with the control Font on BackgroundImage and invalidates old
        /// and new extents; nothing happens when BackgroundImage is null.
        /// </summary>
        private void UpdateDrawingInfo_MessageText()
        {
            if (BackgroundImage != null)
            {
                Graphics g = Graphics.FromImage(BackgroundImage);
                SizeF sf = g.MeasureString(_messgaeText, this.Font);
                g.Dispose();
                Rectangle originalRec = _messageTextRectangle;
                _messageTextRectangle.Size = new Size((int)Math.Ceiling(sf.Width), (int)Math.Ceiling(sf.Height));
                Invalidate(originalRec);
                Invalidate(_messageTextRectangle);
            }
        }

        #endregion

        #region "视频收缩图"

        /// <summary>
        /// Holds the clone made in the VideoThumbnails setter; it is disposed when another value is
        /// assigned.
        /// </summary>
        private Image _videoThumbnails;
        public Image VideoThumbnails
        {
            get
            {
                return _videoThumbnails;
            }
            set
            {
                // A non-null thumbnail is copied with Clone and its size is cached. Later changes
                // to the caller's image do not show in this row. The row's previous copy is
                // released.
                if (_videoThumbnails == null || value == null || (!_videoThumbnails.Equals(value)))
                {
                    if (_videoThumbnails != null)
                    {
                        _videoThumbnails.Dispose();
                    }
                    if (value != null)
                    {
                        _videoThumbnails = value.Clone() as Image;
                        // The cached size is the source size OnPaint maps onto
                        // VideoThumbnailsRectangle, so the whole clone is scaled into that
                        // rectangle.
                        _videoThumbnailsSize = _videoThumbnails.Size;
                    }
                    else
                    {
                        _videoThumbnails = value;
                    }

                    Invalidate(_videoThumbnailsRectangle);
                }

            }
        }

        private Rectangle _videoThumbnailsRectangle;
        /// <summary>
        /// Invalidates only the new rectangle; the thumbnail is stretched to fill it.
        /// </summary>
        public Rectangle VideoThumbnailsRectangle
        {
            get
            {
                return _videoThumbnailsRectangle;
            }
            set
            {
                _videoThumbnailsRectangle = value;
                Invalidate(_videoThumbnailsRectangle);
            }
        }
        /// <summary>
        /// Set only when a non-null thumbnail is assigned; OnPaint reads it only while a thumbnail
        /// exists, so a stale value after null is never used.
        /// </summary>
        private Size _videoThumbnailsSize;

        #endregion

        #region "视频标题"
        private string _videoTitle;
        private Rectangle _videoTitleRectangle;
        /// <summary>
        /// The old area is invalidated here; the title is then shortened again for the new width,
        /// and the update method invalidates the new area unless the title is empty.
        /// </summary>
        public Rectangle VideoTitleRectangle
        {
            get
            {
                return _videoTitleRectangle;
            }
            set
            {
                Rectangle originalRec = _videoTitleRectangle;
                _videoTitleRectangle = value;
                Invalidate(originalRec);
                UpdateDrawingInfo_VideoTitle();
            }
        }
        /// <summary>
        /// The getter returns the shortened, line-feed-free text stored by
        /// UpdateDrawingInfo_VideoTitle, which can differ from the value that was assigned.
        /// </summary>
        public string VideoTitle
        {
            get
            {
                return _videoTitle;
            }
            set
            {
                _videoTitle = value;
                UpdateDrawingInfo_VideoTitle();
            }
        }
        /// <summary>
        /// A null or empty title returns at once, so nothing is invalidated. Otherwise it passes
        /// the title, a Graphics of this control, the Font, the title rectangle's width and "." to
        /// the CutOff extension and stores its output as the title.
        /// </summary>
        private void UpdateDrawingInfo_VideoTitle()
        {
            if (string.IsNullOrEmpty(_videoTitle))
            {
                return;
            }
            // Only line feed characters are removed; Graphics.DrawString at a point would
            // otherwise start a second line of title text.
            _videoTitle = _videoTitle.Replace("\n", "");
            string res;
            // The using block disposes the Graphics even if CutOff throws.
            using (Graphics g = CreateGraphics())
            {
                _videoTitle.CutOff(g, Font, VideoTitleRectangle.Width, ".", out res);
            }
            // Each run starts from the already stored text, so widening VideoTitleRectangle later
            // works from the shortened title; assigning VideoTitle again starts from the full
            // text.
            _videoTitle = res;
            Invalidate(_videoTitleRectangle);
        }
        #endregion
     
        #region "网站图标"
        private Image _webSiteThumbnails;
        /// <summary>
        /// Stored by reference, unlike VideoThumbnails, and never disposed by this control; it is
        /// stretched to its rectangle when painted.
        /// </summary>
        public Image WebSiteThumbnails
        {
            get
            {
                return _webSiteThumbnails;
            }
            set
            {
                _webSiteThumbnails = value;
                Invalidate(_webSiteThumbnailsRectangle);
            }
        }

        private Rectangle _webSiteThumbnailsRectangle;
        /// <summary>
        /// Invalidates only the new site-icon area.
        /// </summary>
        public Rectangle WebSiteThumbnailsRectangle
        {
            get
            {
                return _webSiteThumbnailsRectangle;
            }
            set
            {
                _webSiteThumbnailsRectangle = value;
                Invalidate(_webSiteThumbnailsRectangle);
            }
        }
        #endregion
       
        #region "关闭"

        private bool _btn_close_visible;
        /// <summary>
        /// Private: the close button is shown only while the pointer is over the row, through
        /// OnMouseEnter and OnMouseLeave.
        /// </summary>
        private bool Btn_close_visible
        {
            get
            {
                return _btn_close_visible;
            }
            set
            {
                if (_btn_close_visible != value)
                {
                    _btn_close_visible = value;
                    // Visibility does not affect which image is chosen; the call is made for its
                    // invalidation of the button area.
                    _btn_close_updateImage();
                }
            }
        }
        private bool _btn_close_enabled;
        private bool Btn_close_enabled
        {
            get
            {
                return _btn_close_enabled;
            }
            set
            {
                if (_btn_close_enabled != value)
                {
                    _btn_close_enabled = value;
                    _btn_close_updateImage();
                }
            }
        }
        private bool _btn_close_mouseEnter;
        /// <summary>
        /// Set by OnMouseMove hit-testing and cleared by OnMouseLeave; a change selects the hover
        /// image.
        /// </summary>
        private bool Btn_close_mouseEnter
        {
            get
            {
                return _btn_close_mouseEnter;
            }
            set
            {
                if (_btn_close_mouseEnter != value)
                {
                    _btn_close_mouseEnter = value;
                    _btn_close_updateImage();
                }
            }
        }
        private bool _btn_close_mouseDown;
        /// <summary>
        /// Set by OnMouseDown and cleared by OnMouseUp; while true the pressed image takes priority
        /// over hover.
        /// </summary>
        private bool Btn_close_mouseDown
        {
            get
            {
                return _btn_close_mouseDown;
            }
            set
            {
                if (_btn_close_mouseDown != value)
                {
                    _btn_close_mouseDown = value;
                    _btn_close_updateImage();
                }

            }
        }
        private Rectangle _btn_close_rec;
        /// <summary>
        /// Used by both drawing and hit-testing of the close button. The setter only stores the
        /// value and does not repaint.
        /// </summary>
        public Rectangle BtnDeleteRectangle
        {
            get
            {
                return _btn_close_rec;
            }
            set
            {
                _btn_close_rec = value;
            }
        }
        private Image _btn_close_backImage;
        private ControlImage _btn_close_images;
        /// <summary>
        /// Subscribes to the set's PropertyChanged so any edit to its images refreshes the button,
        /// then picks the image for the current state at once.
        /// </summary>
        public ControlImage BtnDeleteImages
        {
            get
            {
                return _btn_close_images;
            }
            set
            {
                _btn_close_images = value;
                _btn_close_images.PropertyChanged += (sender, e) =>
                {
                    _btn_close_updateImage();
                };
                _btn_close_updateImage();
            }
        }

        /// <summary>
        /// Disabled always shows Disabled, whatever the pointer does. When enabled, the pressed
        /// image wins, then the hover image, then Default. Example: enabled, hovered and pressed
        /// gives MouseDown. With no image set the choice is null and OnPaint draws nothing. The
        /// button area is invalidated on every call, even when the image is unchanged.
        /// </summary>
        private void _btn_close_updateImage()
        {
            Image newImage = null;
            if (_btn_close_images != null)
            {
                if (_btn_close_enabled)
                {
                    if (_btn_close_mouseDown)
                    {
                        newImage = _btn_close_images.MouseDown;
                    }
                    else if (_btn_close_mouseEnter)
                    {
                        newImage = _btn_close_images.MouseEnter;
                    }
                    else
                    {
                        newImage = _btn_close_images.Default;
                    }
                }
                else
                {
                    newImage = _btn_close_images.Disabled;
                }
            }
            if (newImage != _btn_close_backImage)
            {
                _btn_close_backImage = newImage;
            }
            Invalidate(_btn_close_rec);
        }
        #endregion

        #region "下载"

        private bool _btn_download_visible;
        /// <summary>
        /// Public, unlike the close button's flag, so the owner decides when the download button is
        /// drawn and clickable.
        /// </summary>
        public bool Btn_download_visible
        {
            get
            {
                return _btn_download_visible;
            }
            set
            {
                if (_btn_download_visible != value)
                {
                    _btn_download_visible = value;
                    _btn_download_updateImage();
                }
            }
        }
        private bool _btn_download_enabled;
        /// <summary>
        /// A disabled button keeps drawing with its Disabled image but is ignored by hit-testing
        /// and clicks.
        /// </summary>
        public bool Btn_download_enabled
        {
            get
            {
                return _btn_download_enabled;
            }
            set
            {
                if (_btn_download_enabled != value)
                {
                    _btn_download_enabled = value;
                    _btn_download_updateImage();
                }
            }
        }
        private bool _btn_download_mouseEnter;
        private bool Btn_download_mouseEnter
        {
            get
            {
                return _btn_download_mouseEnter;
            }
            set
            {
                if (_btn_download_mouseEnter != value)
                {
                    _btn_download_mouseEnter = value;
                    _btn_download_updateImage();
                }
            }
        }
        private bool _btn_download_mouseDown;
        private bool Btn_download_mouseDown
        {
            get
            {
                return _btn_download_mouseDown;
            }
            set
            {
                if (_btn_download_mouseDown != value)
                {
                    _btn_download_mouseDown = value;
                    _btn_download_updateImage();
                }
            }
        }
        private Image _btn_download_backImage;
        private ControlImage _btn_download_images;
        /// <summary>
        /// Subscribes to the set's PropertyChanged so image edits refresh the button, then applies
        /// the image for the current state.
        /// </summary>
        public ControlImage BtnDownloadImages
        {
            get
            {
                return _btn_download_images;
            }
            set
            {
                _btn_download_images = value;
                _btn_download_images.PropertyChanged += (sender, e) =>
                {
                    _btn_download_updateImage();
                };
                _btn_download_updateImage();
            }
        }
        private Rectangle _btn_download_rec;
        /// <summary>
        /// Stored without invalidation; drawing and hit-testing both read this rectangle.
        /// </summary>
        public Rectangle BtnDownloadRectangle
        {
            get
            {
                return _btn_download_rec;
            }
            set
            {
                _btn_download_rec = value;
            }
        }

        /// <summary>
        /// Selects Disabled, MouseDown, MouseEnter or Default from the download flags in that
        /// priority, then invalidates the button area.
        /// </summary>
        private void _btn_download_updateImage()
        {
            Image newImage = null;
            if (_btn_download_images != null)
            {
                if (_btn_download_enabled)
                {
                    if (_btn_download_mouseDown)
                    {
                        newImage = _btn_download_images.MouseDown;
                    }
                    else if (_btn_download_mouseEnter)
                    {
                        newImage = _btn_download_images.MouseEnter;
                    }
                    else
                    {
                        newImage = _btn_download_images.Default;
                    }
                }
                else
                {
                    newImage = _btn_download_images.Disabled;
                }
            }
            if (newImage != _btn_download_backImage)
            {
                _btn_download_backImage = newImage;
            }
            Invalidate(_btn_download_rec);
        }
        #endregion

        #region "暂停"

        private bool _btn_Pause_visible;
        /// <summary>
        /// Controls whether OnPaint draws the pause button and whether mouse handling considers it.
        /// </summary>
        public bool Btn_Pause_visible
        {
            get
            {
                return _btn_Pause_visible;
            }
            set
            {
                if (_btn_Pause_visible != value)
                {
                    _btn_Pause_visible = value;
                    _btn_Pause_updateImage();
                }
            }
        }
        private bool _btn_Pause_enabled;
        public bool Btn_Pause_enabled
        {
            get
            {
                return _btn_Pause_enabled;
            }
            set
            {
                if (_btn_Pause_enabled != value)
                {
                    _btn_Pause_enabled = value;
                    _btn_Pause_updateImage();
                }
            }
        }
        private bool _btn_Pause_mouseEnter;
        private bool Btn_Pause_mouseEnter
        {
            get
            {
                return _btn_Pause_mouseEnter;
            }
            set
            {
                if (_btn_Pause_mouseEnter != value)
                {
                    _btn_Pause_mouseEnter = value;
                    _btn_Pause_updateImage();
                }

            }
        }
        private bool _btn_Pause_mouseDown;
        private bool Btn_Pause_mouseDown
        {
            get
            {
                return _btn_Pause_mouseDown;
            }
            set
            {
                if (_btn_Pause_mouseDown != value)
                {
                    _btn_Pause_mouseDown = value;
                    _btn_Pause_updateImage();
                }
            }
        }
        private Image _btn_Pause_backImage;
        private ControlImage _btn_Pause_images;
        /// <summary>
        /// Hooks PropertyChanged on the image set and applies the current state's image.
        /// </summary>
        public ControlImage BtnPauseImages
        {
            get
            {
                return _btn_Pause_images;
            }
            set
            {
                _btn_Pause_images = value;
                _btn_Pause_images.PropertyChanged += (sender, e) =>
                {
                    _btn_Pause_updateImage();
                };
                _btn_Pause_updateImage();
            }
        }
        private Rectangle _btn_Pause_rec;
        public Rectangle BtnPauseRectangle
        {
            get
            {
                return _btn_Pause_rec;
            }
            set
            {
                _btn_Pause_rec = value;
            }
        }
       

        /// <summary>
        /// Same state-to-image rule as the other buttons: disabled first, then pressed, hovered,
        /// default.
        /// </summary>
        private void _btn_Pause_updateImage()
        {
            Image newImage = null;
            if (_btn_Pause_images != null)
            {
                if (_btn_Pause_enabled)
                {
                    if (_btn_Pause_mouseDown)
                    {
                        newImage = _btn_Pause_images.MouseDown;
                    }
                    else if (_btn_Pause_mouseEnter)
                    {
                        newImage = _btn_Pause_images.MouseEnter;
                    }
                    else
                    {
                        newImage = _btn_Pause_images.Default;
                    }
                }
                else
                {
                    newImage = _btn_Pause_images.Disabled;
                }
            }
            if (newImage != _btn_Pause_backImage)
            {
                _btn_Pause_backImage = newImage;
            }
            Invalidate(_btn_Pause_rec);
        }
        #endregion

        #region "重新解析"

        private bool _btn_reparse_visible;
        /// <summary>
        /// Shows or hides the reparse button; the image is re-chosen and its area invalidated.
        /// </summary>
        public bool Btn_reparse_visible
        {
            get
            {
                return _btn_reparse_visible;
            }
            set
            {
                if (_btn_reparse_visible != value)
                {
                    _btn_reparse_visible = value;
                    _btn_reparse_updateImage();
                }
            }
        }
        private bool _btn_reparse_enabled;
        public bool Btn_reparse_enabled
        {
            get
            {
                return _btn_reparse_enabled;
            }
            set
            {
                if (_btn_reparse_enabled != value)
                {
                    _btn_reparse_enabled = value;
                    _btn_reparse_updateImage();
                }
            }
        }
        private bool _btn_reparse_mouseEnter;
        private bool Btn_reparse_mouseEnter
        {
            get
            {
                return _btn_reparse_mouseEnter;
            }
            set
            {
                if (_btn_reparse_mouseEnter != value)
                {
                    _btn_reparse_mouseEnter = value;
                    _btn_reparse_updateImage();
                }
            }
        }
        private bool _btn_reparse_mouseDown;
        private bool Btn_reparse_mouseDown
        {
            get
            {
                return _btn_reparse_mouseDown;
            }
            set
            {
                if (_btn_reparse_mouseDown != value)
                {
                    _btn_reparse_mouseDown = value;
                    _btn_reparse_updateImage();
                }
            }
        }
        private Image _btn_reparse_backImage;
        private ControlImage _btn_reparse_images;
        /// <summary>
        /// Hooks PropertyChanged on the image set and applies the current state's image.
        /// </summary>
        public ControlImage BtnreParseImages
        {
            get
            {
                return _btn_reparse_images;
            }
            set
            {
                _btn_reparse_images = value;
                _btn_reparse_images.PropertyChanged += (sender, e) =>
                {
                    _btn_reparse_updateImage();
                };
                _btn_reparse_updateImage();
            }
        }
        private Rectangle _btn_reparse_rec;
        public Rectangle BtnreParseRectangle
        {
            get
            {
                return _btn_reparse_rec;
            }
            set
            {
                _btn_reparse_rec = value;
            }
        }

        /// <summary>
        /// Picks the reparse image by the same priority and invalidates its rectangle on every
        /// call.
        /// </summary>
        private void _btn_reparse_updateImage()
        {
            Image newImage = null;
            if (_btn_reparse_images != null)
            {
                if (_btn_reparse_enabled)
                {
                    if (_btn_reparse_mouseDown)
                    {
                        newImage = _btn_reparse_images.MouseDown;
                    }
                    else if (_btn_reparse_mouseEnter)
                    {
                        newImage = _btn_reparse_images.MouseEnter;
                    }
                    else
                    {
                        newImage = _btn_reparse_images.Default;
                    }
                }
                else
                {
                    newImage = _btn_reparse_images.Disabled;
                }
            }
            if (newImage != _btn_reparse_backImage)
            {
                _btn_reparse_backImage = newImage;
            }
            Invalidate(_btn_reparse_rec);
        }
        #endregion

        #region "导入"

        private bool _btn_import_visible;
        /// <summary>
        /// Shows or hides the import button.
        /// </summary>
        public bool Btn_import_visible
        {
            get
            {
                return _btn_import_visible;
            }
            set
            {
                if (_btn_import_visible != value)
                {
                    _btn_import_visible = value;
                    _btn_import_updateImage();
                }
            }
        }
        private bool _btn_import_enabled;
        public bool Btn_import_enabled
        {
            get
            {
                return _btn_import_enabled;
            }
            set
            {
                if (_btn_import_enabled != value)
                {
                    _btn_import_enabled = value;
                    _btn_import_updateImage();
                }
            }
        }
        private bool _btn_import_mouseEnter;
        private bool Btn_import_mouseEnter
        {
            get
            {
                return _btn_import_mouseEnter;
            }
            set
            {
                // Only a false-to-true change raises ImportButtonEnter and its tooltip; moving
                // within the button keeps the flag true and raises nothing, and leaving raises no
                // event.
                if (_btn_import_mouseEnter != value)
                {
                    _btn_import_mouseEnter = value;
                    if (value)
                    {
                        OnImportButtonEnter(EventArgs.Empty);
                    }
                    _btn_import_updateImage();
                }
            }
        }
        private bool _btn_import_mouseDown;
        private bool Btn_import_mouseDown
        {
            get
            {
                return _btn_import_mouseDown;
            }
            set
            {
                if (_btn_import_mouseDown != value)
                {
                    _btn_import_mouseDown = value;
                    _btn_import_updateImage();
                }
            }
        }
        private Image _btn_import_backImage;
        private ControlImage _btn_import_images;
        public ControlImage BtnImportImages
        {
            get
            {
                return _btn_import_images;
            }
            set
            {
                _btn_import_images = value;
                _btn_import_images.PropertyChanged += (sender, e) =>
                {
                    _btn_import_updateImage();
                };
                _btn_import_updateImage();
            }
        }
        private Rectangle _btn_import_rec;
        public Rectangle BtnImportRectangle
        {
            get
            {
                return _btn_import_rec;
            }
            set
            {
                _btn_import_rec = value;
            }
        }

        /// <summary>
        /// Picks the import image by the same priority and invalidates its rectangle.
        /// </summary>
        private void _btn_import_updateImage()
        {
            Image newImage = null;
            if (_btn_import_images != null)
            {
                if (_btn_import_enabled)
                {
                    if (_btn_import_mouseDown)
                    {
                        newImage = _btn_import_images.MouseDown;
                    }
                    else if (_btn_import_mouseEnter)
                    {
                        newImage = _btn_import_images.MouseEnter;
                    }
                    else
                    {
                        newImage = _btn_import_images.Default;
                    }
                }
                else
                {
                    newImage = _btn_import_images.Disabled;
                }
            }
            if (newImage != _btn_import_backImage)
            {
                _btn_import_backImage = newImage;
            }
            Invalidate(_btn_import_rec);
        }
        #endregion

        #region "文件位置"

        private bool _btn_openFile_visible;
        public bool Btn_openFile_visible
        {
            get
            {
                return _btn_openFile_visible;
            }
            set
            {
                if (_btn_openFile_visible != value)
                {
                    _btn_openFile_visible = value;
                    _btn_openFile_updateImage();
                }
            }
        }
        private bool _btn_openFile_enabled;
        public bool Btn_openFile_enabled
        {
            get
            {
                return _btn_openFile_enabled;
            }
            set
            {
                if (_btn_openFile_enabled != value)
                {
                    _btn_openFile_enabled = value;
                    _btn_openFile_updateImage();
                }
            }
        }
        private bool _btn_openFile_mouseEnter;
        private bool Btn_openFile_mouseEnter
        {
            get
            {
                return _btn_openFile_mouseEnter;
            }
            set
            {
                // Only entering the button raises OpenFileButtonEnter and shows its tooltip; the
                // event fires before the image is updated.
                if (_btn_openFile_mouseEnter != value)
                {
                    _btn_openFile_mouseEnter = value;
                    if (value)
                    {
                        OnOpenFileButtonEnter(EventArgs.Empty);
                    }
                    _btn_openFile_updateImage();
                }
            }
        }
        private bool _btn_openFile_mouseDown;
        private bool Btn_openFile_mouseDown
        {
            get
            {
                return _btn_openFile_mouseDown;
            }
            set
            {
                if (_btn_openFile_mouseDown != value)
                {
                    _btn_openFile_mouseDown = value;
                    _btn_openFile_updateImage();
                }
            }
        }
        private Image _btn_openFile_backImage;
        private ControlImage _btn_openFile_images;
        public ControlImage BtnOpenFileImages
        {
            get
            {
                return _btn_openFile_images;
            }
            set
            {
                _btn_openFile_images = value;
                _btn_openFile_images.PropertyChanged += (sender, e) =>
                {
                    _btn_openFile_updateImage();
                };
                _btn_openFile_updateImage();
            }
        }
        private Rectangle _btn_openFile_rec;
        public Rectangle BtnOpenFileRectangle
        {
            get
            {
                return _btn_openFile_rec;
            }
            set
            {
                _btn_openFile_rec = value;
            }
        }

        /// <summary>
        /// Picks the open-file image by the same priority and invalidates its rectangle.
        /// </summary>
        private void _btn_openFile_updateImage()
        {
            Image newImage = null;
            if (_btn_openFile_images != null)
            {
                if (_btn_openFile_enabled)
                {
                    if (_btn_openFile_mouseDown)
                    {
                        newImage = _btn_openFile_images.MouseDown;
                    }
                    else if (_btn_openFile_mouseEnter)
                    {
                        newImage = _btn_openFile_images.MouseEnter;
                    }
                    else
                    {
                        newImage = _btn_openFile_images.Default;
                    }
                }
                else
                {
                    newImage = _btn_openFile_images.Disabled;
                }
            }
            if (newImage != _btn_openFile_backImage)
            {
                _btn_openFile_backImage = newImage;
            }
            Invalidate(_btn_openFile_rec);
        }
        #endregion
       
        #region "正在等待"
        /// <summary>
        /// Lower bound of the progress range, fixed at 0; the clamping and the fill width both use
        /// it.
        /// </summary>
        private const long _pro_minValue = 0;

        /// <summary>
        /// Current left x of the wait image in control coordinates, moved each timer tick.
        /// </summary>
        private int _pro_waiting_left;

        /// <summary>
        /// Drives the wait animation; only OnProIsWatitingChanged starts or stops it.
        /// </summary>
        private System.Windows.Forms.Timer _pro_timer;

        private Rectangle _pro_waiting_rec;
        /// <summary>
        /// Invalidates the old and the new wait-image areas so each tick erases the previous frame
        /// and draws the next.
        /// </summary>
        private Rectangle Pro_waiting_rec
        {
            get
            {
                return _pro_waiting_rec;
            }
            set
            {
                Rectangle oriRec = _pro_waiting_rec;
                _pro_waiting_rec = value;
                Invalidate(oriRec);
                Invalidate(_pro_waiting_rec);
            }
        }

        #endregion

        #region "进度条"

        private Image _pro_background_image;
        private Image _pro_fore_image;
        private Image _pro_wait_image;
        private Rectangle _pro_rec;
        private bool _pro_visible;
        private long _pro_maxValue;
        private long _proValue;
        private bool _pro_isWaiting;
        /// <summary>
        /// Only a real change repaints the bar area.
        /// </summary>
        public bool ProVisible
        {
            get
            {
                return _pro_visible;
            }
            set
            {
                if (_pro_visible != value)
                {
                    _pro_visible = value;
                    Invalidate(_pro_rec);
                }
            }
        }
        /// <summary>
        /// Every assignment, even of the same value, is clamped, logged and raises ProValueChanged
        /// before the bar repaints. Example: with ProMaxValue 100, assigning 150 stores 100 and
        /// assigning -5 stores 0.
        /// </summary>
        public long ProValue
        {
            get
            {
                return _proValue;
            }
            set
            {

                _proValue = value;
                OnProValueChanged(EventArgs.Empty);
                Invalidate(_pro_rec);
            }
        }
        /// <summary>
        /// Defaults to 100 in the constructor. A change repaints the bar with the new ratio but
        /// does not clamp the current value; clamping happens on the next ProValue assignment.
        /// </summary>
        public long ProMaxValue
        {
            get
            {
                return _pro_maxValue;
            }
            set
            {
                _pro_maxValue = value;
                Invalidate(_pro_rec);
            }
        }
        public long ProMinValue
        {
            get
            {
                return _pro_minValue;
            }
        }
        /// <summary>
        /// Only a real change starts or stops the timer and raises ProIsWaitingChanged; while true,
        /// DrawProcess draws the wait image in place of the fill.
        /// </summary>
        public bool ProIsWaiting
        {
            get
            {
                return _pro_isWaiting;
            }
            set
            {
                if (_pro_isWaiting != value)
                {
                    _pro_isWaiting = value;
                    OnProIsWatitingChanged(EventArgs.Empty);
                    Invalidate(_pro_rec);
                }
            }
        }
        /// <summary>
        /// Bar area used for drawing, the fill width and the bounce limits. The setter stores
        /// without invalidating; the timer reads it on each tick.
        /// </summary>
        public Rectangle ProRectangle
        {
            get
            {
                return _pro_rec;
            }
            set
            {
                _pro_rec = value;
            }
        }
        /// <summary>
        /// Drawn stretched over the whole bar as its track.
        /// </summary>
        public Image ProBackgroundImage
        {
            get
            {
                return _pro_background_image;
            }
            set
            {
                _pro_background_image = value;
            }
        }
        /// <summary>
        /// Drawn unscaled from the bar's left edge, so the fill crops it to the filled width
        /// instead of squeezing it.
        /// </summary>
        public Image ProForeImage
        {
            get
            {
                return _pro_fore_image;
            }
            set
            {
                _pro_fore_image = value;
            }
        }
        /// <summary>
        /// Drawn unscaled at the bouncing position; its width sets the right limit of the bounce.
        /// </summary>
        public Image ProWaitImage
        {
            get
            {
                return _pro_wait_image;
            }
            set
            {
                _pro_wait_image = value;
            }
        }
        #endregion

        #region "文件进度"

        private bool _lab_fileProgress_visible;
        /// <summary>
        /// Only a real change remeasures and invalidates, and only when BackgroundImage is set.
        /// </summary>
        public bool LabFileProgressVisible
        {
            get
            {
                return _lab_fileProgress_visible;
            }
            set
            {
                if (_lab_fileProgress_visible != value)
                {
                    _lab_fileProgress_visible = value;
                    UpdateDrawingInfo_LabFileProgress();
                }
            }
        }
        private string _lab_fileProgress_text;
        public string LabFileProgressText
        {
            get
            {
                return _lab_fileProgress_text;
            }
            set
            {
                // Equal text returns early, so there is no remeasure or repaint.
                if (_lab_fileProgress_text != value)
                {
                    _lab_fileProgress_text = value;
                    UpdateDrawingInfo_LabFileProgress();
                }
            }
        }
        private Rectangle _lab_fileProgress_rec;
        /// <summary>
        /// Moves the label while keeping its measured size, invalidating the old and new areas.
        /// </summary>
        public Point LabFileProgressLocation
        {
            get
            {
                return _lab_fileProgress_rec.Location;
            }
            set
            {
                Rectangle oriRec = _lab_fileProgress_rec;
                _lab_fileProgress_rec.Location = value;
                Invalidate(oriRec);
                Invalidate(_lab_fileProgress_rec);

            }
        }
        /// <summary>
        /// Resizes the label rectangle to the measured text, rounded up to whole pixels, and
        /// invalidates old and new extents; nothing happens while BackgroundImage is null.
        /// </summary>
        private void UpdateDrawingInfo_LabFileProgress()
        {
            if (BackgroundImage != null)
            {
                Graphics g = Graphics.FromImage(BackgroundImage);
                SizeF sf = g.MeasureString(_lab_fileProgress_text, this.Font);
                g.Dispose();
                Rectangle originalRec = _lab_fileProgress_rec;
                _lab_fileProgress_rec.Size = new Size((int)Math.Ceiling(sf.Width), (int)Math.Ceiling(sf.Height));
                Invalidate(originalRec);
                Invalidate(_lab_fileProgress_rec);
            }
        }

        #endregion

        #region "文件速度"

        private bool _lab_fileSpeed_visible;
        /// <summary>
        /// Unlike LabFileProgressVisible, every assignment remeasures, even when the value is
        /// unchanged.
        /// </summary>
        public bool LabFileSpeedVisible
        {
            get
            {
                return _lab_fileSpeed_visible;
            }
            set
            {
                _lab_fileSpeed_visible = value;
                UpdateDrawingInfo_LabFileSpeed();
            }
        }
        private string _lab_fileSpeed_text;
        public string LabFileSpeedText
        {
            get
            {
                return _lab_fileSpeed_text;
            }
            set
            {
                _lab_fileSpeed_text = value;
                UpdateDrawingInfo_LabFileSpeed();
            }
        }
        private Rectangle _lab_fileSpeed_rec;
        /// <summary>
        /// Moves the speed label; old and new areas are both invalidated.
        /// </summary>
        public Point LabFileSpeedLocation
        {
            get
            {
                return _lab_fileSpeed_rec.Location;
            }
            set
            {
                Rectangle oriRec = _lab_fileSpeed_rec;
                _lab_fileSpeed_rec.Location = value;
                Invalidate(oriRec);
                Invalidate(_lab_fileSpeed_rec);
            }
        }
        /// <summary>
        /// Measures the speed text on BackgroundImage and resizes its rectangle; it does nothing
        /// without a BackgroundImage.
        /// </summary>
        private void UpdateDrawingInfo_LabFileSpeed()
        {
            if (BackgroundImage != null)
            {
                Graphics g = Graphics.FromImage(BackgroundImage);
                SizeF sf = g.MeasureString(_lab_fileSpeed_text, this.Font);
                g.Dispose();
                Rectangle originalRec = _lab_fileSpeed_rec;
                _lab_fileSpeed_rec.Size = new Size((int)Math.Ceiling(sf.Width), (int)Math.Ceiling(sf.Height));
                Invalidate(originalRec);
                Invalidate(_lab_fileSpeed_rec);
            }
        }

        #endregion

        public DRMListViewItem()
            : base()
        {
            // Designer defaults come first; the Name assigned below replaces the one
            // InitializeComponent sets.
            InitializeComponent();
            // UserPaint with all painting in WM_PAINT and double buffering lets OnPaint draw every
            // part into a back buffer, which reduces flicker on the many partial invalidations.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Name = "DRMListViewItem";
            try
            {
                // A failure to apply the face is shown in a message box instead of being thrown,
                // so construction continues.
                FaceOption.LoadFaceForControl(this);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Information", ex.Message, PicType.error, MessageBoxButtons.OK, false);
            }

            // Fields are set directly, bypassing the setters, so no image update or repaint runs
            // here. All six buttons start enabled, but their visible flags start false, so a
            // button draws only once its flag is set, the close button through OnMouseEnter.
            _pro_maxValue = 100;
            _btn_close_enabled = true;
            _btn_download_enabled = true;
            _btn_Pause_enabled = true;
            _btn_reparse_enabled = true;
            _btn_openFile_enabled = true;
            _btn_import_enabled = true;

            _toolTip = new ToolTip();
            _toolTip.UseFading = true;
            // Font changes reshorten the title and resize the file-progress label; ForeColor
            // changes rebuild the text brush.
            this.FontChanged += DRMListViewItem_FontChanged;
            this.ForeColorChanged += DRMListViewItem_ForeColorChanged;
            _foreBrush = new SolidBrush(ForeColor);
            // A Windows Forms timer ticks on the UI thread, so the tick handler can change
            // rectangles and invalidate directly; it stays disabled until waiting starts.
            _pro_timer = new System.Windows.Forms.Timer();
            _pro_timer.Interval = 50;
            _pro_timer.Tick += _pro_timer_Tick;
        }

        /// <summary>
        /// The title is shortened again for the new font width, and the file-progress label is
        /// remeasured.
        /// </summary>
        private void DRMListViewItem_FontChanged(object sender, EventArgs e)
        {
            UpdateDrawingInfo_VideoTitle();
            UpdateDrawingInfo_LabFileProgress();
        }

        /// <summary>
        /// A new brush replaces the old one on each color change, so text drawn afterwards uses
        /// the current ForeColor.
        /// </summary>
        private void DRMListViewItem_ForeColorChanged(object sender, EventArgs e)
        {
            _foreBrush.Dispose();
            _foreBrush = new SolidBrush(ForeColor);
        }

        
        /// <summary>
        /// Bounces the wait image between the bar's edges. Example: bar Left 10, Width 300, image
        /// width 60: the left edge grows by 4 each 50 ms; past 250 it is set to 250 and the step
        /// becomes -4; below 10 it is set to 10 and the step becomes +4.
        /// </summary>
        private void _pro_timer_Tick(object sender, EventArgs e)
        {
            // The step is applied first; the checks below pull the position back inside the bar
            // and reverse direction.
            _pro_waiting_left += _pro_timer_offset;
            if (_pro_wait_image != null)
            {
                if (_pro_waiting_left < _pro_rec.Left)
                {
                    _pro_waiting_left = _pro_rec.Left;
                    _pro_timer_offset = 4;
                }
                if (_pro_waiting_left + _pro_wait_image.Width > _pro_rec.Left + _pro_rec.Width)
                {
                    _pro_waiting_left = _pro_rec.Left + _pro_rec.Width - _pro_wait_image.Width;
                    _pro_timer_offset = -4;
                }
                // Assigning through the property invalidates both the previous and the new image
                // area.
                Pro_waiting_rec = new Rectangle(_pro_waiting_left, _pro_rec.Top, _pro_wait_image.Width, _pro_rec.Height);
            }
        }
        #region 事件管理
        /// <summary>
        /// 当选择监听事件
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// 引发当选择状态变化
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSelectedChanged(EventArgs e)
        {
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }


        /// <summary>
        /// 关闭按钮监听事件
        /// </summary>
        public event EventHandler CloseButtonClick;
        /// <summary>
        /// 引发关闭按钮事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCloseButtonClick(EventArgs e)
        {
            if (CloseButtonClick != null)
            {
                CloseButtonClick(this, e);
            }
        }

        /// <summary>
        /// 下载按钮监听事件
        /// </summary>
        public event EventHandler DownloadButtonClick;
        /// <summary>
        /// 引发下载事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDownloadButtonClick(EventArgs e)
        {
            if (DownloadButtonClick != null)
            {
                DownloadButtonClick(this, e);
            }
        }

        /// <summary>
        /// 进度条是否等待监听事件
        /// </summary>
        public event EventHandler ProIsWaitingChanged;
        /// <summary>
        /// 引发进度条监听事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnProIsWatitingChanged(EventArgs e)
        {
            // Resetting position and direction on each start makes the animation begin at the
            // bar's left edge moving right.
            if (ProIsWaiting)
            {
                _pro_timer_offset = 4;
                _pro_waiting_left = _pro_rec.Left;
                _pro_timer.Enabled = true;
            }
            else
            {
                // Stopping the timer freezes the wait position; the next start resets it.
                _pro_timer.Enabled = false;
            }
            if (ProIsWaitingChanged != null)
            {
                ProIsWaitingChanged(this, e);
            }
        }

        /// <summary>
        /// 进度值监听事件
        /// </summary>
        public event EventHandler ProValueChanged;
        protected virtual void OnProValueChanged(EventArgs e)
        {
            // Clamping happens here, after the setter stored the raw value, so an override that
            // skips the base call also skips clamping.
            if (_proValue > _pro_maxValue)
            {
                _proValue = _pro_maxValue;
            }
            else if (_proValue < _pro_minValue)
            {
                _proValue = _pro_minValue;
            }
            LogManager.WriteLineDebug("_proValue:" + _proValue);
            if (ProValueChanged != null)
            {
                ProValueChanged(this, e);
            }
        }

        /// <summary>
        /// 暂停按钮监听事件
        /// </summary>
        public event EventHandler PauseButtonClick;
        /// <summary>
        /// 引发暂停按钮监听事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPauseButtonClick(EventArgs e)
        {
            if (PauseButtonClick != null)
            {
                PauseButtonClick(this, e);
            }
        }

        /// <summary>
        /// 重新解析按钮监听事件
        /// </summary>
        public event EventHandler ReparseButtonClick;
        /// <summary>
        /// 引发重新解析按钮监听事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnReparseButtonClick(EventArgs e)
        {
            if (ReparseButtonClick != null)
            {
                ReparseButtonClick(this, e);
            }
        }

        /// <summary>
        /// 文件位置按钮监听事件
        /// </summary>
        public event EventHandler OpenFileButtonClick;
        /// <summary>
        /// 引发文件位置监听事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnOpenFileButtonClick(EventArgs e)
        {
            if (OpenFileButtonClick != null)
            {
                OpenFileButtonClick(this, e);
            }
        }
        /// <summary>
        /// 文件位置按钮进入监听事件
        /// </summary>
        public event EventHandler OpenFileButtonEnter;
        /// <summary>
        /// 引发文件位置按钮进入监听事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnOpenFileButtonEnter(EventArgs e)
        {
            // The tooltip is anchored at the button's bottom-right corner in this control's
            // coordinates and hides after 2000 ms.
            _toolTip.Show("Open the file location", this, new Point(_btn_openFile_rec.Left + _btn_openFile_rec.Width, _btn_openFile_rec.Top + _btn_openFile_rec.Height), 2000);
            if (OpenFileButtonEnter != null)
            {
                OpenFileButtonEnter(this, e);
            }
        }

        /// <summary>
        /// 导入按钮进入监听事件
        /// </summary>
        public event EventHandler ImportButtonEnter;
        /// <summary>
        /// 引导导入按钮进入事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnImportButtonEnter(EventArgs e)
        {
            // Same placement as the open-file tooltip, at the import button's bottom-right corner,
            // for 2000 ms.
            _toolTip.Show("Import this file", this, new Point(_btn_import_rec.Left + _btn_import_rec.Width, _btn_import_rec.Top + _btn_import_rec.Height), 2000);
            if (ImportButtonEnter != null)
            {
                ImportButtonEnter(this, e);
            }
        }

        /// <summary>
        /// 导入按钮监听事件
        /// </summary>
        public event EventHandler ImportButtonClick;
        /// <summary>
        /// 引发导入按钮监听事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnImportButtonClick(EventArgs e)
        {
            if (ImportButtonClick != null)
            {
                ImportButtonClick(this, e);
            }
        }

        #endregion

        #region 鼠标事件
        protected override void OnMouseEnter(EventArgs e)
        {
            // The close button appears only while the pointer is over the row.
            Btn_close_visible = true;
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Hides the close button and clears every hover flag, so no button keeps its hover
            // image after the pointer leaves.
            Btn_close_visible = false;
            Btn_download_mouseEnter = false;
            Btn_close_mouseEnter = false;
            Btn_Pause_mouseEnter = false;
            Btn_reparse_mouseEnter = false;
            Btn_openFile_mouseEnter = false;
            Btn_import_mouseEnter = false;
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// Only the first hit counts, in the order close, download, pause, reparse, open file,
        /// import, so where rectangles overlap the earlier button wins. Hidden or disabled buttons
        /// are never hit.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool bnClose_enter = false;
            bool bnDownload_enter = false;
            bool bnPause_enter = false;
            bool bnReparse_enter = false;
            bool bnOpenFile_enter = false;
            bool bnImport_enter = false;
            if (_btn_close_visible && _btn_close_enabled && _btn_close_rec.Contains(e.Location))
            {
                bnClose_enter = true;
            }
            else if (_btn_download_visible && _btn_download_enabled && _btn_download_rec.Contains(e.Location))
            {
                bnDownload_enter = true;
            }
            else if (_btn_Pause_visible && _btn_Pause_enabled && _btn_Pause_rec.Contains(e.Location))
            {
                bnPause_enter = true;
            }
            else if (_btn_reparse_visible && _btn_reparse_enabled && _btn_reparse_rec.Contains(e.Location))
            {
                bnReparse_enter = true;
            }
            else if (_btn_openFile_visible && _btn_openFile_enabled && _btn_openFile_rec.Contains(e.Location))
            {
                bnOpenFile_enter = true;
            }
            else if (_btn_import_visible && _btn_import_enabled && _btn_import_rec.Contains(e.Location))
            {
                bnImport_enter = true;
            }
            // Every flag is assigned on each move; the setters act only on change, so moving
            // within one button causes no repaint, and crossing to another button clears the old
            // hover and sets the new one.
            Btn_import_mouseEnter = bnImport_enter;
            Btn_openFile_mouseEnter = bnOpenFile_enter;
            Btn_reparse_mouseEnter = bnReparse_enter;
            Btn_Pause_mouseEnter = bnPause_enter;
            Btn_download_mouseEnter = bnDownload_enter;
            Btn_close_mouseEnter = bnClose_enter;
            base.OnMouseMove(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only left clicks are routed to buttons, using the same order and visible-and-enabled
            // tests as hit-testing.
            if (e.Button == MouseButtons.Left)
            {
                if (_btn_close_visible && _btn_close_enabled && _btn_close_rec.Contains(e.Location))
                {
                    // The MouseEventArgs is passed on as the event argument, so handlers can cast
                    // it to read the click location.
                    OnCloseButtonClick(e);
                }
                else if (_btn_download_visible && _btn_download_enabled && _btn_download_rec.Contains(e.Location))
                {
                    OnDownloadButtonClick(e);
                }
                else if (_btn_Pause_visible && _btn_Pause_enabled && _btn_Pause_rec.Contains(e.Location))
                {
                    OnPauseButtonClick(e);
                }
                else if (_btn_reparse_visible && _btn_reparse_enabled && _btn_reparse_rec.Contains(e.Location))
                {
                    OnReparseButtonClick(e);
                }
                else if (_btn_openFile_visible && _btn_openFile_enabled && _btn_openFile_rec.Contains(e.Location))
                {
                    OnOpenFileButtonClick(e);
                }
                else if (_btn_import_visible && _btn_import_enabled && _btn_import_rec.Contains(e.Location))
                {
                    OnImportButtonClick(e);
                }
            }
            // The base call runs for every click, so the control's MouseClick event fires for
            // button clicks too.
            base.OnMouseClick(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button sets a pressed flag, and at most one button is pressed, chosen
            // by the same priority order as hover.
            if (e.Button == MouseButtons.Left)
            {
                bool bnClose_down = false;
                bool bnDownload_down = false;
                bool bnPause_down = false;
                bool bnReparse_down = false;
                bool bnOpenFile_down = false;
                bool bnImport_down = false;
                if (_btn_close_visible && _btn_close_enabled && _btn_close_rec.Contains(e.Location))
                {
                    bnClose_down = true;
                }
                else if (_btn_download_visible && _btn_download_enabled && _btn_download_rec.Contains(e.Location))
                {
                    bnDownload_down = true;
                }
                else if (_btn_Pause_visible && _btn_Pause_enabled && _btn_Pause_rec.Contains(e.Location))
                {
                    bnPause_down = true;
                }
                else if (_btn_reparse_visible && _btn_reparse_enabled && _btn_reparse_rec.Contains(e.Location))
                {
                    bnReparse_down = true;
                }
                else if (_btn_openFile_visible && _btn_openFile_enabled && _btn_openFile_rec.Contains(e.Location))
                {
                    bnOpenFile_down = true;
                }
                else if (_btn_import_visible && _btn_import_enabled && _btn_import_rec.Contains(e.Location))
                {
                    bnImport_down = true;
                }
                Btn_import_mouseDown = bnImport_down;
                Btn_openFile_mouseDown = bnOpenFile_down;
                Btn_reparse_mouseDown = bnReparse_down;
                Btn_Pause_mouseDown = bnPause_down;
                Btn_download_mouseDown = bnDownload_down;
                Btn_close_mouseDown = bnClose_down;
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any mouse button release clears every pressed flag, including one set on a button
            // the pointer has since left.
            Btn_download_mouseDown = false;
            Btn_close_mouseDown = false;
            Btn_Pause_mouseDown = false;
            Btn_reparse_mouseDown = false;
            Btn_openFile_mouseDown = false;
            Btn_import_mouseDown = false;
            base.OnMouseUp(e);
        }
        #endregion

        #region 系统事件

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Painting is skipped until the window handle exists.
            if (!IsHandleCreated)//如果处理消息没有被创建
            {
                return;
            }
            // The drawing order sets the layering: background first, then thumbnail, icon, title,
            // bar, labels, info groups and buttons; the close button is drawn last, on top of
            // everything.
            index = 0;
            if (_selected && _selectedBackgroundImages != null)
            {
                // Stretched over the whole client area; DrawImage draws only the part inside the
                // clip rectangle.
                DrawImage(_selectedBackgroundImages, _selectedBackgroundImages.Size, ClientRectangle, true, e.ClipRectangle, e.Graphics);
            }
            index = 1;
            // The flag blocks a nested draw of the thumbnail while one is in progress.
            if (_videoThumbnails != null && !isDrawImage)
            {
                try
                {
                    isDrawImage = true;
                    DrawImage(_videoThumbnails, _videoThumbnailsSize, _videoThumbnailsRectangle, true, e.ClipRectangle, e.Graphics);
                    isDrawImage = false;
                }
                catch (Exception ex)
                {
                    // A drawing failure is logged and the flag reset, so the rest of the row still
                    // paints and the thumbnail is tried again at the next repaint.
                    isDrawImage = false;
                    LogManager.WriteLineError("Failed to draw image of web video, error:\n" + ex.Message);
                }
            }
            index = 2;
            if (_webSiteThumbnails != null)
            {
                DrawImage(_webSiteThumbnails, _webSiteThumbnails.Size, _webSiteThumbnailsRectangle, true, e.ClipRectangle, e.Graphics);
            }
            // The title is drawn unconditionally; DrawString skips it when empty or outside the
            // clip area.
            DrawString(_videoTitle, _videoTitleRectangle, _foreBrush, e.ClipRectangle, e.Graphics);
            if (_pro_visible)
            {
                index = 3;
                // The bar is drawn only while ProVisible is true.
                DrawProcess(e);
            }
            if (_lab_fileProgress_visible)
            {
                DrawString(_lab_fileProgress_text, _lab_fileProgress_rec, _foreBrush, e.ClipRectangle, e.Graphics);

            }
            if (_lab_fileSpeed_visible)
            {
                DrawString(_lab_fileSpeed_text, _lab_fileSpeed_rec, _foreBrush, e.ClipRectangle, e.Graphics);

            }
            if (_message_visible)
            {
                index = 4;
                if (_messageImage != null)
                {
                    DrawImage(_messageImage, _messageImage.Size, _messageRectangle, true, e.ClipRectangle, e.Graphics);
                }
                DrawString(_messgaeText, _messageTextRectangle, _foreBrush, e.ClipRectangle, e.Graphics);
            }
            if (_resolution_visible)
            {
                index = 5;
                if (_resolutionImage != null)
                {
                    DrawImage(_resolutionImage, _resolutionImage.Size, _resolutionRectangle, true, e.ClipRectangle, e.Graphics);
                }
                DrawString(_resolutionText, _resolutionTextRectangle, _foreBrush, e.ClipRectangle, e.Graphics);
            }
            if (_fileSize_visible)
            {
                index = 6;
                if (_fileSizeImage != null)
                {
                    DrawImage(_fileSizeImage, _fileSizeImage.Size, _fileSizeRectangle, true, e.ClipRectangle, e.Graphics);
                }
                DrawString(_fileSizeText, _fileSizeTextRectangle, _foreBrush, e.ClipRectangle, e.Graphics);
            }
            if (_extension_visible)
            {
                index = 7;
                if (_extensionImage != null)
                {
                    DrawImage(_extensionImage, _extensionImage.Size, _extensionRectangle, true, e.ClipRectangle, e.Graphics);
                }
                DrawString(_extensionText, _extensionTextRectangle, _foreBrush, e.ClipRectangle, e.Graphics);
            }
            index = 8;
            if (_btn_download_visible && _btn_download_backImage != null)
            {
                DrawImage(_btn_download_backImage, _btn_download_backImage.Size, _btn_download_rec, true, e.ClipRectangle, e.Graphics);
            }
            index = 9;
            if (_btn_Pause_visible && _btn_Pause_backImage != null)
            {
                DrawImage(_btn_Pause_backImage, _btn_Pause_backImage.Size, _btn_Pause_rec, true, e.ClipRectangle, e.Graphics);
            }
            index = 10;
            if (_btn_reparse_visible && _btn_reparse_backImage != null)
            {
                DrawImage(_btn_reparse_backImage, _btn_reparse_backImage.Size, _btn_reparse_rec, true, e.ClipRectangle, e.Graphics);
            }
            index = 11;
            if (_btn_openFile_visible && _btn_openFile_backImage != null)
            {
                DrawImage(_btn_openFile_backImage, _btn_openFile_backImage.Size, _btn_openFile_rec, true, e.ClipRectangle, e.Graphics);
            }
            index = 12;
            if (_btn_import_visible && _btn_import_backImage != null)
            {
                DrawImage(_btn_import_backImage, _btn_import_backImage.Size, _btn_import_rec, true, e.ClipRectangle, e.Graphics);
            }
            index = 13;
            // The close button is drawn only while the pointer is over the row and an image is
            // chosen.
            if (_btn_close_visible && _btn_close_backImage != null)
            {
                DrawImage(_btn_close_backImage, _btn_close_backImage.Size, _btn_close_rec, true, e.ClipRectangle, e.Graphics);
            }
        }

        /// <summary>
        /// Draws the track, then either the wait image or the fill, all clipped to the part of the
        /// bar inside the repaint area.
        /// </summary>
        private void DrawProcess(PaintEventArgs e)
        {
            // A repaint region that misses the bar skips all of its drawing.
            if (e.ClipRectangle.IntersectsWith(_pro_rec))
            {
                // The clip region narrowed to the bar limits every draw below to the bar.
                Rectangle tempRec = e.ClipRectangle;
                tempRec.Intersect(_pro_rec);
                index = 31;
                if (_pro_background_image != null)
                {
                    DrawImage(_pro_background_image, _pro_background_image.Size, _pro_rec, true, tempRec, e.Graphics);
                }

                if (_pro_isWaiting)
                {
                    // The wait image is drawn only where its current position meets the repaint
                    // region.
                    if (_pro_wait_image != null && _pro_waiting_rec.IntersectsWith(tempRec))
                    {
                        index = 32;
                        if (_pro_wait_image != null)
                        {
                            DrawImage(_pro_wait_image, _pro_wait_image.Size, _pro_waiting_rec, false, tempRec, e.Graphics);
                        }
                    }
                }
                else
                {
                    // The fill starts at the bar's left edge with the bar's top and height; only
                    // its width is scaled. The product is computed in long because _proValue is
                    // long, so large byte counts do not overflow before the division.
                    Rectangle foreRec = _pro_rec;
                    // The fill width is proportional to the value over the range. With a 300-pixel
                    // bar, a value of 25 and a maximum of 100 (the minimum is always 0), the
                    // filled width is 75. Integer arithmetic truncates, so 1/3 of 100 pixels gives
                    // 33. An empty range (a maximum of 0, e.g. an empty file) shows no fill.
                    foreRec.Width = (_pro_maxValue > _pro_minValue) ? (int)(foreRec.Width * _proValue / (_pro_maxValue - _pro_minValue)) : 0;
                    LogManager.WriteLineDebug("foreRec.Width:" + foreRec.Width + ";");
                    // A zero fill width never intersects, so nothing is drawn at value 0.
                    if (foreRec.IntersectsWith(tempRec))
                    {
                        index = 33;
                        if (_pro_fore_image != null)
                        {
                            DrawImage(_pro_fore_image, _pro_fore_image.Size, foreRec, false, tempRec, e.Graphics);
                        }
                    }
                }
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Draw the image to a specified region on graphics.
        /// </summary>
        /// <param name="image">The image will be drew.</param>
        /// <param name="imageSize">Size of image to draw.</param>
        /// <param name="imageRec">Rectangle region to draw the image.</param>
        /// <param name="isZoom">Stretch or tile the image when drawing</param>
        /// <param name="invalidRegion">The invalid region.</param>
        /// <param name="g">Graphics.</param>
        private void DrawImage(Image image, Size imageSize, Rectangle imageRec, bool isZoom, Rectangle invalidRegion, Graphics g)
        {
            // Draws only the part of the image that falls in the invalid region. Example with
            // isZoom: a 200 x 100 image in rectangle (10,10,400,200) and invalid region
            // (110,10,100,200) gives source (50,0,50,100), drawn into (110,10,100,200).
            if (image != null && invalidRegion.IntersectsWith(imageRec))
            {
                Rectangle validRegion = invalidRegion;
                // Intersect narrows validRegion to the overlap of the repaint area and the image
                // rectangle.
                validRegion.Intersect(imageRec);
                int xPart, yPart, widthPart, heightPart;
                if (isZoom)
                {
                    // Maps the destination offset and size back into image pixels by the ratio of
                    // image size to rectangle size; integer division truncates.
                    xPart = imageSize.Width * (validRegion.Left - imageRec.Left) / imageRec.Width;
                    yPart = imageSize.Height * (validRegion.Top - imageRec.Top) / imageRec.Height;
                    widthPart = imageSize.Width * validRegion.Width / imageRec.Width;
                    heightPart = imageSize.Height * validRegion.Height / imageRec.Height;
                }
                else
                {
                    // Without zoom the source offset equals the destination offset, one image
                    // pixel per screen pixel, so parts of the image beyond the rectangle are never
                    // drawn.
                    xPart = validRegion.Left - imageRec.Left;
                    yPart = validRegion.Top - imageRec.Top;
                    widthPart = validRegion.Width;
                    heightPart = validRegion.Height;
                }
                Rectangle recImage = new Rectangle(xPart, yPart, widthPart, heightPart);
                // The source part in image pixels is drawn into validRegion, which stretches it
                // back when zooming.
                g.DrawImage(image, validRegion, recImage, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// Draw the string to a specified region on graphics.
        /// </summary>
        /// <param name="str">The string will be drew.</param>
        /// <param name="strRec">Rectangle region to draw the string.</param>
        /// <param name="invalidRegion">The invalid region.</param>
        /// <param name="g">Graphics.</param>
        private void DrawString(string str, Rectangle strRec, Brush strBrush, Rectangle invalidRegion, Graphics g)
        {
            // The text is drawn at the rectangle's top-left with the control Font and is not
            // clipped to the rectangle; the rectangle only decides whether the current repaint
            // reaches it.
            if (!string.IsNullOrEmpty(str) && invalidRegion.IntersectsWith(strRec))
            {
                g.DrawString(str, this.Font, strBrush, strRec.Location);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The wait animation's timer, the tooltip and the text brush belong to the row.
                _pro_timer.Dispose();
                _toolTip.Dispose();
                _foreBrush.Dispose();
            }
            // The base call runs for both disposing and finalizing paths.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Sets designer defaults: a solid back color, a name and a 624 x 164 size; layout resumes
        /// without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //	 Control properties
            this.BackColor = Color.FromArgb(128, 128, 255);
            this.Name = "ListViewItem";
            this.Size = new System.Drawing.Size(624, 164);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Number of the part OnPaint is drawing, set to values from 0 to 13 and 31 to 33 along the
        /// way and to 0 at the start of each paint.
        /// </summary>
        private int index = -1;//标识当前绘制部分
        /// <summary>
        /// True only while the thumbnail is being drawn; both the success and the failure paths
        /// reset it.
        /// </summary>
        private bool isDrawImage = false;
        /// <summary>
        /// +4 or -4 pixels per tick once waiting has started; 0 before that, so a tick then moves
        /// nothing.
        /// </summary>
        private int _pro_timer_offset;//定时偏移量


    }
}
