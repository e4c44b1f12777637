/*
 * A borderless dialog that shows the settings of the play list item selected in the main form:
 * output name, trimmed length, resolution, frame rate, codecs, bitrates, sample rate and channels.
 * The constructor applies the skin, moves the labels onto the background picture and wires the
 * title label to re-center itself. The Load handler then copies every value from the selected item
 * into read-only text boxes. The caller must set mainForm, with an item selected, before the form
 * is shown, because Load reads that selection without checks.
 */
#region using

using System;
using System.Windows.Forms;

using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;

#endregion

namespace VideoConVerterApp
{
    public partial class PropertForm : Form
    {
        #region 成员变量

        #region 公有的变量

        /// <summary>
        /// Read by the Load handler, so it must be assigned before Show or ShowDialog.
        /// </summary>
        public MainForm mainForm;

        #endregion

        #endregion

        #region 构造

        public PropertForm()
        {
            InitializeComponent();

            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show
                    (
                        "Configuration file might be missing, please re-download the lateset installer file."
                        , "Information"
                    );
                // A Close before the window exists would dispose the dialog under its caller.
                Load += (s, e) => Close();
            }

            // Moving these controls onto MainImage lets their transparent backgrounds show the
            // picture. Their Location values then count from MainImage's corner, not the form's.
            MainImage.SendToBack();
            Audio_Bitrate_Lab.Parent = MainImage;
            Channel_Lab.Parent = MainImage;
            Frame_Lab.Parent = MainImage;
            Length_Lab.Parent = MainImage;
            Name_Lab.Parent = MainImage;
            Resolution_Lab.Parent = MainImage;
            Sample_Lab.Parent = MainImage;
            TitleLab.Parent = MainImage;
            Vdeo_Vitrate_Lab.Parent = MainImage;
            NameVal_Lab.Parent = MainImage;
            LengthVal_Lab.Parent = MainImage;
            Ok_Btn.Parent = MainImage;
            VideoEncoderLab.Parent = MainImage;
            VideoEncoderText.Parent = MainImage;
            AudioEncoderLab.Parent = MainImage;
            AudioEncoderText.Parent = MainImage;

            // The title is re-centered whenever its text, font or size changes, or its container
            // resizes.
            TitleLab.TextChanged += TitleLab_TextChanged;
            TitleLab.ParentChanged += TitleLab_ParentChanged;
            // The parent was set above before the ParentChanged handler existed, so the current
            // parent's SizeChanged is wired here by hand.
            TitleLab.Parent.SizeChanged += TitleLab_TextChanged;
            TitleLab.FontChanged += TitleLab_TextChanged;
            TitleLab.SizeChanged += TitleLab_TextChanged;
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press drags the borderless window; mouse capture is released first so
            // the system command sent next can act on the press.
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(Handle, Win32.WM_SYSCOMMAND, 0xF012, 0);
            }
        }

        #endregion

        #region 界面交互事件及相关函数

        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            // Both ExitBtn and Ok_Btn are wired to this handler. Every field is read-only, so
            // closing discards nothing.
            this.Close();
        }

        #endregion

        /// <summary>
        /// 界面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertForm_Load(object sender, EventArgs e)
        {
            // There is no null check, so an item must already be selected in the main form's list.
            PlayListItem itemObj = mainForm.playListView.SelectedItem;

            NameVal_Lab.Text = itemObj.VideoOutName;
            // The length is the selected range (end minus start) rather than the whole source
            // file.
            LengthVal_Lab.Text = VideoPlay.FormatTime(itemObj.ItemConfigInfo.MediaItemInfo.MediaEndPos - itemObj.ItemConfigInfo.MediaItemInfo.MediaStartPos);

            var outProFileTypes = ConverterManager.ConvertProFile.GetProfileInfo(itemObj.ConverterTypeId).CusConfigList;
            // Produces text such as "1920*1080".
            Resolution_Edt.Text = itemObj.ItemConfigInfo.MediaItemInfo.Info.m_Width + "*" + itemObj.ItemConfigInfo.MediaItemInfo.Info.m_Height;

            {
                StructDLL.MediaItem mediaItem = itemObj.ItemConfigInfo.MediaItemInfo;
                // The division is done in double, so a zero numerator gives 0 and falls to the "0
                // fps" branch. For example, 30000 / 1001 is shown as "29.97 fps".
                double dFrameRate = ((double)mediaItem.Info.m_FrameRateNum / (double)itemObj.ItemConfigInfo.MediaItemInfo.Info.m_FrameRateDen);

                if (dFrameRate > 0)
                {
                    Frame_Edt.Text = dFrameRate.ToString("f2") + " fps";
                }
                else
                {
                    Frame_Edt.Text = "0 fps";
                }
                // The value is divided by 1000 to give kbps, for example 1500000 becomes "1500
                // kbps". The audio bitrate below is handled the same way.
                Vdeo_Vitrate_Edt.Text = itemObj.ItemConfigInfo.ConvertOptionInfo.video_bitrate / 1000 + " kbps";
                VideoEncoderText.Text = itemObj.ItemConfigInfo.ConvertOptionInfo.vcodec;
                Sample_Edt.Text = itemObj.ItemConfigInfo.ConvertOptionInfo.audio_sample_rate + " Hz";
                Channel_Edt.Text = itemObj.ItemConfigInfo.ConvertOptionInfo.audio_channels + " Channel";
                Audio_Bitrate_Edt.Text = itemObj.ItemConfigInfo.ConvertOptionInfo.audio_bitrate / 1000 + " kbps";
                AudioEncoderText.Text = itemObj.ItemConfigInfo.ConvertOptionInfo.acodec;

                //将 TitleLab 居中于 窗体
                FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this);
            }
        }

        #region Label 标签文字居中

        /// <summary>
        /// Each new parent gets its SizeChanged wired as well. Centering is still measured against
        /// MainImage, whatever the parent is.
        /// </summary>
        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            this.TitleLab.Parent.SizeChanged += TitleLab_TextChanged;
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.MainImage);
        }

        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.MainImage);
        }
        #endregion

        #region 控件变量

        private DRM.Controls.DRMLabel TitleLab;
        private XuImageButton ExitBtn;
        private System.Windows.Forms.PictureBox MainImage;
        private DRM.Controls.DRMLabel Name_Lab;
        private DRM.Controls.DRMLabel Length_Lab;
        private DRM.Controls.DRMLabel Resolution_Lab;
        private DRM.Controls.DRMLabel Vdeo_Vitrate_Lab;
        private DRM.Controls.DRMLabel Frame_Lab;
        private DRM.Controls.DRMLabel Sample_Lab;
        private DRM.Controls.DRMLabel Channel_Lab;
        private DRM.Controls.DRMLabel Audio_Bitrate_Lab;
        private XuImageButton Ok_Btn;
        private TextBox Resolution_Edt;
        private TextBox Vdeo_Vitrate_Edt;
        private TextBox Frame_Edt;
        private TextBox Sample_Edt;
        private TextBox Channel_Edt;
        private TextBox Audio_Bitrate_Edt;
        private DRM.Controls.DRMLabel NameVal_Lab;
        private DRM.Controls.DRMLabel LengthVal_Lab;
        private DRM.Controls.DRMLabel VideoEncoderLab;
        private DRM.Controls.DRMLabel AudioEncoderLab;
        private TextBox VideoEncoderText;
        private TextBox AudioEncoderText;

        #endregion

        #region Dispose 方法清理资源

        /// <summary>
        /// base.Dispose also disposes the child controls; components covers only what the designer
        /// container holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
