using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ProjectInfoManger;

namespace VideoConVerterApp
{
    public partial class OptionForm : Form
    {
        /// <summary>
        /// Kept so that OK can apply the new skin and language to the main window as well as to
        /// this dialog.
        /// </summary>
        MainForm main;
        public OptionForm(MainForm sender)
        {
            InitializeComponent();

            main = sender;

            // If the skin configuration fails to load, the user is told and the dialog closes once
            // it has loaded: a Close before its window exists would dispose it under its caller.
            // The rest of the constructor still runs.
            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                Load += (s, e) => Close();
            }

            // Moving these controls onto the background picture lets their transparent backgrounds
            // show the skin image rather than the form.
            TitleLab.Parent = MainImgae;

            GeneralPan.Parent = MainImgae;
            FormatPan.Parent = MainImgae;

            // All four states share the normal image, so a tab button does not change on hover or
            // press. The tab look comes only from swapping MouNormal between the two buttons.
            FormatBtn.MouMouseOn = FormatBtn.MouNormal;
            FormatBtn.MouMouseDown = FormatBtn.MouNormal;
            FormatBtn.MouDisabled = FormatBtn.MouNormal;

            GeneralBtn.MouMouseOn = GeneralBtn.MouNormal;
            GeneralBtn.MouMouseDown = GeneralBtn.MouNormal;
            GeneralBtn.MouDisabled = GeneralBtn.MouNormal;
        }

        #region "FORM EVENTS"

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OpenPicPathBtn_Click(object sender, EventArgs e)
        {
            // An empty path does nothing, and a path whose folder no longer exists is ignored
            // without a message.
            if (PicPathTextBox.Text == String.Empty)
            {
                return;
            }

            if (Directory.Exists(PicPathTextBox.Text))
            {
                System.Diagnostics.Process.Start("explorer.exe", "\"" + PicPathTextBox.Text + "\"");
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // A combo with no selection (its saved value is not listed) keeps the saved value.
            String SinkStr = Skin_Com.SelectedIndex < 0 ? ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SkinStr : ProjectInfoManager.SysSetInfo.SysUserSetInfo.SinkArr[Skin_Com.SelectedIndex];
            String LangStr = Lang_Com.SelectedIndex < 0 ? ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.LangStr : ProjectInfoManager.SysSetInfo.SysUserSetInfo.LangArr[Lang_Com.SelectedIndex];
            // The skin is re-applied to this dialog and the main window when the chosen skin or
            // language differs from the saved options. Otherwise only the values below are stored.
            if (SinkStr != ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SkinStr
                ||
                LangStr != ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.LangStr
                )
            {
                ElementObject.StartSetSkin(this, SinkStr, LangStr);
                ElementObject.StartSetSkin(main, SinkStr, LangStr);
            }
            // The options are written back and saved after any re-skin, whether or not the skin
            // changed. The skin is kept as its folder name, the combo shows its caption.
            ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SkinStr = SinkStr;
            ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.LangStr = LangStr;
            ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SnapShotDir = PicPathTextBox.Text;
            ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.PicFormat = Format_Com.Text;

            ProjectInfoManager.SysSetInfo.SaveSteup();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The normal image is copied before FormatBtn.MouNormal is overwritten, so the two buttons
        /// swap images. The active tab is disabled, so clicking it again does nothing.
        /// </summary>
        private void GeneralBtn_Click(object sender, EventArgs e)
        {
            Bitmap activeImage = new Bitmap(FormatBtn.MouNormal);
            // The copied image is replaced on all four states below, so it is released here.
            FormatBtn.MouNormal.Dispose();
            FormatBtn.MouNormal = GeneralBtn.MouNormal;
            FormatBtn.MouMouseOn = GeneralBtn.MouNormal;
            FormatBtn.MouMouseDown = GeneralBtn.MouNormal;
            FormatBtn.MouDisabled = GeneralBtn.MouNormal;
            FormatBtn.Enabled = true;


            GeneralBtn.MouNormal = activeImage;
            GeneralBtn.MouMouseOn = activeImage;
            GeneralBtn.MouMouseDown = activeImage;
            GeneralBtn.MouDisabled = activeImage;
            GeneralBtn.Enabled = false;


            FormatPan.Visible = false;
            GeneralPan.Visible = true;
        }

        /// <summary>
        /// This mirrors GeneralBtn_Click with the roles of the two buttons and panels reversed.
        /// </summary>
        private void FormatBtn_Click(object sender, EventArgs e)
        {
            Bitmap activeImage = new Bitmap(GeneralBtn.MouNormal);
            GeneralBtn.MouNormal.Dispose();
            GeneralBtn.MouNormal = FormatBtn.MouNormal;
            GeneralBtn.MouMouseOn = FormatBtn.MouNormal;
            GeneralBtn.MouMouseDown = FormatBtn.MouNormal;
            GeneralBtn.MouDisabled = FormatBtn.MouNormal;
            GeneralBtn.Enabled = true;


            FormatBtn.MouNormal = activeImage;
            FormatBtn.MouMouseOn = activeImage;
            FormatBtn.MouMouseDown = activeImage;
            FormatBtn.MouDisabled = activeImage;
            FormatBtn.Enabled = false;

            GeneralPan.Visible = false;
            FormatPan.Visible = true;
        }

        private void OptionForm_Load(object sender, EventArgs e)
        {
            foreach (String str in ProjectInfoManager.SysSetInfo.SysUserSetInfo.SkinArrCaption)
            {
                Skin_Com.Items.Add(str);
            }

            foreach (String str in ProjectInfoManager.SysSetInfo.SysUserSetInfo.LangArrCaption)
            {
                Lang_Com.Items.Add(str);
            }

            // The saved skin folder and language code are found in SinkArr and LangArr, whose order
            // the captions follow. IndexOf returns -1 when the saved value is not in the list,
            // which leaves the combo box with no selection; OK then keeps the saved value.
            Skin_Com.SelectedIndex = ProjectInfoManager.SysSetInfo.SysUserSetInfo.SinkArr.IndexOf(ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SkinStr);
            Lang_Com.SelectedIndex = ProjectInfoManager.SysSetInfo.SysUserSetInfo.LangArr.IndexOf(ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.LangStr);

            PicPathTextBox.Text = ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            // ToLower is needed because the format items are lowercase, so a saved "PNG" still
            // matches "png".
            Format_Com.SelectedIndex = Format_Com.Items.IndexOf(ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.PicFormat.ToLower());

            TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);

            // The title is re-centred whenever its text, font, size or parent size changes.
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);

            TitleLab.FontChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged);
        }

        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            // When the title moves to a new parent, that parent's resize is also hooked and the
            // title is centred again.
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImgae);
        }

        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImgae);
        }


        private void ChangPathBtn_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at the current path when one is set.
            if (PicPathTextBox.Text != string.Empty)
            {
                SelectPathDialog.SelectedPath = PicPathTextBox.Text;
            }

            DialogResult Result = SelectPathDialog.ShowDialog();
            if (Result == DialogResult.OK)
            {
                PicPathTextBox.Text = SelectPathDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Pressing the left button on the borderless background lets the user drag the whole form.
        /// </summary>
        private void MainImgae_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(Handle, Win32.WM_SYSCOMMAND, 0xF012, 0);
            }
        }
        #endregion "FORM EVENTS"
    }
}
