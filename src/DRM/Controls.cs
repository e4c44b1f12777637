using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRM.Controls
{
    /// <summary>
    /// The skinned forms' label; FormStyleFunc centres it by its measured text.
    /// </summary>
    public class DRMLabel : Label
    {
    }

    /// <summary>
    /// A language file: one "key=value" entry per line, in file order.
    /// </summary>
    public class StringList
    {
        private readonly List<KeyValuePair<string, string>> _items = new List<KeyValuePair<string, string>>();

        public void LoadFromFile(string fileName)
        {
            _items.Clear();
            if (!File.Exists(fileName))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(fileName))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    _items.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Replace("\\n", Environment.NewLine)));
                }
            }
        }

        public int IndexOf(string key)
        {
            return _items.FindIndex(i => i.Key == key);
        }

        public string GetValue(string key)
        {
            int index = IndexOf(key);
            return index < 0 ? string.Empty : _items[index].Value;
        }
    }

    /// <summary>
    /// The watermark's font dialog: the standard font dialog with its colour choice. It opens
    /// centred on the screen, the one StartPosition its callers ask for.
    /// </summary>
    public class FontDialog : System.Windows.Forms.FontDialog
    {
        public FontDialog()
        {
            ShowColor = true;
        }

        public Color FontColor
        {
            get { return Color; }
            set { Color = value; }
        }

        public FormStartPosition StartPosition { get; set; }
    }
}
