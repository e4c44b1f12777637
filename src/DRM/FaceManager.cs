using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DRM.Basic;

namespace DRM.FaceManager
{
    /// <summary>
    /// The face (skin and language) that the download window and its rows are drawn with.
    /// </summary>
    public static class FaceOption
    {
        private static string _skin;
        private static string _skinsDir;

        public static Icon Icon { get; set; }

        /// <summary>The face keeps no language list, so dir is not read.</summary>
        public static void LoadLanguages(string dir)
        {
        }

        /// <summary>The folder holding the skins, each face in &lt;skin&gt;\face.</summary>
        public static void LoadSkins(string dir)
        {
            _skinsDir = dir.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>The face is drawn with skin; nothing reads language, so it is not kept.</summary>
        public static void SetInfo(string skin, string language)
        {
            _skin = skin;
        }

        /// <summary>
        /// Applies the face file skins\&lt;skin&gt;\face\&lt;control's Name&gt;.xml, when there is
        /// one: each &lt;Property Name="..."&gt;value&lt;/Property&gt; sets that property of the
        /// control, and those inside &lt;Control Name="..."&gt; set the named child's. A value is
        /// read with the property type's TypeConverter; an Image is a file name in the face
        /// folder, a ControlImage four of them split by ';' (Default;MouseEnter;MouseDown;Disabled),
        /// a Control the name of another control of the same face.
        /// </summary>
        public static void LoadFaceForControl(Control control)
        {
            var form = control as Form;
            if (form != null && Icon != null)
            {
                form.Icon = Icon;
            }
            if (_skinsDir == null || _skin == null)
            {
                return;
            }
            string dir = Path.Combine(_skinsDir, _skin, "face");
            string file = Path.Combine(dir, control.Name + ".xml");
            if (!File.Exists(file))
            {
                return;
            }
            var doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement element in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == "Property")
                {
                    SetProperty(control, control, element, dir);
                    continue;
                }
                Control child = control.Controls.Find(element.GetAttribute("Name"), true).FirstOrDefault();
                if (child == null)
                {
                    throw new InvalidDataException(file + ": no control named " + element.GetAttribute("Name"));
                }
                foreach (XmlElement property in element.ChildNodes.OfType<XmlElement>())
                {
                    SetProperty(control, child, property, dir);
                }
            }
        }

        private static void SetProperty(Control root, Control control, XmlElement element, string dir)
        {
            string name = element.GetAttribute("Name");
            string text = element.InnerText.Trim();
            PropertyDescriptor property = TypeDescriptor.GetProperties(control)[name];
            if (property == null)
            {
                throw new InvalidDataException(control.Name + " has no property " + name);
            }
            object value;
            if (typeof(Image).IsAssignableFrom(property.PropertyType))
            {
                value = LoadImage(dir, text);
            }
            else if (property.PropertyType == typeof(ControlImage))
            {
                string[] names = text.Split(';');
                value = new ControlImage { Default = LoadImage(dir, names[0]), MouseEnter = LoadImage(dir, names[1]), MouseDown = LoadImage(dir, names[2]), Disabled = LoadImage(dir, names[3]) };
            }
            else if (typeof(Control).IsAssignableFrom(property.PropertyType))
            {
                value = text == root.Name ? root : root.Controls.Find(text, true).First();
            }
            else
            {
                value = property.Converter.ConvertFromInvariantString(text);
            }
            property.SetValue(control, value);
        }

        /// <summary>The image in the file, read whole so the file is not held open.</summary>
        private static Bitmap LoadImage(string dir, string name)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(Path.Combine(dir, name))))
            {
                using (var image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }
    }
}
