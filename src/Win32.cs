/*
 * Gathers Win32 message constants and user32 and shell32 imports for moving, resizing, minimizing,
 * maximizing and closing a window by hand, and for launching files through the shell. A
 * WM_SYSCOMMAND message carries one of the SC_ or WMSZ_ values as its wParam.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using DRM.MessagePro;

namespace VideoConVerterApp
{
    internal static class Win32
    {
        public const int WM_SYSCOMMAND = 0x0112;//窗体
        public const int WM_SIZE = 0x0005;

        /// <summary>
        /// Each of these equals SC_SIZE (0xF000) plus an edge code from 1 to 8, so sent as a
        /// WM_SYSCOMMAND wParam it starts a resize from that edge or corner.
        /// </summary>
        public const int WMSZ_LEFT = 0XF001;
        public const int WMSZ_RIGHT = 0xF002;
        public const int WMSZ_TOP = 0xF003;
        public const int WMSZ_TOPLEFT = 0xF004;
        public const int WMSZ_TOPRIGHT = 0xF005;
        public const int WMSZ_BOTTOM = 0xF006;
        public const int WMSZ_BOTTOMLEFT = 0XF007;
        public const int WMSZ_BOTTOMRIGHT = 0XF008;

        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x2;
        public const int SC_SIZE = 0xF000;
        public const long SC_MAXIMIZE = 0xF030;
        public const int SC_RESTORE = 0xF120;
        public const long SC_MINIMIZE = 0xF020;
        public const long SC_CLOSE = 0xF060;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters,
        string lpDirectory, int nShowCmd);
    }
}
