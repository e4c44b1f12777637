/*
 * Holds a save folder and a quality choice for its opener to read back after the dialog closes.
 * The OK button closes the dialog only once the folder exists or has been made. Cancel closes it
 * through the form's cancel button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Downloader.DataStruct;

namespace VideoConVerterApp
{
    /// <summary>The download settings: the folder downloads are saved in and the quality chosen.</summary>
    public class FrmVideoInfoSetting : Form
    {
        private Label PathLab;
        private TextBox PathBox;
        private Button BrowseBtn;
        private Label QualityLab;
        private ComboBox QualityBox;
        private Button OkBtn;
        private Button CancelBtn;

        public FrmVideoInfoSetting()
        {
            this.InitializeComponent();
        }

        public string SavePath
        {
            get { return this.PathBox.Text; }
            set { this.PathBox.Text = value; }
        }

        public VideoQualitiyType Qualitiy
        {
            // The list index is cast straight to the enum, so the item order Low, Middle, High
            // must match the enum's values from zero. For example, index 2 gives the enum member
            // whose value is 2.
            get { return (VideoQualitiyType)this.QualityBox.SelectedIndex; }
            set { this.QualityBox.SelectedIndex = (int)value; }
        }

        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = this.SavePath;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SavePath = dialog.SelectedPath;
                }
            }
        }

        /// <summary>A folder typed in that does not exist yet is made; one that cannot be made keeps the dialog open.</summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // This returns without change when the folder already exists; an empty or
                // malformed path throws, which lands in the catch.
                Directory.CreateDirectory(this.SavePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "The folder cannot be used: " + ex.Message, "Information");
                return;
            }
            // Setting DialogResult on a modal form closes it, so this line is reached only after
            // the folder exists.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.PathLab = new Label();
            this.PathBox = new TextBox();
            this.BrowseBtn = new Button();
            this.QualityLab = new Label();
            this.QualityBox = new ComboBox();
            this.OkBtn = new Button();
            this.CancelBtn = new Button();
            this.SuspendLayout();
            // 
            // PathLab
            // 
            this.PathLab.Location = new Point(12, 15);
            this.PathLab.Name = "PathLab";
            this.PathLab.Size = new Size(80, 20);
            this.PathLab.Text = "Save to:";
            // 
            // PathBox
            // 
            this.PathBox.Location = new Point(96, 12);
            this.PathBox.Name = "PathBox";
            this.PathBox.Size = new Size(260, 20);
            // 
            // BrowseBtn
            // 
            this.BrowseBtn.Location = new Point(362, 10);
            this.BrowseBtn.Name = "BrowseBtn";
            this.BrowseBtn.Size = new Size(80, 24);
            this.BrowseBtn.Text = "Browse...";
            this.BrowseBtn.Click += new EventHandler(this.BrowseBtn_Click);
            // 
            // QualityLab
            // 
            this.QualityLab.Location = new Point(12, 49);
            this.QualityLab.Name = "QualityLab";
            this.QualityLab.Size = new Size(80, 20);
            this.QualityLab.Text = "Quality:";
            // 
            // QualityBox
            // 
            this.QualityBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.QualityBox.Items.AddRange(new object[] { "Low", "Middle", "High" });
            this.QualityBox.Location = new Point(96, 46);
            this.QualityBox.Name = "QualityBox";
            this.QualityBox.Size = new Size(120, 21);
            this.QualityBox.SelectedIndex = 0;
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new Point(276, 84);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new Size(80, 26);
            this.OkBtn.Text = "OK";
            this.OkBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.Location = new Point(362, 84);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new Size(80, 26);
            this.CancelBtn.Text = "Cancel";
            // 
            // FrmVideoInfoSetting
            // 
            this.AcceptButton = this.OkBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new Size(454, 122);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.QualityBox);
            this.Controls.Add(this.QualityLab);
            this.Controls.Add(this.BrowseBtn);
            this.Controls.Add(this.PathBox);
            this.Controls.Add(this.PathLab);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVideoInfoSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Download settings";
            this.ResumeLayout(false);
        }
    }
}
