using System;
using System.Collections.Generic;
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
                return;
            foreach (var line in File.ReadAllLines(fileName))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    _items.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Replace("\\n", Environment.NewLine)));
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
}
