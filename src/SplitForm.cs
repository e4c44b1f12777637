/*
 * A borderless dialog for choosing, per visible playlist item, whether to split it into pieces of
 * a given duration or into a given number of pieces. ShowDialog copies each visible item and its
 * current split values into two parallel lists, _items and _splitOption, which share indexes with
 * the thumbnails in ImgPreList. Load fills the thumbnails and picks a starting selection; each
 * selection change reloads that item's length and option into the text boxes; each text edit
 * validates against that length and updates the option at the selected index. OK writes every
 * option back to its item.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using DRM;

namespace VideoConVerterApp
{
    public partial class SplitForm : Form
    {
        const int WM_SIZE = 0x0005;
        const int WM_SYSCOMMAND = 0x0112;
        const int SC_DRAGMOVE = 0xF012;

        /// <summary>
        /// A WM_SIZE with a wParam of 0 (restored, e.g. after MinBtn minimised the form) hides the
        /// form and restarts StartTimer, so it fades in again just as it does on first show.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            int i = m.Msg;
            if (i == WM_SIZE)
            {
                IntPtr sizeType = m.WParam;
                int iState = sizeType.ToInt32();
                if (iState == 0)
                {
                    Opacity = 0;
                    StartTimer.Enabled = true;
                }
            }
            base.DefWndProc(ref m);
        }

        public SplitForm()
        {
            // If the skin fails to load the form closes here, and ShowDialog then returns Cancel
            // without showing it.
            InitializeComponent();

            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                this.Close();
            }

            // Reparenting onto MainImage lets the transparent backgrounds of these controls show
            // the picture instead of the form.
            TitleLab.Parent = MainImage;
            ExitBtn.Parent = MainImage;
            MinBtn.Parent = MainImage;
            ImgPreList.Parent = MainImage;
            splitByTimeRadio.Parent = MainImage;
            splitByNumRadio.Parent = MainImage;
            splitByTimeLab1.Parent = MainImage;
            splitByNumLab1.Parent = MainImage;
            splitByTimeLab2.Parent = MainImage;
            splitByNumLab2.Parent = MainImage;
            OkBtn.Parent = MainImage;
            FileLengthLab.Parent = MainImage;
            FileLengthValueLab.Parent = MainImage;
            ImgPreList.BackColor = System.Drawing.Color.Transparent;

            this.TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
            this.TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);
            // The title is re-centred whenever its text, font, own size or parent's size changes.
            this.TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            this.TitleLab.FontChanged += new EventHandler(TitleLab_TextChanged);
            this.TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged);
        }

        void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            // The new parent's SizeChanged is hooked so centring keeps working after a reparent.
            this.TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, MainImage);
        }


        void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, MainImage);
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // The designer leaves the interval at the Timer default, and each tick adds 0.5, so
            // opacity goes 0, 0.5, 1 and the timer stops itself after two ticks.
            Opacity += 0.5;
            if (Opacity >= 1)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
            }
        }

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // Releasing the capture and sending SC_DRAGMOVE hands the left-button drag to the
                // system, which moves the borderless window; TitleLab is wired to this handler
                // too.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
            }
        }

        /// <summary>
        /// Only this radio has a handler, and it runs both when it is checked and when
        /// splitByNumRadio takes the check from it. Clearing the other box raises that box's
        /// TextChanged with empty text, which zeroes the matching field in the selected option.
        /// </summary>
        private void splitByTimeRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (splitByTimeRadio.Checked)
            {
                splitByTimeText.Enabled = true;
                splitByNumText.Enabled = false;
                splitByNumText.Text = "";
            }
            else
            {
                splitByNumText.Enabled = true;
                splitByTimeText.Enabled = false;
                splitByTimeText.Text = "";
            }
        }

        private void splitByTimeText_TextChanged(object sender, EventArgs e)
        {
            // An emptied box zeroes only the time field and keeps the count.
            if (string.IsNullOrEmpty(splitByTimeText.Text))
            {
                _splitOption[ImgPreList.SelectedIndex] = new SplitOption(0, _splitOption[ImgPreList.SelectedIndex].SplitByNumber);
            }
            else
            {
                if (IsNum(splitByTimeText.Text))
                {
                    int temp = Convert.ToInt32(splitByTimeText.Text);
                    if (temp > 0)
                    {
                        // The value times 60,000,000 must not exceed _timeLength; e.g. a length of
                        // 300,000,000 accepts at most 5.
                        if ((temp * 60 * 1000000L) <= _timeLength)
                        {
                            // An accepted time zeroes the count, so an accepted entry leaves only
                            // one of the two fields non-zero.
                            _splitOption[ImgPreList.SelectedIndex] = new SplitOption(temp, 0);
                            return;
                        }
                        else
                        {
                            ShowMessage.MsgBox.Show("Information", "The durations should not be more \r\nthan the original length of video.", ShowMessage.PicType.error, System.Windows.Forms.MessageBoxButtons.OK, false);
                        }
                    }
                }
                // Rejected input, whether not digits, zero or too long, is replaced by the stored
                // value; assigning Text re-enters this handler with that value. A stored 0 ends as
                // an empty box, and SelectAll lets the next keystroke overwrite it.
                splitByTimeText.Text = "" + _splitOption[ImgPreList.SelectedIndex].SplitByTime;
                if (_splitOption[ImgPreList.SelectedIndex].SplitByTime <= 0)
                {
                    splitByTimeText.Text = "";
                }
                splitByTimeText.SelectAll();
            }
        }

        private void splitByNumText_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(splitByNumText.Text))
            {
                _splitOption[ImgPreList.SelectedIndex] = new SplitOption(_splitOption[ImgPreList.SelectedIndex].SplitByTime, 0);
            }
            else
            {
                if (IsNum(splitByNumText.Text))
                {
                    int temp = Convert.ToInt32(splitByNumText.Text);
                    // The count may not exceed _timeLength / 1,000,000; e.g. 300,000,000 allows 1
                    // to 300. MaxLength 3 keeps Convert.ToInt32 within range.
                    if (temp > 0 && temp <= _timeLength / 1000000L)
                    {
                        _splitOption[ImgPreList.SelectedIndex] = new SplitOption(0, temp);
                        return;
                    }
                }

                // Same rollback as the time box: restore the stored count, or an empty box for 0.
                splitByNumText.Text = "" + _splitOption[ImgPreList.SelectedIndex].SplitByNumber;
                if (_splitOption[ImgPreList.SelectedIndex].SplitByNumber <= 0)
                {
                    splitByNumText.Text = "";
                }
                splitByNumText.SelectAll();
            }
        }

        /// <summary>
        /// Accepts only ASCII digits and returns true for an empty string, so callers test for
        /// empty first.
        /// </summary>
        private bool IsNum(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        private void ImgPreList_SelectedChanged(object sender, EventArgs e)
        {
            // The index is checked against _items because a thumbnail index maps directly to an
            // _items and _splitOption index.
            if (ImgPreList.SelectedIndex >= _items.Count || ImgPreList.SelectedIndex < 0)
            {
                return;
            }
            _timeLength = _items[ImgPreList.SelectedIndex].GetTotalTime();
            FileLengthValueLab.Text = VideoPlay.FormatTime(_timeLength);

            // The title keeps the text before its first ": " and appends the item's output name,
            // dropping one trailing character at a time until it measures 130 pixels or less, then
            // adds "..". E.g. "Split: a_very_long_file_name.mp4" becomes a shorter prefix followed
            // by "..".
            string prefix = TitleLab.Text;
            int index = prefix.IndexOf(": ");
            if (index == -1)
            {
                index = prefix.Length;
            }
            string temp = prefix.Substring(0, index) + ": " + _items[ImgPreList.SelectedIndex].VideoOutName;
            Graphics g = this.CreateGraphics();
            int i = 0;
            while (g.MeasureString(temp.Substring(0, temp.Length - i), TitleLab.Font).Width > 130)
            {
                i++;
            }
            g.Dispose();

            TitleLab.Text = temp.Substring(0, temp.Length - i) + (i > 0 ? ".." : "");
            // A time of 0 selects count mode. The radios are set before the boxes because the
            // radio handler enables one box and clears the other.
            if (_splitOption[ImgPreList.SelectedIndex].SplitByTime == 0)
            {
                splitByTimeRadio.Checked = false;
                splitByNumRadio.Checked = true;
                splitByTimeText.Text = "";
                splitByNumText.Text = "" + _splitOption[ImgPreList.SelectedIndex].SplitByNumber;
                if (_splitOption[ImgPreList.SelectedIndex].SplitByNumber <= 0)
                {
                    splitByNumText.Text = "";
                }
            }
            else
            {
                splitByTimeRadio.Checked = true;
                splitByNumRadio.Checked = false;
                splitByNumText.Text = "";
                // A stored time longer than this item's length is refused. Clearing the box zeroes
                // the time through its TextChanged, and any stored count is shown instead.
                if (_splitOption[ImgPreList.SelectedIndex].SplitByTime * 60 * 1000000L > _timeLength)
                {
                    ShowMessage.MsgBox.Show("Information", "The durations should not be more \r\nthan the original length of video.", ShowMessage.PicType.error, System.Windows.Forms.MessageBoxButtons.OK, false);

                    splitByTimeText.Text = "";
                    if (_splitOption[ImgPreList.SelectedIndex].SplitByNumber > 0)
                    {
                        splitByNumText.Text = "" + _splitOption[ImgPreList.SelectedIndex].SplitByNumber;
                    }
                }
                else
                {
                    splitByTimeText.Text = "" + (_splitOption[ImgPreList.SelectedIndex].SplitByTime);
                }

                if (_splitOption[ImgPreList.SelectedIndex].SplitByTime <= 0)
                {
                    splitByTimeText.Text = "";
                }
            }

        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < _items.Count; index++)
            {
                // Options are copied back by index, which works because _splitOption was built in
                // the same order as _items.
                _items[index].SplitByNumber = _splitOption[index].SplitByNumber;
                _items[index].SplitByTime = _splitOption[index].SplitByTime;
            }
            // Only the currently shown item is marked Selected; other items' flags are left
            // unchanged.
            _items[ImgPreList.SelectedIndex].Selected = true;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        //struct object.
        struct SplitOption
        {
            public int SplitByTime;
            public int SplitByNumber;
            public SplitOption(int splitByTime, int splitByNumber)
            {
                SplitByTime = splitByTime;
                SplitByNumber = splitByNumber;
            }
        }


        void SplitForm_Load(object sender, EventArgs e)
        {
            // One thumbnail is added per item, either the stored image file or a video or audio
            // placeholder chosen by the media file name, so thumbnail indexes stay aligned with
            // _items. Setting SelectedIndex raises SelectedChanged, and the last item flagged
            // Selected wins.
            Text = ProjectInfoManger.ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManger.ProjectInfoManager.ReleaseInfo.ProductName;
            int num = _items.Count;
            for (int index = 0; index < num; index++)
            {
                string picture = _items[index].ThumbnailImagePath;
                if (File.Exists(picture))
                {
                    ImgPreList.AddImage(picture);
                }
                else
                {
                    Image image = VideoPlay.IsVideo(_items[index].ItemConfigInfo.MediaItemInfo.FileName) ? PlayListView.ListItemsThumbnailVideo : PlayListView.ListItemsThumbnailAudio;
                    ImgPreList.AddImage(image);
                }
                if (_items[index].Selected)
                {
                    ImgPreList.SelectedIndex = index;
                }
            }

            // With no flagged item the first one is shown, so the boxes and length label always
            // start filled when there are items.
            if (ImgPreList.SelectedIndex == -1 && _items.Count > 0)
                ImgPreList.SelectedIndex = 0;
        }

        List<PlayListItem> _items;
        List<SplitOption> _splitOption;
        long _timeLength;
        /// <summary>
        /// Must be called instead of the base ShowDialog, because it builds _items and
        /// _splitOption, which Load and every handler read. Items that are not visible are skipped
        /// and keep their values.
        /// </summary>
        public DialogResult ShowDialog(List<PlayListItem> items)
        {
            // Closed in the constructor (no skin), the form is already disposed and is not shown.
            if (this.IsDisposed)
            {
                return DialogResult.Cancel;
            }
            _items = new List<PlayListItem>();
            _splitOption = new List<SplitOption>();
            foreach (var item in items)
            {
                if (item.Visible)
                {
                    _items.Add(item);
                    var so = new SplitOption();
                    so.SplitByTime = item.SplitByTime;
                    so.SplitByNumber = item.SplitByNumber;
                    _splitOption.Add(so);
                }
            }
            var res = base.ShowDialog();
            // The thumbnail list is cleared on a new thread and the result is returned without
            // waiting for it.
            new Thread(ImgPreList.Clear).Start();
            return res;
        }
    }
}
