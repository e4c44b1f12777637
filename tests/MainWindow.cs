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
                {
                    List.DeleteItem(item);
                }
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

        /// <summary>
        /// Clicks Convert, waits for the message that ends a run and answers it; returns the rows'
        /// states while it was shown (after it the rows are back to DEFAULT).
        /// </summary>
        public ConvertStates[] Convert()
        {
            Ui.Press(Ui.Field<XuImageButton>(Form, "ConvertBtn"));
            return Done();
        }

        public ConvertStates[] Done()
        {
            Ui.WaitForm<ShowMessage>();
            ConvertStates[] states = Ui.On(Form, () => List.ItemsList.Select(r => r.ConvertState).ToArray());
            Assert.Equal("Conversion completed.", Ui.Answer());
            Assert.False(ConverterManager.IsConverting);
            Ui.WaitUntil(() => Ui.On(Form, () => List.ItemsList.All(r => r.ConvertState == ConvertStates.DEFAULT)), "rows not back to DEFAULT");
            return states;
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
