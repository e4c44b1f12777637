/*
 * Drives a native video player through FuncDLL from one shared VideoPlay instance. StartPlay
 * copies MediaItem structs into a single unmanaged block and hands it, with the window handles of
 * one or two panels, to the player; later calls pause, resume, seek, stop or rewrite that block in
 * place. Every assignment to PlayState raises PlayStateChanged, and the instance's own handler,
 * subscribed first, runs the 100 ms progress timer only while playing and frees the block on
 * return to Default. PlayProgress has to be set before the first state change, because the handler
 * and the timer write to it. Static helpers format times, classify files, read metadata and draw
 * thumbnails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using System.IO;
using System.Drawing;
using DRM.MessagePro;
using System.Collections;
using System.Runtime.InteropServices;
using ProjectInfoManger;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing.Drawing2D;

namespace VideoConVerterApp
{
    public class VideoPlay
    {
        #region 视频媒体类型
        /// <summary>
        /// Video extensions in lowercase without the leading dot; IsVideo does not use this list
        /// and decides by an audio list instead.
        /// </summary>
        public static string[] MediaDataFormat = new string[] { "mp4", "mov", "avi" };
        #endregion
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; only VideoPlay_PlayerStateChanged
        /// starts and stops it, and it polls the native position every 100 ms.
        /// </summary>
        private Timer _progressTimer;

        /// <summary>
        /// Backing delegate for PlayStateChanged, swapped atomically by the accessors and invoked
        /// by the PlayState setter.
        /// </summary>
        EventHandler _playStateChanged;

        private PlayerState playState;
        /// <summary>
        /// Must be assigned before StartPlay or any state change: the state handler, the timer tick
        /// and StartPlay all dereference it without a null check.
        /// </summary>
        public PlayProgressBar PlayProgress { get; set; }

        public string newPicSavePath = "";

        #region Variants
        /// <summary>
        /// Loop bound for SetPlayStyle and SetVideoTransitionStyle and the count passed to the
        /// player. It is reset to 0 together with the block, so those methods do nothing after a
        /// stop.
        /// </summary>
        private int _mediaItemsArrayNum = 0;
        /// <summary>
        /// Unmanaged block holding _mediaItemsArrayNum MediaItem structs. It is allocated in
        /// StartPlay and freed when the state returns to Default or new items are played, so
        /// StartPlay(null, ...) can replay it.
        /// </summary>
        private IntPtr _pMediaItemsArray = IntPtr.Zero;
        #endregion

        /// <summary>
        /// Output panels of the last StartPlay, kept so SetPlayTime can restart on the same
        /// windows; cleared when the state returns to Default.
        /// </summary>
        Panel panelPlayer1 = null;
        Panel panelPlayer2 = null;

        /// <summary>
        /// Private, so the only instance comes from VideoPlayer. The own state handler is added
        /// here, before any outside subscriber, so it runs first on every change: the block is
        /// already freed and the timer already stopped when other handlers see the new state.
        /// </summary>
        private VideoPlay()
        {
            _progressTimer = new Timer();
            _progressTimer.Interval = 100;
            _progressTimer.Tick += new EventHandler(progressTimer_Tick);

            this.PlayStateChanged += new EventHandler(VideoPlay_PlayerStateChanged);

        }

        /// <summary>
        /// 截图保存目录
        /// </summary>
        private string SavePicPath
        {
            get
            {
                // The configured snapshot folder wins; when empty, the fallback joins
                // SetInfoFileDir and PicFiles by plain concatenation, so that setting has to end
                // with a separator.
                string dir = ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
                if (string.IsNullOrEmpty(dir))
                {
                    dir = ProjectInfoManager.SysSetInfo.SysUserSetInfo.SetInfoFileDir + "PicFiles";
                }
                return dir;
            }
        }


        /// <summary>
        /// Lock-free add and remove. If another thread swapped _playStateChanged between the read
        /// and the CompareExchange, the loop retries against the newer delegate, so concurrent
        /// subscriptions are not lost.
        /// </summary>
        public event EventHandler PlayStateChanged
        {
            add
            {
                EventHandler handler = _playStateChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _playStateChanged, value2, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove
            {
                EventHandler handler = _playStateChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _playStateChanged, value2, handler2);
                }
                while ((object)handler != (object)handler2);
            }

        }

        /// <summary>
        /// Reads position and duration from the player on each tick. Duration is reread every time,
        /// so the bar follows a new list loaded by a later StartPlay.
        /// </summary>
        void progressTimer_Tick(object sender, EventArgs e)
        {
            long curr = GetCurrentTime();

            PlayProgress.MaxValue = GetDuration();
            PlayProgress.Value = curr;
        }

        /// <summary>
        /// 拖动进度条改变时间
        /// </summary>
        private void VideoTrack_TBar_DragValueChanged(object sender, PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
            // The bar is disabled for the seek and re-enabled in finally, even when SetPlayTime
            // throws. The seek goes through the shared VideoPlayer instance and may restart
            // playback; see SetPlayTime.
            PlayProgress.Enabled = false;
            try
            {
                VideoPlayer.SetPlayTime(e.NewValue);

            }
            catch (Exception ex)
            {
                LogManager.WriteLineError("Failed to seek play time, error:" + ex.Message + ".");
            }
            finally
            {
                PlayProgress.Enabled = true;
            }
        }

        /// <summary>
        /// Apart from TIF and VALIDFILE, each value is the decimal text of the header bytes written
        /// one after another. For example, PNG bytes 137 and 80 give 13780. IsConvertPicture builds
        /// its key from two bytes only, so it can match only the two-byte entries.
        /// </summary>
        public enum FileExtension
        {
            BMP = 6677,//档头为42+4D
            JPG = 255216,//档头为FF+D8

            GIF = 7173,//档头为47+49
            PNG = 13780,//档头为89+50

            SWF = 6787,//档头为57+53

            RAR = 8297,//档头为52+61+72

            ZIP = 8075,//档头为50+4B

            _7Z = 55122,//档头为37+7A+BC

            EXE = 7790,//档头为4D+5A

            TIF = 1229531648,//档头为49+49+2A+00

            VALIDFILE = 9999999 //合法文件类型的虚拟值
        }
        /// <summary>
        /// StartPlay and ResumePlay move to IsPlaying, PausePlay to IsPausing and StopPlay to
        /// Default. Finished, like Default, stops the timer and resets the bar, but it keeps the
        /// block.
        /// </summary>
        public enum PlayerState
        {
            Default = 0,
            IsPlaying = 1,
            IsPausing = 2,
            Finished = 3
        }
        /// <summary>
        /// The setter raises PlayStateChanged on every assignment, even when the value is
        /// unchanged, so handlers can run twice for the same state, as happens in SetPlayTime.
        /// </summary>
        public PlayerState PlayState
        {
            get { return playState; }
            set
            {
                playState = value;
                if (_playStateChanged != null)
                {
                    _playStateChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// In Default the unmanaged block, the count and the panels are released. FreeHGlobal on a
        /// zero pointer does nothing, so a repeated Default frees nothing twice.
        /// </summary>
        void VideoPlay_PlayerStateChanged(object sender, EventArgs e)
        {
            if (PlayState == PlayerState.Default)
            {
                Marshal.FreeHGlobal(_pMediaItemsArray);
                _pMediaItemsArray = IntPtr.Zero;
                _mediaItemsArrayNum = 0;

                panelPlayer1 = panelPlayer2 = null;
                PlayProgress.Value = 0;
            }
            else if (PlayState == PlayerState.Finished)
            {
                PlayProgress.Value = 0;
            }

            // Any state other than IsPlaying, including IsPausing, stops polling and disables the
            // bar.
            if (PlayState == PlayerState.IsPlaying)
            {
                _progressTimer.Start();
                PlayProgress.Enabled = true;
            }
            else
            {
                _progressTimer.Stop();
                PlayProgress.Enabled = false;
            }
        }

        /// <summary>
        /// Writes every MediaItem field to the log, one line each, for tracing what the player is
        /// given.
        /// </summary>
        private void ShowMediaItem(StructDLL.MediaItem item)
        {
            LogManager.WriteLine("Cbsize = " + item.Cbsize);
            LogManager.WriteLine("FileName = " + item.FileName);
            LogManager.WriteLine("MediaType = " + item.MediaType);
            LogManager.WriteLine("MediaInfo = " + item.Info);
            LogManager.WriteLine("MediaStartPos = " + item.MediaStartPos);
            LogManager.WriteLine("MediaEndPos = " + item.MediaEndPos);
            LogManager.WriteLine("VideoDisable = " + item.VideoDisable);
            LogManager.WriteLine("AudioDisable = " + item.AudioDisable);
            LogManager.WriteLine("RotateAngle = " + item.RotateAngle);
            LogManager.WriteLine("RotateFlip_X = " + item.RotateFlip_X);
            LogManager.WriteLine("RotateFlip_Y = " + item.RotateFlip_Y);
            LogManager.WriteLine("CropX = " + item.CropX);
            LogManager.WriteLine("CropY = " + item.CropY);
            LogManager.WriteLine("CropW = " + item.CropW);
            LogManager.WriteLine("CropH = " + item.CropH);
            LogManager.WriteLine("ViewType = " + item.ViewType);
            LogManager.WriteLine("Satruation = " + item.Satruation);
            LogManager.WriteLine("Brightness = " + item.Brightness);
            LogManager.WriteLine("Contrast = " + item.Contrast);
            LogManager.WriteLine("AudioStreamIndex = " + item.AudioStreamIndex);
            LogManager.WriteLine("Volume = " + item.Volume);
            LogManager.WriteLine("FadeIn_length = " + item.FadeIn_length);
            LogManager.WriteLine("FadeOut_length = " + item.FadeOut_length);
            LogManager.WriteLine("EffectID = " + item.EffectID);
            LogManager.WriteLine("EffectID_3d = " + item.EffectID_3d);
            LogManager.WriteLine("PEffectArgs = " + item.PEffectArgs);
            LogManager.WriteLine("PEffectArgs_3D = " + item.PEffectArgs_3D);
            LogManager.WriteLine("WaterMarkInfo = " + item.WaterMarkInfo);
            LogManager.WriteLine("Video_FadeIn_len = " + item.Video_FadeIn_len);
            LogManager.WriteLine("Video_FadeOut_len = " + item.Video_FadeOut_len);
            LogManager.WriteLine("EnableHwaccel = " + item.EnableHwaccel);

        }

        /// <summary>
        /// Returns 0 when the player starts, the player's own non-zero code when it refuses, and -1
        /// when there is nothing to replay or an exception occurs before success. Passing null
        /// items replays the block and count kept from the last call; passing an array builds a new
        /// block first. A started player moves the state to IsPlaying, which starts the progress
        /// timer.
        /// </summary>
        public int StartPlay(StructDLL.MediaItem[] mediaItems, Panel pan1, Panel pan2 = null)
        {
            int ret = -1;
            // The block of an earlier start, released once the engine plays the new one.
            IntPtr oldItemsArray = IntPtr.Zero;

            panelPlayer1 = pan1;
            panelPlayer2 = pan2;

            try
            {
                if (mediaItems != null)
                {
                    LogManager.WriteLine("Play media, count=" + mediaItems.Length + ".");
                    oldItemsArray = _pMediaItemsArray;
                    _mediaItemsArrayNum = mediaItems.Length;
                    // One contiguous block sized for all items; for example, three items take
                    // three times the marshalled struct size.
                    int byteSize = Marshal.SizeOf(typeof(StructDLL.MediaItem)) * _mediaItemsArrayNum;
                    _pMediaItemsArray = Marshal.AllocHGlobal(byteSize);

                    for (int iLoop = 0; iLoop < mediaItems.Length; iLoop++)
                    {
                        StructDLL.MediaItem mediaItem = mediaItems[iLoop];

                        // The length passed is the name's full UTF-16 byte count, so TrimString
                        // never cuts the name here.
                        mediaItem.FileName = TrimString(mediaItems[iLoop].FileName, System.Text.Encoding.Unicode.GetByteCount(mediaItems[iLoop].FileName));


                        // Item i is placed i times Cbsize bytes from the start, while getItem and
                        // the style methods step by Marshal.SizeOf. Cbsize therefore has to equal
                        // the marshalled size for both sides to find the same items.
                        IntPtr ptr = new IntPtr((long)_pMediaItemsArray + mediaItem.Cbsize * iLoop);
                        
                        // false because the memory is fresh from AllocHGlobal and holds no earlier
                        // structure to release.
                        Marshal.StructureToPtr(mediaItem, ptr, false);
                    }
                }
                else if (_pMediaItemsArray == IntPtr.Zero)
                {
                    return -1;
                }

                IntPtr hWnd;
                int width;
                int height;

                // The second panel is optional; without it the player gets a zero handle and a
                // zero size for the second output.
                if (pan2 != null)
                {
                    hWnd = pan2.Handle;
                    width = pan2.Width;
                    height = pan2.Height;
                }
                else
                {
                    hWnd = IntPtr.Zero;
                    width = 0;
                    height = 0;
                }


                // pan1 is required: a null pan1 throws here, and the catch turns that into a
                // message box and -1.
                int result = FuncDLL.VideoPlayer(_pMediaItemsArray, pan1.Handle, pan1.Width, pan1.Height, _mediaItemsArrayNum, hWnd, width, height);
                if (result == 0)
                {
                    // The old block is freed only after the player has accepted the new one; on
                    // the first start this pointer is zero and FreeHGlobal ignores it.
                    Marshal.FreeHGlobal(oldItemsArray);
                    // Removing before adding keeps a single DragValueChanged subscription however
                    // often StartPlay succeeds.
                    PlayProgress.DragValueChanged -= new PlayProgressBar.DragValueChangedHandler(VideoTrack_TBar_DragValueChanged);
                    PlayProgress.DragValueChanged += new PlayProgressBar.DragValueChangedHandler(VideoTrack_TBar_DragValueChanged);

                    PlayState = PlayerState.IsPlaying;

                    ret = 0;

                    // Registers the form that owns pan1 with the player. ret is already 0, so if
                    // pan1 has no top-level control the exception is shown in the message box and
                    // StartPlay still returns 0.
                    FuncDLL.SetMessageHwind(pan1.TopLevelControl.Handle);
                }
                else
                {
                    ret = result;
                }
            }
            catch (System.Exception ex)
            {
                // Failures are only shown to the user; the returned code stays -1 unless success
                // was already recorded.
                MessageBox.Show(ex.Message + "VideoPlay 203");
            }
            return ret;
        }

        /// <summary>
        /// Acts only from IsPlaying and returns true only when the native pause returns 0;
        /// exceptions are logged and give false with the state unchanged.
        /// </summary>
        public bool PausePlay()
        {
            bool ret = false;

            if (PlayState == PlayerState.IsPlaying)
            {
                try
                {
                    if (FuncDLL.VideoPause() == 0)
                    {
                        PlayState = PlayerState.IsPausing;
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteLineError("Failed to pause video, erroc:" + ex.Message + ".");
                }
            }

            return ret;
        }

        /// <summary>
        /// Mirror of PausePlay: acts only from IsPausing and returns true only on a native 0
        /// result.
        /// </summary>
        public bool ResumePlay()
        {
            bool ret = false;

            if (PlayState == PlayerState.IsPausing)
            {
                try
                {
                    if (FuncDLL.ResumeVideo() == 0)
                    {
                        PlayState = PlayerState.IsPlaying;
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteLineError("Failed to resume video, error:" + ex.Message + ".");
                }
            }

            return ret;
        }
        /// <summary>
        /// 停止预览
        /// </summary>
        public bool StopPlay()
        {
            bool ret = false;

            // Any state but Default can be stopped, including Finished and IsPausing. Only a 0
            // from AbortVideo moves to Default, which frees the block; on a non-zero result or an
            // exception, the state and the block stay as they were.
            if (PlayState != PlayerState.Default)
            {
                int st = -1;
                try
                {
                    st = FuncDLL.AbortVideo();
                    if (st == 0)
                    {
                        PlayState = PlayerState.Default;
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteLineError("Failed to abort video, error:" + ex.Message + ".");
                }
            }

            return ret;
        }
        /// <summary>
        /// 设置开始播放时间。
        /// </summary>
        /// <param name="start_time">起始时间。单位是微秒</param>
        /// <returns></returns>
        public bool SetPlayTime(long start_time)
        {
            bool ret = false;
            // Times are in microseconds and clamped to at least one second; for example, 250000
            // becomes 1000000.
            if (start_time < 1000000L)
            {
                start_time = 1000000L;
            }

            // When not playing, including when paused, playback is restarted from the kept block
            // with the remembered panels rather than resumed. After a stop the block is gone, so
            // StartPlay returns -1 and no seek happens.
            if (PlayState != PlayerState.IsPlaying)
            {
                if (this.StartPlay(null, panelPlayer1, panelPlayer2) == 0)
                {
                    // StartPlay has already set IsPlaying, so this assignment raises
                    // PlayStateChanged a second time. The 50 ms sleep blocks the calling thread
                    // before the seek is sent to the restarted player.
                    PlayState = PlayerState.IsPlaying;

                    System.Threading.Thread.Sleep(50);
                }
            }

            if (PlayState == PlayerState.IsPlaying)
            {
                // Returns true only when the native seek returns 0; the restart above is not
                // undone if the seek fails.
                if (FuncDLL.SetCurrentTime(start_time) == 0)
                {
                    ret = true;
                }
            }

            return ret;
        }
        /// <summary>
        /// 设置播放样式，暂时只包括淡入淡出
        /// </summary>
        /// <param name="mediaItem">媒体资源配置类</param>
        /// <param name="isWater">是否水印</param>
        /// <param name="ArryIndex">如果该index==-1所有播放媒体样式采用同样设置，否则不改变该index下的样式</param>
        public void SetPlayStyle(StructDLL.MediaItem mediaItem, bool isWater = false, int ArryIndex = -1)
        {
            // Copies mediaItem over every stored item except ArryIndex, or over all items when
            // ArryIndex is negative, while keeping each item's own MediaStartPos and MediaEndPos.
            // The audio fade-in goes only to item 0 and the fade-out only to the last item. For
            // example, with three items and ArryIndex 1, item 0 gets the fade-in, item 2 the
            // fade-out, and item 1 stays as it was. All other fields, the file name included, come
            // from mediaItem.
            int fadeIn = mediaItem.FadeIn_length;
            int fadeOut = mediaItem.FadeOut_length;
            Object objItem;
            for (int i = 0; i < _mediaItemsArrayNum; i++)
            {
                if (ArryIndex <= -1 || i != ArryIndex)
                {
                    StructDLL.MediaItem tmpItem;
                    IntPtr ptr = new IntPtr((long)_pMediaItemsArray + Marshal.SizeOf(typeof(StructDLL.MediaItem)) * i);

                    objItem = Marshal.PtrToStructure(ptr, typeof(StructDLL.MediaItem));
                    tmpItem = (StructDLL.MediaItem)objItem;
                    mediaItem.MediaStartPos = tmpItem.MediaStartPos;
                    mediaItem.MediaEndPos = tmpItem.MediaEndPos;

                    if (i != 0)
                    {
                        mediaItem.FadeIn_length = 0;
                    }
                    else
                    {
                        mediaItem.FadeIn_length = fadeIn;
                    }
                    if (i != _mediaItemsArrayNum - 1)
                    {
                        mediaItem.FadeOut_length = 0;
                    }
                    else
                    {
                        mediaItem.FadeOut_length = fadeOut;
                    }
                    // With isWater false, the caller's watermark settings are written but the
                    // stored change flag is preserved; with isWater true, the flag comes from
                    // mediaItem as well.
                    if (!isWater)
                    {
                        StructDLL.WatermarkInfo w = mediaItem.WaterMarkInfo;
                        w.m_changed_flag = tmpItem.WaterMarkInfo.m_changed_flag;
                        mediaItem.WaterMarkInfo = w;
                    }
                    // Written back into the same block that StartPlay(null, ...) hands to the
                    // player again, for example when SetPlayTime restarts playback.
                    Marshal.StructureToPtr(mediaItem, ptr, false);
                }
            }
        }

        /// <summary>
        /// Because the whole struct is written back, every rewritten item also takes the audio fade
        /// lengths of mediaItem unchanged here. SetPlayStyle, by contrast, trims those to the first
        /// and last item.
        /// </summary>
        public void SetVideoTransitionStyle(StructDLL.MediaItem mediaItem, bool isWater = false, int ArryIndex = -1)
        {
            // The same per-item rules as SetPlayStyle, applied to the video fades: the fade-in
            // goes to the first item only and the fade-out to the last only.
            long fadeIn = mediaItem.Video_FadeIn_len;
            long fadeOut = mediaItem.Video_FadeOut_len;
            Object objItem;
            for (int i = 0; i < _mediaItemsArrayNum; i++)
            {
                if (ArryIndex <= -1 || i != ArryIndex)
                {
                    StructDLL.MediaItem tmpItem;
                    IntPtr ptr = new IntPtr((long)_pMediaItemsArray + Marshal.SizeOf(typeof(StructDLL.MediaItem)) * i);

                    objItem = Marshal.PtrToStructure(ptr, typeof(StructDLL.MediaItem));
                    tmpItem = (StructDLL.MediaItem)objItem;
                    mediaItem.MediaStartPos = tmpItem.MediaStartPos;
                    mediaItem.MediaEndPos = tmpItem.MediaEndPos;

                    if (i != 0)
                    {
                        mediaItem.Video_FadeIn_len = 0;
                    }
                    else
                    {
                        mediaItem.Video_FadeIn_len = fadeIn;
                    }

                    if (i != _mediaItemsArrayNum - 1)
                    {
                        mediaItem.Video_FadeOut_len = 0;
                    }
                    else
                    {
                        mediaItem.Video_FadeOut_len = fadeOut;
                    }

                    if (!isWater)
                    {
                        StructDLL.WatermarkInfo w = mediaItem.WaterMarkInfo;
                        w.m_changed_flag = tmpItem.WaterMarkInfo.m_changed_flag;
                        mediaItem.WaterMarkInfo = w;
                    }

                    Marshal.StructureToPtr(mediaItem, ptr, false);
                }
            }
        }
        /// <summary>
        /// There is no bounds or state check. The index must be below the item count, and the block
        /// must still exist, that is, no stop may have happened since the last StartPlay.
        /// </summary>
        public StructDLL.MediaItem getItem(int ArrayIndex)
        {

            IntPtr ptr = new IntPtr((long)_pMediaItemsArray + Marshal.SizeOf(typeof(StructDLL.MediaItem)) * ArrayIndex);
            return (StructDLL.MediaItem)Marshal.PtrToStructure(ptr, typeof(StructDLL.MediaItem));
        }
        /// <summary>
        /// 处理图片的调用
        /// </summary>
        public void SetCrop(int x, int y, int w, int h)
        {
            // Passes the rectangle straight to the player without checking state or values.
            FuncDLL.SetCrop(x, y, w, h);
        }
        /// <summary>
        /// 保存截取视频所选界面
        /// </summary>
        public unsafe bool ClipPicture()
        {
            // Saves the current frame under the next five-digit number. For example, with
            // 00003.png and 00012.png present and PicFormat png, the digit-only stems sort as
            // text, 00012 comes last, 12 + 1 gives 0000013, and the last five characters give
            // 00013.png. Because stems are compared as text, only zero-padded names of equal
            // length order by value. Any exception, such as a missing folder, is logged and
            // returns false; the native result is not checked, so true only means the call was
            // made.
            try
            {
                string picName = "";
                DirectoryInfo picDir = new DirectoryInfo(SavePicPath);
                FileInfo[] sList = picDir.GetFiles();
                ArrayList sListArry = new ArrayList();
                foreach (FileInfo file in sList)
                {
                    string strs = Path.GetFileNameWithoutExtension(file.Name);
                    if (panduanStrIsNum(strs) && Path.GetExtension(file.Name).ToLower() == "." + ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.PicFormat.ToLower())
                    {
                        sListArry.Add(strs);
                    }
                }
                sListArry.Sort();
                if (sListArry.Count > 0)
                {
                    int imax = Convert.ToInt32(sListArry[sListArry.Count - 1]);
                    string picNumber = "00000" + Convert.ToString(imax + 1);
                    // Keeping the last five digits means 99999 is followed by 100000 cut to 00000.
                    picNumber = picNumber.Substring(picNumber.Length - 5, 5);
                    picName = SavePicPath + "\\" + picNumber + "." + ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.PicFormat;
                }
                else
                {
                    picName = SavePicPath + "\\00000." + ProjectInfoManager.SysSetInfo.SysUserSetInfo.Options.PicFormat;
                }

                // Pins a NUL-terminated char copy of the path for the native call, which reads up
                // to the NUL. It is valid only inside this block.
                fixed (char* pathPic = &(picName + "\0").ToCharArray()[0])
                {
                    FuncDLL.ClipPicture(pathPic);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteLineError("Failed to clip picture, error:" + ex.Message + ".");
                return false;
            }
        }


        /// <summary>
        /// True when every character is an ASCII digit; an empty string also gives true.
        /// </summary>
        bool panduanStrIsNum(string s)
        {
            bool isNum = true;

            foreach (char c in s.ToCharArray())
            {
                if (c > '9' || c < '0')
                {
                    isNum = false;
                    break;
                }
            }

            return isNum;
        }

        /// <summary>
        /// Returns 0 in Default without calling into the player; in every other state the native
        /// value is returned as is.
        /// </summary>
        public long GetCurrentTime()
        {
            long currTime = 0;

            if (PlayState != PlayerState.Default)
            {
                currTime = FuncDLL.GetCurrentTime();
            }

            return currTime;
        }
        /// <summary>
        /// Same rule as GetCurrentTime: 0 in Default, otherwise the native duration.
        /// </summary>
        public long GetDuration()
        {
            long duration = 0;

            if (PlayState != PlayerState.Default)
            {
                duration = FuncDLL.GetDuration();
            }

            return duration;
        }

        private static VideoPlay _videoPlayer = null;
        /// <summary>
        /// Created on first read and reused until Display drops it; the null check takes no lock.
        /// </summary>
        public static VideoPlay VideoPlayer
        {
            get
            {
                if (_videoPlayer == null)
                {
                    _videoPlayer = new VideoPlay();
                }

                return _videoPlayer;
            }
        }
        /// <summary>
        /// Stops playback, then drops the shared instance so the next VideoPlayer read builds a new
        /// one with its own timer and no outside subscribers. The reference is cleared even when
        /// StopPlay returns false.
        /// </summary>
        public static void Display()
        {
            if (_videoPlayer != null)
            {
                _videoPlayer.StopPlay();
                _videoPlayer = null;
            }
        }

        /// <summary>
        /// Usage:Format Time. 时间格式转换，视频专用
        /// </summary>
        /// <param name="VideoTimeLength">Time span. </param>
        /// <returns>Formated time string.</returns>
        public static string FormatTime(long VideoTimeLength)
        {
            // Input is in microseconds; whole seconds are kept and the rest is truncated. For
            // example, 3725500000 gives 3725 s: 3725 / 3600 = 1 h, 125 / 60 = 2 min and 5 s,
            // printed as 01:02:05. The if checks only skip computing zeros, and hours above 99
            // print with more digits.
            int ivtime = (int)(VideoTimeLength / 1000000L);

            int Hour = 0;
            int Minute = 0;
            int Second = 0;

            Hour = ivtime / 3600;
            if (ivtime % 3600 != 0)
            {
                Minute = (ivtime % 3600) / 60;
            }
            if ((ivtime % 3600) % 60 != 0)
            {
                Second = (ivtime % 3600) % 60;
            }
            return string.Format("{0:d2}:{1:d2}:{2:d2}", Hour, Minute, Second);
        }
        /// <summary>
        /// 判断文件是否是视频格式,
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsVideo(string fileName)
        {
            // Treats a name as video when its extension is not in the audio list below. A null or
            // empty name returns true, and an extension of at most two characters, such as none at
            // all or .a, returns false.
            if (!string.IsNullOrEmpty(fileName))
            {
                string ext = ".aac;.ac3;.aiff;.amr;.ape;.flac;.mp3;.mp2;.wav;.mka;.ra;.ogg;.wma;.m4a;.wv;.tta;.tak;.shn;.dts;.caf;.m4b;.mpc;.mka;.qcp;.amr;.awb;.voc;.vox;.m4r";

                string extention = Path.GetExtension(fileName);
                if (extention.Length > 2)//至少为".xx"
                {
                    // Contains is a substring test on the whole list, so a short extension that
                    // appears inside a listed one, like .m4 inside .m4a, also counts as audio. For
                    // example, clip.MP4 gives .mp4, which is not found, so the result is true;
                    // song.MP3 gives .mp3, which is found, so the result is false.
                    if (!ext.Contains(extention.ToLower()))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 得到亮度和剪切信息，通过PlayListItem
        /// </summary>
        public static StructDLL.MediaItem[] GetMediaItemInfoByListItem(PlayListItem pli)
        {
            // Builds one item per timespan from the configured MediaItemInfo, each with that
            // span's start and end. Audio and video fade-ins stay only on the first item and
            // fade-outs only on the last, so three spans give a fade-in on item 0, a fade-out on
            // item 2 and neither on item 1. Without spans, the configured item is returned alone,
            // unchanged. A null pli throws.
            StructDLL.MediaItem[] mediaItem = null;
            if (pli.MediaTimespans != null && pli.MediaTimespans.Count > 0)
            {
                mediaItem = new StructDLL.MediaItem[pli.MediaTimespans.Count];
                int k = 0;
                foreach (VideoTimespan ts in pli.MediaTimespans)
                {
                    StructDLL.MediaItem item = pli.ItemConfigInfo.MediaItemInfo;
                    item.MediaStartPos = ts.StartTime;
                    item.MediaEndPos = ts.EndTime;
                    item.FileName = pli.ItemConfigInfo.MediaItemInfo.FileName;

                    if (k != 0)
                    {
                        item.FadeIn_length = 0;
                        item.Video_FadeIn_len = 0;
                    }
                    if (k != pli.MediaTimespans.Count - 1)
                    {
                        item.FadeOut_length = 0;
                        item.Video_FadeOut_len = 0;
                    }
                    mediaItem[k] = item;
                    k++;
                }
            }
            else
            {
                mediaItem = new StructDLL.MediaItem[] { pli.ItemConfigInfo.MediaItemInfo };
            }


            return mediaItem;
        }

        /// <summary>
        /// 获取一个char数字为连续不间断中文汉字string
        /// </summary>
        /// <param name="charstring">char数字</param>
        /// <returns>string</returns>
        public static string GetNewString(char[] charstring)
        {
            // Appends each char in order; an empty array gives an empty string.
            string tmpString = "";
            for (int iLoop = 0; iLoop < charstring.Length; iLoop++)
            {
                tmpString += charstring[iLoop];
            }
            return tmpString;
        }
        /// <summary>
        /// 会转换char数组，不改变长度区段，裁剪多馀部分
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string TrimString(string src, int length)
        {
            // length is a UTF-16 byte count. When the string fits, it is returned re-decoded;
            // otherwise the first length bytes are decoded and three dots are appended. For
            // example, abcdef is 12 bytes, so length 6 gives abc followed by the dots. An odd
            // length cuts a character in half, and the stray byte decodes to a replacement
            // character.
            char[] tmpcharstring = src.ToCharArray();
            byte[] byteArray = System.Text.Encoding.Unicode.GetBytes(tmpcharstring);
            //计算得到的字符串总字节数，如果大于length则需要截掉一部分
            if (System.Text.Encoding.Unicode.GetByteCount(src) <= length)
            {
                src = System.Text.Encoding.Unicode.GetString(byteArray);
            }
            else
            {
                src = System.Text.Encoding.Unicode.GetString(byteArray, 0, length) + "...";
            }

            return src;
        }

        public static bool IsConvertPicture(string fileName)
        {
            // The file is opened before the try, so a missing or locked file throws straight to
            // the caller.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fs);
            string fileclass = string.Empty;
            bool ret = false;
            try
            {
                // Builds the key from the decimal text of the first two bytes. For example, 137
                // and 80 give 13780, which parses to PNG and returns true, while a JPEG's 255 and
                // 216 give 255216 and return false. A file shorter than two bytes throws, and the
                // exception is rethrown after the stream is closed.
                byte buffer = reader.ReadByte();
                fileclass += buffer.ToString();
                buffer = reader.ReadByte();
                fileclass += buffer.ToString();
                FileExtension fe;
                try
                {
                    fe = (FileExtension)Enum.Parse(typeof(FileExtension), fileclass);
                    if (FileExtension.PNG == fe)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    ret = false;
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the stream and the reader on every path, including the early returns
                // inside the try.
                if (fs != null)
                {
                    fs.Close();
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Hands the file name and a target .bmp path to the native reader as unmanaged UTF-16
        /// strings, both freed right after the call. The picture path is MetaDataNewPicture
        /// followed directly by the file's stem, so video.mp4 gives the folder path plus video.bmp;
        /// the folder is created if missing. On a 0 result the struct is copied from the pointer
        /// the player filled in, and that pointer is not freed here. Any other result yields a
        /// default struct and is returned as is.
        /// </summary>
        public static int GetMetaDataInfo(out StructDLL.MetaDataInfos info, string fileName)
        {
            string path = TrimString(fileName, System.Text.Encoding.Unicode.GetByteCount(fileName));

            IntPtr fileNamePtr = Marshal.StringToHGlobalUni(path);

            if (!System.IO.Directory.Exists(ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture))
            {
                Directory.CreateDirectory(ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture);
            }

            string fileMetaDataNewPicture = ProjectInfoManager.SysSetInfo.SysUserSetInfo.MetaDataNewPicture +
                                            System.IO.Path.GetFileNameWithoutExtension(fileName) + ".bmp";
            string picturePath = TrimString(fileMetaDataNewPicture, System.Text.Encoding.Unicode.GetByteCount(fileMetaDataNewPicture));
            IntPtr picturePathPtr = Marshal.StringToHGlobalUni(picturePath);

            IntPtr infoPtr = IntPtr.Zero;

            int result = FuncDLL.getMetaDataInfo(fileNamePtr, ref infoPtr, picturePathPtr);
            Marshal.FreeHGlobal(fileNamePtr);
            Marshal.FreeHGlobal(picturePathPtr);
            if (result == 0)
            {
                info = (StructDLL.MetaDataInfos)Marshal.PtrToStructure(infoPtr, typeof(StructDLL.MetaDataInfos));
            }
            else
            {
                info = new StructDLL.MetaDataInfos();
            }

            return result;
        }


        /// <summary>
        /// 将图片按原始比例缩略成指定大小
        /// </summary>
        /// <param name="OriginImage">原始图片</param>
        /// <param name="DestWidth">缩略宽度</param>
        /// <param name="DestHeight">缩略高度</param>
        /// <param name="isTile">是否平铺</param>
        /// <returns>缩略后的图片</returns>
        public static Bitmap ThumbAsJPG(Image OriginImage, int DestWidth, int DestHeight, bool isTile = false)
        {
            // Fits the image inside DestWidth by DestHeight, keeping its aspect ratio, and centers
            // it on a white canvas; images that are already smaller are not enlarged. With isTile,
            // the image is stretched to fill the canvas instead. The canvas is always exactly
            // DestWidth by DestHeight, and the caller owns the returned Bitmap.
            System.Drawing.Imaging.ImageFormat format = OriginImage.RawFormat;

            int x = 0;
            int y = 0;

            int width = OriginImage.Width;
            int height = OriginImage.Height;

            if (!isTile)
            {
                // Width is fitted first, then height, using integer division. For example, 800x600
                // into 200x200 gives height 600*200/800 = 150, width 200 and offset y 25. For
                // 300x900, the first step gives 200x600, then width 200*200/600 = 66, height 200
                // and offset x 67.
                if (width > DestWidth)
                {
                    height = height * DestWidth / width;
                    width = DestWidth;
                }

                if (height > DestHeight)
                {
                    width = width * DestHeight / height;
                    height = DestHeight;
                }

                x = (DestWidth - width) / 2;
                y = (DestHeight - height) / 2;
            }
            else
            {
                width = DestWidth;
                height = DestHeight;
            }


            Bitmap _bmp = new Bitmap(DestWidth, DestHeight); //创建画布

            using (Graphics _graphics = Graphics.FromImage(_bmp)) //创建画笔
            {
                _graphics.Clear(System.Drawing.Color.White); //清空画布

                _graphics.CompositingQuality = CompositingQuality.HighQuality;
                _graphics.SmoothingMode = SmoothingMode.HighQuality;
                _graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;


                // Drawing into the target rectangle scales the image to width by height at offset
                // x, y, using the quality settings above.
                _graphics.DrawImage(OriginImage, new System.Drawing.Rectangle(x, y, width, height)); //解决颜色不均的问题。
            }
            return _bmp;
        }
    }
}
