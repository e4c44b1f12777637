/*
 * Shows a borderless, always-on-top dialog with a tree of checkable nodes, plus buttons to check
 * all, uncheck all, accept or cancel. The constructor builds the controls and loads the skin. It
 * then moves the buttons and title onto the background picture box so their transparent
 * backgrounds show it. A click near a node's state image toggles that node, and CheckNodes pushes
 * the new state one level down and recomputes the parent one level up. Ok and Cancel set
 * DialogResult before closing, so a caller showing the form modally can read the choice.
 */
namespace VideoConVerterApp
{
    using DRM.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Customize : Form
    {
        /// <summary>
        /// Owns the two image lists created with it, so Dispose releases them through this
        /// container.
        /// </summary>
        private IContainer components = null;
        private DRMLabel TitleLab;
        private PictureBox MainImgae;
        private XuImageButton ExitBtn;
        private XuImageButton CheckAllBtn;
        private XuImageButton UncheckAllBtn;
        private XuImageButton OkBtn;
        private XuImageButton CancelBtn;
        public TreeView treeView1;
        public ImageList imageList1;
        public ImageList imageList2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eleven root nodes; the first holds seven children, one of which has a child of
        /// its own. Images come from the form's resource file, and imageList2 becomes the state
        /// image list whose index 2 CheckNodes uses for a partly checked parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点4");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点7");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("节点8");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("节点9");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("节点10");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("节点11");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("节点13");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("节点12", new System.Windows.Forms.TreeNode[] {
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("节点0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode8});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("节点1");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("节点2");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("节点3");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("节点0");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("节点1", -2, -2);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("节点2");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("节点3");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("节点4");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("节点5");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("节点14");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoConVerterApp.Customize));
            this.TitleLab = new DRM.Controls.DRMLabel();
            this.MainImgae = new System.Windows.Forms.PictureBox();
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            this.CheckAllBtn = new VideoConVerterApp.XuImageButton();
            this.UncheckAllBtn = new VideoConVerterApp.XuImageButton();
            this.OkBtn = new VideoConVerterApp.XuImageButton();
            this.CancelBtn = new VideoConVerterApp.XuImageButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainImgae)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(19, 18);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(58, 12);
            this.TitleLab.TabIndex = 148;
            this.TitleLab.Text = "Option";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImgae_MouseDown);
            // 
            // MainImgae
            // 
            this.MainImgae.BackColor = System.Drawing.Color.Transparent;
            this.MainImgae.Location = new System.Drawing.Point(22, 58);
            this.MainImgae.Name = "MainImgae";
            this.MainImgae.Size = new System.Drawing.Size(100, 46);
            this.MainImgae.TabIndex = 149;
            this.MainImgae.TabStop = false;
            this.MainImgae.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImgae_MouseDown);
            // 
            // ExitBtn
            // 
            this.ExitBtn.ButtonBackground = null;
            this.ExitBtn.ButtonBackgroundB = null;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(393, 18);
            this.ExitBtn.MouDisabled = null;
            this.ExitBtn.MouDisabledB = null;
            this.ExitBtn.MouMouseDown = null;
            this.ExitBtn.MouMouseDownB = null;
            this.ExitBtn.MouMouseOn = null;
            this.ExitBtn.MouMouseOnB = null;
            this.ExitBtn.MouNormal = null;
            this.ExitBtn.MouNormalB = null;
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Selected = false;
            this.ExitBtn.SelectedImage = null;
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.ShowIcon = false;
            this.ExitBtn.Size = new System.Drawing.Size(56, 40);
            this.ExitBtn.TabIndex = 150;
            this.ExitBtn.TextMove = true;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // CheckAllBtn
            // 
            this.CheckAllBtn.ButtonBackground = null;
            this.CheckAllBtn.ButtonBackgroundB = null;
            this.CheckAllBtn.ButtonIcon = null;
            this.CheckAllBtn.Caption = "CheckAllBtn";
            this.CheckAllBtn.LabHint = true;
            this.CheckAllBtn.Location = new System.Drawing.Point(40, 314);
            this.CheckAllBtn.MouDisabled = null;
            this.CheckAllBtn.MouDisabledB = null;
            this.CheckAllBtn.MouMouseDown = null;
            this.CheckAllBtn.MouMouseDownB = null;
            this.CheckAllBtn.MouMouseOn = null;
            this.CheckAllBtn.MouMouseOnB = null;
            this.CheckAllBtn.MouNormal = null;
            this.CheckAllBtn.MouNormalB = null;
            this.CheckAllBtn.Name = "CheckAllBtn";
            this.CheckAllBtn.Selected = false;
            this.CheckAllBtn.SelectedImage = null;
            this.CheckAllBtn.SetTip = "";
            this.CheckAllBtn.ShowCaption = true;
            this.CheckAllBtn.ShowIcon = false;
            this.CheckAllBtn.Size = new System.Drawing.Size(56, 40);
            this.CheckAllBtn.TabIndex = 151;
            this.CheckAllBtn.TextMove = true;
            this.CheckAllBtn.Click += new System.EventHandler(this.CheckAllBtn_Click);
            // 
            // UncheckAllBtn
            // 
            this.UncheckAllBtn.ButtonBackground = null;
            this.UncheckAllBtn.ButtonBackgroundB = null;
            this.UncheckAllBtn.ButtonIcon = null;
            this.UncheckAllBtn.Caption = "UncheckAllBtn";
            this.UncheckAllBtn.LabHint = true;
            this.UncheckAllBtn.Location = new System.Drawing.Point(124, 314);
            this.UncheckAllBtn.MouDisabled = null;
            this.UncheckAllBtn.MouDisabledB = null;
            this.UncheckAllBtn.MouMouseDown = null;
            this.UncheckAllBtn.MouMouseDownB = null;
            this.UncheckAllBtn.MouMouseOn = null;
            this.UncheckAllBtn.MouMouseOnB = null;
            this.UncheckAllBtn.MouNormal = null;
            this.UncheckAllBtn.MouNormalB = null;
            this.UncheckAllBtn.Name = "UncheckAllBtn";
            this.UncheckAllBtn.Selected = false;
            this.UncheckAllBtn.SelectedImage = null;
            this.UncheckAllBtn.SetTip = "";
            this.UncheckAllBtn.ShowCaption = true;
            this.UncheckAllBtn.ShowIcon = false;
            this.UncheckAllBtn.Size = new System.Drawing.Size(56, 40);
            this.UncheckAllBtn.TabIndex = 152;
            this.UncheckAllBtn.TextMove = true;
            this.UncheckAllBtn.Click += new System.EventHandler(this.UncheckAllBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.ButtonBackground = null;
            this.OkBtn.ButtonBackgroundB = null;
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "OkBtn";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(297, 314);
            this.OkBtn.MouDisabled = null;
            this.OkBtn.MouDisabledB = null;
            this.OkBtn.MouMouseDown = null;
            this.OkBtn.MouMouseDownB = null;
            this.OkBtn.MouMouseOn = null;
            this.OkBtn.MouMouseOnB = null;
            this.OkBtn.MouNormal = null;
            this.OkBtn.MouNormalB = null;
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Selected = false;
            this.OkBtn.SelectedImage = null;
            this.OkBtn.SetTip = "";
            this.OkBtn.ShowCaption = true;
            this.OkBtn.ShowIcon = false;
            this.OkBtn.Size = new System.Drawing.Size(56, 40);
            this.OkBtn.TabIndex = 153;
            this.OkBtn.TextMove = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.ButtonBackground = null;
            this.CancelBtn.ButtonBackgroundB = null;
            this.CancelBtn.ButtonIcon = null;
            this.CancelBtn.Caption = "CancelBtn";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(415, 314);
            this.CancelBtn.MouDisabled = null;
            this.CancelBtn.MouDisabledB = null;
            this.CancelBtn.MouMouseDown = null;
            this.CancelBtn.MouMouseDownB = null;
            this.CancelBtn.MouMouseOn = null;
            this.CancelBtn.MouMouseOnB = null;
            this.CancelBtn.MouNormal = null;
            this.CancelBtn.MouNormalB = null;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Selected = false;
            this.CancelBtn.SelectedImage = null;
            this.CancelBtn.SetTip = "";
            this.CancelBtn.ShowCaption = true;
            this.CancelBtn.ShowIcon = false;
            this.CancelBtn.Size = new System.Drawing.Size(56, 40);
            this.CancelBtn.TabIndex = 154;
            this.CancelBtn.TextMove = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // treeView1
            // 
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(148, 58);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "节点4";
            treeNode1.Text = "节点4";
            treeNode2.Name = "节点7";
            treeNode2.Text = "节点7";
            treeNode3.Name = "节点8";
            treeNode3.Text = "节点8";
            treeNode4.ImageIndex = 0;
            treeNode4.Name = "节点9";
            treeNode4.Text = "节点9";
            treeNode5.Name = "节点10";
            treeNode5.Text = "节点10";
            treeNode6.Name = "节点11";
            treeNode6.Text = "节点11";
            treeNode7.Name = "节点13";
            treeNode7.Text = "节点13";
            treeNode8.ImageKey = "(默认值)";
            treeNode8.Name = "节点12";
            treeNode8.SelectedImageIndex = -2;
            treeNode8.Text = "节点12";
            treeNode9.ImageIndex = -2;
            treeNode9.Name = "节点0";
            treeNode9.Text = "节点0";
            treeNode10.Name = "节点1";
            treeNode10.Text = "节点1";
            treeNode11.Name = "节点2";
            treeNode11.Text = "节点2";
            treeNode12.Name = "节点3";
            treeNode12.Text = "节点3";
            treeNode13.Name = "节点0";
            treeNode13.Text = "节点0";
            treeNode14.ImageIndex = -2;
            treeNode14.Name = "节点1";
            treeNode14.SelectedImageIndex = -2;
            treeNode14.Text = "节点1";
            treeNode15.Name = "节点2";
            treeNode15.Text = "节点2";
            treeNode16.Name = "节点3";
            treeNode16.Text = "节点3";
            treeNode17.Name = "节点4";
            treeNode17.Text = "节点4";
            treeNode18.Name = "节点5";
            treeNode18.Text = "节点5";
            treeNode19.Name = "节点15";
            treeNode19.Text = "节点14";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(301, 226);
            this.treeView1.StateImageList = this.imageList2;
            this.treeView1.TabIndex = 155;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.Click += new System.EventHandler(this.treeView1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "UpArrBtn.png");
            this.imageList1.Images.SetKeyName(1, "UpOn.png");
            this.imageList1.Images.SetKeyName(2, "UpDisabled.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "UnCheck.png");
            this.imageList2.Images.SetKeyName(1, "Check.png");
            this.imageList2.Images.SetKeyName(2, "None.png");
            // 
            // Customize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 391);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.UncheckAllBtn);
            this.Controls.Add(this.CheckAllBtn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.MainImgae);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Customize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.MainImgae)).EndInit();
            this.ResumeLayout(false);

        }

        public Customize()
        {
            this.InitializeComponent();
            if (!FormStyleFunc.LoadSkinInfo(this))
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                // A Close before the window exists would dispose the dialog under its caller.
                this.Load += (s, e) => this.Close();
            }
            // Keeps the background picture at the bottom of the z-order so controls still parented
            // to the form draw above it.
            this.MainImgae.SendToBack();
            TitleLab.BackColor = CheckAllBtn.BackColor = UncheckAllBtn.BackColor = OkBtn.BackColor = CancelBtn.BackColor = Color.Transparent;
            // After reparenting, these controls' Locations are measured from the picture box's
            // client area rather than the form's, and their transparent backgrounds show the
            // picture box.
            TitleLab.Parent = CheckAllBtn.Parent = UncheckAllBtn.Parent = OkBtn.Parent = CancelBtn.Parent = MainImgae;
            ExitBtn.ShowCaption = false;
            ExitBtn.Parent = MainImgae;
        }

        private void treeView1_Click(object sender, EventArgs e)
        {
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Builds a 16-pixel-wide hit box ending 18 pixels left of the node label: with the
            // label at X 60, it spans x 26 to 41, and only clicks there toggle the node.
            Rectangle bounds = e.Node.Bounds;
            bounds.Width = 0x10;
            bounds.X = bounds.X - 0x22;
            if (bounds.Contains(new Point(e.X, e.Y)))
            {
                if (e.Node.Checked)
                {
                    e.Node.Checked = false;
                }
                else
                {
                    e.Node.Checked = true;
                }
                // Runs after the flip so the children copy the new value.
                this.CheckNodes(e.Node);
            }
        }

        /// <summary>
        /// Updates only the direct children and the direct parent; grandchildren and grandparents
        /// keep their state. Example: for a parent with three children of which two are checked,
        /// the count is 2, neither 0 nor 3, so the parent's state image is set to index 2.
        /// </summary>
        public void CheckNodes(TreeNode checkRoot)
        {
            TreeNode parent;
            foreach (TreeNode child in checkRoot.Nodes)
            {
                child.Checked = checkRoot.Checked;
            }
            if ((parent = checkRoot.Parent) != null)
            {
                int checkedCount = 0;
                foreach (TreeNode sibling in parent.Nodes)
                {
                    if (sibling.Checked)
                    {
                        checkedCount++;
                    }
                }
                if (checkedCount == 0)
                {
                    parent.Checked = false;
                }
                if (checkedCount == parent.Nodes.Count)
                {
                    parent.Checked = true;
                }
                if ((checkedCount > 0) && (checkedCount < parent.Nodes.Count))
                {
                    parent.StateImageIndex = 2;
                }
            }
        }

        private void CheckAllBtn_Click(object sender, EventArgs e)
        {
            this.SelAll(this.treeView1.Nodes, true);
        }

        private void UncheckAllBtn_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The profile you have set as output profile cannot be hidden.");
            this.SelAll(this.treeView1.Nodes, false);
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Walks depth first through every node in the collection and all its descendants; an empty
        /// collection returns at once.
        /// </summary>
        public void SelAll(TreeNodeCollection Tp, bool Check = false)
        {
            foreach (TreeNode node in Tp)
            {
                node.Checked = Check;
                this.SelAll(node.Nodes, Check);
            }
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void MainImgae_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button acts. Mouse capture is released before the system command is
            // sent to the form's own handle, and both the title label and the picture box route
            // here.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(base.Handle, Win32.WM_SYSCOMMAND, 0xf012, 0);
            }
        }
    }
}
