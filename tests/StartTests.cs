using System;
using System.Drawing;
using System.IO;
using System.Reflection;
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
            File.WriteAllText(Path.Combine(logDir, "VideoConverter_UI.log"), "line of an earlier run");
            var main = typeof(MainForm).Assembly.GetType("VideoConVerterApp.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

            var thread = Ui.StartSta(() => main.Invoke(null, new object[] { new[] { "debug" } }));
            var form = Ui.WaitForm<MainForm>();

            var info = ProjectInfoManager.SysSetInfo.SysUserSetInfo;
            Assert.True(LogManager.IsDebug);
            Assert.DoesNotContain("earlier run", File.ReadAllText(Path.Combine(logDir, "VideoConverter_UI.log")));
            Assert.Equal(1, info.IsRegist);
            Assert.Contains("default", info.SinkArr);
            Assert.Contains("en_us", info.LangArr);
            Assert.Equal(new Size(960, 640), Ui.On(form, () => form.Size));
            Assert.NotNull(Ui.On(form, () => form.Icon));
            Assert.True(Directory.Exists(info.TempFileDir));

            info.Options.PicFormat = "png";
            Ui.Close(form);
            Assert.True(thread.Join(Ui.Timeout));
            Assert.False(Directory.Exists(info.TempFileDir));
            Assert.Contains("<PicFormat>png</PicFormat>", File.ReadAllText(info.SetInfoFileDir + "Setting.xml"));
        }
    }
}
