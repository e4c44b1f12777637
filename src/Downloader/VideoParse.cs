/*
 * Turns a URL into a list of downloadable media by fetching it over HTTP. Parse first asks
 * MediaInfo whether the response is itself media. For an HTML page it scans the markup with
 * regular expressions, fetches each linked source and keeps those MediaInfo accepts, giving them
 * the page's title and poster.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Downloader.DataStruct;

namespace Downloader
{
    /// <summary>
    /// Finds the videos a URL serves: a media file itself (by its Content-Type or extension), or
    /// the &lt;video&gt;/&lt;source&gt; links of an HTML page.
    /// </summary>
    public static class VideoParse
    {
        private const int TimeoutMs = 30000;
        /// <summary>
        /// Lower-case extensions without the dot; a match lets a response count as media without a
        /// video/ or audio/ Content-Type.
        /// </summary>
        private static readonly string[] MediaExtensions = { "mp4", "m4v", "mov", "webm", "mkv", "avi", "flv", "wmv", "mpg", "mpeg", "ts", "3gp", "ogv", "mp3", "m4a", "aac", "ogg", "wav", "flac", "wma" };

        /// <summary>Makes the work folder, which holds the saved list of URLs.</summary>
        public static void Init(string workDir)
        {
            Directory.CreateDirectory(workDir);
        }

        /// <summary>The videos found at url, smallest first; empty when it serves none.</summary>
        public static List<VideoInfo> Parse(string url, out WebSiteID siteID)
        {
            var info = new List<VideoInfo>();
            string page;
            Uri pageUri;
            siteID = WebSiteID.Unknown;
            // Failures of this first request, such as a malformed URL or an HTTP error, propagate
            // to the caller.
            using (var response = Request(new Uri(url)))
            {
                VideoInfo media = MediaInfo(response);
                if (media != null)
                {
                    siteID = WebSiteID.MediaFile;
                    info.Add(media);
                    return info;
                }
                if (!response.ContentType.StartsWith("text/html", StringComparison.OrdinalIgnoreCase))
                {
                    return info;
                }
                siteID = WebSiteID.WebPage;
                // ResponseUri is the address after redirects and serves as the base for relative
                // links.
                pageUri = response.ResponseUri;
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    page = reader.ReadToEnd();
                }
            }
            Match title = Regex.Match(page, @"<title[^>]*>([^<]*)</title>", RegexOptions.IgnoreCase);
            Match poster = Regex.Match(page, @"<video\b[^>]*\bposter\s*=\s*[""']?([^""'\s>]+)", RegexOptions.IgnoreCase);
            // The poster is fetched once, and each item below gets its own clone, so disposing one
            // item's image leaves the others intact.
            Image thumbnails = poster.Success ? Thumbnails(new Uri(pageUri, WebUtility.HtmlDecode(poster.Groups[1].Value))) : null;
            // Example: src="clip.mp4" on a page at /a/page.html resolves to /a/clip.mp4 on the
            // same host.
            foreach (Match link in Regex.Matches(page, @"<(?:video|source)\b[^>]*?\bsrc\s*=\s*[""']?([^""'\s>]+)", RegexOptions.IgnoreCase))
            {
                var uri = new Uri(pageUri, WebUtility.HtmlDecode(link.Groups[1].Value));
                // The list holds final addresses after redirects, so only a link exactly equal to
                // one of them is skipped.
                if (info.Any(item => item.DownloadUrl == uri.AbsoluteUri))
                {
                    continue;
                }
                // Only WebException is caught here, so an unreachable link skips just that link
                // while other errors end the whole parse.
                try
                {
                    using (var response = Request(uri))
                    {
                        VideoInfo media = MediaInfo(response);
                        if (media == null)
                        {
                            continue;
                        }
                        if (title.Success && title.Groups[1].Value.Trim().Length > 0)
                        {
                            media.VideoTitle = WebUtility.HtmlDecode(title.Groups[1].Value.Trim());
                        }
                        media.Thumbnails = thumbnails == null ? null : (Image)thumbnails.Clone();
                        info.Add(media);
                    }
                }
                catch (WebException)
                {
                    // A link that cannot be fetched is no video to offer.
                }
            }
            // VideoSize is -1 when the length is unknown, so such items sort first; OrderBy keeps
            // page order among equal sizes.
            return info.OrderBy(item => item.VideoSize).ToList();
        }

        private static HttpWebResponse Request(Uri uri)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.Timeout = TimeoutMs;
            request.ReadWriteTimeout = TimeoutMs;
            return (HttpWebResponse)request.GetResponse();
        }

        /// <summary>The video a response serves, from its headers; null when it is no media.</summary>
        private static VideoInfo MediaInfo(HttpWebResponse response)
        {
            // Parameters are cut off the media type, so "video/mp4; codecs=x" becomes "video/mp4".
            string type = (response.ContentType ?? "").Split(';')[0].Trim().ToLowerInvariant();
            string name = Uri.UnescapeDataString(Path.GetFileName(response.ResponseUri.AbsolutePath));
            string extension = Path.GetExtension(name).TrimStart('.').ToLowerInvariant();
            bool isMedia = type.StartsWith("video/") || type.StartsWith("audio/");
            // An HTML response is rejected even when its path ends in a media extension.
            if (type == "text/html" || !(isMedia || MediaExtensions.Contains(extension)))
            {
                return null;
            }
            if (!MediaExtensions.Contains(extension))
            {
                // Reached only for a video/ or audio/ type, so the subtype serves as the
                // extension: "video/webm" gives "webm".
                extension = type.Substring(type.IndexOf('/') + 1);
            }
            var info = new VideoInfo();
            // A path with no file name, such as the site root, falls back to the host as the
            // title.
            info.VideoTitle = name.Length > 0 ? Path.GetFileNameWithoutExtension(name) : response.ResponseUri.Host;
            info.Extention = extension;
            info.VideoSize = response.ContentLength;
            info.DownloadUrl = response.ResponseUri.AbsoluteUri;
            return info;
        }

        private static Image Thumbnails(Uri uri)
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (var stream = new MemoryStream(client.DownloadData(uri)))
                    {
                        // Copying into a Bitmap frees the image from the stream, which GDI+
                        // otherwise needs open for the image's life; any failure gives no
                        // thumbnail instead of an error.
                        return new Bitmap(Image.FromStream(stream));
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
