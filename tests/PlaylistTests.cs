/*
 * Exercises the converter's playlist through the shared main window: adding files, the row
 * controls, the profile menu, the settings dialog and the properties dialog. Every read or change
 * of a control runs on that control's UI thread through Ui.On, Press or Click. Calls that open a
 * dialog go through BeginInvoke or Ui.Click so the test thread is free to find the dialog with
 * Ui.WaitForm or Ui.Answer. Private fields and handlers are reached by reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRM.Controls;
using ProFile.Controls;
using ProjectInfoManger;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// xUnit injects the MainWindow shared by the "main window" collection, and runs the tests of
    /// one collection one after another, so they never touch the window at the same time.
    /// </summary>
    [Collection("main window")]
    public class PlaylistTests
    {
        private readonly MainWindow _window;

        /// <summary>
        /// xUnit builds a new instance for each test, so Reset runs before every test on the shared
        /// window.
        /// </summary>
        public PlaylistTests(MainWindow window)
        {
            _window = window;
            _window.Reset();
        }

        /// <summary>
        /// Reads the Text of a private control field on the owner's UI thread. For example,
        /// Text(row, "ViewSizeLab") gives "320*240" for the clip.
        /// </summary>
        private static string Text(Control owner, string field)
        {
            return Ui.On(owner, () => Ui.Field<Control>(owner, field).Text);
        }

        [Fact]
        public void AddedFilesBecomeRowsWithTheirInfoAndAFileTheEngineCannotReadIsRefused()
        {
            var rows = _window.Add(Media.Clip, Media.Tone);

            Assert.Equal(new[] { "clip", "tone" }, rows.Select(r => r.VideoOutName));
            Assert.Equal("00:00:05", Text(rows[0], "FileTimeLab"));
            Assert.Equal("320*240", Text(rows[0], "ViewSizeLab"));
            Assert.NotNull(Ui.On(rows[0], () => Ui.Field<PictureBox>(rows[0], "ThumbnailPic").Image));
            // The clip and the tone get different converter types, and the tone's row is expected
            // to have video disabled.
            Assert.Equal(1, rows[0].ConverterTypeId);
            Assert.Equal(10, rows[1].ConverterTypeId);
            Assert.Equal(1, rows[1].ItemConfigInfo.MediaItemInfo.VideoDisable);

            // BeginInvoke rather than Invoke, because AddFiles shows a message box that blocks the
            // UI call until Ui.Answer clicks it away; the row count staying at 2 shows no row was
            // added.
            _window.Form.BeginInvoke((Action)(() => _window.Form.AddFiles(new[] { Media.Text })));
            Assert.Contains("Failed to read the file", Ui.Answer());
            Assert.Equal(2, Ui.On(_window.Form, () => _window.List.ItemsList.Count));
        }

        [Fact]
        public void RowsMoveDeleteRenameChooseAudioAndStop()
        {
            var rows = _window.Add(Media.Clip, Media.Tone);
            var clip = rows[0];

            // Press waits for the click to be handled, so the order read on the next line already
            // reflects the move.
            Ui.Press(Ui.Field<XuImageButton>(clip, "MoveDownBtn"));
            Assert.Equal(new[] { "tone", "clip" }, Ui.On(_window.Form, () => _window.List.ItemsList.Select(r => r.VideoOutName).ToArray()));
            Ui.Press(Ui.Field<XuImageButton>(clip, "MoveUpBtn"));
            Assert.Same(clip, Ui.On(_window.Form, () => _window.List.ItemsList[0]));

            var name = Ui.Field<TextBox>(clip, "OutNameText");
            // Invokes the private mouse-down handler with a single left click, which the later
            // steps rely on to open the name editor.
            Action editName = () => clip.GetType().GetMethod("OutNameLab_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(clip, new object[] { clip, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Ui.On(clip, editName);
            // Sent without waiting: the ':' makes the row show a message box, and the name is
            // expected to fall back to "clip".
            clip.BeginInvoke((Action)(() => name.Text = "my:clip"));
            Assert.Equal("Illegal filename.", Ui.Answer());
            Assert.Equal("clip", Text(clip, "OutNameText"));
            Ui.On(clip, () =>
            {
                editName();
                // No global mouse hook exists here: the row's own Enter and focus-loss handlers commit the name.
                name.Text = "renamed";
                clip.GetType().GetMethod("OutNameText_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(clip, new object[] { name, new KeyEventArgs(Keys.Enter) });
                clip.GetType().GetMethod("OutNameText_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(clip, new object[] { name, EventArgs.Empty });
            });
            Assert.Equal("renamed", clip.VideoOutName);

            var menu = Ui.Field<ContextMenuStrip>(clip, "cmsAudioStreamSelect");
            // The audio menu items are told apart by their Tag: per the asserts, -1 sets
            // AudioDisable to 1, and 0 sets it back to 0 and unchecks the -1 item.
            var mute = Ui.On(clip, () => menu.Items.Cast<ToolStripMenuItem>().First(i => (int)i.Tag == -1));
            Ui.On(clip, () => mute.PerformClick());
            Assert.Equal(1, clip.ItemConfigInfo.MediaItemInfo.AudioDisable);
            Ui.On(clip, () => menu.Items.Cast<ToolStripMenuItem>().First(i => (int)i.Tag == 0).PerformClick());
            Assert.Equal(0, clip.ItemConfigInfo.MediaItemInfo.AudioDisable);
            Assert.False(mute.Checked);

            // The state is set first because the stop button toggles it: ALLOWCONVERT becomes
            // FORBIDDEN and then ALLOWCONVERT again.
            Ui.On(clip, () => clip.ConvertState = ConvertStates.ALLOWCONVERT);
            Ui.Press(clip.StopBtn);
            Assert.Equal(ConvertStates.FORBIDDEN, clip.ConvertState);
            Ui.Press(clip.StopBtn);
            Assert.Equal(ConvertStates.ALLOWCONVERT, clip.ConvertState);

            Ui.Press(Ui.Field<XuImageButton>(rows[1], "DeleteBtn"));
            Assert.Equal(new[] { clip }, Ui.On(_window.Form, () => _window.List.ItemsList.ToArray()));
        }

        /// <summary>
        /// Shows the shared profile menu for the row's converter type at a fixed point and returns
        /// its first item; the tests treat that item as the video submenu.
        /// </summary>
        private static ToolStripMenuItem PopUpProfiles(PlayListItem row)
        {
            Ui.On(row, () => ConverterManager.ConvertProFile.Show(new Point(100, 100), row.ConverterTypeId));
            var menu = Ui.Field<ContextMenuStrip>(ConverterManager.ConvertProFile, "_menu");
            return Ui.On(row, () => (ToolStripMenuItem)menu.Items[0]);
        }

        [Fact]
        public void APickedProfileRebuildsTheRowsOptionsAndCustomizeHidesProfiles()
        {
            var row = _window.Add(Media.Clip)[0];

            var video = PopUpProfiles(row);
            // Picking MKV is expected to set converter type 4 and rebuild the options to format
            // "matroska" with extension ".mkv".
            Ui.On(row, () => video.DropDownItems.Cast<ToolStripItem>().First(i => i.Text.StartsWith("MKV")).PerformClick());
            Assert.Equal(4, row.ConverterTypeId);
            Assert.Equal("matroska", row.ItemConfigInfo.ConvertOptionInfo.format);
            Assert.Equal(".mkv", row.ItemConfigInfo.ConvertOptionInfo.outfile);

            var menu = Ui.Field<ContextMenuStrip>(ConverterManager.ConvertProFile, "_menu");
            // The menu's last item opens the Customize dialog, so it is clicked without waiting.
            row.BeginInvoke((Action)(() => menu.Items.Cast<ToolStripItem>().Last().PerformClick()));
            var customize = Ui.WaitForm<Customize>();
            Ui.On(customize, () =>
            {
                // Unchecks the AVI node under the first root node and runs CheckNodes on it, as if
                // the user had unchecked it.
                var avi = customize.treeView1.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("AVI"));
                avi.Checked = false;
                customize.CheckNodes(avi);
            });
            Ui.Click(Ui.Field<XuImageButton>(customize, "OkBtn"));
            Ui.WaitUntil(() => customize.IsDisposed || !customize.Visible, "Customize not closed");

            video = PopUpProfiles(row);
            string[] shown = Ui.On(row, () => video.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.DoesNotContain(shown, t => t.StartsWith("AVI"));
            Assert.Contains(shown, t => t.StartsWith("MKV"));
            // Deletes HiddenProfiles.txt from the settings directory, so that file does not stay
            // behind for later tests.
            File.Delete(ProjectInfoManager.SysSetInfo.SysUserSetInfo.SetInfoFileDir + "HiddenProfiles.txt");
        }

        [Fact]
        public void SettingsWriteTheChosenOptionsToTheRowAndRefuseACustomSizeOutsideTheProfile()
        {
            var row = _window.Add(Media.Clip)[0];
            Ui.Click(Ui.Field<XuImageButton>(_window.Form, "SettingBtn"));
            var settings = Ui.WaitForm<SettingForm>();
            Ui.On(settings, () =>
            {
                // The combo boxes are set by SelectedValue, so the strings must match their value
                // members.
                Ui.Field<ComboBox>(settings, "Resolution_SuiCom").SelectedValue = "Custom";
                Ui.Field<TextBox>(settings, "txt_Resolution_x").Text = "640";
                Ui.Field<TextBox>(settings, "txt_Resolution_y").Text = "360";
                Ui.Field<ComboBox>(settings, "FrameRate_SuiCom").SelectedValue = "25";
                Ui.Field<ComboBox>(settings, "AudioBitrate_SuiCom").SelectedValue = "192000";
                Ui.Field<ComboBox>(settings, "AudioChannel_SuiCom").SelectedValue = "1";
            });
            Ui.Click(Ui.Field<XuImageButton>(settings, "SetOk_Btn"));
            Ui.WaitUntil(() => settings.IsDisposed || !settings.Visible, "settings not closed");

            var option = row.ItemConfigInfo.ConvertOptionInfo;
            // 25 fps is stored as the fraction frame_den 25 over frame_num 1; the expected order
            // is width 640, height 360, 25, 1, audio bitrate 192000 and 1 channel.
            Assert.Equal(new[] { 640, 360, 25, 1, 192000, 1 }, new[] { option.Width, option.Height, option.frame_den, option.frame_num, option.audio_bitrate, option.audio_channels });
            Assert.Equal("640*360", Text(row, "ViewSizeLab"));

            Ui.Click(Ui.Field<XuImageButton>(_window.Form, "SettingBtn"));
            settings = Ui.WaitForm<SettingForm>();
            // A width of 4000 is expected to fall outside the profile; the message box is
            // answered, the dialog is closed by hand, and the row keeps width 640.
            Ui.On(settings, () => Ui.Field<TextBox>(settings, "txt_Resolution_x").Text = "4000");
            Ui.Click(Ui.Field<XuImageButton>(settings, "SetOk_Btn"));
            Assert.Contains("appropriate resolution", Ui.Answer());
            Ui.Close(settings);
            Assert.Equal(640, row.ItemConfigInfo.ConvertOptionInfo.Width);
        }

        [Fact]
        public void PropertiesShowTheSelectedRow()
        {
            _window.Add(Media.Clip);
            // Only one row exists, and the dialog is expected to describe it.
            Ui.Click(Ui.Field<XuImageButton>(_window.Form, "PropertyBtn"));
            var properties = Ui.WaitForm<PropertForm>();
            Assert.Equal("clip", Text(properties, "NameVal_Lab"));
            Assert.Equal("00:00:05", Text(properties, "LengthVal_Lab"));
            Assert.Equal("320*240", Text(properties, "Resolution_Edt"));
            Assert.Equal("25.00 fps", Text(properties, "Frame_Edt"));
            Assert.Equal("libx264", Text(properties, "VideoEncoderText"));
            Assert.Equal("aac", Text(properties, "AudioEncoderText"));
            Ui.Close(properties);
        }

        /// <summary>Moves the pointer (xdotool, as the user's mouse) to the middle of a control, and clicks there if asked.</summary>
        private static void Pointer(Control control, bool click = false)
        {
            // xdotool takes screen coordinates, so the middle point is converted on the UI thread;
            // the half-second sleep gives the row time to handle the pointer events.
            Point middle = Ui.On(control, () => control.PointToScreen(new Point(control.Width / 2, control.Height / 2)));
            Media.Run("xdotool", "mousemove " + middle.X + " " + middle.Y + (click ? " click 1" : ""));
            Thread.Sleep(500);
        }

        [Fact]
        public void AfterUpEveryRowShowsItsButtonsWhileThePointerRestsOnIt()
        {
            // The clip appears twice so that the third row shares the first one's name. Hovering
            // the row before clicking its up button follows the user's path, since the row's
            // buttons are shown while the pointer rests on it.
            var rows = _window.Add(Media.Clip, Media.Tone, Media.Clip);
            Pointer(rows[1]);
            Pointer(Ui.Field<XuImageButton>(rows[1], "MoveUpBtn"), true);
            Assert.Same(rows[1], Ui.On(_window.Form, () => _window.List.ItemsList[0]));
            // rows[0] is visited again at the end, after the pointer has left it, to check that
            // its buttons come back; in each step only the hovered row may show its delete button.
            foreach (var row in new[] { rows[0], rows[1], rows[2], rows[0] })
            {
                Pointer(row);
                Assert.True(Ui.On(row, () => Ui.Field<XuImageButton>(row, "DeleteBtn").Visible), row.VideoOutName + "'s buttons not shown");
                Assert.Equal(new[] { row }, Ui.On(_window.Form, () => _window.List.ItemsList.Where(r => Ui.Field<XuImageButton>(r, "DeleteBtn").Visible).ToArray()));
            }
            // Parks the pointer in the corner so it rests on no row for the tests that follow.
            Media.Run("xdotool", "mousemove 0 0");
        }
    }
}
