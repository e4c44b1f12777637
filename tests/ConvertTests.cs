using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ProjectInfoManger;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The xUnit collection shares one MainWindow fixture among its test classes and runs their
    /// tests one at a time, so no two tests touch the window together.
    /// </summary>
    [Collection("main window")]
    public class ConvertTests
    {
        private readonly MainWindow _window;
        private readonly string _output;

        public ConvertTests(MainWindow window)
        {
            _window = window;
            // Every test starts from a reset window; the folder returned is where this test's
            // files are looked for.
            _output = _window.Reset();
        }

        private string Output(string name)
        {
            return Path.Combine(_output, name);
        }

        [Fact]
        public void ConvertWritesEachRowWithItsProfileMarksItDoneAndHandsTheRowsBack()
        {
            var rows = _window.Add(Media.Clip, Media.Tone);
            Assert.Equal(new[] { ConvertStates.SUCCESS, ConvertStates.SUCCESS }, _window.Convert());

            // Integer percent: a bar at 99.5% reads 99, so only a full bar passes. It is read on
            // the row's own thread.
            Assert.Equal(100, Ui.On(rows[0], () => Ui.Field<PlayProgressBar>(rows[0], "ConvertProgressBar").Value * 100 / Ui.Field<PlayProgressBar>(rows[0], "ConvertProgressBar").MaxValue));
            // Probe prints one value per line, so this checks both the stream order (video first)
            // and the codecs.
            Assert.Equal("h264\naac", Media.Probe(Output("clip.mp4"), "stream=codec_name"));
            Assert.Equal("320\n240", Media.Probe(Output("clip.mp4"), "stream=width,height", "v:0"));
            // About 5 s for the clip and 4 s for the tone below, with room for container rounding.
            Assert.InRange(Media.Duration(Output("clip.mp4")), 4.8, 5.3);
            Assert.Equal("mp3", Media.Probe(Output("tone.mp3"), "stream=codec_name"));
            Assert.InRange(Media.Duration(Output("tone.mp3")), 3.8, 4.3);
            Assert.True(Ui.On(_window.Form, () => Ui.Field<XuImageButton>(_window.Form, "ConvertBtn").Enabled));
            // The rows can be worked on again: the profile button is back and the marks are gone.
            Assert.All(rows, r => Assert.True(Ui.On(r, () => Ui.Field<XuImageButton>(r, "ConvertTypeBtn").Visible && !Ui.Field<PictureBox>(r, "ConvertStatePic").Visible)));
        }

        [Fact]
        public void ATypedOutputFolderThatDoesNotExistYetReceivesTheFiles()
        {
            string folder = Path.Combine(_output, "new", "folder");
            _window.Add(Media.Tone);
            Ui.On(_window.Form, () => Ui.Field<TextBox>(_window.Form, "OutputPathText").Text = folder);
            Assert.Equal(new[] { ConvertStates.SUCCESS }, _window.Convert());
            Assert.True(File.Exists(Path.Combine(folder, "tone.mp3")));
        }

        [Fact]
        public void AnEmptyOutputFolderFailsTheRunWithAMessageAndLoadsAgainAfterASave()
        {
            _window.Add(Media.Tone);
            Ui.On(_window.Form, () => Ui.Field<TextBox>(_window.Form, "OutputPathText").Text = "");
            Ui.Press(Ui.Field<XuImageButton>(_window.Form, "ConvertBtn"));
            var box = Ui.WaitForm<Form>(f => f.GetType().Name == "MessageBoxForm");
            Assert.StartsWith("Failed to convert.", Ui.Field<string>(box, "msgbox_text"));
            Ui.Close(box);
            // The failed start ends the run by itself, with no Stop.
            Ui.WaitUntil(() => Ui.On(_window.Form, () => Ui.Field<XuImageButton>(_window.Form, "ConvertBtn").Enabled), "run not ended after the failed start");
            // The engine flag is cleared as well, not only the button.
            Assert.False(ConverterManager.IsConverting);

            // Saving and loading again shows that an empty path is stored as empty and not
            // replaced by some other folder.
            ProjectInfoManager.SysSetInfo.SaveSteup();
            ProjectInfoManager.SysSetInfo.LoadSysSetInfo();
            Assert.Equal("", ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.OutPutPath);
        }

        [Fact]
        public void ARowsStopSkipsItAndTheMainStopMarksTheConvertingRowFailedAndEndsTheRun()
        {
            var rows = _window.Add(Media.Long, Media.Clip);
            var convert = Ui.Field<XuImageButton>(_window.Form, "ConvertBtn");
            Ui.Press(convert);
            // The stop must hit a row that is already converting; pressed earlier, it would find
            // no running job.
            Ui.WaitUntil(() => rows[0].ConvertState == ConvertStates.CONVERTING, "first row not converting");
            Ui.Press(rows[0].StopBtn);
            Assert.Equal(new[] { ConvertStates.FORBIDDEN, ConvertStates.SUCCESS }, _window.Done());
            Assert.True(File.Exists(Output("clip.mp4")));

            var states = new List<ConvertStates>();
            // The handler is subscribed on the row's thread and records the state after each
            // change, not the old one.
            Ui.On(rows[0], () => rows[0].ConvertStateChanged += (s, old) => states.Add(rows[0].ConvertState));
            Ui.Press(convert);
            Ui.WaitUntil(() => rows[0].ConvertState == ConvertStates.CONVERTING, "first row not converting again");
            Ui.Press(Ui.Field<XuImageButton>(_window.Form, "StopBtn"));
            // No done message: the rows come back at once, and the stopped row was never taken for converted.
            Ui.WaitUntil(() => Ui.On(_window.Form, () => rows.All(r => r.ConvertState == ConvertStates.DEFAULT)), "rows not back after the stop");
            // The engine's end message for the aborted row may come after that: a second for it.
            Thread.Sleep(1000);
            // The list begins with ALLOWCONVERT because the handler was added after the first run
            // had already reset the row.
            Assert.Equal(new[] { ConvertStates.ALLOWCONVERT, ConvertStates.CONVERTING, ConvertStates.FAILED, ConvertStates.DEFAULT }, states.ToArray());
            // The second run never reached the clip row, so the clip still has exactly one file.
            Assert.Equal(new[] { "clip.mp4" }, Directory.GetFiles(_output, "clip*").Select(Path.GetFileName));
            Assert.True(Ui.On(_window.Form, () => Ui.Field<XuImageButton>(_window.Form, "ConvertBtn").Enabled));
        }

        [Fact]
        public void ARowThatFailsKeepsItsBarWhileTheNextRowConverts()
        {
            // A unique copy is added and then deleted, so the first row points at a file that no
            // longer exists and must fail.
            string gone = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mp4");
            File.Copy(Media.Clip, gone);
            var rows = _window.Add(gone, Media.Long);
            File.Delete(gone);
            var bars = rows.Select(r => Ui.Field<PlayProgressBar>(r, "ConvertProgressBar")).ToArray();
            Ui.Press(Ui.Field<XuImageButton>(_window.Form, "ConvertBtn"));
            // Both conditions together guarantee the failed row's bar is checked only after the
            // next row has started.
            Ui.WaitUntil(() => rows[0].ConvertState == ConvertStates.FAILED && bars[1].Value > 0, "next row not converting after the failed one");
            // A tick of the progress timer the failed row had.
            Thread.Sleep(1500);
            Assert.Equal(0, Ui.On(rows[0], () => bars[0].Value));
            Assert.Equal(new[] { ConvertStates.FAILED, ConvertStates.SUCCESS }, _window.Done());
        }

        [Fact]
        public void MergeWritesOneFileAsLongAsAllRows()
        {
            var rows = _window.Add(Media.Clip, Media.Tone);
            Ui.On(_window.Form, () =>
            {
                // Merge takes the selected row's profile and names the single output after the
                // first row.
                _window.List.SelectedItem = rows[0];
                Ui.Field<CheckBox>(_window.Form, "MergeCheck").Checked = true;
            });
            _window.Convert();

            Assert.Equal(new[] { "clip.mp4" }, Directory.GetFiles(_output).Select(Path.GetFileName));
            // 5 s + 4 s = 9 s, with the same margins as the single files.
            Assert.InRange(Media.Duration(Output("clip.mp4")), 8.7, 9.4);
            Assert.Equal("h264", Media.Probe(Output("clip.mp4"), "stream=codec_name", "v:0"));
        }

        [Fact]
        public void ApplyToAllGivesEveryRowTheSelectedRowsProfile()
        {
            var rows = _window.Add(Media.Clip, Media.Tone);
            Ui.On(_window.Form, () =>
            {
                _window.List.SelectedItem = rows[0];
                Ui.Field<CheckBox>(_window.Form, "ApplyAllCheck").Checked = true;
            });
            _window.Convert();

            // Both rows get the clip's mp4 profile, so the tone comes out as tone.mp4 with an aac
            // track.
            Assert.Equal(new[] { "clip.mp4", "tone.mp4" }, Directory.GetFiles(_output).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Contains("mp4", Media.Probe(Output("tone.mp4"), "format=format_name"));
            Assert.Equal("aac", Media.Probe(Output("tone.mp4"), "stream=codec_name", "a:0"));
        }

        [Fact]
        public void SplitByTimeWritesPartsOfThatLength()
        {
            var row = _window.Add(Media.Long)[0];
            Ui.Click(Ui.Field<XuImageButton>(_window.Form, "SplitBtn"));
            var split = Ui.WaitForm<SplitForm>();
            Ui.On(split, () =>
            {
                Ui.Field<RadioButton>(split, "splitByTimeRadio").Checked = true;
                // Parts of 58–62 s show the value is in minutes; three such parts mean the long
                // file runs about 3 minutes.
                Ui.Field<TextBox>(split, "splitByTimeText").Text = "1";
            });
            Ui.Click(Ui.Field<XuImageButton>(split, "OkBtn"));
            Ui.WaitUntil(() => split.IsDisposed || !split.Visible, "split window not closed");
            Assert.Equal(1, row.SplitByTime);
            _window.Convert();

            string[] parts = Directory.GetFiles(_output).OrderBy(f => f).ToArray();
            // The first part keeps the plain name; later parts take _2, _3.
            Assert.Equal(new[] { "long.mp4", "long_2.mp4", "long_3.mp4" }, parts.Select(Path.GetFileName));
            Assert.All(parts, p => Assert.InRange(Media.Duration(p), 58, 62));
        }
    }
}
