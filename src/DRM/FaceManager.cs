using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DRM.FaceManager
{
    /// <summary>
    /// The face (skin and language) that the download window and its rows are drawn with.
    /// </summary>
    public static class FaceOption
    {
        private static readonly List<string> _languages = new List<string>();
        private static readonly List<string> _skins = new List<string>();
        private static string _skin;
        private static string _language;

        public static Icon Icon { get; set; }

        /// <summary>Lists the language files ("&lt;code&gt;.lan") in dir.</summary>
        public static void LoadLanguages(string dir)
        {
            _languages.Clear();
            if (Directory.Exists(dir))
                foreach (var file in Directory.GetFiles(dir, "*.lan"))
                    _languages.Add(Path.GetFileNameWithoutExtension(file));
        }

        /// <summary>Lists the skin folders in dir.</summary>
        public static void LoadSkins(string dir)
        {
            _skins.Clear();
            if (Directory.Exists(dir))
                foreach (var folder in Directory.GetDirectories(dir))
                    _skins.Add(folder);
        }

        public static void SetInfo(string skin, string language)
        {
            _skin = skin;
            _language = language;
        }
    }
}
