using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using VideoConVerterApp;

namespace ProFile.Controls
{
    /// <summary>One entry of an option list: StrValue goes to the converter, StrName is shown.</summary>
    public class TListItem
    {
        public string StrValue { get; set; }
        public string StrName { get; set; }
    }

    /// <summary>
    /// One output option of a profile (name as ffmpeg names it: s, r, vcodec, b, acodec, ab, ar,
    /// ac); defaultValue is the index of the default entry in ListItems.
    /// </summary>
    public class TagConfigItem
    {
        public string name;
        public string defaultValue;
        public List<TListItem> ListItems = new List<TListItem>();
    }

    public class ProfileInfo
    {
        public int Id;
        public string Name;
        public string Group;
        /// <summary>ffmpeg muxer name.</summary>
        public string Format;
        /// <summary>File extension without the dot.</summary>
        public string ExtName;
        public string Device;
        /// <summary>"1" has no video, "2" has no audio.</summary>
        public string Type;
        public string IconName;
        public Size MinResolution;
        public Size MaxResolution;
        public List<TagConfigItem> CusConfigList = new List<TagConfigItem>();
    }

    /// <summary>
    /// The output profiles read from the profiles data file, and the popup that picks one.
    /// Profiles the user hides in the Customize dialog are left out of the popup; their ids are
    /// kept, one per line, in the hidden-profiles file.
    /// </summary>
    public class ProfileManager
    {
        private readonly List<ProfileInfo> _profiles = new List<ProfileInfo>();
        private readonly HashSet<int> _hidden = new HashSet<int>();
        private readonly string _iconDir;
        private readonly string _hiddenFile;
        private ContextMenuStrip _menu;

        /// <summary>Raised with the id of the profile picked in the popup.</summary>
        public event EventHandler<int> ProfileSelected;

        public ProfileManager(string profilesFile, string hiddenFile)
        {
            _iconDir = Path.GetDirectoryName(profilesFile);
            _hiddenFile = hiddenFile;
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(profilesFile);
            var lists = new Dictionary<string, List<TListItem>>();
            foreach (XmlElement list in doc.SelectNodes("/Profiles/List"))
            {
                lists[list.GetAttribute("Id")] = list.SelectNodes("I").OfType<XmlElement>()
                    .Select(i => new TListItem { StrValue = i.GetAttribute("Value"), StrName = i.GetAttribute("Name") }).ToList();
            }
            foreach (XmlElement p in doc.SelectNodes("/Profiles/Group/Profile"))
            {
                var info = new ProfileInfo
                {
                    Id = int.Parse(p.GetAttribute("Id")),
                    Name = p.GetAttribute("Name"),
                    Group = ((XmlElement)p.ParentNode).GetAttribute("Name"),
                    Format = p.GetAttribute("Format"),
                    ExtName = p.GetAttribute("ExtName"),
                    Device = p.GetAttribute("Device"),
                    Type = p.GetAttribute("Type"),
                    IconName = p.GetAttribute("IconName"),
                    MinResolution = ParseSize(p.GetAttribute("MinResolution")),
                    MaxResolution = ParseSize(p.GetAttribute("MaxResolution")),
                };
                foreach (XmlElement tag in p.SelectNodes("Tag"))
                {
                    info.CusConfigList.Add(new TagConfigItem { name = tag.GetAttribute("Name"), defaultValue = tag.GetAttribute("Default"), ListItems = lists[tag.GetAttribute("List")] });
                }
                _profiles.Add(info);
            }
            if (File.Exists(_hiddenFile))
            {
                foreach (var line in File.ReadAllLines(_hiddenFile))
                {
                    _hidden.Add(int.Parse(line));
                }
            }
        }

        private static Size ParseSize(string text)
        {
            var parts = text.Split('x');
            return new Size(int.Parse(parts[0]), int.Parse(parts[1]));
        }

        public ProfileInfo GetProfileInfo(int typeId)
        {
            return _profiles.Find(p => p.Id == typeId);
        }

        /// <summary>The profile's icon, "&lt;iconName&gt;.png" beside the profiles file.</summary>
        public Image GetThumbnails(string iconName)
        {
            string file = Path.Combine(_iconDir, iconName + ".png");
            return File.Exists(file) ? Image.FromFile(file) : null;
        }

        /// <summary>Pops up the visible profiles by group at a screen point, currentId checked.</summary>
        public void Show(Point point, int currentId)
        {
            if (_menu != null)
            {
                _menu.Dispose();
            }
            var menu = _menu = new ContextMenuStrip();
            foreach (var group in _profiles.Where(p => !_hidden.Contains(p.Id)).GroupBy(p => p.Group))
            {
                var groupItem = new ToolStripMenuItem(group.Key);
                foreach (var profile in group)
                {
                    int id = profile.Id;
                    var item = new ToolStripMenuItem(profile.Name, GetThumbnails(profile.IconName), (s, e) => OnSelected(id));
                    item.Checked = id == currentId;
                    groupItem.DropDownItems.Add(item);
                }
                menu.Items.Add(groupItem);
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Customize...", null, (s, e) => ShowCustomize(currentId));
            menu.Show(point);
        }

        private void OnSelected(int id)
        {
            if (ProfileSelected != null)
            {
                ProfileSelected(this, id);
            }
        }

        /// <summary>
        /// Lets the user check the profiles the popup shows. The current output profile stays
        /// shown whatever is unchecked.
        /// </summary>
        private void ShowCustomize(int currentId)
        {
            using (var dlg = new Customize())
            {
                dlg.treeView1.Nodes.Clear();
                // Mono draws the tree's state images only with check boxes on; the dialog toggles
                // the boxes itself, so the tree's own mouse toggling is turned off.
                dlg.treeView1.CheckBoxes = true;
                dlg.treeView1.BeforeCheck += (s, e) => e.Cancel = e.Action == TreeViewAction.ByMouse;
                foreach (var group in _profiles.GroupBy(p => p.Group))
                {
                    var groupNode = dlg.treeView1.Nodes.Add(group.Key);
                    foreach (var profile in group)
                    {
                        var node = groupNode.Nodes.Add(profile.Name);
                        node.Tag = profile.Id;
                        node.Checked = !_hidden.Contains(profile.Id);
                    }
                    groupNode.Checked = groupNode.Nodes.Cast<TreeNode>().All(n => n.Checked);
                }
                dlg.treeView1.ExpandAll();
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                _hidden.Clear();
                foreach (TreeNode groupNode in dlg.treeView1.Nodes)
                {
                    foreach (TreeNode node in groupNode.Nodes)
                    {
                        if (!node.Checked && (int)node.Tag != currentId)
                        {
                            _hidden.Add((int)node.Tag);
                        }
                    }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(_hiddenFile));
                File.WriteAllLines(_hiddenFile, _hidden.Select(i => i.ToString()));
            }
        }
    }
}
