/*
 * Applies a skin described in XML to a Windows Forms form. StartSetSkin creates an instance and
 * loads the skin file named after the form, which also loads up to three sprite sheets. It then
 * walks the control tree depth first. For each control whose Name matches a child of the FileS
 * node, GetElementInfo parses that node into the instance's fields, and SetConSkinPro applies
 * bounds, state, font, colours and images cut from a sheet. These fields are shared, mutable state
 * that is partly reset for every control. The sheets are disposed after the walk, and every image
 * handed to a control is a separate copy cut by KiCut.
 */
using DRM.Controls;
using DRM.FaceManager;
using DRM.MessagePro;
using ProjectInfoManger;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    /// <summary>
    /// Holds the parse state for one control node at a time. StartSetSkin creates one instance per
    /// call and drives it, so the fields below describe whichever control was matched last.
    /// </summary>
    public class ElementObject
    {
        /// <summary>
        /// Button state indices. GetPicBmp multiplies the index by the cell size to reach the
        /// state's cell, so state 2 in a 40-pixel cell starts 80 pixels past the rectangle's
        /// origin.
        /// </summary>
        private const int ENormal = 0;
        private const int EMouseHover = 1;
        private const int EMouseDown = 2;
        private const int EDisabled = 3;
        /// <summary>
        /// Number of equal cells a button rectangle is divided into. A rectangle length divisible
        /// by 4 is split evenly; any other length falls back to the control's own size in
        /// GetPicBmp.
        /// </summary>
        private const int BtnShowStatCount = 4;

        /// <summary>
        /// Prefix for the language-specific sheet. With langName "en" and a Type attribute of
        /// "png", the sheet path becomes the skin folder plus "I18n_en.png".
        /// </summary>
        private const string LangNameTital = "I18n_";

        /// <summary>
        /// A rectangle in pixels. It is used both for a control's bounds and for a region of a
        /// sprite sheet. The x field is the lowercase left.
        /// </summary>
        private struct RElement
        {
            public int left;
            public int Top;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Font settings for the current node. InitElFont restores the defaults before each node is
        /// parsed, so a node only overrides the entries it lists.
        /// </summary>
        private struct RElementFont
        {
            public string EFontName;
            public float EFontSize;
            public Color EFontColor;
            public Color EFrameColor;
            public FontStyle EFontStyle;
        }

        /// <summary>
        /// StyleId decides which image sets an XuImageButton receives. The three colours are parsed
        /// from the node but are not applied in SetConSkinPro.
        /// </summary>
        private struct RElementStyle
        {
            public Color BackGroundColor;
            public Color SelectColor;
            public Color GridLineColor;
            public int StyleId;
        }

        /// <summary>
        /// Children of /Skin/Item/FileS, one per skinned control. LoadXmlPro fills it, so it must
        /// run before any GetSelXmlN lookup.
        /// </summary>
        XmlNodeList NodeList;
        /// <summary>
        /// The form being skinned. It must be set before ChangeFrm, because LoadXmlPro builds the
        /// XML file name from its Name.
        /// </summary>
        Form targetForm;
        string langName;

        RElement ParElementDefult = new RElement()
        {
            left = 0,
            Top = 0,
            Height = 0,
            Width = 0,
        };

        #region RElement

        /// <summary>
        /// Control bounds from the Left, Top, Width and Height settings. GetPicBmp also uses its
        /// width or height as the cell size when a rectangle does not divide by four.
        /// </summary>
        RElement ElementPos;
        /// <summary>
        /// Main sheet region, from the PicPos settings. A width or height below 1 makes
        /// SetConSkinPro skip the image step for picture boxes, image buttons, progress bars, radio
        /// buttons and check buttons.
        /// </summary>
        RElement EImage;
        /// <summary>
        /// Second sheet region, from the PicBarPos settings. It supplies the B image set for
        /// style-2 buttons, the thumb states of a progress bar, the "no" images of a radio button
        /// and the "yes" images of a check button.
        /// </summary>
        RElement EImageR;
        /// <summary>
        /// Progress bar fore image region, from the PicBarLeftL, PicBarTopL, PicBarWidthL and
        /// PicBarHeightL settings.
        /// </summary>
        RElement EImageL;
        /// <summary>
        /// Sheet regions for the ImagePreviewList parts: left and right buttons, roll picture,
        /// panel and selection border. Each is parsed from a "left,top,width,height" value.
        /// </summary>
        RElement ElementIPImgL;
        RElement ElementIPImgR;
        RElement ElementIPImgRoll;
        RElement ElementIPImgPan;
        RElement ElementIPImgSelected;
        /// <summary>
        /// Positions and sizes of the ImagePreviewList sub-controls, in the list's own coordinates
        /// rather than sheet coordinates.
        /// </summary>
        RElement ElementIPL;
        RElement ElementIPR;
        RElement ElementIPRoll;
        RElement ElementIPPan;
        /// <summary>
        /// Spacing and thumbnail size copied unchanged to an ImagePreviewList.
        /// </summary>
        int ElementSpacing;
        Size ElementImgSize;
        /// <summary>
        /// Sheet regions for PlayListView item images and item buttons. Each is parsed from a
        /// "left,top,width,height" value of the setting with the same name, except the audio stream
        /// button.
        /// </summary>
        RElement ElementLIThumbnailVideo;
        RElement ElementLIThumbnailAudio;
        RElement ElementLIAudioInfo;
        RElement ElementLISubTitle;
        RElement ElementLIOutName;
        RElement ElementLIFileTime;
        RElement ElementLIViewSize;
        RElement ElementLIOperation;
        RElement ElementLIBack;
        RElement ElementLIProBack;
        RElement ElementLIProFore;
        RElement ElementLITypeMO;
        RElement ElementLITypeMD;
        RElement ElementLIStateSuccess;
        RElement ElementLIStateFailed;
        RElement ElementLIUp;
        RElement ElementLIDown;
        RElement ElementLIDelete;
        RElement ElementLIStop;
        RElement ElementLIStopB;
        RElement ElementLIAudioStreamBtn;
        RElement ElementLIAudioStreamPic;
        RElement ElementLIMediaDataBtn;
        /// <summary>
        /// Sheet region used as the background image of a Panel or a PlayListView.
        /// </summary>
        RElement BackgroundImage;
        int ElementLineSpacing;
        int ElementColumnSpancing;

        bool ElementIsShowMetaBtn;

        /// <summary>
        /// HTML colour text kept unconverted until SetConSkinPro. An empty value leaves the
        /// control's colour as it is, and ClearData empties it before each node.
        /// </summary>
        string BackColor;
        /// <summary>
        /// HTML colour text for the selected item of a TrimListView, applied only when non-empty.
        /// </summary>
        string SelectedItemBackColor;

        RElementStyle ElementStyle;
        RElementFont ElementFont;

        /// <summary>
        /// Enabled and Visible values assigned to every matched control. They are not touched by
        /// the default ClearData call.
        /// </summary>
        bool ElementVisable;
        bool ElementEnable;
        /// <summary>
        /// Nonzero means the four button states are stacked vertically in the sheet; zero means
        /// they sit side by side.
        /// </summary>
        int PicGetTag;
        /// <summary>
        /// The PicName value, used as a 1-based sheet number: the cutting methods read
        /// PicArray[ElementPicType - 1], so valid values are 1 to 3.
        /// </summary>
        int ElementPicType;

        /// <summary>
        /// Copied to XuImageButton.ShowCaption. GetElementInfo resets it to false before each node.
        /// </summary>
        bool ElementShowCaption;
        private bool ElementMoveText;

        #endregion

        #region PublicElement

        /// <summary>
        /// Root folder of all skins, set in the constructor to the application's start folder plus
        /// "skins".
        /// </summary>
        string XmlPath = "";
        string skinName = "";

        /// <summary>
        /// Three sheet slots, matching PicPath Id values 1 to 3. The bitmaps belong to this
        /// instance and are disposed by ClearBmp.
        /// </summary>
        string[] PicPathStr = new string[3];
        Bitmap[] PicArray = new Bitmap[3];

        /// <summary>
        /// Column widths handed to a TrimListView. The value -1 stays in place until a node
        /// supplies one.
        /// </summary>
        int ElementTITtileL = -1;
        int ElementTIStartL = -1;
        int ElementTIEndL = -1;
        int ElementTILengthL = -1;
        /// <summary>
        /// Rectangles parsed from ImageList settings. SetConSkinPro adds one cut image per
        /// rectangle to a DRMImageList.
        /// </summary>
        List<RElement> lstIMG = new List<RElement>();

        #endregion

        /// <summary>
        /// A null argument falls back to the user's saved skin or language option. An empty string
        /// is kept as is, and for the language it means no language-specific sheet is used.
        /// </summary>
        public ElementObject(string skinName, string langName)
        {
            // The path is built with backslashes; LoadXmlPro converts them for the platform only
            // when it opens a sheet bitmap.
            XmlPath = Application.StartupPath + "\\skins\\";

            this.skinName = skinName ?? ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SkinStr;
            this.langName = langName ?? ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.LangStr;
        }


        /// <summary>
        /// Set skin to your form.
        /// </summary>
        /// <param name="frm">Form you want to set skin.</param>
        /// <param name="skinName">Skin dirctionary name,such as "Classic",if you don't want to change skin for this form ,please set this value to null !</param>
        /// <param name="langName">Language file name , for i18n.</param>
        /// <returns> If change skin success  , get true  or false .</returns>
        public static bool StartSetSkin(Form frm, string skinName = null, string langName = null)
        {
            // One instance per call, so no parse state carries over between forms. targetForm is
            // assigned before ChangeFrm reads its Name.
            ElementObject em = new ElementObject(skinName, langName);
            em.targetForm = frm;
            // The sheets are disposed whether skinning succeeds, fails or throws. Disposal is safe
            // because every image handed to a control is a separate copy made by KiCut.
            try
            {
                // Returns false only when the skin XML could not be loaded. An exception thrown
                // while skinning a direct child of the form is not caught here and leaves the
                // method after the finally block has run.
                if (!em.ChangeFrm())
                {
                    return false;
                }
            }
            finally
            {
                em.ClearBmp();
            }
            return true;
        }

        /// <summary>
        /// Disposes each loaded sheet. Slots whose file was missing stay null and are skipped.
        /// </summary>
        private void ClearBmp()
        {
            foreach (var item in PicArray)
            {
                if (item != null)
                    item.Dispose();
            }
        }

        /// <summary>
        /// Loads the XML and sheets first; only on success are the direct children of the form
        /// walked, each one recursively.
        /// </summary>
        private bool ChangeFrm()
        {
            if (!LoadXmlPro())
                return false;
            // Direct children are not wrapped in a try block. Only nested children are, inside
            // ChangControl.
            foreach (Control s in targetForm.Controls)
            {
                ChangControl(s);
            }
            return true;
        }

        /// <summary>
        /// Depth-first, pre-order walk: a control is skinned before its children, so a parent's
        /// bounds and visibility are set before its children's.
        /// </summary>
        private void ChangControl(Control con)
        {
            if (con == null)
                return;

            // A control without a matching node is left unchanged, but its children are still
            // visited.
            SetConSkinPro(con);
            if (con.Controls.Count > 0)
            {
                foreach (Control s in con.Controls)
                {
                    // A child that fails is logged and its siblings are still skinned.
                    try
                    {
                        // Settings already applied to a failing child stay in place. Its remaining
                        // descendants are skipped, while its siblings continue.
                        ChangControl(s);
                    }
                    catch (Exception er)
                    {
                        LogManager.WriteLineError("Failed to change control , error:" + er.Message + ".");
                    }
                }
            }
        }

        /// <summary>
        /// Example: skin "Classic" and a form named "MainForm" give
        /// StartupPath\skins\Classic\MainForm.xml. Any exception is logged and returns false, such
        /// as a missing PicPath or FileS node, fewer than three PicPath children, or a non-numeric
        /// Id.
        /// </summary>
        private bool LoadXmlPro()
        {
            try
            {
                string skinF = XmlPath + skinName + "\\";
                string PathT = skinF + targetForm.Name + ".xml";
                if (!File.Exists(PathT))
                {
                    LogManager.WriteLineError("File not found, file name is " + PathT + ".");
                    return false;
                }

                XmlDocument MyXmlDoc = new XmlDocument();
                // With no resolver, the document's external resources, such as a DTD or external
                // entities, are not fetched while loading.
                MyXmlDoc.XmlResolver = null;
                MyXmlDoc.Load(PathT);

                XmlNode PicPath = MyXmlDoc.SelectSingleNode("/Skin/Item/PicPath");
                XmlNodeList xmlctl = PicPath.ChildNodes;
                // Reads exactly the first three PicPath children. The slot comes from the child's
                // position, and the Id attribute must be 1 to 3 for the slot to be filled.
                for (int i = 0; i < 3; i++)
                {
                    XmlElement Node = (XmlElement)xmlctl.Item(i);
                    int intId = Convert.ToInt32(Node.GetAttribute("Id"));
                    if (intId < 4 && intId > 0)
                    {
                        // Example: a path attribute of "btn.png" gives the skin folder plus
                        // "btn.png".
                        PicPathStr[i] = skinF + Node.GetAttribute("path");
                        // The sheet with Id 2 is replaced by the language file whenever langName
                        // is not empty, so localised images live in that sheet.
                        if (intId == 2 && langName != "")
                            PicPathStr[i] = skinF + LangNameTital + langName + "." + Node.GetAttribute("Type");
                    }
                }

                PicPath = MyXmlDoc.SelectSingleNode("/Skin/Item/FileS");
                // One child per skinnable control. GetSelXmlN searches it by the Name attribute.
                NodeList = PicPath.ChildNodes;

                // Slots 1 and 2 keep a bitmap that is already present; slot 0 is loaded whenever
                // its file exists. A missing file leaves the slot null, and KiCut then returns
                // null for every cut from it.
                for (int i = 0; i < 3; i++)
                {
                    if ((i == 1 || i == 2) && PicArray[i] != null) { }
                    else
                    {
                        if (File.Exists(PicPathStr[i]))
                            PicArray[i] = new Bitmap(PicPathStr[i].Replace('\\', Path.DirectorySeparatorChar));
                    }
                }
            }
            catch (Exception er)
            {
                LogManager.WriteLineError("Failed to load xml, error:" + er.Message + ".");
                return false;
            }
            return true;
        }

        private void SetConSkinPro(Control control)
        {
            // Controls with no node in FileS keep their designer settings entirely.
            XmlNode SelXmlN = GetSelXmlN(control.Name);
            if (object.Equals(SelXmlN, null))
                return;

            // Fills the shared fields from the node. Everything below reads those fields, so the
            // parse must come first.
            GetElementInfo(SelXmlN);

            // A control docked with Fill gets its bounds from its parent, so the node's position
            // and size are not applied to it.
            if (control.Dock != DockStyle.Fill)
            {
                control.Width = ElementPos.Width;
                control.Height = ElementPos.Height;
                control.Left = ElementPos.left;
                control.Top = ElementPos.Top;
            }
            control.Enabled = ElementEnable;

            // Visible is always assigned: until the form is shown its controls all report false,
            // so a node that hides a control would otherwise leave it showing.
            control.Visible = ElementVisable;

            // Font and text colour are applied before BackColor. For a TextBox, a BackColor
            // setting therefore overrides the FrameColor background set by SetConFontPro.
            SetConFontPro(control);
            if (!string.IsNullOrEmpty(BackColor))
                control.BackColor = ColorTranslator.FromHtml(BackColor);

            // Each type branch returns after it runs, so only the first matching type receives
            // images. A subclass of PictureBox or Panel would be handled by that branch.
            if (control is PictureBox)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;

                PictureBox tPictureBox = (PictureBox)control;
                tPictureBox.Image = GetPicBmpT(EImage);
                return;
            }
            // No size check here: an empty BackgroundImage region makes GetPicBmpT return null,
            // which clears the panel's background image.
            if (control is Panel)
            {
                Panel tPanelBox = (Panel)control;
                tPanelBox.BackgroundImage = GetPicBmpT(BackgroundImage);
                return;
            }

            if (control is XuImageButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;

                XuImageButton xBtn = (XuImageButton)control;
                xBtn.TextMove = ElementMoveText;
                // StyleId 1 sets only the main state images from EImage. StyleId 2 also sets the B
                // images from EImageR. StyleId 0 clears the main images. Any other value leaves
                // the button's images unchanged.
                if (ElementStyle.StyleId == 1)
                {
                    xBtn.MouNormal = GetPicBmp(ENormal, EImage);
                    xBtn.MouMouseOn = GetPicBmp(EMouseHover, EImage);
                    xBtn.MouMouseDown = GetPicBmp(EMouseDown, EImage);
                    xBtn.MouDisabled = GetPicBmp(EDisabled, EImage);
                    return;
                }
                if (ElementStyle.StyleId == 2)
                {
                    xBtn.MouNormal = GetPicBmp(ENormal, EImage);
                    xBtn.MouMouseOn = GetPicBmp(EMouseHover, EImage);
                    xBtn.MouMouseDown = GetPicBmp(EMouseDown, EImage);
                    xBtn.MouDisabled = GetPicBmp(EDisabled, EImage);
                    xBtn.MouNormalB = GetPicBmp(ENormal, EImageR);
                    xBtn.MouMouseOnB = GetPicBmp(EMouseHover, EImageR);
                    xBtn.MouMouseDownB = GetPicBmp(EMouseDown, EImageR);
                    xBtn.MouDisabledB = GetPicBmp(EDisabled, EImageR);
                }
                if (ElementStyle.StyleId == 0)
                {
                    xBtn.MouNormal = null;
                    xBtn.MouMouseOn = null;
                    xBtn.MouMouseDown = null;
                    xBtn.MouDisabled = null;
                }
                return;
            }
            // The track and fill are cut whole, while the thumb's four states come from EImageR
            // through GetPicBmp.
            if (control is PlayProgressBar)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;

                PlayProgressBar TPogro = (PlayProgressBar)control;
                TPogro.ProgressBackImage = (Bitmap)GetPicBmpT(EImage);
                TPogro.ForeImage = (Bitmap)GetPicBmpT(EImageL);
                TPogro.ValueImageBtnDefault = GetPicBmp(ENormal, EImageR);
                TPogro.ValueImageBtnOn = GetPicBmp(EMouseHover, EImageR);
                TPogro.ValueImageBtnDown = GetPicBmp(EMouseDown, EImageR);
                TPogro.ValueImageBtnDisabled = GetPicBmp(EDisabled, EImageR);
                return;
            }
            // The "yes" states come from EImage and the "no" states from EImageR, the reverse of
            // the check button below.
            if (control is NewRadioButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;

                NewRadioButton tRB = (NewRadioButton)control;
                tRB.YesBtnNormal = GetPicBmp(ENormal, EImage);
                tRB.YesBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                tRB.YesBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                tRB.YesBtnDisabled = GetPicBmp(EDisabled, EImage);

                tRB.NoBtnNormal = GetPicBmp(ENormal, EImageR);
                tRB.NoBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                tRB.NoBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                tRB.NoBtnDisabled = GetPicBmp(EDisabled, EImageR);
                return;
            }
            // The "yes" states come from EImageR and the "no" states from EImage.
            if (control is NewCheckButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;

                NewCheckButton tRB = (NewCheckButton)control;
                tRB.YesBtnNormal = GetPicBmp(ENormal, EImageR);
                tRB.YesBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                tRB.YesBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                tRB.YesBtnDisabled = GetPicBmp(EDisabled, EImageR);

                tRB.NoBtnNormal = GetPicBmp(ENormal, EImage);
                tRB.NoBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                tRB.NoBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                tRB.NoBtnDisabled = GetPicBmp(EDisabled, EImage);
                return;
            }
            // No size check on EImage: every part is cut from its own region, and an empty
            // whole-image region yields null.
            if (control is ImagePreviewList)
            {
                ImagePreviewList tImP = (ImagePreviewList)control;

                // Button state images are cut from the IPImg regions, while the sizes and
                // locations come from the IP rectangles, which are in the list's own coordinates.
                tImP.LeftBtn.MouNormal = GetPicBmp(ENormal, ElementIPImgL);
                tImP.LeftBtn.MouMouseOn = GetPicBmp(EMouseHover, ElementIPImgL);
                tImP.LeftBtn.MouMouseDown = GetPicBmp(EMouseDown, ElementIPImgL);
                tImP.LeftBtn.MouDisabled = GetPicBmp(EDisabled, ElementIPImgL);
                tImP.LeftBtn.Size = new Size(ElementIPL.Width, ElementIPL.Height);
                tImP.LeftBtn.Location = new Point(ElementIPL.left, ElementIPL.Top);

                tImP.RightBtn.MouNormal = GetPicBmp(ENormal, ElementIPImgR);
                tImP.RightBtn.MouMouseOn = GetPicBmp(EMouseHover, ElementIPImgR);
                tImP.RightBtn.MouMouseDown = GetPicBmp(EMouseDown, ElementIPImgR);
                tImP.RightBtn.MouDisabled = GetPicBmp(EDisabled, ElementIPImgR);
                tImP.RightBtn.Size = new Size(ElementIPR.Width, ElementIPR.Height);
                tImP.RightBtn.Location = new Point(ElementIPR.left, ElementIPR.Top);

                tImP.RollPic.Image = GetPicBmpT(ElementIPImgRoll);
                tImP.RollPic.Size = new Size(ElementIPRoll.Width, ElementIPRoll.Height);
                tImP.RollPic.Location = new Point(ElementIPRoll.left, ElementIPRoll.Top);

                tImP.ShowPicPanel.BackgroundImage = GetPicBmpT(ElementIPImgPan);
                tImP.ImageBorderPan.Size = new Size(ElementIPPan.Width, ElementIPPan.Height);
                tImP.ImageBorderPan.Location = new Point(ElementIPPan.left, ElementIPPan.Top);

                tImP.BtPicBorderBox.Image = GetPicBmpT(ElementIPImgSelected);

                tImP.ElementSpacing = ElementSpacing;
                tImP.ElementImgSize = ElementImgSize;

                return;
            }
            // Every property is reassigned from this node, so a region the node omits keeps the
            // value of an earlier node, or gives null when that value is empty.
            if (control is PlayListView)
            {
                PlayListView tPLV = (PlayListView)control;

                tPLV.ElementLineSpacing = ElementLineSpacing;
                tPLV.ElementColumnSpancing = ElementColumnSpancing;
                tPLV.BackgroundImage = GetPicBmpT(BackgroundImage);
                tPLV.ListItemsBackImage = (Bitmap)GetPicBmpT(ElementLIBack);

                // The thumbnails are set through the type name, so they are shared by every
                // PlayListView, and the last one skinned decides them.
                PlayListView.ListItemsThumbnailVideo = (Bitmap)GetPicBmpT(ElementLIThumbnailVideo);
                PlayListView.ListItemsThumbnailAudio = (Bitmap)GetPicBmpT(ElementLIThumbnailAudio);

                tPLV.ListItemsAudioStreamImage = (Bitmap)GetPicBmpT(ElementLIAudioStreamPic);

                tPLV.ListItemsOutNameImage = (Bitmap)GetPicBmpT(ElementLIOutName);
                tPLV.ListItemsFileTimeImage = (Bitmap)GetPicBmpT(ElementLIFileTime);
                tPLV.ListItemsViewSizeImage = (Bitmap)GetPicBmpT(ElementLIViewSize);
                tPLV.ListItemsOperationPanelBackImage = (Bitmap)GetPicBmpT(ElementLIOperation);
                tPLV.ListItemsAudioInfoImage = (Bitmap)GetPicBmpT(ElementLIAudioInfo);
                tPLV.ListItemsSubTitleImage = (Bitmap)GetPicBmpT(ElementLISubTitle);
                tPLV.ListItemsProgressBackImage = (Bitmap)GetPicBmpT(ElementLIProBack);
                tPLV.ListItemsProgressForeImage = (Bitmap)GetPicBmpT(ElementLIProFore);
                tPLV.ListItemsConvertTypeMouseOnImage = (Bitmap)GetPicBmpT(ElementLITypeMO);
                tPLV.ListItemsConvertTypeMouseDownImage = (Bitmap)GetPicBmpT(ElementLITypeMD);
                tPLV.ListItemsConvertStateSuccessImage = (Bitmap)GetPicBmpT(ElementLIStateSuccess);
                tPLV.ListItemsConvertStateFailedImage = (Bitmap)GetPicBmpT(ElementLIStateFailed);
                // A fresh BtnBmp is created for each button type, and its four state images are
                // cut with GetPicBmp.
                tPLV.ListItemsAudioStreamBtnImage = new PlayListView.BtnBmp();
                tPLV.ListItemsAudioStreamBtnImage.Normal = GetPicBmp(ENormal, ElementLIAudioStreamBtn);
                tPLV.ListItemsAudioStreamBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIAudioStreamBtn);
                tPLV.ListItemsAudioStreamBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIAudioStreamBtn);
                tPLV.ListItemsAudioStreamBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIAudioStreamBtn);

                tPLV.ListItemsDeleteBtnImage = new PlayListView.BtnBmp();
                tPLV.ListItemsDeleteBtnImage.Normal = GetPicBmp(ENormal, ElementLIDelete);
                tPLV.ListItemsDeleteBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIDelete);
                tPLV.ListItemsDeleteBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIDelete);
                tPLV.ListItemsDeleteBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIDelete);

                tPLV.ListItemsMoveUpBtnImage = new PlayListView.BtnBmp();
                tPLV.ListItemsMoveUpBtnImage.Normal = GetPicBmp(ENormal, ElementLIUp);
                tPLV.ListItemsMoveUpBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIUp);
                tPLV.ListItemsMoveUpBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIUp);
                tPLV.ListItemsMoveUpBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIUp);

                tPLV.ListItemsMoveDownBtnImage = new PlayListView.BtnBmp();
                tPLV.ListItemsMoveDownBtnImage.Normal = GetPicBmp(ENormal, ElementLIDown);
                tPLV.ListItemsMoveDownBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIDown);
                tPLV.ListItemsMoveDownBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIDown);
                tPLV.ListItemsMoveDownBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIDown);

                tPLV.ListItemsStopBtnImage = new PlayListView.BtnBmp();
                tPLV.ListItemsStopBtnImage.Normal = GetPicBmp(ENormal, ElementLIStop);
                tPLV.ListItemsStopBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIStop);
                tPLV.ListItemsStopBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIStop);
                tPLV.ListItemsStopBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIStop);

                tPLV.ListItemsStopBtnImageB = new PlayListView.BtnBmp();
                tPLV.ListItemsStopBtnImageB.Normal = GetPicBmp(ENormal, ElementLIStopB);
                tPLV.ListItemsStopBtnImageB.MouseOn = GetPicBmp(EMouseHover, ElementLIStopB);
                tPLV.ListItemsStopBtnImageB.MouseDown = GetPicBmp(EMouseDown, ElementLIStopB);
                tPLV.ListItemsStopBtnImageB.Disabled = GetPicBmp(EDisabled, ElementLIStopB);

                tPLV.ListItemsMediaDataBtnImage = new PlayListView.BtnBmp();
                tPLV.ListItemsMediaDataBtnImage.Normal = GetPicBmp(ENormal, ElementLIMediaDataBtn);
                tPLV.ListItemsMediaDataBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIMediaDataBtn);
                tPLV.ListItemsMediaDataBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIMediaDataBtn);
                tPLV.ListItemsMediaDataBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIMediaDataBtn);

                tPLV.isShowMetaBtn = ElementIsShowMetaBtn;
                return;
            }
            // BackColor was already applied above; it is set again on the list itself along with
            // the selected-item colour and the four column widths.
            if (control is TrimListView)
            {
                TrimListView s = control as TrimListView;
                if (!string.IsNullOrEmpty(BackColor))
                    s.BackColor = ColorTranslator.FromHtml(BackColor);
                if (!string.IsNullOrEmpty(SelectedItemBackColor))
                    s.SelectedItemColor = ColorTranslator.FromHtml(SelectedItemBackColor);

                s.ElementTITtileL = ElementTITtileL;
                s.ElementTIStartL = ElementTIStartL;
                s.ElementTIEndL = ElementTIEndL;
                s.ElementTILengthL = ElementTILengthL;
                return;
            }
            // Images are appended to the list's existing ImageList, one per rectangle in lstIMG,
            // in the order they were parsed.
            if (control is DRMImageList)
            {
                var imageList= control as DRMImageList;
                foreach (var item in lstIMG)
                {
                    imageList.ImageList.Add(GetPicBmpT(item));
                }
            }
        }

        /// <summary>
        /// Returns the first child of FileS whose Name attribute equals controlName, or null. A
        /// child without a Name attribute throws.
        /// </summary>
        private XmlNode GetSelXmlN(string controlName)
        {
            XmlNode r = null;
            foreach (XmlNode s in NodeList)
            {
                // The comparison is ordinal and case-sensitive, so a node named "btnOk" does not
                // match a control named "BtnOk".
                if (s.Attributes["Name"].Value == controlName)
                {
                    r = s;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Each child of the control node carries a Name attribute that picks the setting and an
        /// InnerText that holds its value. Unknown names are ignored, and a repeated name
        /// overwrites the earlier value. Settings a node omits keep what the instance held before,
        /// except the font, BackColor, MoveText and ShowCaption, which are reset first.
        /// </summary>
        private void GetElementInfo(XmlNode SelNodeX)
        {
            // Both resets run before the loop so the node's own values override the defaults.
            InitElFont();
            ClearData();

            ElementShowCaption = false;
            foreach (XmlNode xSel in SelNodeX.ChildNodes)
            {
                // A child without a Name attribute throws here. For a nested control the error is
                // logged by ChangControl.
                string s = xSel.Attributes["Name"].Value;
                switch (s)
                {
                    case "Enabled":
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any letter case;
                            // other text throws a FormatException.
                            ElementEnable = Convert.ToBoolean(xSel.InnerText);
                            break;
                        }
                    case "ShowCaption":
                        {
                            ElementShowCaption = Convert.ToBoolean(xSel.InnerText);
                            break;
                        }
                    case "Visible":
                        {
                            ElementVisable = Convert.ToBoolean(xSel.InnerText);
                            break;
                        }
                    case "PicName":
                        {
                            // Sheet number from 1 to 3. Any other value makes the later cut fail
                            // with an index outside PicArray.
                            ElementPicType = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicGetTag":
                        {
                            PicGetTag = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "Left":
                        {
                            // Convert.ToInt32 parses with the current culture, and non-numeric
                            // text throws.
                            ElementPos.left = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "Top":
                        {
                            ElementPos.Top = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "Width":
                        {
                            ElementPos.Width = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "Height":
                        {
                            ElementPos.Height = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicPosLeft":
                        {
                            // The PicPos settings fill EImage, the main sheet region used by most
                            // control types.
                            EImage.left = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicPosTop":
                        {
                            EImage.Top = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicPosWidth":
                        {
                            EImage.Width = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicPosHeight":
                        {
                            EImage.Height = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    // The PicBar settings ending in L fill EImageL, used only as the progress bar
                    // fore image.
                    case "PicBarLeftL":
                        {
                            EImageL.left = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicBarTopL":
                        {
                            EImageL.Top = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicBarWidthL":
                        {
                            EImageL.Width = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicBarHeightL":
                        {
                            EImageL.Height = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    // The PicBarPos settings fill EImageR, the second sheet region.
                    case "PicBarPosLeft":
                        {
                            EImageR.left = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicBarPosTop":
                        {
                            EImageR.Top = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicBarPosWidth":
                        {
                            EImageR.Width = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "PicBarPosHeight":
                        {
                            EImageR.Height = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "MoveText":
                        {
                            ElementMoveText = Convert.ToBoolean(xSel.InnerText);
                            break;
                        }
                    case "FontSize":
                        {
                            // Fractional sizes such as "9.5" are read with a dot whatever the
                            // culture.
                            ElementFont.EFontSize = Convert.ToSingle(xSel.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        }
                    case "FontName":
                        {
                            ElementFont.EFontName = xSel.InnerText;
                            break;
                        }
                    // A true value adds its flag and a false one leaves the style alone. Because
                    // InitElFont resets the style to Regular, a node with both set to true gives
                    // bold italic.
                    case "FontStyleBold":
                        if (Convert.ToBoolean((xSel.InnerText)))
                            ElementFont.EFontStyle |= FontStyle.Bold;
                        break;
                    case "FontStyleItalic":
                        if (Convert.ToBoolean((xSel.InnerText)))
                            ElementFont.EFontStyle |= FontStyle.Italic;
                        break;
                    case "FontColor":
                        {
                            // ColorTranslator.FromHtml accepts forms such as "#RRGGBB" or a named
                            // colour; unparseable text throws.
                            ElementFont.EFontColor = ColorTranslator.FromHtml(xSel.InnerText);
                            break;
                        }
                    case "FrameColor":
                        {
                            ElementFont.EFrameColor = ColorTranslator.FromHtml(xSel.InnerText);
                            break;
                        }
                    case "BackGroundColor":
                        {
                            ElementStyle.BackGroundColor = ColorTranslator.FromHtml(xSel.InnerText);
                            break;
                        }
                    case "SelectColor":
                        {
                            ElementStyle.SelectColor = ColorTranslator.FromHtml(xSel.InnerText);
                            break;
                        }
                    case "GridLineColor":
                        {
                            ElementStyle.GridLineColor = ColorTranslator.FromHtml(xSel.InnerText);
                            break;
                        }
                    case "StyleId":
                        {
                            ElementStyle.StyleId = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    // Entries are separated by ';' and each holds "left,top,width,height".
                    // Example: "0,0,16,16;16,0,16,16" adds two 16-by-16 rectangles, the second
                    // starting 16 pixels to the right.
                    case "ImageList":
                        {
                            var StrR = xSel.InnerText.Split(';');
                            for (int i = 0; i < StrR.Length; i++)
                            {
                                var splits = StrR[i].Split(',');
                                var r = new RElement();
                                r.left = Convert.ToInt32(splits[0]);
                                r.Top = Convert.ToInt32(splits[1]);
                                r.Width = Convert.ToInt32(splits[2]);
                                r.Height = Convert.ToInt32(splits[3]);
                                lstIMG.Add(r);
                            }
                            break;
                        }
#region Ele
                    case "ElementIPImgL":
                        {
                            // Example: "10,20,30,40" gives left 10, top 20, width 30 and height
                            // 40. Fewer than four parts throws an IndexOutOfRangeException.
                            var splits = xSel.InnerText.Split(',');
                            ElementIPImgL.left = Convert.ToInt32(splits[0]);
                            ElementIPImgL.Top = Convert.ToInt32(splits[1]);
                            ElementIPImgL.Width = Convert.ToInt32(splits[2]);
                            ElementIPImgL.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPImgR":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPImgR.left = Convert.ToInt32(splits[0]);
                            ElementIPImgR.Top = Convert.ToInt32(splits[1]);
                            ElementIPImgR.Width = Convert.ToInt32(splits[2]);
                            ElementIPImgR.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPImgRoll":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPImgRoll.left = Convert.ToInt32(splits[0]);
                            ElementIPImgRoll.Top = Convert.ToInt32(splits[1]);
                            ElementIPImgRoll.Width = Convert.ToInt32(splits[2]);
                            ElementIPImgRoll.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPImgPan":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPImgPan.left = Convert.ToInt32(splits[0]);
                            ElementIPImgPan.Top = Convert.ToInt32(splits[1]);
                            ElementIPImgPan.Width = Convert.ToInt32(splits[2]);
                            ElementIPImgPan.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPImgSelected":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPImgSelected.left = Convert.ToInt32(splits[0]);
                            ElementIPImgSelected.Top = Convert.ToInt32(splits[1]);
                            ElementIPImgSelected.Width = Convert.ToInt32(splits[2]);
                            ElementIPImgSelected.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPL":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPL.left = Convert.ToInt32(splits[0]);
                            ElementIPL.Top = Convert.ToInt32(splits[1]);
                            ElementIPL.Width = Convert.ToInt32(splits[2]);
                            ElementIPL.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPR":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPR.left = Convert.ToInt32(splits[0]);
                            ElementIPR.Top = Convert.ToInt32(splits[1]);
                            ElementIPR.Width = Convert.ToInt32(splits[2]);
                            ElementIPR.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPRoll":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPRoll.left = Convert.ToInt32(splits[0]);
                            ElementIPRoll.Top = Convert.ToInt32(splits[1]);
                            ElementIPRoll.Width = Convert.ToInt32(splits[2]);
                            ElementIPRoll.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementIPPan":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementIPPan.left = Convert.ToInt32(splits[0]);
                            ElementIPPan.Top = Convert.ToInt32(splits[1]);
                            ElementIPPan.Width = Convert.ToInt32(splits[2]);
                            ElementIPPan.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    // Two values, width then height. For example, "80,60" gives an 80-by-60
                    // thumbnail size.
                    case "ElementImgSize":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementImgSize.Width = Convert.ToInt32(splits[0]);
                            ElementImgSize.Height = Convert.ToInt32(splits[1]);
                            break;
                        }
                    case "ElementSpacing":
                        {
                            ElementSpacing = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "ElementLIStateFailed":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIStateFailed.left = Convert.ToInt32(splits[0]);
                            ElementLIStateFailed.Top = Convert.ToInt32(splits[1]);
                            ElementLIStateFailed.Width = Convert.ToInt32(splits[2]);
                            ElementLIStateFailed.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIStateSuccess":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIStateSuccess.left = Convert.ToInt32(splits[0]);
                            ElementLIStateSuccess.Top = Convert.ToInt32(splits[1]);
                            ElementLIStateSuccess.Width = Convert.ToInt32(splits[2]);
                            ElementLIStateSuccess.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIThumbnailVideo":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIThumbnailVideo.left = Convert.ToInt32(splits[0]);
                            ElementLIThumbnailVideo.Top = Convert.ToInt32(splits[1]);
                            ElementLIThumbnailVideo.Width = Convert.ToInt32(splits[2]);
                            ElementLIThumbnailVideo.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIThumbnailAudio":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIThumbnailAudio.left = Convert.ToInt32(splits[0]);
                            ElementLIThumbnailAudio.Top = Convert.ToInt32(splits[1]);
                            ElementLIThumbnailAudio.Width = Convert.ToInt32(splits[2]);
                            ElementLIThumbnailAudio.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLITypeMO":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLITypeMO.left = Convert.ToInt32(splits[0]);
                            ElementLITypeMO.Top = Convert.ToInt32(splits[1]);
                            ElementLITypeMO.Width = Convert.ToInt32(splits[2]);
                            ElementLITypeMO.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLITypeMD":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLITypeMD.left = Convert.ToInt32(splits[0]);
                            ElementLITypeMD.Top = Convert.ToInt32(splits[1]);
                            ElementLITypeMD.Width = Convert.ToInt32(splits[2]);
                            ElementLITypeMD.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIAudioStreamPic":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIAudioStreamPic.left = Convert.ToInt32(splits[0]);
                            ElementLIAudioStreamPic.Top = Convert.ToInt32(splits[1]);
                            ElementLIAudioStreamPic.Width = Convert.ToInt32(splits[2]);
                            ElementLIAudioStreamPic.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIOutName":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIOutName.left = Convert.ToInt32(splits[0]);
                            ElementLIOutName.Top = Convert.ToInt32(splits[1]);
                            ElementLIOutName.Width = Convert.ToInt32(splits[2]);
                            ElementLIOutName.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIFileTime":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIFileTime.left = Convert.ToInt32(splits[0]);
                            ElementLIFileTime.Top = Convert.ToInt32(splits[1]);
                            ElementLIFileTime.Width = Convert.ToInt32(splits[2]);
                            ElementLIFileTime.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIViewSize":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIViewSize.left = Convert.ToInt32(splits[0]);
                            ElementLIViewSize.Top = Convert.ToInt32(splits[1]);
                            ElementLIViewSize.Width = Convert.ToInt32(splits[2]);
                            ElementLIViewSize.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIAudioInfo":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIAudioInfo.left = Convert.ToInt32(splits[0]);
                            ElementLIAudioInfo.Top = Convert.ToInt32(splits[1]);
                            ElementLIAudioInfo.Width = Convert.ToInt32(splits[2]);
                            ElementLIAudioInfo.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLISubTitle":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLISubTitle.left = Convert.ToInt32(splits[0]);
                            ElementLISubTitle.Top = Convert.ToInt32(splits[1]);
                            ElementLISubTitle.Width = Convert.ToInt32(splits[2]);
                            ElementLISubTitle.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIOperation":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIOperation.left = Convert.ToInt32(splits[0]);
                            ElementLIOperation.Top = Convert.ToInt32(splits[1]);
                            ElementLIOperation.Width = Convert.ToInt32(splits[2]);
                            ElementLIOperation.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIBack":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIBack.left = Convert.ToInt32(splits[0]);
                            ElementLIBack.Top = Convert.ToInt32(splits[1]);
                            ElementLIBack.Width = Convert.ToInt32(splits[2]);
                            ElementLIBack.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIProBack":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIProBack.left = Convert.ToInt32(splits[0]);
                            ElementLIProBack.Top = Convert.ToInt32(splits[1]);
                            ElementLIProBack.Width = Convert.ToInt32(splits[2]);
                            ElementLIProBack.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIProFore":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIProFore.left = Convert.ToInt32(splits[0]);
                            ElementLIProFore.Top = Convert.ToInt32(splits[1]);
                            ElementLIProFore.Width = Convert.ToInt32(splits[2]);
                            ElementLIProFore.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "BackgroundImage":
                        {
                            var splits = xSel.InnerText.Split(',');
                            BackgroundImage.left = Convert.ToInt32(splits[0]);
                            BackgroundImage.Top = Convert.ToInt32(splits[1]);
                            BackgroundImage.Width = Convert.ToInt32(splits[2]);
                            BackgroundImage.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLineSpacing":
                        {
                            ElementLineSpacing = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "ElementColumnSpancing":
                        {
                            ElementColumnSpancing = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "ElementLIUp":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIUp.left = Convert.ToInt32(splits[0]);
                            ElementLIUp.Top = Convert.ToInt32(splits[1]);
                            ElementLIUp.Width = Convert.ToInt32(splits[2]);
                            ElementLIUp.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIDown":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIDown.left = Convert.ToInt32(splits[0]);
                            ElementLIDown.Top = Convert.ToInt32(splits[1]);
                            ElementLIDown.Width = Convert.ToInt32(splits[2]);
                            ElementLIDown.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIDelete":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIDelete.left = Convert.ToInt32(splits[0]);
                            ElementLIDelete.Top = Convert.ToInt32(splits[1]);
                            ElementLIDelete.Width = Convert.ToInt32(splits[2]);
                            ElementLIDelete.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    // The setting name is ElementLIAudioStream, but it fills the audio stream
                    // button region.
                    case "ElementLIAudioStream":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIAudioStreamBtn.left = Convert.ToInt32(splits[0]);
                            ElementLIAudioStreamBtn.Top = Convert.ToInt32(splits[1]);
                            ElementLIAudioStreamBtn.Width = Convert.ToInt32(splits[2]);
                            ElementLIAudioStreamBtn.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIStop":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIStop.left = Convert.ToInt32(splits[0]);
                            ElementLIStop.Top = Convert.ToInt32(splits[1]);
                            ElementLIStop.Width = Convert.ToInt32(splits[2]);
                            ElementLIStop.Height = Convert.ToInt32(splits[3]);
                            break;
                        }
                    case "ElementLIStopB":
                        {
                            var splits = xSel.InnerText.Split(',');
                            ElementLIStopB.left = Convert.ToInt32(splits[0]);
                            ElementLIStopB.Top = Convert.ToInt32(splits[1]);
                            ElementLIStopB.Width = Convert.ToInt32(splits[2]);
                            ElementLIStopB.Height = Convert.ToInt32(splits[3]);
                            break;
						}
					case "ElementLIMediaDataBtn":
						{
							var splits = xSel.InnerText.Split(',');
							ElementLIMediaDataBtn.left = Convert.ToInt32(splits[0]);
							ElementLIMediaDataBtn.Top = Convert.ToInt32(splits[1]);
							ElementLIMediaDataBtn.Width = Convert.ToInt32(splits[2]);
							ElementLIMediaDataBtn.Height = Convert.ToInt32(splits[3]);
							break;
						}

					case "IsShowMetaBtn":
                        {
                            // bool.Parse accepts the same "True" or "False" text as
                            // Convert.ToBoolean.
                            ElementIsShowMetaBtn = bool.Parse(xSel.InnerText);
                            break;
                        }
#endregion
                    case "BackColor":
                        {
                            // Kept as raw text and converted only when applied, so an invalid
                            // colour fails in SetConSkinPro rather than here.
                            BackColor = xSel.InnerText;
                            break;
                        }
                    case "SelectedItemBackColor":
                        {
                            SelectedItemBackColor = xSel.InnerText;
                            break;
                        }
                    // Column widths for a TrimListView, parsed as integers.
                    case "ElementTITtileL":
                        {
                            ElementTITtileL = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "ElementTIStartL":
                        {
                            ElementTIStartL = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "ElementTIEndL":
                        {
                            ElementTIEndL = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                    case "ElementTILengthL":
                        {
                            ElementTILengthL = Convert.ToInt32(xSel.InnerText);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Defaults applied before each node: 8.26 point regular text in black, and a white frame
        /// colour that becomes a TextBox's background.
        /// </summary>
        private void InitElFont()
        {
            ElementFont.EFontSize = 8.26f;
            ElementFont.EFontName = "Microsoft Sans Serif";
            ElementFont.EFontColor = Color.Black;
            ElementFont.EFontStyle = FontStyle.Regular;
            ElementFont.EFrameColor = Color.White;
        }

        /// <summary>
        /// With clearAll true, this clears the sheet paths, the main rectangles, the style and the
        /// flags as well. The default call only clears BackColor and MoveText.
        /// </summary>
        private void ClearData(bool clearAll = false)
        {
            if (clearAll)
            {
                for (int i = 0; i < 3; i++)
                    PicPathStr[i] = "\0";

                ElementPos.left = 0;
                ElementPos.Top = 0;
                ElementPos.Width = 0;
                ElementPos.Height = 0;

                EImage.left = 0;
                EImage.Top = 0;
                EImage.Width = 0;
                EImage.Height = 0;

                EImageR.left = 0;
                EImageR.Top = 0;
                EImageR.Width = 0;
                EImageR.Height = 0;

                ElementStyle.BackGroundColor = Color.Black;
                ElementStyle.SelectColor = Color.Black;
                ElementStyle.GridLineColor = Color.Black;
                ElementStyle.StyleId = 0;

                ElementVisable = false;
                ElementEnable = false;
                ElementPicType = 0;
                PicGetTag = 0;
            }

            // Reset even in the default call, so a control whose node has no BackColor keeps its
            // own colour instead of the previous node's.
            BackColor = "";
            ElementMoveText = false;
        }

        private void SetConFontPro(Control control)
        {
            control.ForeColor = ElementFont.EFontColor;
            // A new Font is built for every matched control from the current name, size and style.
            control.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);

            if (control is XuImageButton)
            {
                XuImageButton xBtn = (XuImageButton)control;
                // Only image buttons take the ShowCaption value.
                xBtn.ShowCaption = ElementShowCaption;
            }
            if (control is TextBox)
            {
                TextBox xtp = (TextBox)control;
                // For text boxes, the frame colour is used as the background colour.
                xtp.BackColor = ElementFont.EFrameColor;
            }
        }

        /// <summary>
        /// Cuts one button state out of the sprite sheet chosen by ElementPicType. The parameter
        /// state is the state index: 0 normal, 1 hover, 2 down, 3 disabled. The rectangle Eimage
        /// holds all four states side by side.
        /// </summary>
        private Bitmap GetPicBmp(int state, RElement Eimage)
        {
            // Picks the sheet by PicName. An empty slot gives a null sheet, and KiCut then returns
            // null for every state.
            Bitmap srcBmp = PicArray[ElementPicType - 1];
            int cellSize = 0;
            // Vertical example: a rectangle 100 pixels high holds four 25-pixel cells, so state 3
            // starts 75 pixels below its top. At a height of 90, which does not divide by four,
            // the cell height becomes the control's height instead.
            if (Convert.ToBoolean(PicGetTag))
            {
                if (Eimage.Height % BtnShowStatCount == 0)
                {
                    cellSize = Eimage.Height / BtnShowStatCount;
                }
                else
                {
                    cellSize = ElementPos.Height;
                }
                Bitmap DestBitmap;
                KiCut(out DestBitmap, srcBmp, Eimage.left, Eimage.Top + state * cellSize, Eimage.Width, cellSize);
                return DestBitmap;
            }
            else
            {
                // Horizontal example: width 160 gives 40-pixel cells, so state 2 is cut at left +
                // 80 with width 40. At width 150 the control's width is used; a width of 37 puts
                // state 3 at left + 111.
                if (Eimage.Width % BtnShowStatCount == 0)
                {
                    cellSize = Eimage.Width / BtnShowStatCount;
                }
                else
                {
                    cellSize = ElementPos.Width;
                }
                Bitmap bmp;
                KiCut(out bmp, srcBmp, Eimage.left + state * cellSize, Eimage.Top, cellSize, Eimage.Height);
                return bmp;
            }
        }

        /// <summary>
        /// Cuts the whole region as one image. An empty region returns null, which clears whatever
        /// property receives it.
        /// </summary>
        private Image GetPicBmpT(RElement EImage)
        {
            if (EImage.Width <= 0 || EImage.Height <= 0)
                return null;

            // Uses the same 1-based sheet selection as GetPicBmp.
            Bitmap srcBmp = PicArray[ElementPicType - 1];
            Bitmap bmp;
            KiCut(out bmp, srcBmp, EImage.left, EImage.Top, EImage.Width, EImage.Height);
            return bmp;
        }

        /// <summary>
        /// Copies a sub-rectangle of b into a new bitmap with the same pixel format, or 32-bit ARGB
        /// for an indexed (palette) sheet, which Graphics cannot draw into. The result does not
        /// depend on b afterwards, so the source sheet can be disposed. A null source gives null.
        /// </summary>
        public static void KiCut(out Bitmap Temp, Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                Temp = null;
                return;
            }
            // The requested size is clamped to the sheet's edge. Example: a 100-pixel-wide sheet
            // with StartX 90 and width 20 yields width 10.
            int w = b.Width;
            int h = b.Height;
            if (StartX >= w || StartY >= h)
            {
                Temp = null;
            }
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            try
            {
                // The copy has its own pixel buffer, so it stays valid after ClearBmp disposes the
                // sheet.
                Temp = new Bitmap(iWidth, iHeight, (b.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : b.PixelFormat);
                Graphics g = Graphics.FromImage(Temp);
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                // The source and destination rectangles are the same size, so pixels are copied
                // without scaling.
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
            }
            catch
            {
                // Any failure, such as a zero or negative size reaching the Bitmap constructor,
                // yields null instead of an exception.
                Temp = null;
            }
        }
    }
}
