using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace Downloader.DataStruct
{
    public enum VideoItemStatus
    {
        Free,
        Parsing,
        ParseError,
        StartDownload,
        DownloadRestart,
        Downloading,
        Pause,
        CompleteDownload,
        CanImport,
        DownloadError,
        FileLost
    }

    public enum VideoQualitiyType
    {
        Low,
        Middle,
        Height
    }

    /// <summary>Where a URL's videos were found; the value names skins\website\&lt;value&gt;.png.</summary>
    public enum WebSiteID
    {
        Unknown = 0,
        MediaFile = 1,
        WebPage = 2
    }

    /// <summary>One downloadable form of a video.</summary>
    public class VideoInfo
    {
        public VideoInfo()
        {
            VideoSize = -1;
        }

        [XmlIgnore]
        public Image Thumbnails { get; set; }
        public string VideoTitle { get; set; }
        /// <summary>The file extension, without the dot.</summary>
        public string Extention { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>The size in bytes; -1 while unknown.</summary>
        public long VideoSize { get; set; }
        public string DownloadUrl { get; set; }
    }

    /// <summary>
    /// A URL the user added, the videos parsed from it (low to high quality) and the state of its
    /// download. Every property change is announced, so the list reports it as ItemChanged.
    /// </summary>
    public class ParseItem : INotifyPropertyChanged
    {
        private string _url;
        private VideoItemStatus _status;
        private string _fileName;
        private int _selectedIndex = -1;
        private List<VideoInfo> _info = new List<VideoInfo>();
        private WebSiteID _siteID;
        private long _fileDownloaded;
        private long _downloadSpeed;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Url { get { return _url; } set { _url = value; OnPropertyChanged("Url"); } }
        public VideoItemStatus Status { get { return _status; } set { _status = value; OnPropertyChanged("Status"); } }
        public string FileName { get { return _fileName; } set { _fileName = value; OnPropertyChanged("FileName"); } }
        public int SelectedIndex { get { return _selectedIndex; } set { _selectedIndex = value; OnPropertyChanged("SelectedIndex"); } }
        public List<VideoInfo> Info { get { return _info; } set { _info = value; OnPropertyChanged("Info"); } }
        public WebSiteID SiteID { get { return _siteID; } set { _siteID = value; OnPropertyChanged("SiteID"); } }
        public long FileDownloaded { get { return _fileDownloaded; } set { _fileDownloaded = value; OnPropertyChanged("FileDownloaded"); } }

        /// <summary>Bytes per second.</summary>
        [XmlIgnore]
        public long DownloadSpeed { get { return _downloadSpeed; } set { _downloadSpeed = value; OnPropertyChanged("DownloadSpeed"); } }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
