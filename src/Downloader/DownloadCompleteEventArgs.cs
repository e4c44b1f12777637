/*
 * Carries how a download ended, and the exception behind it, to DownloadComplete handlers.
 */
using System;

namespace Downloader
{
    public enum DownLoadStatus
    {
        Complete,
        Error,
        Abord,
        Timeout
    }

    public delegate void DownloadCompleteEventHandler(object sender, DownloadCompleteEventArgs e);

    public class DownloadCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// exception is null when the download ended without one, as with Complete.
        /// </summary>
        public DownloadCompleteEventArgs(DownLoadStatus status, Exception exception)
        {
            Status = status;
            DownLoadException = exception;
        }

        public DownLoadStatus Status { get; private set; }
        public Exception DownLoadException { get; private set; }
    }
}
