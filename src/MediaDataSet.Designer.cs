using DRM;
using DRM.Basic;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    partial class MediaDataSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Video_PicBox = new System.Windows.Forms.PictureBox();
            this.Video_Panel = new System.Windows.Forms.Panel();
            this.Video_EpisodeName_Label = new System.Windows.Forms.Label();
            this.Video_Description_Label = new System.Windows.Forms.Label();
            this.Video_Season_Label = new System.Windows.Forms.Label();
            this.Video_EpisodeID_Label = new System.Windows.Forms.Label();
            this.Video_Show_Label = new System.Windows.Forms.Label();
            this.Audio_Panel = new System.Windows.Forms.Panel();
            this.TempPicBox = new System.Windows.Forms.PictureBox();
            this.Audio_Album_Arist_Label = new System.Windows.Forms.Label();
            this.Audio_Gener_ComBox = new System.Windows.Forms.ComboBox();
            this.Audio_Artist_Label = new System.Windows.Forms.Label();
            this.Audio_Group_Label = new System.Windows.Forms.Label();
            this.Audio_Album_Label = new System.Windows.Forms.Label();
            this.Audio_Title_Label = new System.Windows.Forms.Label();
            this.Audio_PicBox = new System.Windows.Forms.PictureBox();
            this.Audio_of2_Label = new System.Windows.Forms.Label();
            this.Audio_Truck_Label = new System.Windows.Forms.Label();
            this.Audio_Disk_Label = new System.Windows.Forms.Label();
            this.Audio_of1_Label = new System.Windows.Forms.Label();
            this.Audio_Year_Label = new System.Windows.Forms.Label();
            this.Audio_Gener_Label = new System.Windows.Forms.Label();
            this.Audio_Comment_Label = new System.Windows.Forms.Label();
            this.Audio_Composer_Label = new System.Windows.Forms.Label();
            this.TitleLab = new System.Windows.Forms.Label();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Delete_Btn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            this.Reset_Button = new XuImageButton();
            this.Up_Button = new XuImageButton();
            this.Next_Button = new XuImageButton();
            this.VideoSetting_Button = new XuImageButton();
            this.InfoSetting_Button = new XuImageButton();
            this.Video_EpisodeName_TextBox = new newTextBox();
            this.Video_SeasonNumber_TextBox = new newTextBox();
            this.Video_Description_TextBox = new newTextBox();
            this.Video_EpisodeID_TextBox = new newTextBox();
            this.Video_Show_TextBox = new newTextBox();
            this.ImgPreList = new VideoConVerterApp.CustContrls.ImagePreviewList();
            this.Audio_Album_TextBox = new newTextBox();
            this.Audio_Artist_TextBox = new newTextBox();
            this.Audio_Title_TextBox = new newTextBox();
            this.Audio_Album_Arist_TextBox = new newTextBox();
            this.Audio_Truck1_TextBox = new newTextBox();
            this.Audio_Truck2_TextBox = new newTextBox();
            this.Audio_Disk1_TextBox = new newTextBox();
            this.Audio_Disk2_TextBox = new newTextBox();
            this.Audio_Year_TextBox = new newTextBox();
            this.Audio_Comment_TextBox = new newTextBox();
            this.Audio_Group_TextBox = new newTextBox();
            this.Audio_Composer_TextBox = new newTextBox();
            this.CancelBtn = new XuImageButton();
            this.OKBtn = new XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.Video_PicBox)).BeginInit();
            this.Video_Panel.SuspendLayout();
            this.Audio_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TempPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Audio_PicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // Video_PicBox
            // 
            this.Video_PicBox.Location = new System.Drawing.Point(32, 15);
            this.Video_PicBox.Name = "Video_PicBox";
            this.Video_PicBox.Size = new System.Drawing.Size(122, 159);
            this.Video_PicBox.TabIndex = 0;
            this.Video_PicBox.TabStop = false;
            this.Video_PicBox.Click += new System.EventHandler(this.Audio_PicBox_DoubleClick);
            this.Video_PicBox.MouseEnter += new System.EventHandler(this.Audio_PicBox_MouseEnter);
            this.Video_PicBox.MouseLeave += new System.EventHandler(this.Audio_PicBox_MouseLeave);
            // 
            // Video_Panel
            // 
            this.Video_Panel.BackColor = System.Drawing.Color.Transparent;
            this.Video_Panel.Controls.Add(this.Video_EpisodeName_TextBox);
            this.Video_Panel.Controls.Add(this.Video_SeasonNumber_TextBox);
            this.Video_Panel.Controls.Add(this.Video_EpisodeName_Label);
            this.Video_Panel.Controls.Add(this.Video_Description_TextBox);
            this.Video_Panel.Controls.Add(this.Video_Description_Label);
            this.Video_Panel.Controls.Add(this.Video_Season_Label);
            this.Video_Panel.Controls.Add(this.Video_EpisodeID_TextBox);
            this.Video_Panel.Controls.Add(this.Video_EpisodeID_Label);
            this.Video_Panel.Controls.Add(this.Video_Show_TextBox);
            this.Video_Panel.Controls.Add(this.Video_Show_Label);
            this.Video_Panel.Controls.Add(this.Video_PicBox);
            this.Video_Panel.Location = new System.Drawing.Point(620, 97);
            this.Video_Panel.Name = "Video_Panel";
            this.Video_Panel.Size = new System.Drawing.Size(473, 389);
            this.Video_Panel.TabIndex = 2;
            // 
            // Video_EpisodeName_Label
            // 
            this.Video_EpisodeName_Label.AutoSize = true;
            this.Video_EpisodeName_Label.Location = new System.Drawing.Point(198, 169);
            this.Video_EpisodeName_Label.Name = "Video_EpisodeName_Label";
            this.Video_EpisodeName_Label.Size = new System.Drawing.Size(89, 12);
            this.Video_EpisodeName_Label.TabIndex = 31;
            this.Video_EpisodeName_Label.Text = "Episode number";
            // 
            // Video_Description_Label
            // 
            this.Video_Description_Label.AutoSize = true;
            this.Video_Description_Label.Location = new System.Drawing.Point(30, 288);
            this.Video_Description_Label.Name = "Video_Description_Label";
            this.Video_Description_Label.Size = new System.Drawing.Size(71, 12);
            this.Video_Description_Label.TabIndex = 27;
            this.Video_Description_Label.Text = "Description";
            // 
            // Video_Season_Label
            // 
            this.Video_Season_Label.AutoSize = true;
            this.Video_Season_Label.Location = new System.Drawing.Point(233, 220);
            this.Video_Season_Label.Name = "Video_Season_Label";
            this.Video_Season_Label.Size = new System.Drawing.Size(83, 12);
            this.Video_Season_Label.TabIndex = 23;
            this.Video_Season_Label.Text = "Season number";
            // 
            // Video_EpisodeID_Label
            // 
            this.Video_EpisodeID_Label.AutoSize = true;
            this.Video_EpisodeID_Label.Location = new System.Drawing.Point(162, 70);
            this.Video_EpisodeID_Label.Name = "Video_EpisodeID_Label";
            this.Video_EpisodeID_Label.Size = new System.Drawing.Size(65, 12);
            this.Video_EpisodeID_Label.TabIndex = 21;
            this.Video_EpisodeID_Label.Text = "Episode ID";
            // 
            // Video_Show_Label
            // 
            this.Video_Show_Label.AutoSize = true;
            this.Video_Show_Label.Location = new System.Drawing.Point(198, 26);
            this.Video_Show_Label.Name = "Video_Show_Label";
            this.Video_Show_Label.Size = new System.Drawing.Size(29, 12);
            this.Video_Show_Label.TabIndex = 15;
            this.Video_Show_Label.Text = "Show";
            // 
            // Audio_Panel
            // 
            this.Audio_Panel.BackColor = System.Drawing.Color.Transparent;
            this.Audio_Panel.Controls.Add(this.TempPicBox);
            this.Audio_Panel.Controls.Add(this.Audio_Album_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Artist_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Title_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Album_Arist_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Album_Arist_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Gener_ComBox);
            this.Audio_Panel.Controls.Add(this.Audio_Artist_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Group_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Album_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Title_Label);
            this.Audio_Panel.Controls.Add(this.Audio_PicBox);
            this.Audio_Panel.Controls.Add(this.Audio_Truck1_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Truck2_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Disk1_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Disk2_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_of2_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Truck_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Disk_Label);
            this.Audio_Panel.Controls.Add(this.Audio_of1_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Year_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Year_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Comment_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Gener_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Group_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Comment_Label);
            this.Audio_Panel.Controls.Add(this.Audio_Composer_TextBox);
            this.Audio_Panel.Controls.Add(this.Audio_Composer_Label);
            this.Audio_Panel.Location = new System.Drawing.Point(27, 130);
            this.Audio_Panel.Name = "Audio_Panel";
            this.Audio_Panel.Size = new System.Drawing.Size(543, 432);
            this.Audio_Panel.TabIndex = 5;
            // 
            // TempPicBox
            // 
            this.TempPicBox.Location = new System.Drawing.Point(326, -58);
            this.TempPicBox.Name = "TempPicBox";
            this.TempPicBox.Size = new System.Drawing.Size(97, 34);
            this.TempPicBox.TabIndex = 46;
            this.TempPicBox.TabStop = false;
            this.TempPicBox.Visible = false;
            // 
            // Audio_Album_Arist_Label
            // 
            this.Audio_Album_Arist_Label.AutoSize = true;
            this.Audio_Album_Arist_Label.Location = new System.Drawing.Point(155, 139);
            this.Audio_Album_Arist_Label.Name = "Audio_Album_Arist_Label";
            this.Audio_Album_Arist_Label.Size = new System.Drawing.Size(71, 12);
            this.Audio_Album_Arist_Label.TabIndex = 41;
            this.Audio_Album_Arist_Label.Text = "Album_Arist";
            // 
            // Audio_Gener_ComBox
            // 
            this.Audio_Gener_ComBox.FormattingEnabled = true;
            this.Audio_Gener_ComBox.Location = new System.Drawing.Point(86, 389);
            this.Audio_Gener_ComBox.Name = "Audio_Gener_ComBox";
            this.Audio_Gener_ComBox.Size = new System.Drawing.Size(187, 20);
            this.Audio_Gener_ComBox.TabIndex = 40;
            this.Audio_Gener_ComBox.SelectedIndexChanged += new System.EventHandler(this.Audio_Gener_ComBox_SelectedIndexChanged);
            this.Audio_Gener_ComBox.TextChanged += new System.EventHandler(this.Audio_Gener_ComBox_TextChanged);
            // 
            // Audio_Artist_Label
            // 
            this.Audio_Artist_Label.AutoSize = true;
            this.Audio_Artist_Label.Location = new System.Drawing.Point(162, 84);
            this.Audio_Artist_Label.Name = "Audio_Artist_Label";
            this.Audio_Artist_Label.Size = new System.Drawing.Size(41, 12);
            this.Audio_Artist_Label.TabIndex = 27;
            this.Audio_Artist_Label.Text = "Artist";
            // 
            // Audio_Group_Label
            // 
            this.Audio_Group_Label.AutoSize = true;
            this.Audio_Group_Label.Location = new System.Drawing.Point(155, 187);
            this.Audio_Group_Label.Name = "Audio_Group_Label";
            this.Audio_Group_Label.Size = new System.Drawing.Size(53, 12);
            this.Audio_Group_Label.TabIndex = 25;
            this.Audio_Group_Label.Text = "Grouping";
            // 
            // Audio_Album_Label
            // 
            this.Audio_Album_Label.AutoSize = true;
            this.Audio_Album_Label.Location = new System.Drawing.Point(168, 111);
            this.Audio_Album_Label.Name = "Audio_Album_Label";
            this.Audio_Album_Label.Size = new System.Drawing.Size(35, 12);
            this.Audio_Album_Label.TabIndex = 23;
            this.Audio_Album_Label.Text = "Album";
            // 
            // Audio_Title_Label
            // 
            this.Audio_Title_Label.AutoSize = true;
            this.Audio_Title_Label.Location = new System.Drawing.Point(168, 30);
            this.Audio_Title_Label.Name = "Audio_Title_Label";
            this.Audio_Title_Label.Size = new System.Drawing.Size(35, 12);
            this.Audio_Title_Label.TabIndex = 21;
            this.Audio_Title_Label.Text = "Title";
            // 
            // Audio_PicBox
            // 
            this.Audio_PicBox.Location = new System.Drawing.Point(27, 18);
            this.Audio_PicBox.Name = "Audio_PicBox";
            this.Audio_PicBox.Size = new System.Drawing.Size(122, 187);
            this.Audio_PicBox.TabIndex = 21;
            this.Audio_PicBox.TabStop = false;
            this.Audio_PicBox.BackgroundImageChanged += new System.EventHandler(this.Audio_PicBox_BackgroundImageChanged);
            this.Audio_PicBox.Click += new System.EventHandler(this.Audio_PicBox_DoubleClick);
            this.Audio_PicBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.Audio_PicBox_DragDrop);
            this.Audio_PicBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.Audio_PicBox_DragEnter);
            this.Audio_PicBox.DoubleClick += new System.EventHandler(this.Audio_PicBox_DoubleClick);
            this.Audio_PicBox.MouseEnter += new System.EventHandler(this.Audio_PicBox_MouseEnter);
            this.Audio_PicBox.MouseLeave += new System.EventHandler(this.Audio_PicBox_MouseLeave);
            // 
            // Audio_of2_Label
            // 
            this.Audio_of2_Label.AutoSize = true;
            this.Audio_of2_Label.Location = new System.Drawing.Point(406, 360);
            this.Audio_of2_Label.Name = "Audio_of2_Label";
            this.Audio_of2_Label.Size = new System.Drawing.Size(17, 12);
            this.Audio_of2_Label.TabIndex = 35;
            this.Audio_of2_Label.Text = "of";
            // 
            // Audio_Truck_Label
            // 
            this.Audio_Truck_Label.AutoSize = true;
            this.Audio_Truck_Label.Location = new System.Drawing.Point(344, 288);
            this.Audio_Truck_Label.Name = "Audio_Truck_Label";
            this.Audio_Truck_Label.Size = new System.Drawing.Size(77, 12);
            this.Audio_Truck_Label.TabIndex = 34;
            this.Audio_Truck_Label.Text = "Track number";
            // 
            // Audio_Disk_Label
            // 
            this.Audio_Disk_Label.AutoSize = true;
            this.Audio_Disk_Label.Location = new System.Drawing.Point(352, 342);
            this.Audio_Disk_Label.Name = "Audio_Disk_Label";
            this.Audio_Disk_Label.Size = new System.Drawing.Size(71, 12);
            this.Audio_Disk_Label.TabIndex = 33;
            this.Audio_Disk_Label.Text = "Disk number";
            // 
            // Audio_of1_Label
            // 
            this.Audio_of1_Label.AutoSize = true;
            this.Audio_of1_Label.Location = new System.Drawing.Point(406, 306);
            this.Audio_of1_Label.Name = "Audio_of1_Label";
            this.Audio_of1_Label.Size = new System.Drawing.Size(17, 12);
            this.Audio_of1_Label.TabIndex = 32;
            this.Audio_of1_Label.Text = "of";
            // 
            // Audio_Year_Label
            // 
            this.Audio_Year_Label.AutoSize = true;
            this.Audio_Year_Label.Location = new System.Drawing.Point(349, 249);
            this.Audio_Year_Label.Name = "Audio_Year_Label";
            this.Audio_Year_Label.Size = new System.Drawing.Size(29, 12);
            this.Audio_Year_Label.TabIndex = 31;
            this.Audio_Year_Label.Text = "Year";
            // 
            // Audio_Gener_Label
            // 
            this.Audio_Gener_Label.AutoSize = true;
            this.Audio_Gener_Label.Location = new System.Drawing.Point(20, 398);
            this.Audio_Gener_Label.Name = "Audio_Gener_Label";
            this.Audio_Gener_Label.Size = new System.Drawing.Size(35, 12);
            this.Audio_Gener_Label.TabIndex = 25;
            this.Audio_Gener_Label.Text = "Genre";
            // 
            // Audio_Comment_Label
            // 
            this.Audio_Comment_Label.AutoSize = true;
            this.Audio_Comment_Label.Location = new System.Drawing.Point(32, 282);
            this.Audio_Comment_Label.Name = "Audio_Comment_Label";
            this.Audio_Comment_Label.Size = new System.Drawing.Size(47, 12);
            this.Audio_Comment_Label.TabIndex = 23;
            this.Audio_Comment_Label.Text = "Comment";
            // 
            // Audio_Composer_Label
            // 
            this.Audio_Composer_Label.AutoSize = true;
            this.Audio_Composer_Label.Location = new System.Drawing.Point(27, 246);
            this.Audio_Composer_Label.Name = "Audio_Composer_Label";
            this.Audio_Composer_Label.Size = new System.Drawing.Size(53, 12);
            this.Audio_Composer_Label.TabIndex = 21;
            this.Audio_Composer_Label.Text = "Composer";
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(25, 10);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(89, 12);
            this.TitleLab.TabIndex = 171;
            this.TitleLab.Text = "Meatedata Info";
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(609, 28);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(100, 50);
            this.MainImage.TabIndex = 172;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // Delete_Btn
            // 
            this.Delete_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Delete_Btn.ButtonBackground = null;
            this.Delete_Btn.ButtonBackgroundB = null;
            this.Delete_Btn.ButtonIcon = null;
            this.Delete_Btn.Caption = "Delete";
            this.Delete_Btn.LabHint = true;
            this.Delete_Btn.Location = new System.Drawing.Point(320, 568);
            this.Delete_Btn.MouDisabled = null;
            this.Delete_Btn.MouDisabledB = null;
            this.Delete_Btn.MouMouseDown = null;
            this.Delete_Btn.MouMouseDownB = null;
            this.Delete_Btn.MouMouseOn = null;
            this.Delete_Btn.MouMouseOnB = null;
            this.Delete_Btn.MouNormal = null;
            this.Delete_Btn.MouNormalB = null;
            this.Delete_Btn.Name = "Delete_Btn";
            this.Delete_Btn.Selected = true;
            this.Delete_Btn.SelectedImage = null;
            this.Delete_Btn.SetTip = "";
            this.Delete_Btn.ShowCaption = true;
            this.Delete_Btn.ShowIcon = false;
            this.Delete_Btn.Size = new System.Drawing.Size(67, 27);
            this.Delete_Btn.TabIndex = 179;
            this.Delete_Btn.TextMove = true;
            this.Delete_Btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Delete_Btn_MouseDown);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.ButtonBackground = null;
            this.ExitBtn.ButtonBackgroundB = null;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "Exit";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(990, 12);
            this.ExitBtn.MouDisabled = null;
            this.ExitBtn.MouDisabledB = null;
            this.ExitBtn.MouMouseDown = null;
            this.ExitBtn.MouMouseDownB = null;
            this.ExitBtn.MouMouseOn = null;
            this.ExitBtn.MouMouseOnB = null;
            this.ExitBtn.MouNormal = null;
            this.ExitBtn.MouNormalB = null;
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Selected = true;
            this.ExitBtn.SelectedImage = null;
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.ShowIcon = false;
            this.ExitBtn.Size = new System.Drawing.Size(67, 27);
            this.ExitBtn.TabIndex = 178;
            this.ExitBtn.TextMove = true;
            this.ExitBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // Reset_Button
            // 
            this.Reset_Button.BackColor = System.Drawing.Color.Transparent;
            this.Reset_Button.ButtonBackground = null;
            this.Reset_Button.ButtonBackgroundB = null;
            this.Reset_Button.ButtonIcon = null;
            this.Reset_Button.Caption = "Reset";
            this.Reset_Button.LabHint = true;
            this.Reset_Button.Location = new System.Drawing.Point(223, 568);
            this.Reset_Button.MouDisabled = null;
            this.Reset_Button.MouDisabledB = null;
            this.Reset_Button.MouMouseDown = null;
            this.Reset_Button.MouMouseDownB = null;
            this.Reset_Button.MouMouseOn = null;
            this.Reset_Button.MouMouseOnB = null;
            this.Reset_Button.MouNormal = null;
            this.Reset_Button.MouNormalB = null;
            this.Reset_Button.Name = "Reset_Button";
            this.Reset_Button.Selected = true;
            this.Reset_Button.SelectedImage = null;
            this.Reset_Button.SetTip = "";
            this.Reset_Button.ShowCaption = true;
            this.Reset_Button.ShowIcon = false;
            this.Reset_Button.Size = new System.Drawing.Size(67, 27);
            this.Reset_Button.TabIndex = 177;
            this.Reset_Button.TextMove = true;
            this.Reset_Button.Click += new System.EventHandler(this.Reset_Button_Click);
            // 
            // Up_Button
            // 
            this.Up_Button.ButtonBackground = null;
            this.Up_Button.ButtonBackgroundB = null;
            this.Up_Button.ButtonIcon = null;
            this.Up_Button.Caption = "Up";
            this.Up_Button.LabHint = true;
            this.Up_Button.Location = new System.Drawing.Point(135, 572);
            this.Up_Button.MouDisabled = null;
            this.Up_Button.MouDisabledB = null;
            this.Up_Button.MouMouseDown = null;
            this.Up_Button.MouMouseDownB = null;
            this.Up_Button.MouMouseOn = null;
            this.Up_Button.MouMouseOnB = null;
            this.Up_Button.MouNormal = null;
            this.Up_Button.MouNormalB = null;
            this.Up_Button.Name = "Up_Button";
            this.Up_Button.Selected = true;
            this.Up_Button.SelectedImage = null;
            this.Up_Button.SetTip = "";
            this.Up_Button.ShowCaption = true;
            this.Up_Button.ShowIcon = false;
            this.Up_Button.Size = new System.Drawing.Size(67, 27);
            this.Up_Button.TabIndex = 176;
            this.Up_Button.TextMove = true;
            // 
            // Next_Button
            // 
            this.Next_Button.BackColor = System.Drawing.Color.Transparent;
            this.Next_Button.ButtonBackground = null;
            this.Next_Button.ButtonBackgroundB = null;
            this.Next_Button.ButtonIcon = null;
            this.Next_Button.Caption = "Next";
            this.Next_Button.LabHint = true;
            this.Next_Button.Location = new System.Drawing.Point(61, 572);
            this.Next_Button.MouDisabled = null;
            this.Next_Button.MouDisabledB = null;
            this.Next_Button.MouMouseDown = null;
            this.Next_Button.MouMouseDownB = null;
            this.Next_Button.MouMouseOn = null;
            this.Next_Button.MouMouseOnB = null;
            this.Next_Button.MouNormal = null;
            this.Next_Button.MouNormalB = null;
            this.Next_Button.Name = "Next_Button";
            this.Next_Button.Selected = true;
            this.Next_Button.SelectedImage = null;
            this.Next_Button.SetTip = "";
            this.Next_Button.ShowCaption = true;
            this.Next_Button.ShowIcon = false;
            this.Next_Button.Size = new System.Drawing.Size(67, 27);
            this.Next_Button.TabIndex = 175;
            this.Next_Button.TextMove = true;
            // 
            // VideoSetting_Button
            // 
            this.VideoSetting_Button.ButtonBackground = null;
            this.VideoSetting_Button.ButtonBackgroundB = null;
            this.VideoSetting_Button.ButtonIcon = null;
            this.VideoSetting_Button.Caption = "Video";
            this.VideoSetting_Button.LabHint = true;
            this.VideoSetting_Button.Location = new System.Drawing.Point(223, 97);
            this.VideoSetting_Button.MouDisabled = null;
            this.VideoSetting_Button.MouDisabledB = null;
            this.VideoSetting_Button.MouMouseDown = null;
            this.VideoSetting_Button.MouMouseDownB = null;
            this.VideoSetting_Button.MouMouseOn = null;
            this.VideoSetting_Button.MouMouseOnB = null;
            this.VideoSetting_Button.MouNormal = null;
            this.VideoSetting_Button.MouNormalB = null;
            this.VideoSetting_Button.Name = "VideoSetting_Button";
            this.VideoSetting_Button.Selected = false;
            this.VideoSetting_Button.SelectedImage = null;
            this.VideoSetting_Button.SetTip = "";
            this.VideoSetting_Button.ShowCaption = true;
            this.VideoSetting_Button.ShowIcon = false;
            this.VideoSetting_Button.Size = new System.Drawing.Size(67, 27);
            this.VideoSetting_Button.TabIndex = 174;
            this.VideoSetting_Button.TextMove = true;
            this.VideoSetting_Button.Click += new System.EventHandler(this.VideoSetting_Button_Click);
            // 
            // InfoSetting_Button
            // 
            this.InfoSetting_Button.ButtonBackground = null;
            this.InfoSetting_Button.ButtonBackgroundB = null;
            this.InfoSetting_Button.ButtonIcon = null;
            this.InfoSetting_Button.Caption = "Info";
            this.InfoSetting_Button.LabHint = true;
            this.InfoSetting_Button.Location = new System.Drawing.Point(135, 97);
            this.InfoSetting_Button.MouDisabled = null;
            this.InfoSetting_Button.MouDisabledB = null;
            this.InfoSetting_Button.MouMouseDown = null;
            this.InfoSetting_Button.MouMouseDownB = null;
            this.InfoSetting_Button.MouMouseOn = null;
            this.InfoSetting_Button.MouMouseOnB = null;
            this.InfoSetting_Button.MouNormal = null;
            this.InfoSetting_Button.MouNormalB = null;
            this.InfoSetting_Button.Name = "InfoSetting_Button";
            this.InfoSetting_Button.Selected = true;
            this.InfoSetting_Button.SelectedImage = null;
            this.InfoSetting_Button.SetTip = "";
            this.InfoSetting_Button.ShowCaption = true;
            this.InfoSetting_Button.ShowIcon = false;
            this.InfoSetting_Button.Size = new System.Drawing.Size(67, 27);
            this.InfoSetting_Button.TabIndex = 173;
            this.InfoSetting_Button.TextMove = true;
            this.InfoSetting_Button.Click += new System.EventHandler(this.InfoSetting_Button_Click);
            // 
            // Video_EpisodeName_TextBox
            // 
            this.Video_EpisodeName_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Video_EpisodeName_TextBox.Location = new System.Drawing.Point(200, 184);
            this.Video_EpisodeName_TextBox.MaxLength = 999;
            this.Video_EpisodeName_TextBox.Name = "Video_EpisodeName_TextBox";
            this.Video_EpisodeName_TextBox.Size = new System.Drawing.Size(126, 21);
            this.Video_EpisodeName_TextBox.TabIndex = 36;
            this.Video_EpisodeName_TextBox.Text = "Episode";
            this.Video_EpisodeName_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Video_EpisodeName_TextBox.TextChanged += new System.EventHandler(this.Video_Episodenumber_TextBox_TextChanged);
            // 
            // Video_SeasonNumber_TextBox
            // 
            this.Video_SeasonNumber_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Video_SeasonNumber_TextBox.Location = new System.Drawing.Point(235, 245);
            this.Video_SeasonNumber_TextBox.MaxLength = 999;
            this.Video_SeasonNumber_TextBox.Name = "Video_SeasonNumber_TextBox";
            this.Video_SeasonNumber_TextBox.Size = new System.Drawing.Size(126, 21);
            this.Video_SeasonNumber_TextBox.TabIndex = 35;
            this.Video_SeasonNumber_TextBox.Text = "Season";
            this.Video_SeasonNumber_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Video_SeasonNumber_TextBox.TextChanged += new System.EventHandler(this.Video_SeasonNumber_TextBox_TextChanged);
            // 
            // Video_Description_TextBox
            // 
            this.Video_Description_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Video_Description_TextBox.Location = new System.Drawing.Point(32, 305);
            this.Video_Description_TextBox.Multiline = true;
            this.Video_Description_TextBox.Name = "Video_Description_TextBox";
            this.Video_Description_TextBox.Size = new System.Drawing.Size(113, 21);
            this.Video_Description_TextBox.TabIndex = 28;
            this.Video_Description_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Video_Description_TextBox.TextChanged += new System.EventHandler(this.Video_Description_TextBox_TextChanged);
            // 
            // Video_EpisodeID_TextBox
            // 
            this.Video_EpisodeID_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Video_EpisodeID_TextBox.Location = new System.Drawing.Point(246, 67);
            this.Video_EpisodeID_TextBox.Name = "Video_EpisodeID_TextBox";
            this.Video_EpisodeID_TextBox.Size = new System.Drawing.Size(113, 21);
            this.Video_EpisodeID_TextBox.TabIndex = 22;
            this.Video_EpisodeID_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Video_EpisodeID_TextBox.TextChanged += new System.EventHandler(this.Video_EpisodeID_TextBox_TextChanged);
            // 
            // Video_Show_TextBox
            // 
            this.Video_Show_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Video_Show_TextBox.Location = new System.Drawing.Point(246, 23);
            this.Video_Show_TextBox.Name = "Video_Show_TextBox";
            this.Video_Show_TextBox.Size = new System.Drawing.Size(113, 21);
            this.Video_Show_TextBox.TabIndex = 16;
            this.Video_Show_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Video_Show_TextBox.TextChanged += new System.EventHandler(this.Video_Show_TextBox_TextChanged);
            // 
            // ImgPreList
            // 
            this.ImgPreList.BackColor = System.Drawing.Color.Transparent;
            this.ImgPreList.CanDelete = false;
            this.ImgPreList.ElementImgSize = new System.Drawing.Size(0, 0);
            this.ImgPreList.ElementSpacing = 4;
            this.ImgPreList.Location = new System.Drawing.Point(39, 28);
            this.ImgPreList.Name = "ImgPreList";
            this.ImgPreList.PictureBoxBorderColorStr = null;
            this.ImgPreList.Size = new System.Drawing.Size(542, 44);
            this.ImgPreList.TabIndex = 170;
            // 
            // Audio_Album_TextBox
            // 
            this.Audio_Album_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Album_TextBox.Location = new System.Drawing.Point(221, 108);
            this.Audio_Album_TextBox.Name = "Audio_Album_TextBox";
            this.Audio_Album_TextBox.Size = new System.Drawing.Size(273, 21);
            this.Audio_Album_TextBox.TabIndex = 45;
            this.Audio_Album_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Album_TextBox.TextChanged += new System.EventHandler(this.Audio_Album_TextBox_TextChanged);
            // 
            // Audio_Artist_TextBox
            // 
            this.Audio_Artist_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Artist_TextBox.Location = new System.Drawing.Point(221, 75);
            this.Audio_Artist_TextBox.Name = "Audio_Artist_TextBox";
            this.Audio_Artist_TextBox.Size = new System.Drawing.Size(273, 21);
            this.Audio_Artist_TextBox.TabIndex = 44;
            this.Audio_Artist_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Artist_TextBox.TextChanged += new System.EventHandler(this.Audio_Artist_TextBox_TextChanged);
            // 
            // Audio_Title_TextBox
            // 
            this.Audio_Title_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Title_TextBox.Location = new System.Drawing.Point(221, 30);
            this.Audio_Title_TextBox.Name = "Audio_Title_TextBox";
            this.Audio_Title_TextBox.Size = new System.Drawing.Size(273, 21);
            this.Audio_Title_TextBox.TabIndex = 43;
            this.Audio_Title_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Title_TextBox.TextChanged += new System.EventHandler(this.Audio_Title_TextBox_TextChanged);
            // 
            // Audio_Album_Arist_TextBox
            // 
            this.Audio_Album_Arist_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Album_Arist_TextBox.Location = new System.Drawing.Point(230, 136);
            this.Audio_Album_Arist_TextBox.Name = "Audio_Album_Arist_TextBox";
            this.Audio_Album_Arist_TextBox.Size = new System.Drawing.Size(273, 21);
            this.Audio_Album_Arist_TextBox.TabIndex = 42;
            this.Audio_Album_Arist_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Album_Arist_TextBox.TextChanged += new System.EventHandler(this.Audio_Album_Arist_TextBox_TextChanged);
            // 
            // Audio_Truck1_TextBox
            // 
            this.Audio_Truck1_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Truck1_TextBox.Location = new System.Drawing.Point(354, 303);
            this.Audio_Truck1_TextBox.MaxLength = 999;
            this.Audio_Truck1_TextBox.Name = "Audio_Truck1_TextBox";
            this.Audio_Truck1_TextBox.Size = new System.Drawing.Size(43, 21);
            this.Audio_Truck1_TextBox.TabIndex = 39;
            this.Audio_Truck1_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Truck1_TextBox.TextChanged += new System.EventHandler(this.Audio_TruckNumber1_TextBox_TextChanged);
            this.Audio_Truck1_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Public_TextBox_KeyPress);
            // 
            // Audio_Truck2_TextBox
            // 
            this.Audio_Truck2_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Truck2_TextBox.Location = new System.Drawing.Point(444, 303);
            this.Audio_Truck2_TextBox.MaxLength = 999;
            this.Audio_Truck2_TextBox.Name = "Audio_Truck2_TextBox";
            this.Audio_Truck2_TextBox.Size = new System.Drawing.Size(43, 21);
            this.Audio_Truck2_TextBox.TabIndex = 38;
            this.Audio_Truck2_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Truck2_TextBox.TextChanged += new System.EventHandler(this.Audio_TruckNumber2_TextBox_TextChanged);
            this.Audio_Truck2_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Public_TextBox_KeyPress);
            // 
            // Audio_Disk1_TextBox
            // 
            this.Audio_Disk1_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Disk1_TextBox.Location = new System.Drawing.Point(354, 357);
            this.Audio_Disk1_TextBox.MaxLength = 999;
            this.Audio_Disk1_TextBox.Name = "Audio_Disk1_TextBox";
            this.Audio_Disk1_TextBox.Size = new System.Drawing.Size(43, 21);
            this.Audio_Disk1_TextBox.TabIndex = 37;
            this.Audio_Disk1_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Disk1_TextBox.TextChanged += new System.EventHandler(this.Audio_DiskNumber1_TextBox_TextChanged);
            this.Audio_Disk1_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Public_TextBox_KeyPress);
            // 
            // Audio_Disk2_TextBox
            // 
            this.Audio_Disk2_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Disk2_TextBox.Location = new System.Drawing.Point(444, 357);
            this.Audio_Disk2_TextBox.MaxLength = 999;
            this.Audio_Disk2_TextBox.Name = "Audio_Disk2_TextBox";
            this.Audio_Disk2_TextBox.Size = new System.Drawing.Size(43, 21);
            this.Audio_Disk2_TextBox.TabIndex = 36;
            this.Audio_Disk2_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Disk2_TextBox.TextChanged += new System.EventHandler(this.Auio_DiskNumber2_TextBox_TextChanged);
            this.Audio_Disk2_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Public_TextBox_KeyPress);
            // 
            // Audio_Year_TextBox
            // 
            this.Audio_Year_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Year_TextBox.Location = new System.Drawing.Point(408, 246);
            this.Audio_Year_TextBox.MaxLength = 9999;
            this.Audio_Year_TextBox.Name = "Audio_Year_TextBox";
            this.Audio_Year_TextBox.Size = new System.Drawing.Size(113, 21);
            this.Audio_Year_TextBox.TabIndex = 30;
            this.Audio_Year_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Year_TextBox.TextChanged += new System.EventHandler(this.Audio_Year_TextBox_TextChanged);
            this.Audio_Year_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Public_TextBox_KeyPress);
            // 
            // Audio_Comment_TextBox
            // 
            this.Audio_Comment_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Comment_TextBox.Location = new System.Drawing.Point(86, 279);
            this.Audio_Comment_TextBox.Multiline = true;
            this.Audio_Comment_TextBox.Name = "Audio_Comment_TextBox";
            this.Audio_Comment_TextBox.Size = new System.Drawing.Size(242, 99);
            this.Audio_Comment_TextBox.TabIndex = 29;
            this.Audio_Comment_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Comment_TextBox.TextChanged += new System.EventHandler(this.Audio_Comment_TextBox_TextChanged);
            // 
            // Audio_Group_TextBox
            // 
            this.Audio_Group_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Group_TextBox.Location = new System.Drawing.Point(221, 184);
            this.Audio_Group_TextBox.Name = "Audio_Group_TextBox";
            this.Audio_Group_TextBox.Size = new System.Drawing.Size(273, 21);
            this.Audio_Group_TextBox.TabIndex = 26;
            this.Audio_Group_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Group_TextBox.TextChanged += new System.EventHandler(this.Audio_Group_TextBox_TextChanged);
            // 
            // Audio_Composer_TextBox
            // 
            this.Audio_Composer_TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Audio_Composer_TextBox.Location = new System.Drawing.Point(86, 243);
            this.Audio_Composer_TextBox.Name = "Audio_Composer_TextBox";
            this.Audio_Composer_TextBox.Size = new System.Drawing.Size(237, 21);
            this.Audio_Composer_TextBox.TabIndex = 22;
            this.Audio_Composer_TextBox.TextBackGroundColor = System.Drawing.Color.White;
            this.Audio_Composer_TextBox.TextChanged += new System.EventHandler(this.Audio_Composer_TextBox_TextChanged);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.CancelBtn.ButtonBackground = null;
            this.CancelBtn.ButtonBackgroundB = null;
            this.CancelBtn.ButtonIcon = null;
            this.CancelBtn.Caption = "Cancel";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(581, 568);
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
            this.CancelBtn.ShowIcon = true;
            this.CancelBtn.Size = new System.Drawing.Size(73, 31);
            this.CancelBtn.TabIndex = 4;
            this.CancelBtn.TextMove = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OKBtn
            // 
            this.OKBtn.BackColor = System.Drawing.Color.Transparent;
            this.OKBtn.ButtonBackground = null;
            this.OKBtn.ButtonBackgroundB = null;
            this.OKBtn.ButtonIcon = null;
            this.OKBtn.Caption = "OK";
            this.OKBtn.LabHint = true;
            this.OKBtn.Location = new System.Drawing.Point(461, 568);
            this.OKBtn.MouDisabled = null;
            this.OKBtn.MouDisabledB = null;
            this.OKBtn.MouMouseDown = null;
            this.OKBtn.MouMouseDownB = null;
            this.OKBtn.MouMouseOn = null;
            this.OKBtn.MouMouseOnB = null;
            this.OKBtn.MouNormal = null;
            this.OKBtn.MouNormalB = null;
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Selected = false;
            this.OKBtn.SelectedImage = null;
            this.OKBtn.SetTip = "";
            this.OKBtn.ShowCaption = true;
            this.OKBtn.ShowIcon = true;
            this.OKBtn.Size = new System.Drawing.Size(60, 31);
            this.OKBtn.TabIndex = 3;
            this.OKBtn.TextMove = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // MediaDataSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 611);
            this.Controls.Add(this.Delete_Btn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.Reset_Button);
            this.Controls.Add(this.Up_Button);
            this.Controls.Add(this.Next_Button);
            this.Controls.Add(this.VideoSetting_Button);
            this.Controls.Add(this.InfoSetting_Button);
            this.Controls.Add(this.Video_Panel);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ImgPreList);
            this.Controls.Add(this.Audio_Panel);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MediaDataSet";
            this.Text = "MediaSet";
            this.Load += new System.EventHandler(this.MediaDataSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Video_PicBox)).EndInit();
            this.Video_Panel.ResumeLayout(false);
            this.Video_Panel.PerformLayout();
            this.Audio_Panel.ResumeLayout(false);
            this.Audio_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TempPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Audio_PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox Video_PicBox;
        private System.Windows.Forms.Panel Video_Panel;
        private newTextBox Video_Show_TextBox;
        private System.Windows.Forms.Label Video_Show_Label;
        private XuImageButton OKBtn;
        private XuImageButton CancelBtn;
        private System.Windows.Forms.Panel Audio_Panel;
        private System.Windows.Forms.PictureBox Audio_PicBox;
        private System.Windows.Forms.Label Audio_Gener_Label;
        private newTextBox Audio_Group_TextBox;
        private System.Windows.Forms.Label Audio_Group_Label;
        private System.Windows.Forms.Label Audio_Comment_Label;
        private newTextBox Audio_Composer_TextBox;
        private System.Windows.Forms.Label Audio_Album_Label;
        private System.Windows.Forms.Label Audio_Composer_Label;
        private System.Windows.Forms.Label Audio_Title_Label;
        private System.Windows.Forms.Label Audio_Artist_Label;
        private newTextBox Audio_Comment_TextBox;
        private System.Windows.Forms.Label Video_EpisodeName_Label;
        private newTextBox Video_Description_TextBox;
        private System.Windows.Forms.Label Video_Description_Label;
        private System.Windows.Forms.Label Video_Season_Label;
        private newTextBox Video_EpisodeID_TextBox;
        private System.Windows.Forms.Label Video_EpisodeID_Label;
        private newTextBox Audio_Year_TextBox;
        private newTextBox Audio_Truck1_TextBox;
        private newTextBox Audio_Truck2_TextBox;
        private newTextBox Audio_Disk1_TextBox;
        private newTextBox Audio_Disk2_TextBox;
        private System.Windows.Forms.Label Audio_of2_Label;
        private System.Windows.Forms.Label Audio_Truck_Label;
        private System.Windows.Forms.Label Audio_Disk_Label;
        private System.Windows.Forms.Label Audio_of1_Label;
        private System.Windows.Forms.Label Audio_Year_Label;
        private VideoConVerterApp.CustContrls.ImagePreviewList ImgPreList;
        private System.Windows.Forms.Label TitleLab;
        private System.Windows.Forms.PictureBox MainImage;
        private XuImageButton InfoSetting_Button;
        private XuImageButton VideoSetting_Button;
        private System.Windows.Forms.ComboBox Audio_Gener_ComBox;
        private XuImageButton Next_Button;
        private XuImageButton Up_Button;
        private XuImageButton Reset_Button;
        private newTextBox Video_SeasonNumber_TextBox;
        private newTextBox Video_EpisodeName_TextBox;
        private System.Windows.Forms.Label Audio_Album_Arist_Label;
        private newTextBox Audio_Album_Arist_TextBox;
        private newTextBox Audio_Title_TextBox;
        private newTextBox Audio_Artist_TextBox;
        private newTextBox Audio_Album_TextBox;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox TempPicBox;
        private XuImageButton ExitBtn;
        private XuImageButton Delete_Btn;
    }
}
