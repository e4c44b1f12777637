/*
 * Starts the program through its non-public Main with the "debug" argument on its own STA thread,
 * waits for the main form and checks the start-up state: debug logging, a fresh log, settings
 * lists, the skin and the icon, and the temp folder. It then changes an option, closes the form
 * and, once Main's thread ends, checks that the temp folder is gone and Setting.xml holds the
 * option.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRM.MessagePro;
using ProjectInfoManger;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSkinnedMainWindowInTrialAndExitSavesSettingsAndDeletesTheTempFolder()
        {
            string logDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Log Files");
            Directory.CreateDirectory(logDir);
            // The log starts with a marker line, so the later assert can show the start replaced
            // the old contents.
            File.WriteAllText(Path.Combine(logDir, "VideoConverter_UI.log"), "line of an earlier run");
            var main = typeof(MainForm).Assembly.GetType("VideoConVerterApp.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

            // Main does not return until its form closes, so it runs on a thread of its own that
            // is joined after Close.
            var thread = Ui.StartSta(() => main.Invoke(null, new object[] { new[] { "debug" } }));
            var form = Ui.WaitForm<MainForm>();

            var info = ProjectInfoManager.SysSetInfo.SysUserSetInfo;
            Assert.True(LogManager.IsDebug);
            Assert.DoesNotContain("earlier run", File.ReadAllText(Path.Combine(logDir, "VideoConverter_UI.log")));
            Assert.Equal(1, info.IsRegist);
            Assert.Contains("default", info.SinkArr);
            Assert.Contains("en_us", info.LangArr);
            // The skin's layout and picture, and the program's own icon.
            Assert.Equal(500, Ui.On(form, () => Ui.Field<Control>(form, "TitleLab").Width));
            Assert.NotNull(Ui.On(form, () => Ui.Field<PictureBox>(form, "MainImage").Image));
            Assert.NotNull(FormStyleFunc.Icon);
            Assert.Same(FormStyleFunc.Icon, Ui.On(form, () => form.Icon));
            Assert.True(Directory.Exists(info.TempFileDir));

            // Set just before closing, so the saved Setting.xml can only hold "png" if exit writes
            // the settings.
            info.Options.PicFormat = "png";
            Ui.Close(form);
            Assert.True(thread.Join(Ui.Timeout));
            Assert.False(Directory.Exists(info.TempFileDir));
            Assert.Contains("<PicFormat>png</PicFormat>", File.ReadAllText(info.SetInfoFileDir + "Setting.xml"));
        }
    }
}
