/*
 * Declares the native entry points the application calls: media probing, preview rendering with
 * seek, crop and watermark, conversion and abort from VideoConverterDLL.dll; metadata reading,
 * writing and file checks from metadata_edit.dll; and window, keyboard, hook and animation calls
 * from user32. The native-library calls take strings and structures as bare IntPtr values, so
 * callers allocate, fill and release that memory themselves. The pause, resume, seek and time
 * calls take no handle, so the playback they act on is kept inside the native library between
 * calls. The nested delegate, enum and classes supply the types the hook and animation calls need.
 */
namespace VideoConVerterApp
{
    using System;
    using System.Runtime.InteropServices;

    public class FuncDLL
    {
        /// <summary>
        /// The file name and temp folder are raw pointers, so their text encoding is whatever the
        /// caller wrote into that memory. The result comes back through mediaInfo as a native
        /// pointer. videodisable defaults to 0 at the call site when omitted.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_GetMediaInfo", CallingConvention=CallingConvention.StdCall)]
        public static extern int GetMediaInfo(IntPtr fileName, IntPtr tempFolder, out IntPtr mediaInfo, int videodisable = 0);
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_GetMediaInfo2", CallingConvention=CallingConvention.StdCall)]
        public static extern int GetMediaInfoImg(IntPtr fileName, IntPtr tempFolder, out IntPtr mediaInfo, long time);
        /// <summary>
        /// Takes iCount items behind one pointer, a parent window with its width and height, and a
        /// second window with its own size for the crop view.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Render", CallingConvention=CallingConvention.StdCall)]
        public static extern int VideoPlayer(IntPtr items, IntPtr hParent, int mWindowWidth, int mWindowHeight, int iCount, IntPtr hCorpParent, int mCropWindowWidth, int mCropWindowHeight);
        /// <summary>
        /// Takes the video items and their count apart from a single audio item.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_RenderEx", CallingConvention=CallingConvention.StdCall)]
        public static extern int VideoPlayerEx(IntPtr videoItems, int videoCount, IntPtr audioItem, IntPtr hParent, int mWindowWidth, int mWindowHeight, IntPtr hCorpParent, int mCropWindowWidth, int mCropWindowHeight);
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Pause", CallingConvention=CallingConvention.StdCall)]
        public static extern int VideoPause();
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Resume", CallingConvention=CallingConvention.StdCall)]
        public static extern int ResumeVideo();
        /// <summary>
        /// Returns a 64-bit value; the declarations fix no unit, so read it in the same unit
        /// SetCurrentTime is given.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_GetCurrentTime", CallingConvention=CallingConvention.StdCall)]
        public static extern long GetCurrentTime();
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_GetDuration", CallingConvention=CallingConvention.StdCall)]
        public static extern long GetDuration();
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_RenderSeek", CallingConvention=CallingConvention.StdCall)]
        public static extern int SetCurrentTime(long newTime);
        /// <summary>
        /// Compiling this needs unsafe code enabled. A C# char is a 16-bit UTF-16 unit, so the
        /// caller passes a pinned UTF-16 string, for instance from a fixed statement.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_GetCurrentBitmap2", CallingConvention=CallingConvention.StdCall)]
        public static extern unsafe int ClipPicture(char* fileName);
        /// <summary>
        /// Every argument is by ref, so the native side overwrites the caller's variables with the
        /// frame pointer and its layout. Row y starts y times stride bytes into the buffer; with
        /// stride 2560, row 3 begins 7680 bytes in.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_GetCurrentBitmap", CallingConvention=CallingConvention.StdCall)]
        public static extern void ClipPicture(ref IntPtr buffer, ref int width, ref int height, ref int stride, ref int format);
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Render_SetCrop", CallingConvention=CallingConvention.StdCall)]
        public static extern void SetCrop(int x, int y, int w, int h);
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Render_SetWatermark", CallingConvention=CallingConvention.StdCall)]
        public static extern void SetWatermark(int cx, int cy, int cwidth, int cheight);
        /// <summary>
        /// The caller supplies the memory the native side writes the default watermark into.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Render_GetDefaultWatermark", CallingConvention=CallingConvention.StdCall)]
        public static extern void GetDefaultWatermark(IntPtr pWatermark);
        /// <summary>
        /// hMsg is a window handle for the native side's messages; SetMessageHwind sets such a
        /// handle on its own.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Convert", CallingConvention=CallingConvention.StdCall)]
        public static extern int StartConvert(IntPtr mediaItems, int count, IntPtr convertOption, IntPtr hRendParent, int C_rendWidth, int C_rendHeight, IntPtr hMsg);
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_SetMsgHWND", CallingConvention=CallingConvention.StdCall)]
        public static extern void SetMessageHwind(IntPtr hMsgWind);
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Abort", CallingConvention=CallingConvention.StdCall)]
        public static extern int AbortVideo();
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_Destory", CallingConvention=CallingConvention.StdCall)]
        public static extern void Destory();
        /// <summary>
        /// Returns void, so no status code comes back. It takes a converterObj pointer, the same
        /// parameter DestoryConverterObj takes.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_ConvertOnCurThreadEx", CallingConvention=CallingConvention.StdCall)]
        public static extern void StartConvertEx(IntPtr converterObj, IntPtr videoItems, int videoCount, IntPtr audioItems, IntPtr convertOption, IntPtr hRendParent, int C_rendWidth, int C_rendHeight, IntPtr hMsg);
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_CreateConverterObj", CallingConvention=CallingConvention.StdCall)]
        public static extern IntPtr CreateConverterObj();
        [DllImport("VideoConverterDLL.dll", EntryPoint="VideoConverter_DestoryObj", CallingConvention=CallingConvention.StdCall)]
        public static extern void DestoryConverterObj(IntPtr converterObj);
        /// <summary>
        /// metaInfoIntPtr is passed by ref and overwritten by the native side; freeMetaDatInfo
        /// takes a pointer of the same name.
        /// </summary>
        [DllImport("metadata_edit.dll", EntryPoint="GetMetaDataInfo", CallingConvention=CallingConvention.StdCall)]
        public static extern int getMetaDataInfo(IntPtr fileName, ref IntPtr metaInfoIntPtr, IntPtr imageFilePath);
        [DllImport("metadata_edit.dll", EntryPoint="FreeMetaDataInfo", CallingConvention=CallingConvention.StdCall)]
        public static extern void freeMetaDatInfo(IntPtr metaInfoIntPtr);
        [DllImport("metadata_edit.dll", EntryPoint="SetMetaDataInfo", CallingConvention=CallingConvention.StdCall)]
        public static extern int SetMetaDataInfo(IntPtr fileName, IntPtr pInfo);
        /// <summary>
        /// The argument is an IntPtr, so CharSet.Ansi converts nothing and the caller's buffer
        /// passes unchanged.
        /// </summary>
        [DllImport("metadata_edit.dll", EntryPoint="CheckFile", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi)]
        public static extern int CheckFile(IntPtr extensionName);
        /// <summary>
        /// With SetLastError set, Marshal.GetLastWin32Error reports the cause when IntPtr.Zero
        /// comes back.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="FindWindow", SetLastError=true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", SetLastError=true)]
        public static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);
        /// <summary>
        /// A negative result means the key is down, because the high bit of the short is set; the
        /// low bit holds the toggle state.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetKeyState(int vKey);
        /// <summary>
        /// The flags default is applied at the call site when the argument is omitted.
        /// </summary>
        [DllImport("User32.dll", CharSet=CharSet.Auto)]
        public static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hRegion, uint flags = 0x403);
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
        [DllImport("User32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);
        /// <summary>
        /// HandleRef keeps the wrapping managed object alive until the native call returns.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
        public static extern bool SetWindowPos(HandleRef hWnd, HandleRef hWndInsertAfter, int x, int y, int cx, int cy, int flags);
        /// <summary>
        /// The delegate passed as lpfn must stay referenced for as long as the hook is installed,
        /// or the garbage collector may reclaim it while native code still calls it.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);
        /// <summary>
        /// Lets a hook procedure pass the event on to the next hook in the chain.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
        public static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int UnhookWindowsHookEx(int idHook);
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWndWindow, int dwTime, AnimateIdentity dwFlags);

        public delegate int HookProc(int nCode, int wParam, IntPtr lParam);

        /// <summary>
        /// The values are distinct bits meant to be combined with |; AW_BLEND | AW_HIDE gives
        /// 0x90000.
        /// </summary>
        public enum AnimateIdentity
        {
            AW_CENTER = 0x10,
            AW_HOR_POSITIVE = 1,
            AW_HOR_NEGATIVE = 2,
            AW_VER_POSITIVE = 4,
            AW_VER_NEGATIVE = 8,
            AW_ACTIVATE = 0x20000,
            AW_HIDE = 0x10000,
            AW_SLIDE = 0x40000,
            AW_BLEND = 0x80000
        }

        /// <summary>
        /// Sequential layout keeps x then y as two 32-bit fields, 8 bytes, matching a native point.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MouseLLHookPoint
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// With sequential layout, field order sets the native offsets, so reordering these fields
        /// breaks reading a native mouse record into this class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MouseLLHookStruct
        {
            public FuncDLL.MouseLLHookPoint pt;
            public int mouseData;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }
    }
}
