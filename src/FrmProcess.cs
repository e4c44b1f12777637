/*
 * Builds a fixed wait dialog, a label over a marquee bar, with no control box, so the code that
 * opens it must close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// A modal "please wait" box, shown while its opener works on another thread; the opener
    /// closes it.
    /// </summary>
    public class FrmProcess : Form
    {
        private Label MessageLab;
        private ProgressBar WaitBar;

        public FrmProcess()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.MessageLab = new Label();
            this.WaitBar = new ProgressBar();
            this.SuspendLayout();
            // 
            // MessageLab
            // 
            this.MessageLab.Location = new Point(12, 12);
            this.MessageLab.Name = "MessageLab";
            this.MessageLab.Size = new Size(236, 20);
            this.MessageLab.Text = "Loading, please wait...";
            // 
            // WaitBar
            // 
            this.WaitBar.Location = new Point(12, 38);
            this.WaitBar.Name = "WaitBar";
            this.WaitBar.Size = new Size(236, 16);
            this.WaitBar.Style = ProgressBarStyle.Marquee;
            // 
            // FrmProcess
            // 
            this.ClientSize = new Size(260, 68);
            this.ControlBox = false;
            this.Controls.Add(this.WaitBar);
            this.Controls.Add(this.MessageLab);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please wait";
            this.ResumeLayout(false);
        }
    }
}
