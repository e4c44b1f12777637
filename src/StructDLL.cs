/*
 * Holds constants, enums and interop structs whose field order, packing and fixed-size strings and
 * arrays set a byte layout for marshaling: a media item with its embedded media info, effect
 * arguments and watermark, conversion options, audio stream info and metadata entries. MediaItem
 * keeps raw private fields and exposes them through properties that clamp picture values to ±200,
 * convert volume to and from a 256-based fixed-point number, scale fade lengths by 1,000,000 and
 * turn int flags into bools. GetErrorString builds its message table on first use and keeps it in
 * a static field.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    public class StructDLL
    {
        /// <summary>
        /// Returns -21, one below MinDepthValue, so it lies outside the -20..20 depth range.
        /// </summary>
        public static int NoneValue { get { return -21; } }
        public const int MaxDepthValue = 20;
        public const int MinDepthValue = -20;
        public static long DefaultDepthValue { get { return 21; } }
        /// <summary>
        /// The Satruation, Brightness and Contrast setters in MediaItem clamp to this ±200 range.
        /// </summary>
        public const int MaxViewValue = 200;
        public const int MinViewValue = -200;
        public const int MaxVolume = 300;
        public const int DefaultVolume = 100;
        public const int MaxVolumeFade = 10;
        public const int DefaultFade = 0;
        /// <summary>
        /// 128 is about the middle of the 0..255 transparency range given by the next two
        /// constants.
        /// </summary>
        public const int DefaultTransparency = 128;
        public const int MaxTransparency = 255;
        public const int MinTransparency = 0;
        /// <summary>
        /// Equals the 2048-character SizeConst of WatermarkInfo.waterText.
        /// </summary>
        public const int Max_WaterText = 2048;
        public enum ViewoMediaTypes
        {
            VIDEO_MEDIA_TYPE_NORMAL = 0,
            VIDEO_MEDIA_TYPE_STATIC,
            VIDEO_MEDIA_TYPE_FLUSH,
        };
        public enum RotateAngles
        {
            ROTATE_ANGLE_0 = 0,
            ROTATE_ANGLE_90 = 90,
            ROTATE_ANGLE_180 = 180,
            ROTATE_ANGLE_270 = 270,

        };
        public enum ViewTypes
        {
            Original = 0,
            _16__9 = 1,
            _4__3 = 2,
            Full = 3,
        }
        public enum metaFormat
        {
            MP4 = 0,
            MOV,
        }
        
        /// <summary>
        /// Pack = 1 removes all padding and Sequential keeps declaration order, so reordering,
        /// adding or removing any field, private ones included, shifts every later offset.
        /// CharSet.Unicode makes the ByValTStr strings inline UTF-16 buffers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct MediaItem
        {
            int m_cbsize;
            /// <summary>
            /// ByValTStr keeps a 260-character inline buffer and adds a terminating null, so at
            /// most 259 characters of the path survive marshaling and longer names are cut off.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            string m_FileName;
            ViewoMediaTypes m_MediaType;
            /// <summary>
            /// 音视频文件信息
            /// </summary>
            MediaInfo m_Info;
            long m_MediaStartPos;
            long m_MediaEndPos;
            int m_VideoDisable;
            int m_AudioDisable;
            RotateAngles m_RotateAngle;
            int m_RotateFlip_X;
            int m_RotateFlip_Y;
            int m_cropX;
            int m_cropY;
            int m_cropW;
            int m_cropH;

            /// <summary>
            /// 画质效果
            /// </summary>
            ViewTypes m_ViewType;
            int m_satruation;
            int m_brightness;
            int m_Contrast;
            int m_audioStreamIndex;
            int m_volume;
            long m_fadeIn_len;
            long m_fadeOut_len;
            /// <summary>
            /// The effect IDs, argument blocks and watermark are value types, so they are stored
            /// inline within this struct rather than referenced.
            /// </summary>
            Effects m_EffectID;
            Effects_3D m_EffectID_3d;
            EffectsArgs m_pEffectArgs;
            EffectsArgs m_pEffectArgs_3D;
            WatermarkInfo m_watermarkInfo;
            long m_Video_fadeIn_len;
            long m_Video_fadeOut_len;
            int m_bEnableHwaccel;
            int m_isMixAudio;
            int m_isLoopAudio;

            public int Cbsize
            {
                get { return m_cbsize; }
                set { m_cbsize = value; }
            }
            public string FileName
            {
                get { return m_FileName; }
                set { m_FileName = value; }
            }
            public ViewoMediaTypes MediaType
            {
                get { return m_MediaType; }
                set { m_MediaType = value; }
            }
            /// <summary>
            /// 视频文件信息
            /// </summary>
            public MediaInfo Info
            {
                get { return m_Info; }
                set { m_Info = value; }
            }
            public long MediaStartPos
            {
                get { return m_MediaStartPos; }
                set { m_MediaStartPos = value; }
            }
            public long MediaEndPos
            {
                get { return m_MediaEndPos; }
                // Reads the fade-out length before the end position changes and writes it back
                // afterwards. Because the round trip goes through whole units of 1,000,000, a raw
                // m_fadeOut_len of 2,500,000 comes back as 2,000,000.
                set { int fl = this.FadeOut_length; m_MediaEndPos = value; this.FadeOut_length = fl; }
            }
            public int VideoDisable
            {
                get { return m_VideoDisable; }
                set { m_VideoDisable = value; }
            }
            public int AudioDisable
            {
                get { return m_AudioDisable; }
                set { m_AudioDisable = value; }
            }
            public RotateAngles RotateAngle
            {
                get { return m_RotateAngle; }
                set { m_RotateAngle = value; }
            }
            public int RotateFlip_X
            {
                get { return m_RotateFlip_X; }
                set { m_RotateFlip_X = value; }
            }
            public int RotateFlip_Y
            {
                get { return m_RotateFlip_Y; }
                set { m_RotateFlip_Y = value; }
            }
            public int CropX
            {
                get { return m_cropX; }
                set { m_cropX = value; }
            }
            public int CropY
            {
                get { return m_cropY; }
                set { m_cropY = value; }
            }
            public int CropW
            {
                get { return m_cropW; }
                set { m_cropW = value; }
            }
            public int CropH
            {
                get { return m_cropH; }
                set { m_cropH = value; }
            }
            public ViewTypes ViewType
            {
                get { return m_ViewType; }
                set { m_ViewType = value; }
            }
            public int Satruation
            {
                get { return m_satruation; }
                set
                {
                    // Clamps before storing: 250 becomes 200 and -300 becomes -200. Brightness and
                    // Contrast below use the same rule.
                    if (value > MaxViewValue)
                        value = MaxViewValue;
                    if (value < MinViewValue)
                        value = MinViewValue;

                    m_satruation = value;
                }
            }
            public int Brightness
            {
                get { return m_brightness; }
                set
                {
                    if (value > MaxViewValue)
                        value = MaxViewValue;
                    if (value < MinViewValue)
                        value = MinViewValue;

                    m_brightness = value;
                }
            }
            public int Contrast
            {
                get { return m_Contrast; }
                set
                {
                    if (value > MaxViewValue)
                        value = MaxViewValue;
                    if (value < MinViewValue)
                        value = MinViewValue;

                    m_Contrast = value;
                }
            }
            public int AudioStreamIndex
            {
                get { return m_audioStreamIndex; }
                set { m_audioStreamIndex = value; }
            }
            /// <summary>
            /// m_volume is fixed-point with 256 standing for 1.0. Above 1.0 the stored value grows
            /// at half the rate of the public one. For example, setting 2.0 gives (2 - 1) / 2 + 1 =
            /// 1.5, and 1.5 × 256 + 0.5 = 384.5, which truncates to 384. Reading 384 gives 1.5,
            /// which expands back to (1.5 - 1) × 2 + 1 = 2.0. Setting 0.5 stores 128, which reads
            /// back as 0.5.
            /// </summary>
            public float Volume
            {
                get
                {
                    float v = m_volume / (float)256.0;

                    if (v > 1)
                    {
                        v = (v - 1) * 2 + 1;
                    }
                    return v;
                }
                set
                {
                    if (value > 1)
                        value = (value - 1) / 2 + 1;
                    // Adding 0.5 before the int cast rounds non-negative results to the nearest
                    // integer instead of truncating.
                    m_volume = (int)(value * 256 + 0.5);
                }
            }
            public int FadeIn_length
            {
                // The raw field holds the length times 1,000,000, and the getter truncates. A raw
                // value of 1,999,999 reads as 1.
                get { return (int)(m_fadeIn_len / 1000000); }
                set { m_fadeIn_len = value * 1000000; }
            }
            public int FadeOut_length
            {
                get { return (int)(m_fadeOut_len / 1000000); }
                set { m_fadeOut_len = value * 1000000; }
            }
            public Effects EffectID
            {
                get { return m_EffectID; }
                set { m_EffectID = value; }
            }

            public Effects_3D EffectID_3d
            {
                get { return m_EffectID_3d; }
                set { m_EffectID_3d = value; }
            }

            public EffectsArgs PEffectArgs
            {
                get { return m_pEffectArgs; }
                set { m_pEffectArgs = value; }
            }

            public EffectsArgs PEffectArgs_3D
            {
                get { return m_pEffectArgs_3D; }
                set { m_pEffectArgs_3D = value; }
            }
            public WatermarkInfo WaterMarkInfo
            {
                get { return m_watermarkInfo; }
                set { m_watermarkInfo = value; }
            }
            /// <summary>
            /// Uses the same ×1,000,000 scaling as the audio fades. The setter multiplies as long
            /// because value is a long.
            /// </summary>
            public long Video_FadeIn_len
            {
                get { return (int)(m_Video_fadeIn_len / 1000000); }
                set { m_Video_fadeIn_len = value * 1000000; }
            }
            public long Video_FadeOut_len
            {
                get { return (int)(m_Video_fadeOut_len / 1000000); }
                set { m_Video_fadeOut_len = value * 1000000; }
            }
            public bool EnableHwaccel
            {
                // Only a stored value of exactly 1 reads as true, and the setter writes only 1 or
                // 0. IsMixAudio and IsLoopAudio follow the same rule.
                get { return m_bEnableHwaccel == 1; }
                set { m_bEnableHwaccel = value ? 1 : 0; }
            }
            /// <summary>
            /// 是否1:欧合音频，0：替换
            /// </summary>
            public bool IsMixAudio
            {
                get { return m_isMixAudio == 1; }
                set { m_isMixAudio = value ? 1 : 0; }
            }
            /// <summary>
            /// 是否循环剪辑的音频
            /// </summary>
            public bool IsLoopAudio
            {
                get { return m_isLoopAudio == 1; }
                set { m_isLoopAudio = value ? 1 : 0; }
            }
        };

        /// <summary>
        /// Filled lazily by GetErrorString and shared by all callers through this static field.
        /// </summary>
        private static Dictionary<StructDLL.ResultCode, string> _errorString;
        /// <summary>
        /// Looks the code up in the table. Of the ten ResultCode members, eight have messages.
        /// RENDER_OK and RENDER_PTHREAD_FAILED, like any unlisted value, give an empty string.
        /// </summary>
        public static string GetErrorString(ResultCode code)
        {
            string strError = "";
            // The table is rebuilt when it does not exist yet or holds no values. Once built it
            // keeps its eight entries, because only this block adds to it.
            if (_errorString == null || _errorString.Values.Count == 0)
            {
                _errorString = new Dictionary<ResultCode, string>();
                _errorString.Add(ResultCode.RENDER_MEDIAITEM_SIZE, "Wrong parameter size.");
                _errorString.Add(ResultCode.RENDER_MEDIAITEM_COUNT, "Wrong parameter quantity.");
                _errorString.Add(ResultCode.RENDER_AUDIO_INIT, "Failed to initialization audio player.");
                _errorString.Add(ResultCode.RENDER_WAVE_OPEN, "Failed to Turn on the sound device.");
                _errorString.Add(ResultCode.RENDER_VIDEO_INIT, "Failed to initialization video player.");
                _errorString.Add(ResultCode.RENDER_VIDEO_CREATEWINDOW, "Failed to create view.");
                _errorString.Add(ResultCode.RENDER_VIDEO_DIRECTX, "Failed to create DirectX.");
                _errorString.Add(ResultCode.RENDER_DIRECTSOUND_INIT, "Failed to create DirectSound.");
            }
            // Checking the key first avoids the KeyNotFoundException that the indexer throws for a
            // missing code.
            if (_errorString.ContainsKey(code))
            {
                strError = _errorString[code];
            }

            return strError;
        }
        /// <summary>
        /// The numbers are grouped by their leading digits: 1001–1003 come first, 1100–1102 use
        /// AUDIO, WAVE and DIRECTSOUND names, and 1110–1112 use VIDEO names.
        /// </summary>
        public enum ResultCode
        {
            RENDER_OK = 0,
            RENDER_MEDIAITEM_SIZE = 1001,
            RENDER_MEDIAITEM_COUNT = 1002,
            RENDER_PTHREAD_FAILED = 1003,
            RENDER_AUDIO_INIT = 1100,
            RENDER_WAVE_OPEN = 1101,
            RENDER_DIRECTSOUND_INIT = 1102,
            RENDER_VIDEO_INIT = 1110,
            RENDER_VIDEO_CREATEWINDOW = 1111,
            RENDER_VIDEO_DIRECTX = 1112,
        };
        /// <summary>
        /// Six packed ints, 24 bytes in all. MediaItem embeds it twice, once for the normal effect
        /// and once for the 3D effect.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EffectsArgs
        {
            public int arg1;
            public int arg2;
            public int arg3;
            public int arg4;
            public int arg5;
            public int arg6;
        };

        /// <summary>
        /// String fields are fixed-length inline UTF-16 buffers of 256, 64 or 8 characters. The
        /// layout includes the private width, height and reserved fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct ConvertOption
        {
            public int cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string outfile;                  // Out file 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string format;                  // Out format 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string target;                   // Out target 
            public int device;              // 0: X86 1: arm 2: DSP 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string vcodec;                   // Video encode 
            public int video_tag;
            public int video_bitrate;            // Out video bitrate 
            public int video_quality;				// Out video quality 
            public int frame_num;
            public int frame_den;
            /// <summary>
            /// Private but still marshaled in place; callers reach them through Width and Height.
            /// </summary>
            int width;
            int height;
            public int aspect_width;             // 16 
            public int aspect_height;            // 9 
            public int video_disable;
            /// <summary>
            /// The enum marshals as its underlying int. High maps to the smallest number, 26, and
            /// Low to the largest, 32.
            /// </summary>
            public VideoQuality video_qp;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string acodec;                   // Audio encode 
            public int audio_tag;
            public int audio_bitrate;            // Out audio bitrate 
            public int audio_quality;				// Out audio quality
            public int audio_sample_rate;        // 44000 
            public int audio_channels;           // 2 
            public int audio_sample_bits;        // 16 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string audio_lang;                   // Audio language
            public int audio_disable;
            /// <summary>
            /// Never accessed, but its 4 bytes keep m_SplitTime and the fields after it at their
            /// offsets.
            /// </summary>
            int reserved;
            public long m_SplitTime;
            public int unregistered;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string logofile;
            public int Width { get { return width; } set { width = value; } }
            public int Height { get { return height; } set { height = value; } }
        };

        public enum VideoQuality
        {
            High = 26,
            Middle = 29,
            Low = 32

        };
        /// <summary>
        /// No CharSet is given, so the default ANSI marshaling applies and m_audioStreamName is a
        /// 32-byte single-byte buffer, unlike the Unicode structs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AudioStremInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string m_audioStreamName;

            public int m_audioSteamId;
            public int m_bAudioStream;
            public int m_AudioFormat;
            public int m_SampleRate;
            public int m_nChannel;
            public int m_BitsPerSample;
        };

        /// <summary>
        /// Also without a CharSet, so its two 260-length path buffers marshal as ANSI even though
        /// MediaItem, which embeds it, is declared Unicode.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MediaInfo
        {
            public long m_Duration;
            public int m_Seekable;
            public int m_Can_Deinterlace;
            public int m_bVideoStream;
            public int m_VideoFormat;
            public int m_Width;
            public int m_Height;
            public int m_CodecWidth;
            public int m_CodecHeight;
            public int m_FrameRateNum;
            public int m_FrameRateDen;
            public int m_defaultAudioStream;
            public int m_AudioSteamCnt;
            /// <summary>
            /// An inline array of exactly 99 AudioStremInfo entries. m_AudioSteamCnt is a separate
            /// field.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
            public AudioStremInfo[] m_AudioStreamInfo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_Thumbnail;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_framesPosFileName;
        };

        /// <summary>
        /// The first three values count up 0, 1, 2. The change flags are single bits: CHANGE_AREA
        /// is 4 and CHANGE_IMAGE is 8. Since &lt;&lt; binds tighter than |, CHANGE_ALL is 4 | 8 =
        /// 12, so both bits can be tested with a bitwise AND.
        /// </summary>
        public enum WATERMARK_FLAG
        {
            WATERMARK_FLAG_SUCCESS = 0,
            WATERMARK_FLAG_FAILED,
            WATERMARK_FLAG_PROCESSING,
            WATERMARK_FLAG_CHANGE_AREA = 0x1 << 2,
            WATERMARK_FLAG_CHANGE_IMAGE = 0x1 << 3,
            WATERMARK_FLAG_CHANGE_ALL = 0x1 << 2|0x1 << 3
        };
        public enum Water_Type
        {
            WATERMARK_TYPE_NONE = 0,
            WATERMARK_TYPE_IMAGE,
            WATERMARK_TYPE_TEXT
        };
        /// <summary>
        /// Each style is a distinct bit (1, 2, 4, 8), so styles combine with |. For example, bold
        /// and italic together give 3.
        /// </summary>
        public enum FontStyle
        {
            FONTSTYLE_NONE = 0x00,
            FONTSTYLE_BOLD = 0x01,
            FONTSTYLE_ITALIC = 0x01 <<1,
            FONTSTYLE_UNDERLINE = 0x01 << 2,
            FONTSTYLE_STIKEOUT = 0x01 <<3
        };
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct TextInfo
        {
            /// <summary>
            /// At most 29 characters plus the terminating null fit in the 30-character buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string fontName;
            public FontStyle fontStyle;
            public int fontSize;
            /// <summary>
            /// The byte order given here puts red in the lowest byte, so pure red is 0x000000FF. A
            /// System.Drawing Color's ToArgb value, which puts red above green and blue, has to
            /// have its red and blue bytes swapped first.
            /// </summary>
            public uint fontColor; /// 00bbggrr
        };
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WatermarkInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string imagePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string waterText;
            public TextInfo fontInfo;
            /// <summary>
            /// Not clamped here. StructDLL's transparency constants give the range 0..255.
            /// </summary>
            public int transparency;
            public Water_Type watermartType;

            /// <summary>
            /// Declared as a plain int here, while MediaItem uses the RotateAngles enum. Both
            /// marshal as 4 bytes.
            /// </summary>
            public int m_RotateAngle;
            public int m_RotateFlip_X;
            public int m_RotateFlip_Y;
            public int water_X;
            public int water_Y;
            public int water_W;
            public int water_H;
            public WATERMARK_FLAG m_changed_flag;
        };


        /// <summary>
        /// Carries no StructLayout or MarshalAs attributes, so its strings are ordinary managed
        /// references with no fixed length.
        /// </summary>
        public struct MetaData
        {
            public string Title;
            public string Comment;
            public string Arist;
            public string Genre;
            public string Composer;
            public string Album;
            public string Album_Artist;
            public string ImagePath;
            public string TruckNumber;
            public string DiskNumber;
            public string Grouping;
            public string Year;
            public string TV_Show_Name;
            public string TV_Season;
            public string TV_Episode;
            public string TV_Episode_ID;
            public string Description;
        };

        /// <summary>
        /// Each entry is 4 + 4096 = 4100 bytes, so the whole block is 4 + 64 × 4100 = 262,404
        /// bytes. count is a separate field from the fixed 64-slot array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MetaDataInfos
        {
            public int count;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public MetaDataInfo[] metaDataInfoArr;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MetaDataInfo
        {
            public MetadataType key;
            /// <summary>
            /// Raw bytes in a 4096-byte inline buffer. Nothing here fixes the text encoding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
            public byte[] value;
        };
        /// <summary>
        /// Implicit numbering runs from TITLE = 1 to DESCRIPTION = 18. Inserting a member would
        /// shift every later value that is stored in MetaDataInfo.key. GENRES has no matching field
        /// in MetaData.
        /// </summary>
        public enum MetadataType
        {
            MetadataType_NONE = 0,
            TITLE,
            COMMENT,
            ARIST,
            GENRE,
            GENRES,
            COMPOSER,
            ALBUM,
            ALBUM_ARTIST,
            IMAGEPATH,
            TRACKNUMBER,
            DISKNUMBER,
            GROUPING,
            YEAR,
            TV_SHOW_NAME,
            TV_SEASON,
            TV_EPISODE,
            TV_EPISODE_ID,
            DESCRIPTION
        };
        /// <summary>
        /// Implicit numbering continues from -1, so METADATATYPE_SHORT is 0 and METADATATYPE_STRING
        /// is 1.
        /// </summary>
        public enum MetadataValueType
        {
            MetadataValueType_NONE = -1,
            METADATATYPE_SHORT,
            METADATATYPE_STRING
        };
        /// <summary>
        /// 25 entries, from "Rap" at index 0 to "Other" at index 24. The array is public and
        /// static, so changes to it are seen by every user.
        /// </summary>
        public static string[] GenreType = { "Rap", "Blues/R&B", "Books & Spoken", "Children's Music", "Classical", 
                                          "Country", "Dance", "Easy Listening", "Electronic", "Folk", "Hip Hop/Rap",
                                          "Holiday", "House", "Industrial", "Jazz", "New Age", "Pop", "Religious", "Rock",
                                          "Soundtrack", "Techno", "Trance", "Unclassifiable", "World", "Other"};
        /// <summary>
        /// Video画质效果
        /// </summary>
        public enum Effects
        {
            No_Effect = 0,   // None
            /// <summary>
            /// Zero means no effect. The non-zero IDs are explicit and pass through
            /// MediaItem.EffectID as their int value, so renumbering them changes what the struct
            /// carries. Effects_3D follows the same pattern.
            /// </summary>
            Emboss = 1034,
            Old_film = 1035,
            Gray = 1036,
        };
        public enum Effects_3D
        {
            Turn_off_3D_Effect = 0,
            Red_Blue = 1071,
            Green_Red = 1072,
            Yellow_Blue = 1073,
        };
    }
}
