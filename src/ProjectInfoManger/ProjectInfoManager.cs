using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ProjectInfoManger
{
    /// <summary>
    /// The program's release facts, the user's saved settings and the licence state.
    /// </summary>
    public static class ProjectInfoManager
    {
        public static class ReleaseInfo
        {
            public static string CompanyName = "VideoConVerterApp";
            public static string ProductName = "Video Converter";
            public static string VersionType = "Std";
            public static string LinkID = "";
            public static string IsRegnow = "";
            public static string SupportURL = "https://example.com/support";
            public static string ProductPage = "https://example.com/";
            public static string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            public static string CreateTime = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).ToString("yyyy-MM-dd");
        }

        public static class SysSetInfo
        {
            public static UserSetInfo SysUserSetInfo = new UserSetInfo();
            public static bool LoadSucess;

            private static string SetInfoFile
            {
                get { return SysUserSetInfo.SetInfoFileDir + "Setting.xml"; }
            }

            /// <summary>
            /// Reads the saved settings (defaults where there are none), creates the folders they
            /// name and lists the skins and languages shipped beside the program.
            /// </summary>
            public static void LoadSysSetInfo()
            {
                var info = new UserSetInfo();
                if (File.Exists(SetInfoFile))
                {
                    using (var stream = File.OpenRead(SetInfoFile))
                    {
                        info = (UserSetInfo)new XmlSerializer(typeof(UserSetInfo)).Deserialize(stream);
                    }
                }
                foreach (var dir in new[] { info.SetInfoFileDir, info.TempFileDir, info.Options.OutPutPath, info.Options.SnapShotDir, info.VideoDownloadPath })
                {
                    if (string.IsNullOrEmpty(dir))
                    {
                        continue;
                    }
                    Directory.CreateDirectory(dir);
                }

                string skins = Path.Combine(Application.StartupPath, "skins");
                foreach (var dir in Directory.Exists(skins) ? Directory.GetDirectories(skins) : new string[0])
                {
                    if (!File.Exists(Path.Combine(dir, "MainForm.xml")))
                    {
                        continue;
                    }
                    string name = Path.GetFileName(dir);
                    info.SinkArr.Add(name);
                    info.SkinArrCaption.Add(char.ToUpper(name[0]) + name.Substring(1));
                }
                string langs = Path.Combine(Application.StartupPath, "Lang");
                foreach (var file in Directory.Exists(langs) ? Directory.GetFiles(langs, "*.lan") : new string[0])
                {
                    string code = Path.GetFileNameWithoutExtension(file);
                    info.LangArr.Add(code);
                    info.LangArrCaption.Add(new CultureInfo(code.Replace('_', '-')).NativeName);
                }
                SysUserSetInfo = info;
            }

            public static void SaveSteup()
            {
                Directory.CreateDirectory(SysUserSetInfo.SetInfoFileDir);
                using (var stream = File.Create(SetInfoFile))
                {
                    new XmlSerializer(typeof(UserSetInfo)).Serialize(stream, SysUserSetInfo);
                }
            }
        }

        public class UserSetInfo
        {
            private static readonly string Sep = Path.DirectorySeparatorChar.ToString();
            private static readonly string Documents = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "VideoConverter");

            /// <summary>0 registered, -1 broken, any other value trial.</summary>
            [XmlIgnore]
            public int IsRegist = 1;
            public bool IsMergeFiles;
            public string VideoDownloadPath { get; set; } = Path.Combine(Documents, "Download");
            public UserOptions Options = new UserOptions();

            [XmlIgnore]
            public string SetInfoFileDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VideoConverter") + Sep;
            [XmlIgnore]
            public string TempFileDir = Path.Combine(Path.GetTempPath(), "VideoConverter");
            [XmlIgnore]
            public string MetaDataNewPicture
            {
                get { return SetInfoFileDir + "MetaDataPicture" + Sep; }
            }
            [XmlIgnore]
            public string WorkDir
            {
                get { return SetInfoFileDir; }
            }
            [XmlIgnore]
            public string VideoParseInfoFileName
            {
                get { return SetInfoFileDir + "VideoParseInfo.xml"; }
            }
            [XmlIgnore]
            public List<string> SinkArr = new List<string>();
            [XmlIgnore]
            public List<string> SkinArrCaption = new List<string>();
            [XmlIgnore]
            public List<string> LangArr = new List<string>();
            [XmlIgnore]
            public List<string> LangArrCaption = new List<string>();

            public class UserOptions
            {
                public string OutPutPath = Path.Combine(Documents, "Output");
                public string SkinStr = "default";
                public string LangStr = "en_us";
                public string SnapShotDir = Path.Combine(Documents, "Snapshot");
                public string PicFormat = "jpg";
            }
        }

        /// <summary>
        /// The licence check. No registration key exists for this build, so the program always
        /// runs as a trial and every email and code is refused.
        /// </summary>
        public static class RegistInfo
        {
            public static bool CheckRegister(string mail, string code)
            {
                SysSetInfo.SysUserSetInfo.IsRegist = 1;
                return false;
            }

            public static bool Regist(string mail, string code)
            {
                SysSetInfo.SysUserSetInfo.IsRegist = 1;
                return false;
            }
        }

        public static class BuyInfo
        {
            public static string getBuyNowUrl(string isRegnow)
            {
                return ReleaseInfo.ProductPage + "buy" + (string.IsNullOrEmpty(isRegnow) ? "" : "#" + isRegnow);
            }
        }
    }
}
