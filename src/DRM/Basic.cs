/*
 * Helpers shared by the skinned forms: string and control-collection extensions, a user32
 * SendMessage import, and a four-state image set that announces each change through
 * INotifyPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRM.Basic
{
    public static class Extensions
    {
        /// <summary>The text with the characters that a file name may not hold taken out.</summary>
        public static string RemoveIllegalPath(this string text)
        {
            // A character is dropped when the platform's invalid file-name list or the fixed set
            // holds it, so "a:b?.mp4" becomes "ab.mp4"; an empty string gives an empty result.
            return new string(text.Where(c => Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0 && "\\/:*?\"<>|".IndexOf(c) < 0).ToArray());
        }

        public static Control[] Find(this Control.ControlCollection controls, Func<Control, bool> match)
        {
            // Only the collection's direct children are tested, in their collection order; no
            // match gives an empty array.
            return controls.Cast<Control>().Where(match).ToArray();
        }

        /// <summary>
        /// Cuts text to fit width pixels with tail appended to the cut; false when it fits whole.
        /// </summary>
        public static bool CutOff(this string text, Graphics graphics, Font font, int width, string tail, out string result)
        {
            result = text;
            if (graphics.MeasureString(text, font).Width <= width)
            {
                return false;
            }
            int length = text.Length;
            // Drops one character at a time until the prefix plus tail fits, and if none fits the
            // result is the tail alone. Example: "abcdef" with "..." where "abc..." fits but
            // "abcd..." does not gives "abc...".
            while (length > 0 && graphics.MeasureString(text.Substring(0, length) + tail, font).Width > width)
            {
                length--;
            }
            result = text.Substring(0, length) + tail;
            return true;
        }
    }

    public static class WINAPI_USER32
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }

    /// <summary>The four state images of a button drawn by its owner.</summary>
    public class ControlImage : INotifyPropertyChanged
    {
        private Image _default, _mouseEnter, _mouseDown, _disabled;

        public event PropertyChangedEventHandler PropertyChanged;

        public Image Default { get { return _default; } set { _default = value; OnPropertyChanged("Default"); } }
        public Image MouseEnter { get { return _mouseEnter; } set { _mouseEnter = value; OnPropertyChanged("MouseEnter"); } }
        public Image MouseDown { get { return _mouseDown; } set { _mouseDown = value; OnPropertyChanged("MouseDown"); } }
        public Image Disabled { get { return _disabled; } set { _disabled = value; OnPropertyChanged("Disabled"); } }

        /// <summary>
        /// Raised with the changed property's name once per set, even when the same image is
        /// assigned again.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
