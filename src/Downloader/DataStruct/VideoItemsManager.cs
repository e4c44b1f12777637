using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DRM.MessagePro;

namespace Downloader.DataStruct
{
    /// <summary>
    /// The URLs of the download window, kept in a file across runs. An item's property change
    /// reaches ListChanged as ItemChanged with the item's index and the changed property.
    /// </summary>
    public class VideoItemsManager : BindingList<ParseItem>
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<ParseItem>));
        private readonly object _saveLock = new object();
        private string _saveFileName;

        public bool IsLoading { get; private set; }

        public void SetSaveFileName(string fileName)
        {
            _saveFileName = fileName;
        }

        public bool Contains(string url)
        {
            return this.Any(item => item.Url == url);
        }

        /// <summary>Adds an item for url and parses it; blocks until the parse ends.</summary>
        public void Add(string url)
        {
            var item = new ParseItem();
            item.Url = url;
            Add(item);
            Parse(item);
        }

        /// <summary>
        /// Reads what the item's URL serves: StartDownload with the videos found, or ParseError.
        /// The file name and the chosen video are cleared, as they belong to the old videos.
        /// </summary>
        public void Parse(ParseItem item)
        {
            item.Status = VideoItemStatus.Parsing;
            var info = new List<VideoInfo>();
            WebSiteID siteID = WebSiteID.Unknown;
            try
            {
                info = VideoParse.Parse(item.Url, out siteID);
            }
            catch (Exception ex)
            {
                LogManager.WriteLineError("Failed to parse " + item.Url + ", error: " + ex.Message);
            }
            item.SiteID = siteID;
            item.SelectedIndex = -1;
            item.FileName = null;
            item.FileDownloaded = 0;
            item.Info = info;
            item.Status = info.Count > 0 ? VideoItemStatus.StartDownload : VideoItemStatus.ParseError;
        }

        public void Save()
        {
            if (IsLoading || string.IsNullOrEmpty(_saveFileName))
            {
                return;
            }
            lock (_saveLock)
            {
                using (var stream = File.Create(_saveFileName))
                {
                    Serializer.Serialize(stream, this.ToList());
                }
            }
        }

        /// <summary>
        /// Adds the saved items. Work the last run left unfinished comes back as the user can go on
        /// with it: a download as Pause (resumed from the file), a parse as ParseError, and a
        /// finished file that is gone as FileLost.
        /// </summary>
        public void Load()
        {
            if (string.IsNullOrEmpty(_saveFileName) || !File.Exists(_saveFileName))
            {
                return;
            }
            List<ParseItem> items;
            using (var stream = File.OpenRead(_saveFileName))
            {
                items = (List<ParseItem>)Serializer.Deserialize(stream);
            }
            IsLoading = true;
            try
            {
                foreach (var item in items)
                {
                    bool exists = !string.IsNullOrEmpty(item.FileName) && File.Exists(item.FileName);
                    switch (item.Status)
                    {
                        case VideoItemStatus.Free:
                        case VideoItemStatus.Parsing:
                            item.Status = VideoItemStatus.ParseError;
                            break;
                        case VideoItemStatus.DownloadRestart:
                        case VideoItemStatus.Downloading:
                        case VideoItemStatus.Pause:
                            item.Status = VideoItemStatus.Pause;
                            item.FileDownloaded = exists ? new FileInfo(item.FileName).Length : 0;
                            break;
                        case VideoItemStatus.CompleteDownload:
                        case VideoItemStatus.CanImport:
                            if (!exists)
                            {
                                item.Status = VideoItemStatus.FileLost;
                            }
                            break;
                    }
                    Add(item);
                }
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
