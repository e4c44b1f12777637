/*
 * A borderless registration dialog: the constructor builds the form fully transparent and loads
 * its skin, the load handler lays the controls over a background picture, and the buttons buy,
 * register or simply close. Dragging the picture or title moves the window, and a restore-size
 * message briefly hides the form until a one-shot timer shows it again. Registering passes the
 * trimmed name and code to the shared registration object, then reads back a status flag to decide
 * success.
 */
using System;
using System.Windows.Forms;
using ProjectInfoManger;
using System.Diagnostics;

namespace VideoConVerterApp
{
    public partial class Regist : Form
    {
        /// <summary>
        /// With wParam 0 (SIZE_RESTORED) this triggers the hide-and-reshow path in DefWndProc.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE (0xF010) plus HTCAPTION (2), so Windows drags the window as if its caption were
        /// grabbed.
        /// </summary>
        private const int SC_MOVE_HTCAPTION = 0xF012;

        public Regist()
        {
            InitializeComponent();
            // Kept invisible until StartTimer_Tick sets opacity back to 1.
            this.Opacity = 0;
            // On a failed skin load the form closes from inside its own constructor.
            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                this.Close();
            }
        }

        private void Regist_Load(object sender, EventArgs e)
        {
            // Reparenting onto MainImage lets transparent backgrounds paint over the picture
            // instead of the bare form.
            ExitBtn.Parent = MainImage;
            ExitBtn.ShowCaption = false;
            TitleLab.Parent = MainImage;
            MessageLab1.Parent = MainImage;
            MessageLab3.Parent = MainImage;
            MessageLab2.Parent = MainImage;
            MessageLab4.Parent = MainImage;
            LicensedEMail_Label.Parent = MainImage;
            RegistrationCode_Label.Parent = MainImage;
            FreeTrail_Btn.Parent = MainImage;
            BuyNow_Btn.Parent = MainImage;
            RegistNowBtn.Parent = MainImage;
            MainImage.SendToBack();

            // Only the "Std" version type makes the license fields and the trial and buy buttons
            // visible here.
            if (ProjectInfoManager.ReleaseInfo.VersionType.Equals("Std"))
            {
                LicensedEMail_Label.Visible = true;
                RegistrationCode_Label.Visible = true;
                txtLicensedMail.Visible = true;
                txtRegistrationCode.Visible = true;
                FreeTrail_Btn.Visible = true;
                BuyNow_Btn.Visible = true;
            }
        }

        #region 无边框窗体拖动

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture must be released first so the system move loop can take over the
                // drag.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE_HTCAPTION, 0);
            }
        }

        #endregion


        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    // Every WM_SIZE skips base processing, but only wParam 0 hides the form and
                    // starts the timer.
                    if (m.WParam.ToInt32() == 0)
                    {
                        this.Opacity = 0;
                        this.StartTimer.Enabled = true;
                    }
                    return;
                default:
                    break;
            }
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// With a 1 ms interval this runs at the first timer tick, and Stop makes it one-shot.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            StartTimer.Stop();
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FreeTrail_Btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BuyNow_Btn_Click(object sender, EventArgs e)
        {
            Process.Start("iexplore.exe", ProjectInfoManager.BuyInfo.getBuyNowUrl(ProjectInfoManager.ReleaseInfo.IsRegnow));
        }

        private void Register_Btn_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            // The email is checked before the code, so with both empty only the email prompt
            // shows.
            if (string.IsNullOrEmpty(txtLicensedMail.Text))
            {
                message = "Enter your License Email.";
            }
            else if (string.IsNullOrEmpty(txtRegistrationCode.Text))
            {
                message = "Enter your License Code.";
            }
            else
            {
                ProjectInfoManager.RegistInfo.Regist(txtLicensedMail.Text.Trim(), txtRegistrationCode.Text.Trim());
                // A value of 0 is treated as success.
                if (ProjectInfoManager.SysSetInfo.SysUserSetInfo.IsRegist == 0)
                {
                    message = "Register successfully.";
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    message = "Register failure.";
                }
            }
            ShowMessage.MsgBox.Show("Information", message, ShowMessage.PicType.error, MessageBoxButtons.OK, false);
        }
    }
}
