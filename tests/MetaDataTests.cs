/*
 * Drives the tag editor of each playlist row and checks, with ffprobe, what the converted MP4
 * carries. Each test builds its own source clip with ffmpeg in the folder Reset made and adds it
 * as a row. It then opens MediaDataSet from the row's button and closes the editor with OK or
 * Cancel. OK followed by Convert puts the edited or reset tags and cover into the output. Cancel
 * leaves the row's MetaDatInfo as it was, and invalid track or disc numbers are not stored.
 * Drag-and-drop and mouse presses are raised by calling Control's protected handlers through
 * reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The tag editor: a row's metadata button opens MediaDataSet on the playlist's rows, OK
    /// keeps the edits on the rows, and after a row's conversion they are written into the output.
    /// </summary>
    [Collection("main window")]
    public class MetaDataTests
    {
        /// <summary>
        /// The shared fixture; Reset in the constructor gives each test an empty playlist.
        /// </summary>
        private readonly MainWindow window;
        /// <summary>
        /// The per-test folder from Reset, used as the output path and for the generated sources
        /// and pictures.
        /// </summary>
        private readonly string dir;

        public MetaDataTests(MainWindow window)
        {
            this.window = window;
            dir = window.Reset();
        }

        [Fact]
        public void TagsAndCoverSetInTheEditorAreInTheConvertedMp4()
        {
            // Source tags go straight onto the ffmpeg command line, so the editor opens showing
            // the source title.
            var row = AddClip("tagged", "-metadata title=\"Clip title\" -metadata track=7");
            string cover = Picture("cover", "red");

            var editor = OpenEditor(row);
            Assert.Equal("Clip title", Ui.On(editor, () => Box(editor, "Audio_Title_TextBox").Text));
            Ui.On(editor, () =>
            {
                Box(editor, "Audio_Title_TextBox").Text = "New title";
                Box(editor, "Audio_Artist_TextBox").Text = "An artist";
                Box(editor, "Audio_Album_TextBox").Text = "An album";
                Ui.Field<ComboBox>(editor, "Audio_Gener_ComBox").Text = "Jazz";
                Box(editor, "Audio_Year_TextBox").Text = "2024";
                // Truck1 3 and Truck2 12 must come out as the single tag track=3/12.
                Box(editor, "Audio_Truck1_TextBox").Text = "3";
                Box(editor, "Audio_Truck2_TextBox").Text = "12";
                // The user drops the picture on the cover box.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { cover }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
                // OnDragDrop is protected, so it is invoked through reflection on the cover
                // PictureBox to run the same handler a real drop would.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Field<PictureBox>(editor, "Audio_PicBox"), new object[] { drop });
            });
            Close(editor, "OKBtn");
            Assert.Equal(new[] { ConvertStates.SUCCESS }, window.Convert());

            // Tags returns every format tag as a key=value line; each expected pair must match one
            // of those lines exactly.
            var tags = Tags(Output(row));
            foreach (string tag in new[] { "title=New title", "artist=An artist", "album=An album", "genre=Jazz", "date=2024", "track=3/12" })
            {
                Assert.Contains(tag, tags);
            }
            // A cover counts only as an attached-picture stream encoded as MJPEG.
            Assert.True(HasCover(Output(row)));
        }

        [Fact]
        public void ResetBringsBackTheSourceTagsAndCoverForTheOutput()
        {
            // This source carries a blue cover as well as tags, so Reset has a picture to restore.
            var row = AddClip("reset", "-metadata title=\"Source title\" -metadata artist=\"Source artist\" -metadata track=7", Picture("source-cover", "blue"));
            var editor = OpenEditor(row);
            Ui.On(editor, () =>
            {
                Box(editor, "Audio_Title_TextBox").Text = "Changed";
                Box(editor, "Audio_Artist_TextBox").Text = "Changed";
                Box(editor, "Audio_Truck1_TextBox").Text = "1";
                Box(editor, "Audio_Truck2_TextBox").Text = "2";
            });
            // Reset_Button brings back the source values; Truck2 comes back empty because the
            // source only had track=7.
            Ui.Click(Ui.Field<XuImageButton>(editor, "Reset_Button"));
            Assert.Equal(new[] { "Source title", "Source artist", "7", "" }, Ui.On(editor, () => new[] { "Audio_Title_TextBox", "Audio_Artist_TextBox",
                "Audio_Truck1_TextBox", "Audio_Truck2_TextBox" }.Select(name => Box(editor, name).Text).ToArray()));
            // The last test treats Audio_PicBox sharing TempPicBox's image as no cover shown; here
            // the two must differ, so a cover is displayed.
            Assert.NotSame(Ui.Field<PictureBox>(editor, "TempPicBox").Image, Ui.Field<PictureBox>(editor, "Audio_PicBox").Image);
            Close(editor, "OKBtn");
            Assert.Equal(new[] { ConvertStates.SUCCESS }, window.Convert());

            var tags = Tags(Output(row));
            foreach (string tag in new[] { "title=Source title", "artist=Source artist", "track=7" })
            {
                Assert.Contains(tag, tags);
            }
            // The source's cover comes back as a picture that is not a jpg, which the tag writing converts.
            Assert.True(HasCover(Output(row)));
        }

        [Fact]
        public void CancelDropsTheEdits()
        {
            var row = AddClip("cancel", "-metadata title=\"Kept title\"");
            Edit(row, "CancelBtn", ("Audio_Title_TextBox", "Dropped"), ("Audio_Album_TextBox", "Dropped"));

            // Cancel must leave the row's metadata as loaded: the source title, and a null Album
            // because the source had none.
            Assert.Equal("Kept title", row.ItemConfigInfo.MetaDatInfo.Title);
            Assert.Null(row.ItemConfigInfo.MetaDatInfo.Album);
            var editor = OpenEditor(row);
            // Reopening must show the same values, with the null album as an empty box.
            Assert.Equal(new[] { "Kept title", "" }, Ui.On(editor, () => new[] { Box(editor, "Audio_Title_TextBox").Text, Box(editor, "Audio_Album_TextBox").Text }));
            Close(editor, "CancelBtn");
        }

        [Fact]
        public void NumbersTooLongOrNotNumbersInTheTrackAndDiscBoxesAreNotKept()
        {
            var row = AddClip("numbers", "");
            // The 11-digit track number is too long and "1st" is not a number, so neither pair is
            // stored, even though the totals 12 and 2 are valid.
            Edit(row, "OKBtn", ("Audio_Truck2_TextBox", "12"), ("Audio_Truck1_TextBox", "12345678901"), ("Audio_Disk2_TextBox", "2"), ("Audio_Disk1_TextBox", "1st"));
            Assert.Null(row.ItemConfigInfo.MetaDatInfo.TruckNumber);
            Assert.Null(row.ItemConfigInfo.MetaDatInfo.DiskNumber);
        }

        [Fact]
        public void ACoverRemovedFromOneFileIsNotShownAgainAfterAnotherFileWithACover()
        {
            var row = AddClip("covered", "", Picture("covered", "green"));
            // Adding the same file again gives the editor a second entry that also has a cover.
            window.Add(row.ItemConfigInfo.MediaItemInfo.FileName);
            var editor = OpenEditor(row);
            var list = Ui.Field<ImagePreviewList>(editor, "ImgPreList");
            Ui.On(editor, () =>
            {
                // OnMouseDown is protected, so reflection presses Delete_Btn, which removes the
                // cover of the selected entry.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Field<XuImageButton>(editor, "Delete_Btn"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                int removed = list.SelectedIndex;
                // With two entries, 1 - removed is the other index; switching away and back must
                // not bring the deleted cover back.
                list.SelectedIndex = 1 - removed;
                list.SelectedIndex = removed;
            });
            Assert.Same(Ui.Field<PictureBox>(editor, "TempPicBox").Image, Ui.Field<PictureBox>(editor, "Audio_PicBox").Image);
            Close(editor, "CancelBtn");
        }

        /// <summary>Makes a short clip with ffmpeg (tags as ffmpeg options, and a cover picture if given) and adds it as the only row.</summary>
        private PlayListItem AddClip(string name, string tags, string cover = null)
        {
            // With a cover, the plain clip is written first under a second name and then muxed
            // with the picture into the final name.
            string file = Path.Combine(dir, "src-" + name + ".mp4"), clip = cover == null ? file : file + ".plain.mp4";
            Media.Run("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=2:size=160x120:rate=25 -f lavfi -i sine=duration=2 -shortest -c:v libx264 -c:a aac " + tags + " \"" + clip + "\"");
            if (cover != null)
            {
                // -c copy keeps both streams as encoded, and -disposition marks the picture stream
                // as attached_pic; the tags are given again for the final file.
                Media.Run("ffmpeg", "-v error -y -i \"" + clip + "\" -i \"" + cover + "\" -map 0 -map 1 -c copy -disposition:v:1 attached_pic " + tags + " \"" + file + "\"");
            }
            // Single throws unless the playlist holds exactly one row, which Reset's empty
            // playlist ensures for the first clip.
            return window.Add(file).Single();
        }

        /// <summary>Clicks the row's metadata button (shown where MP4 can be tagged) and waits for the editor.</summary>
        private static MediaDataSet OpenEditor(PlayListItem row)
        {
            var button = Ui.Field<XuImageButton>(row, "SetMediaDataBtn");
            // The row's metadata button must be visible before it is clicked, or the test fails
            // here.
            Assert.True(Ui.On(row, () => button.Visible));
            Ui.Click(button);
            return Ui.WaitForm<MediaDataSet>();
        }

        /// <summary>Opens the row's editor, types into its boxes and closes it with the button.</summary>
        private static void Edit(PlayListItem row, string button, params (string box, string text)[] edits)
        {
            var editor = OpenEditor(row);
            Ui.On(editor, () =>
            {
                foreach (var edit in edits)
                {
                    Box(editor, edit.box).Text = edit.text;
                }
            });
            Close(editor, button);
        }

        private static void Close(MediaDataSet editor, string button)
        {
            Ui.Click(Ui.Field<XuImageButton>(editor, button));
            // Only hiding is awaited here, unlike the Close in EditTests, which also accepts
            // disposal.
            Ui.WaitUntil(() => !editor.Visible, "editor not closed");
        }

        private static TextBox Box(MediaDataSet editor, string name)
        {
            return Ui.Field<TextBox>(editor, name);
        }

        /// <summary>The row's output file; the program names it with Windows separators, which the stand-ins map.</summary>
        private static string Output(PlayListItem row)
        {
            // VideoOutFileNameEX uses backslashes; they are turned into the platform separator so
            // ffprobe can open the file.
            return row.VideoOutFileNameEX.Replace('\\', Path.DirectorySeparatorChar);
        }

        private string Picture(string name, string color)
        {
            string file = Path.Combine(dir, "src-" + name + ".jpg");
            // Writes a single 64x64 frame of one colour as a jpg.
            Media.Run("ffmpeg", "-v error -y -f lavfi -i color=c=" + color + ":s=64x64 -frames:v 1 \"" + file + "\"");
            return file;
        }

        private static bool HasCover(string file)
        {
            // csv=p=0 prints codec_name,attached_pic for each video stream, so a cover shows up as
            // the exact line mjpeg,1.
            return Media.Run("ffprobe", "-v error -select_streams v -show_entries stream=codec_name:stream_disposition=attached_pic -of csv=p=0 \"" + file + "\"").Split('\n').Contains("mjpeg,1");
        }

        private static string[] Tags(string file)
        {
            // default=nw=1 prints lines such as TAG:title=…; dropping the prefix leaves key=value
            // lines for Contains to match.
            return Media.Run("ffprobe", "-v error -show_entries format_tags -of default=nw=1 \"" + file + "\"").Split('\n').Select(line => line.Replace("TAG:", "")).ToArray();
        }
    }
}
