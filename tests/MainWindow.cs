using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProjectInfoManger;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// One main window for the tests of the playlist and conversion jobs, as the program has one;
    /// each test starts with an empty playlist and an output folder of its own.
    /// </summary>
    public class MainWindow : IDisposable
    {
        public readonly MainForm Form;

        public MainWindow()
        {
            ProjectInfoManager.SysSetInfo.LoadSysSetInfo();
            ProjectInfoManager.SysSetInfo.LoadSucess = true;
            Form = Ui.Show(() => new MainForm());
        }

        public PlayListView List { get { return Form.playListView; } }

        public string Reset()
        {
            Ui.On(Form, () =>
            {
                foreach (PlayListItem item in List.ItemsList.ToArray())
                    List.DeleteItem(item);
                Ui.Field<CheckBox>(Form, "MergeCheck").Checked = false;
                Ui.Field<CheckBox>(Form, "ApplyAllCheck").Checked = false;
            });
            string output = Path.Combine(Path.GetTempPath(), "videoconverter-test-out-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(output);
            Ui.On(Form, () => Ui.Field<TextBox>(Form, "OutputPathText").Text = output);
            return output;
        }

        public PlayListItem[] Add(params string[] files)
        {
            Ui.On(Form, () => Form.AddFiles(files));
            return Ui.On(Form, () => List.ItemsList.ToArray());
        }

        /// <summary>Clicks Convert and waits until the run has ended.</summary>
        public void Convert()
        {
            Ui.Press(Ui.Field<XuImageButton>(Form, "ConvertBtn"));
            Ui.WaitUntil(() => !ConverterManager.IsConverting, "conversion not ended");
        }

        public void Dispose()
        {
            Ui.Close(Form);
        }
    }

    [CollectionDefinition("main window")]
    public class MainWindowCollection : ICollectionFixture<MainWindow>
    {
    }
}
