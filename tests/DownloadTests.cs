using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Downloader.DataStruct;
using DRM.FaceManager;
using ProjectInfoManger;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The download window opened from the main window, fed URLs of a local HTTP server that
    /// serves a generated clip, a page holding it, a page with no video, a text file and an
    /// empty file.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, server and
        /// port.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        private readonly List<string> _ranges = new List<string>();
        private readonly HttpListener _server = new HttpListener();
        private readonly string _url;
        private readonly byte[] _clip;
        /// <summary>
        /// The test thread writes this and the server thread reads it.
        /// </summary>
        private volatile bool _slow;
        private MainForm _main;
        private FrmVideoDownload _window;

        public DownloadTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "Download"));
            string clip = Path.Combine(_dir, "clip.mp4");
            // A 2 s clip with video and audio. WaitForExit makes sure the file is complete before
            // its bytes are read.
            Process.Start("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=2 -f lavfi -i sine=duration=2 -shortest \"" + clip + "\"").WaitForExit();
            _clip = File.ReadAllBytes(clip);
            _files["/clip.mp4"] = _clip;
            // The relative source resolves against the page's URL, so the page's video is the same
            // bytes; the title gives the file name "Test page.mp4".
            _files["/page.html"] = Encoding.UTF8.GetBytes("<html><head><title>Test page</title></head><body><video controls><source src=\"clip.mp4\" type=\"video/mp4\"></video></body></html>");
            _files["/empty.html"] = Encoding.UTF8.GetBytes("<html><head><title>No video</title></head><body>text</body></html>");
            _files["/text.txt"] = Encoding.UTF8.GetBytes("no video here");
            _files["/empty.mp4"] = new byte[0];
            // Port 0 makes the OS pick a free port. It is released right away so HttpListener can
            // bind to it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            _url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            _server.Prefixes.Add(_url);
            _server.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            ProjectInfoManager.SysSetInfo.LoadSysSetInfo();
            ProjectInfoManager.SysSetInfo.SysUserSetInfo.VideoDownloadPath = Path.Combine(_dir, "Download");
            // Dropping the saved list makes the window open empty. The restart test relies on the
            // list written during that test.
            File.Delete(ProjectInfoManager.SysSetInfo.SysUserSetInfo.VideoParseInfoFileName);
            ProjectInfoManager.SysSetInfo.LoadSucess = true;
            FaceOption.LoadSkins(Application.StartupPath + @"\skins");
            FaceOption.SetInfo("default", "en_us");
        }

        /// <summary>Serves _files, from the offset a "Range: bytes=N-" asks for; slowly while _slow.</summary>
        private void Serve()
        {
            while (_server.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // Throws once Dispose closes the listener, which ends this thread.
                    context = _server.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                var response = context.Response;
                try
                {
                    byte[] data;
                    if (!_files.TryGetValue(context.Request.Url.AbsolutePath, out data))
                    {
                        response.StatusCode = 404;
                        response.Close();
                        continue;
                    }
                    string range = context.Request.Headers["Range"];
                    lock (_ranges)
                    {
                        // Every request's Range is recorded, or null when it has none; the pause
                        // test reads the last one.
                        _ranges.Add(range);
                    }
                    // Only the open form "bytes=N-" is handled. For example, "bytes=4096-" yields
                    // 4096.
                    int start = range == null ? 0 : int.Parse(range.Substring(6).TrimEnd('-'));
                    if (range != null)
                    {
                        response.StatusCode = 206;
                        // With start 4096 and 10000 bytes this sends "bytes 4096-9999/10000".
                        response.AddHeader("Content-Range", "bytes " + start + "-" + (data.Length - 1) + "/" + data.Length);
                    }
                    response.ContentType = context.Request.Url.AbsolutePath.EndsWith(".mp4") ? "video/mp4" : context.Request.Url.AbsolutePath.EndsWith(".html") ? "text/html" : "text/plain";
                    // An empty file gets length 0, and the loop below never runs.
                    response.ContentLength64 = data.Length - start;
                    // The data goes out in flushed 2 KiB chunks. In slow mode that is about 20
                    // KiB/s, so a pause lands mid-file.
                    for (int i = start; i < data.Length; i += 2048)
                    {
                        response.OutputStream.Write(data, i, Math.Min(2048, data.Length - i));
                        response.OutputStream.Flush();
                        if (_slow)
                        {
                            Thread.Sleep(100);
                        }
                    }
                    response.Close();
                }
                catch (Exception)
                {
                    // The downloader closed the connection (a pause).
                }
            }
        }

        /// <summary>Starts the main window and opens the download window with its Download button.</summary>
        private void Open()
        {
            // The static flag is set back so each Open loads the saved list as a first open would;
            // the wait below lasts until that load clears it.
            typeof(FrmVideoDownload).GetField("_isFirst", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            _main = Ui.Show(() => new MainForm());
            Ui.Click(Ui.Field<XuImageButton>(_main, "DownloadBtn"));
            _window = Ui.WaitForm<FrmVideoDownload>();
            Ui.WaitUntil(() => !Ui.Field<bool>(_window, "_isFirst"), "list not loaded");
        }

        /// <summary>Closes the main window, as at exit.</summary>
        private void Close()
        {
            Ui.Close(_main);
            Ui.WaitUntil(() => _window.IsDisposed, "download window not disposed");
        }

        private void Paste(string name)
        {
            // The clipboard is set on the window's thread.
            Ui.On(_window, () => Clipboard.SetText(_url + name));
            Ui.Click(Ui.Field<XuImageButton>(_window, "btn_paste"));
        }

        private ParseItem Item(string name)
        {
            var items = Ui.Field<VideoItemsManager>(_window, "_videoItems");
            ParseItem item = null;
            // By index: the list grows on other threads meanwhile.
            Ui.WaitUntil(() => (item = Enumerable.Range(0, items.Count).Select(i => items[i]).FirstOrDefault(i => i.Url == _url + name)) != null, name + " not listed");
            return item;
        }

        private ParseItem WaitFor(string name, VideoItemStatus status)
        {
            ParseItem item = Item(name);
            Ui.WaitUntil(() => item.Status == status, name + " not " + status);
            return item;
        }

        /// <summary>Waits until the download of name is complete and its file has its own name.</summary>
        private ParseItem Downloaded(string name)
        {
            ParseItem item = WaitFor(name, VideoItemStatus.CompleteDownload);
            // The file carries .tmp while it downloads, and the complete status can come before
            // the rename.
            Ui.WaitUntil(() => !item.FileName.EndsWith(".tmp"), name + " not renamed");
            return item;
        }

        private void Menu(string name)
        {
            Ui.On(_window, () => Ui.Field<ToolStripMenuItem>(_window, name).PerformClick());
        }

        [Fact]
        public void PastedClipAndPageDownloadIntoTheFolderAndImportAllHandsTheFilesToThePlaylist()
        {
            Open();

            Paste("clip.mp4");
            ParseItem clip = Downloaded("clip.mp4");
            Paste("page.html");
            ParseItem page = Downloaded("page.html");

            foreach (var file in new[] { "clip.mp4", "Test page.mp4" })
            {
                Assert.Equal(_clip, File.ReadAllBytes(Path.Combine(_dir, "Download", file)));
            }

            // Nothing is imported while the main window converts, and all can be once it is done.
            var importAll = Ui.Field<XuImageButton>(_window, "btn_importAll");
            Func<bool[]> imports = () => Ui.On(_window, () => Ui.Field<Control>(_window, "lsv_videoInfo").Controls.OfType<DRMListViewItem>()
                .Select(i => i.Btn_import_enabled).Concat(new[] { importAll.Enabled }).ToArray());
            Ui.On(_main, () =>
            {
                _main.AddFiles(new[] { Media.Long });
                Ui.Field<TextBox>(_main, "OutputPathText").Text = _dir;
            });
            Ui.Press(Ui.Field<XuImageButton>(_main, "ConvertBtn"));
            // Checked right after the press: the two row buttons and Import All.
            Assert.Equal(new[] { false, false, false }, imports());
            Assert.Equal("Conversion completed.", Ui.Answer());
            Ui.WaitUntil(() => imports().All(enabled => enabled), "import not enabled after the run");

            Ui.Click(importAll);
            // Three rows: the long file added above plus the two imports. Skip(1) drops the long
            // one.
            Ui.WaitUntil(() => Ui.On(_main, () => _main.playListView.ItemsList.Count) == 3, "files not in the playlist");
            Assert.Equal(new[] { clip.FileName, page.FileName }, Ui.On(_main, () => _main.playListView.ItemsList.Skip(1).Select(r => r.ItemConfigInfo.MediaItemInfo.FileName).ToArray()));
            Close();
        }

        [Fact]
        public void PauseThenResumeAsksForTheRestWithARangeAndFinishesTheSameFile()
        {
            Open();
            _slow = true;
            Paste("clip.mp4");
            WaitFor("clip.mp4", VideoItemStatus.Downloading);
            // Lets some chunks arrive, so the kept part is neither empty nor the whole file.
            Thread.Sleep(300);
            Menu("tsmi_pauseAll");
            ParseItem item = WaitFor("clip.mp4", VideoItemStatus.Pause);
            long kept = new FileInfo(item.FileName).Length;
            Assert.InRange(kept, 1, _clip.Length - 1);

            _slow = false;
            Menu("tsmi_resumeAll");
            Downloaded("clip.mp4");
            // Resume asks from exactly the bytes kept, so the file is continued rather than
            // restarted.
            Assert.Equal("bytes=" + kept + "-", _ranges.Last());
            Assert.Equal(_clip, File.ReadAllBytes(Path.Combine(_dir, "Download", "clip.mp4")));
            Close();
        }

        [Fact]
        public void AnEmptyFileDownloadsAndItsRowStillPaints()
        {
            Open();
            // While it downloads, the row's progress bar is drawn against the file's size: 0.
            Paste("empty.mp4");
            Assert.Empty(File.ReadAllBytes(Downloaded("empty.mp4").FileName));
            Close();
        }

        [Fact]
        public void AnEmptyClipboardAndUrlsServingNoMediaGiveNoFile()
        {
            Open();
            Ui.On(_window, () => Clipboard.Clear());
            Ui.Click(Ui.Field<XuImageButton>(_window, "btn_paste"));
            Assert.Equal("URL can not be null or empty.", Ui.Answer());
            foreach (var name in new[] { "text.txt", "empty.html", "missing.mp4" })
            {
                Paste(name);
                // The text file, the page without a video and the 404 each end in ParseError
                // without creating a file.
                WaitFor(name, VideoItemStatus.ParseError);
            }
            Assert.Empty(Directory.GetFiles(Path.Combine(_dir, "Download")));
            Close();
        }

        [Fact]
        public void TheListComesBackAfterARestartWithAnUnfinishedDownloadPaused()
        {
            Open();
            Paste("clip.mp4");
            Downloaded("clip.mp4");
            _slow = true;
            Paste("page.html");
            ParseItem running = WaitFor("page.html", VideoItemStatus.Downloading);
            Close();
            // The stopped download ends as Pause and saves the list.
            Ui.WaitUntil(() => running.Status == VideoItemStatus.Pause, "download not stopped at exit");
            // A margin after the Pause status before the list is read again by the next Open.
            Thread.Sleep(500);
            _slow = false;

            Open();
            Assert.Equal(_url + "clip.mp4", Item("clip.mp4").Url);
            // The saved name may use '\' separators, while Path.Combine here builds '/'.
            Assert.Equal(Path.Combine(_dir, "Download", "clip.mp4"), Downloaded("clip.mp4").FileName.Replace('\\', '/'));
            ParseItem page = WaitFor("page.html", VideoItemStatus.Pause);
            // The count kept for the paused row matches the bytes on disk, so resuming starts
            // there.
            Assert.Equal(new FileInfo(page.FileName).Length, page.FileDownloaded);
            Menu("tsmi_resumeAll");
            Downloaded("page.html");
            Assert.Equal(_clip, File.ReadAllBytes(Path.Combine(_dir, "Download", "Test page.mp4")));
            Close();
        }

        public void Dispose()
        {
            // Covers a test that failed before its own Close.
            if (_main != null && !_main.IsDisposed)
            {
                Ui.Close(_main);
            }
            _server.Close();
            Directory.Delete(_dir, true);
        }
    }
}
