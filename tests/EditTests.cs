/*
 * Drives the running main window through its Edit, Play, Snapshot and Options buttons, then checks
 * what the settings, playlist rows and converted files hold. All tests share one MainWindow
 * fixture through the "main window" collection. The constructor resets that window, so each test
 * starts with an empty playlist and a fresh output folder. Open clicks a main-window button and
 * waits for the dialog it raises. Close clicks a dialog button and waits for the dialog to go
 * away, so no later step runs against a dialog that is still up. Converted output is checked with
 * ffprobe, and its loudness is measured with ffmpeg.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProjectInfoManger;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// Edit with preview, the main window's preview and snapshot and the options,
    /// opened from the main window's buttons.
    /// </summary>
    [Collection("main window")]
    public class EditTests
    {
        /// <summary>
        /// Shared by every test in the collection; its rows and checkboxes carry over from the
        /// previous test until Reset clears them.
        /// </summary>
        private readonly MainWindow _window;
        /// <summary>
        /// The temporary output folder Reset made for this test; converted files are looked up in
        /// it by the source's name.
        /// </summary>
        private readonly string _output;

        public EditTests(MainWindow window)
        {
            _window = window;
            // xUnit builds a new instance for each test, so Reset runs before every Fact: it
            // removes all rows, unchecks merge and apply-all, and points the output path at a new
            // unique folder.
            _output = _window.Reset();
        }

        /// <summary>
        /// Clicks the named image button on the main window, then blocks until a form of type T is
        /// shown and returns that form.
        /// </summary>
        private T Open<T>(string button) where T : Form
        {
            Ui.Click(Ui.Field<XuImageButton>(_window.Form, button));
            return Ui.WaitForm<T>();
        }

        private static void Close(Form form, string button)
        {
            Ui.Click(Ui.Field<XuImageButton>(form, button));
            // Either disposal or hiding counts as closed; IsDisposed is checked first, so Visible
            // is not read on a disposed form.
            Ui.WaitUntil(() => form.IsDisposed || !form.Visible, form.Name + " not closed");
        }

        private static double MeanVolume(string file)
        {
            // volumedetect writes its report to stderr, which Run discards, so the command goes
            // through a shell with 2>&1 to fold the report into stdout.
            string report = Media.Run("/bin/sh", "-c \"ffmpeg -nostdin -i '" + file + "' -vn -af volumedetect -f null - 2>&1\"");
            // Takes the mean_volume figure in dB from the report, parsed with the invariant
            // culture so the decimal point reads the same under any locale.
            return double.Parse(Regex.Match(report, @"mean_volume: (-?[\d.]+) dB").Groups[1].Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void AnEditSavedWithOkIsInTheRowAndTheConvertedFileAndExitDropsEdits()
        {
            PlayListItem row = _window.Add(Media.Clip)[0];

            var edit = Open<AdjustmentForm>("EditBtn");
            // The skin, applied before the window shows, hides this list.
            Assert.False(Ui.On(edit, () => Ui.Field<Control>(edit, "IMG_Glasses").Visible));
            // On the 320x240 clip, setting RightNum to 160 must save a crop of X 0, Y 0, width 160
            // and the full height of 240, as asserted below.
            Ui.On(edit, () => Ui.Field<NumericUpDown>(edit, "RightNum").Value = 160);
            // One clockwise turn is stored as ROTATE_ANGLE_270, per the assertion below.
            Ui.Press(Ui.Field<XuImageButton>(edit, "ClockwiseVideoBtn"));
            Ui.Press(Ui.Field<XuImageButton>(edit, "TabAudioEffectBtn"));
            // Five presses of the volume-down button bring the saved Volume to 0.5, as asserted
            // below.
            for (int i = 0; i < 5; i++)
            {
                Ui.Press(Ui.Field<XuImageButton>(edit, "btn_subVol"));
            }
            Ui.Press(Ui.Field<XuImageButton>(edit, "TabWatermarkBtn"));
            // Picks the text watermark type, so the saved WaterMarkInfo holds WATERMARK_TYPE_TEXT
            // and the typed text.
            Ui.Press(Ui.Field<NewRadioButton>(edit, "rbTextType"));
            Ui.On(edit, () => Ui.Field<TextBox>(edit, "WaterText").Text = "HELLO");
            Close(edit, "OkBtn");

            StructDLL.MediaItem saved = Ui.On(row, () => row.ItemConfigInfo.MediaItemInfo);
            Assert.Equal(new[] { 0, 0, 160, 240 }, new[] { saved.CropX, saved.CropY, saved.CropW, saved.CropH });
            Assert.Equal(StructDLL.RotateAngles.ROTATE_ANGLE_270, saved.RotateAngle);
            Assert.Equal(0.5f, saved.Volume);
            Assert.Equal(StructDLL.Water_Type.WATERMARK_TYPE_TEXT, saved.WaterMarkInfo.watermartType);
            Assert.Equal("HELLO", saved.WaterMarkInfo.waterText);
            Assert.Equal(2, row.ItemConfigInfo.WatermarkSelect);

            // A second edit changes the crop and rotation but leaves by ExitBtn, so the row must
            // still hold the width and angle that OK saved.
            edit = Open<AdjustmentForm>("EditBtn");
            Ui.On(edit, () => Ui.Field<NumericUpDown>(edit, "RightNum").Value = 0);
            Ui.Press(Ui.Field<XuImageButton>(edit, "AntiClockwiseVideoBtn"));
            Close(edit, "ExitBtn");
            StructDLL.MediaItem kept = Ui.On(row, () => row.ItemConfigInfo.MediaItemInfo);
            Assert.Equal(160, kept.CropW);
            Assert.Equal(StructDLL.RotateAngles.ROTATE_ANGLE_270, kept.RotateAngle);

            // The conversion applies the kept settings: 160x240 turned a quarter turn comes out
            // 240 wide and 160 high, which ffprobe prints as width and height on separate lines.
            Assert.Equal(new[] { ConvertStates.SUCCESS }, _window.Convert());
            string file = Path.Combine(_output, "clip.mp4");
            Assert.Equal("240\n160", Media.Probe(file, "stream=width,height", "v:0"));
            // A gain of 0.5 is about 6 dB quieter (20·log10 0.5 ≈ −6.02), so requiring a drop of
            // more than 4.5 dB leaves room for encoding differences.
            Assert.True(MeanVolume(file) < MeanVolume(Media.Clip) - 4.5);
        }

        [Fact]
        public void TheMainPreviewPlaysAndSnapshotWritesTheFrame()
        {
            // a start creates the snapshot folder the settings name; its first picture is 00000
            string shots = ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            // Deleting the folder recursively clears earlier snapshots, so the next snapshot is
            // numbered from zero.
            Directory.Delete(shots, true);
            ProjectInfoManager.SysSetInfo.LoadSysSetInfo();
            // Set after the reload; the snapshot below is looked up with the matching .jpg
            // extension.
            ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.PicFormat = "jpg";
            _window.Add(Media.Clip);
            var progress = Ui.Field<PlayProgressBar>(_window.Form, "PlayProgress");

            Ui.Press(Ui.Field<XuImageButton>(_window.Form, "PlayBtn"));
            // Waits until the player reports playing and the bar is past zero, then until the bar
            // moves again, so the snapshot is taken from a running preview.
            Ui.WaitUntil(() => VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPlaying && progress.Value > 0, "preview not playing");
            long first = progress.Value;
            Ui.WaitUntil(() => progress.Value > first, "preview clock not moving");
            Ui.Press(Ui.Field<XuImageButton>(_window.Form, "SnapshotBtn"));
            // The snapshot keeps the clip's 320x240 size; the Bitmap is disposed so the file is
            // not left open.
            using (var picture = new Bitmap(Path.Combine(shots, "00000.jpg")))
            {
                Assert.Equal(new Size(320, 240), picture.Size);
            }

            // Stops playback so the shared window is not left playing for the next test.
            Ui.Press(Ui.Field<XuImageButton>(_window.Form, "StopPlayBtn"));
        }

        [Fact]
        public void TheOptionsKeepTheSnapshotFolderAndFormatAcrossARestart()
        {
            // OK saves the options and LoadSysSetInfo reads them back, which shows they were
            // stored and not only held on the form.
            var options = Open<OptionForm>("OptionBtn");
            Ui.On(options, () =>
            {
                Ui.Field<TextBox>(options, "PicPathTextBox").Text = _output;
                Ui.Field<ComboBox>(options, "Format_Com").SelectedItem = "bmp";
            });
            Close(options, "OkBtn");
            ProjectInfoManager.SysSetInfo.LoadSysSetInfo();

            var info = ProjectInfoManager.SysSetInfo.SysUserSetInfo;
            // The skin was not touched, so it must still be "default".
            Assert.Equal(new[] { _output, "bmp", "default" }, new[] { info.Options.SnapShotDir, info.Options.PicFormat, info.Options.SkinStr });
            options = Open<OptionForm>("OptionBtn");
            Assert.Equal(_output, Ui.On(options, () => Ui.Field<TextBox>(options, "PicPathTextBox").Text));
            Assert.Equal("bmp", Ui.On(options, () => Ui.Field<ComboBox>(options, "Format_Com").Text));
            // The skin combo's index must match the skin's position in SinkArr.
            Assert.Equal(info.SinkArr.IndexOf("default"), Ui.On(options, () => Ui.Field<ComboBox>(options, "Skin_Com").SelectedIndex));
            Close(options, "CancelBtn");
        }

        [Fact]
        public void TheOptionsShowTheSavedLanguageAndAnotherLanguageReskinsTheMainWindow()
        {
            var info = ProjectInfoManager.SysSetInfo.SysUserSetInfo;
            // Adds fr_fr to the in-memory language lists, so the options combo gets an entry for
            // it.
            info.LangArr.Add("fr_fr");
            info.LangArrCaption.Add("français");
            // A saved language that is not listed leaves the combo empty; OK keeps it.
            info.Options.LangStr = "de_de";
            Close(Open<OptionForm>("OptionBtn"), "OkBtn");
            Assert.Equal("de_de", info.Options.LangStr);
            // With fr_fr listed, reopening the options must select its index in Lang_Com.
            info.Options.LangStr = "fr_fr";
            var add = Ui.Field<XuImageButton>(_window.Form, "AddBtn");
            int left = Ui.On(add, () => add.Left);

            var options = Open<OptionForm>("OptionBtn");
            var languages = Ui.Field<ComboBox>(options, "Lang_Com");
            Assert.Equal(info.LangArr.IndexOf("fr_fr"), Ui.On(options, () => languages.SelectedIndex));
            // AddBtn is moved to 0 as a marker; choosing another language and pressing OK reskins
            // the main window, which must put AddBtn back at its recorded position.
            Ui.On(add, () => add.Left = 0);
            Ui.On(options, () => languages.SelectedIndex = info.LangArr.IndexOf("en_us"));
            Close(options, "OkBtn");

            Assert.Equal(left, Ui.On(add, () => add.Left));
            Assert.Equal("en_us", info.Options.LangStr);
            // Changing the language must leave the skin at "default".
            Assert.Equal("default", info.Options.SkinStr);
        }

        [Fact]
        public void TheEditPreviewStartsAgainAtTheEndAndApplyToAllPutsTheWatermarkOnEveryRow()
        {
            // Two rows of the same 5-second clip; the edit dialog's preview plays it.
            var rows = _window.Add(Media.Clip, Media.Clip);

            var edit = Open<AdjustmentForm>("EditBtn");
            var clock = Ui.Field<PlayProgressBar>(edit, "VideoTrack_TBar");
            // The three waits see the clock near the end, then back near the start, then past the
            // start while playing, which shows the preview loops instead of stopping.
            Ui.WaitUntil(() => clock.Value > 4000000, "edit preview not near its end");
            Ui.WaitUntil(() => clock.Value < 1000000, "edit preview not back at the start");
            Ui.WaitUntil(() => clock.Value > 1000000 && VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPlaying, "edit preview not playing again");

            Ui.Press(Ui.Field<XuImageButton>(edit, "TabWatermarkBtn"));
            Ui.Press(Ui.Field<NewRadioButton>(edit, "rbTextType"));
            Ui.On(edit, () => Ui.Field<TextBox>(edit, "WaterText").Text = "MINE");
            // Apply to all before OK must copy the watermark to every row, and both rows are
            // checked.
            Ui.Press(Ui.Field<XuImageButton>(edit, "ApplytoallBtn"));
            Close(edit, "OkBtn");

            Assert.All(rows, row => Assert.Equal("MINE", Ui.On(row, () => row.ItemConfigInfo.MediaItemInfo.WaterMarkInfo.waterText)));
            Assert.All(rows, row => Assert.Equal(2, row.ItemConfigInfo.WatermarkSelect));
        }
    }
}
