using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace Downloader
{
    /// <summary>
    /// Downloads one URL into a file over HTTP. A file that already holds the start of the
    /// download is resumed with a Range request.
    /// </summary>
    public class VideoDownloader
    {
        private const int TimeoutMs = 30000;
        private readonly string _url;
        private readonly string _fileName;
        private volatile bool _abort;

        public VideoDownloader(string url, string fileName)
        {
            _url = url;
            _fileName = fileName;
            Length = -1;
        }

        /// <summary>Raised once the length of the whole file is known.</summary>
        public event EventHandler StartDownload;
        /// <summary>Raised once when Download ends, after the file is closed.</summary>
        public event DownloadCompleteEventHandler DownloadComplete;

        public object Tag { get; set; }
        public bool Downloading { get; private set; }
        /// <summary>The length of the whole file; -1 while unknown.</summary>
        public long Length { get; private set; }
        /// <summary>The bytes in the file so far.</summary>
        public long Downloaded { get; private set; }
        /// <summary>Bytes per second over the last second.</summary>
        public long Speed { get; private set; }

        /// <summary>Asks a running download to stop; it ends with Abord.</summary>
        public void About()
        {
            _abort = true;
        }

        /// <summary>Downloads until the end of the file, an error or About; blocks meanwhile.</summary>
        public void Download()
        {
            Downloading = true;
            var status = DownLoadStatus.Complete;
            Exception error = null;
            try
            {
                using (var file = new FileStream(_fileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    Downloaded = file.Seek(0, SeekOrigin.End);
                    var request = (HttpWebRequest)WebRequest.Create(_url);
                    request.Timeout = TimeoutMs;
                    request.ReadWriteTimeout = TimeoutMs;
                    if (Downloaded > 0)
                    {
                        request.AddRange(Downloaded);
                    }
                    using (var response = GetResponse(request))
                    {
                        if (response == null)
                        {
                            // The server has nothing past the end of the file: it is whole.
                            Length = Downloaded;
                            OnStartDownload();
                        }
                        else
                        {
                            if (response.StatusCode != HttpStatusCode.PartialContent && Downloaded > 0)
                            {
                                // The server ignored the range and sends the whole file.
                                file.SetLength(0);
                                Downloaded = 0;
                            }
                            Length = response.ContentLength < 0 ? -1 : Downloaded + response.ContentLength;
                            OnStartDownload();
                            status = Copy(response.GetResponseStream(), file);
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                status = ex.Status == WebExceptionStatus.Timeout ? DownLoadStatus.Timeout : _abort ? DownLoadStatus.Abord : DownLoadStatus.Error;
                error = ex;
            }
            catch (Exception ex)
            {
                status = _abort ? DownLoadStatus.Abord : DownLoadStatus.Error;
                error = ex;
            }
            Speed = 0;
            Downloading = false;
            if (DownloadComplete != null)
            {
                DownloadComplete(this, new DownloadCompleteEventArgs(status, error));
            }
        }

        /// <summary>The response, or null when the range starts past the end of the file.</summary>
        private HttpWebResponse GetResponse(HttpWebRequest request)
        {
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                if (Downloaded > 0 && response != null && response.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
                {
                    response.Close();
                    return null;
                }
                throw;
            }
        }

        private DownLoadStatus Copy(Stream input, FileStream file)
        {
            var buffer = new byte[64 * 1024];
            var clock = Stopwatch.StartNew();
            long counted = Downloaded;
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                file.Write(buffer, 0, read);
                Downloaded += read;
                if (clock.ElapsedMilliseconds >= 1000)
                {
                    Speed = (Downloaded - counted) * 1000 / clock.ElapsedMilliseconds;
                    counted = Downloaded;
                    clock.Restart();
                }
                if (_abort)
                {
                    return DownLoadStatus.Abord;
                }
            }
            if (Length >= 0 && Downloaded < Length)
            {
                throw new IOException("The connection closed before the end of the file.");
            }
            return DownLoadStatus.Complete;
        }

        private void OnStartDownload()
        {
            if (StartDownload != null)
            {
                StartDownload(this, EventArgs.Empty);
            }
        }
    }
}
