/*
 * Shows a borderless dialog that edits one play-list item's conversion options. The constructor
 * takes the item and disables the video or audio panel when the item marks that stream as
 * disabled. The Load handler fills each combo box from the profile's custom config list, matched
 * by tag name, and then selects the item's current value. The resolution list has a Custom entry
 * that reveals two text boxes; their TextChanged handlers share the _old, _last and
 * _set_resolution fields. OK validates a custom size, writes the selections back onto the item's
 * ConvertOption and closes with DialogResult.OK, while Default selects each profile default by
 * index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
	public class SettingForm : Form
	{
        private IContainer components;
        private PictureBox MainImage;
		private DRM.Controls.DRMLabel TitleLab;		
		private XuImageButton ExitBtn;
		/// <summary>
		/// Kept false while a combo box's DataSource is being bound, so
		/// Resolution_SuiCom_SelectedValueChanged ignores the selection changes that binding
		/// raises.
		/// </summary>
		private bool _loaded = false;
		private XuImageButton Default_Btn; //恢复与默认
        private XuImageButton SetOk_Btn;
		private XuImageButton SetCancel_Btn;
		private ComboBox VideoBitrate_SuiCom;
        private ComboBox FrameRate_SuiCom;
        private ComboBox VideoEncoder_SuiCom;
        private ComboBox Resolution_SuiCom;
		/// <summary>
		/// True until the first time Custom is chosen after Load; it decides whether the text boxes
		/// are seeded from the item's stored width and height or from the last typed values.
		/// </summary>
		private bool _isFirstCustom;
		/// <summary>
		/// Set when the item's stored size is not in the resolution list (see SetResolution) or
		/// once Custom has been shown; while false, choosing Custom seeds the boxes from the
		/// media's crop size.
		/// </summary>
		private bool _already_custom = false;

		private DRM.Controls.DRMLabel VideoBitrateLab;
		private DRM.Controls.DRMLabel FrameRateLab;
		private DRM.Controls.DRMLabel VideoEncoderLab;
		private DRM.Controls.DRMLabel ResolutionLab;
        private ComboBox AudioChannel_SuiCom;
        private ComboBox AudioBitrate_SuiCom;
        private ComboBox SampleRate_SuiCom;
        private ComboBox AudioEncoder_SuiCom;
        private DRM.Controls.DRMLabel AudioChannelLab;
        private DRM.Controls.DRMLabel AudioBitrateLab;
        private DRM.Controls.DRMLabel SampleRateLab;
        private DRM.Controls.DRMLabel AudioEncoderLab;
        private Panel VideoPan;
        private Panel AudioPan;
		/// <summary>
		/// The list value that reveals the custom width and height text boxes; SetOk_Btn_Click
		/// compares the selected value against it.
		/// </summary>
		private string CustomValue
		{
			get
			{
				return "Custom";
			}
		}

		/// <summary>
		/// Built from the current bounds, so after Load it reflects the profile; with the field
		/// defaults it reads "from 128x80 to 2000x2000".
		/// </summary>
		private string MessageResolution
		{
			get
			{
				return string.Format("Please input an appropriate resolution (Both values must be multiples of 4 and range from {0} to {1})",
					RESOLUTION_MIN_X + "x" + RESOLUTION_MIN_Y, RESOLUTION_MAX_X + "x" + RESOLUTION_MAX_Y);
			}
		}

		private volatile bool _resolution_lock;
		/// <summary>
		/// The setter swaps the lock picture between the first and second image in drmImageList1
		/// and updates the tooltip; the count checks leave the picture unchanged when the list is
		/// short.
		/// </summary>
		private bool Resolution_lock
		{
			get
			{
				return false;
			}
			set
			{
				_resolution_lock = value;
				if (_resolution_lock)
				{
					if (drmImageList1.ImageList.Count >= 1)
					{
						pic_Resolution_lock.Image = drmImageList1.ImageList[0];
					}
					tip_pic_lock.SetToolTip(pic_Resolution_lock, "Do not keep the aspect ratio");

				}
				else
				{
					if (drmImageList1.ImageList.Count >= 2)
					{
						pic_Resolution_lock.Image = drmImageList1.ImageList[1];
					}
					tip_pic_lock.SetToolTip(pic_Resolution_lock, "click here to keep current aspect ratio");
				}
			}
		}
		private VideoConVerterApp.CustContrls.PlayListItem pli;
		/// <summary>
		/// Reference size used for the aspect-ratio calculation in the text handlers; it is reset
		/// when Custom is seeded and when the lock picture is clicked.
		/// </summary>
		private int _old_resolution_x;
		private int _old_resolution_y;
		/// <summary>
		/// Last value parsed from each text box; typing text that does not parse restores this
		/// value, and reopening Custom reuses it.
		/// </summary>
		private int _last_resolution_x;
		private int _last_resolution_y;
		/// <summary>
		/// True only inside SetResolutionText, so a programmatic write is recorded but does not
		/// trigger rescaling of the other box.
		/// </summary>
		private bool _set_resolution;
		private TextBox txt_Resolution_y;
		private TextBox txt_Resolution_x;
		/// <summary>
		/// Defaults only; SettingForm_Load replaces all four bounds with the profile's limits when
		/// the item sits in a PlayListView.
		/// </summary>
		private int RESOLUTION_MAX_X = 2000;
		private int RESOLUTION_MAX_Y = 2000;
		private int RESOLUTION_MIN_X = 128;
		private int RESOLUTION_MIN_Y = 80;
		private PictureBox pic_Resolution_lock;
		private VideoConVerterApp.CustContrls.DRMImageList drmImageList1;
		private DRM.Controls.DRMLabel lab_Resolution_;
		private ToolTip tip_pic_lock;
        private NewRadioButton rdo_mini;
        private NewRadioButton rdo_optimal;
        private NewRadioButton rdo_best;
		
		/// <summary>
		/// If the skin fails to load, the form still builds but closes itself as soon as it loads.
		/// </summary>
		public SettingForm(VideoConVerterApp.CustContrls.PlayListItem playListItem)
		{
			InitializeComponent();
			if (!VideoConVerterApp.FormStyleFunc.LoadSkinInfo(this))
			{
				MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
				// A Close before the window exists would dispose the dialog under its caller.
				Load += (s, e) => Close();
			}
            // Reparents the panels, buttons and title onto MainImage; the title-centering handlers
            // below are attached afterwards so they see that parent.
            VideoPan.Parent = AudioPan.Parent = ExitBtn.Parent = TitleLab.Parent = Default_Btn.Parent = SetCancel_Btn.Parent = SetOk_Btn.Parent = MainImage;
			TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
			TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);
			TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
			TitleLab.FontChanged += new EventHandler(TitleLab_TextChanged);
			TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged);

			this.pli = playListItem;

            // A value of 1 disables the panel, and SetOk_Btn_Click then skips writing that
            // stream's fields.
            if (playListItem.ItemConfigInfo.ConvertOptionInfo.video_disable == 1)
            {
                VideoPan.Enabled = false;
            }
            if (playListItem.ItemConfigInfo.ConvertOptionInfo.audio_disable == 1)
            {
                AudioPan.Enabled = false;
            }
        }

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button is handled; mouse capture is released before the system command
			// is sent to this form's handle.
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				Win32.ReleaseCapture();
				Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, 0xf012, 0);
			}
		}

		private void ExitBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        /// <summary>  
        /// 载入进程  
        /// </summary>	
		private void SettingForm_Load(object sender, EventArgs e)
		{
			// Resets the custom-resolution state and hides the custom inputs; assigning the
			// backing field skips the Resolution_lock setter's image and tooltip changes.
			_isFirstCustom = true;
			_resolution_lock = true;
			txt_Resolution_x.Enabled = txt_Resolution_y.Enabled = pic_Resolution_lock.Enabled = false;
			lab_Resolution_.Visible = txt_Resolution_x.Visible = txt_Resolution_y.Visible = pic_Resolution_lock.Visible = false;
			pic_Resolution_lock.Visible = false;
			// When the item's parent is not a PlayListView, nothing is bound and the resolution
			// bounds keep their defaults.
			VideoConVerterApp.CustContrls.PlayListView view = pli.Parent as VideoConVerterApp.CustContrls.PlayListView;
			if (view != null)
			{
				ProFile.Controls.ProfileInfo profileInfo = VideoConVerterApp.Convercer.ConverterManager.ConvertProFile.GetProfileInfo(pli.ConverterTypeId);

				RESOLUTION_MAX_X = profileInfo.MaxResolution.Width;
				RESOLUTION_MAX_Y = profileInfo.MaxResolution.Height;
				RESOLUTION_MIN_X = profileInfo.MinResolution.Width;
				RESOLUTION_MIN_Y = profileInfo.MinResolution.Height;

				// Video level 
				switch (pli.ItemConfigInfo.ConvertOptionInfo.video_qp)
				{
					// High maps to best and Middle to optimal; any other quality falls to low.
					case StructDLL.VideoQuality.High:
						{
							rdo_best.Checked = true;
							break;
						}
					case StructDLL.VideoQuality.Middle:
						{
							rdo_optimal.Checked = true;
							break;
						}
					default:
						{
							rdo_mini.Checked = true;
							break;
						}
				}

				foreach (ProFile.Controls.TagConfigItem tagConfigItem in profileInfo.CusConfigList)
				{
					//下拉框   
					ComboBox comboBox = null;
					//当前值   
					string sValue = null;
					// Each tag name chooses a combo box and the item's current value for it; a tag
					// that matches no case leaves comboBox null, so that tag is skipped.
					switch (tagConfigItem.name)
					{
						// video 分辨率 
						case "s":
							{
								comboBox = Resolution_SuiCom;
								// Turns the stored size into a list value, for example 0x0 into
								// "Smart-Fit" or 1280x720 into "1280x720", falling back to Custom
								// when the size is not in the list.
								sValue = SetResolution(pli.ItemConfigInfo.ConvertOptionInfo.Width, pli.ItemConfigInfo.ConvertOptionInfo.Height, tagConfigItem.ListItems);
								break;
							}
						// video 帧速率 
						case "r":
							{
								comboBox = FrameRate_SuiCom;
								sValue = pli.ItemConfigInfo.FrameRateSected;
								break;
							}
						// video 编码类型
						case "vcodec":
							{
								// The encoder is bound here and selected by its stored index VCode
								// rather than by value, so it bypasses the shared path below; the
								// range check avoids an out-of-range index.
								this.VideoEncoder_SuiCom.ValueMember = "StrValue";
								this.VideoEncoder_SuiCom.DisplayMember = "StrName";
								this.VideoEncoder_SuiCom.DataSource = tagConfigItem.ListItems;
								if (pli.ItemConfigInfo.VCode > -1 &&
									pli.ItemConfigInfo.VCode < this.VideoEncoder_SuiCom.Items.Count)
									this.VideoEncoder_SuiCom.SelectedIndex = pli.ItemConfigInfo.VCode;
								break;
							}
						// video 码率  
						case "b":
							{
								comboBox = VideoBitrate_SuiCom;
								sValue = pli.ItemConfigInfo.ConvertOptionInfo.video_bitrate + "";
								break;
							}
						// audio  编码类型
						case "acodec":
							{
								comboBox = AudioEncoder_SuiCom;
								sValue = pli.ItemConfigInfo.ConvertOptionInfo.acodec;
								break;
							}
						// audio  码率  
						case "ab":
							{
								comboBox = AudioBitrate_SuiCom;
								sValue = pli.ItemConfigInfo.ConvertOptionInfo.audio_bitrate + "";
								break;
							}
						// audio 取样率 
						case "ar":
							{
								comboBox = SampleRate_SuiCom;
								sValue = pli.ItemConfigInfo.ConvertOptionInfo.audio_sample_rate + "";
								break;
							}
						case "ac":
							{
								comboBox = AudioChannel_SuiCom;
								sValue = pli.ItemConfigInfo.ConvertOptionInfo.audio_channels + "";
								break;
							}
					}
					if (comboBox != null)
					{
						try
						{
							// 载入combobox信息  
							this._loaded = false;
							comboBox.ValueMember = "StrValue";
							comboBox.DisplayMember = "StrName";
							comboBox.DataSource = tagConfigItem.ListItems;
							this._loaded = true;
							// 默认选中
							comboBox.SelectedIndex = comboBox.Items.Count - 1;
							// 当前信息  
							comboBox.SelectedValue = sValue;
						}
						catch (Exception error)
						{
							DRM.MessagePro.LogManager.WriteLineError("Failed to init setting info, error:" + error.Message + ".");
						}
					}
				}
			}
		}

        private void SetCancel_Btn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>  
        /// 恢复与默认  
        /// </summary>	
        private void Default_Btn_Click(object sender, EventArgs e)
        {
			// Defaults are stored as list indexes, so defaultValue must convert to an int within
			// the list. A failure is logged and the loop moves on to the next tag.
			ProFile.Controls.ProfileInfo profileInfo = VideoConVerterApp.Convercer.ConverterManager.ConvertProFile.GetProfileInfo(pli.ConverterTypeId);
        
			foreach (ProFile.Controls.TagConfigItem tagConfigItem in profileInfo.CusConfigList)
            {
                //下拉框   
                ComboBox comboBox = null;            
                switch (tagConfigItem.name)
                {
                    // video 分辨率 
                    case "s":
                        {
                            comboBox = Resolution_SuiCom;
                            break;
                        }
                    // video 帧速率 
                    case "r":
                        {
                            comboBox = FrameRate_SuiCom;
                            break;
                        }
                    // video 编码类型
                    case "vcodec":
                        {
                            comboBox = VideoEncoder_SuiCom;
                            break;
                        }
                    // video 码率  
                    case "b":
                        {
                            comboBox = VideoBitrate_SuiCom;
                            break;
                        }
                    // audio  编码类型
                    case "acodec":
                        {
                            comboBox = AudioEncoder_SuiCom;
                            break;
                        }
                    // audio  码率  
                    case "ab":
                        {
                            comboBox = AudioBitrate_SuiCom;
                            break;
                        }
                    // audio 取样率 
                    case "ar":
                        {
                            comboBox = SampleRate_SuiCom;
                            break;
                        }
                    case "ac":
                        {
                            comboBox = AudioChannel_SuiCom;
                            break;
                        }
                }
                if (comboBox != null)
                {
                    try
                    {
                        comboBox.SelectedIndex = Convert.ToInt32(tagConfigItem.defaultValue);
                    }
                    catch (Exception error)
                    {
                        DRM.MessagePro.LogManager.WriteLineError("Failed to set cbo selected index, error:" + error.Message + ".");
                    }
                }
            }
			// The quality is reset to Middle whatever the profile says.
			rdo_optimal.Checked = true;
        }
        /// <summary>  
        /// 确认 
        /// </summary>	
        private void SetOk_Btn_Click(object sender, EventArgs e)
        {
			// Both validation returns below happen before any field of convertOption is written,
			// and the result is assigned back to the item at the end.
			StructDLL.ConvertOption convertOption = pli.ItemConfigInfo.ConvertOptionInfo;
            if (pli.ItemConfigInfo.ConvertOptionInfo.video_disable != 1)
            {
                // 副本做修改拷贝   
				// resolution
				if (Resolution_SuiCom.SelectedValue.ToString() == CustomValue)
				{
					string resolutionX = txt_Resolution_x.Text.Trim();
					int valuex;
					if (string.IsNullOrEmpty(resolutionX))
					{
						valuex = 0;

					}
					else
					{
						valuex = Convert.ToInt32(resolutionX);
					}
					// Width must be a multiple of 4 within the profile bounds. For example, with a
					// minimum of 128, a width of 130 fails because 130 % 4 is 2, while 132 passes.
					// Empty text becomes 0 and so fails.
					if (valuex < 4 || valuex > RESOLUTION_MAX_X || valuex < RESOLUTION_MIN_X || valuex % 4 != 0)
					{
						ShowMessage.MsgBox.Show("Information", MessageResolution, ShowMessage.PicType.error, MessageBoxButtons.OK, false);
						this.txt_Resolution_x.Focus();
						this.txt_Resolution_x.SelectAll();
						return;
					}
					string resolutionY = txt_Resolution_y.Text.Trim();
					int valuey;
					if (string.IsNullOrEmpty(resolutionY))
					{
						valuey = 0;
					}
					else
					{
						valuey = Convert.ToInt32(resolutionY);
					}
					if (valuey < 4 || valuey > RESOLUTION_MAX_Y || valuey < RESOLUTION_MIN_Y || valuey % 4 != 0)
					{
						ShowMessage.MsgBox.Show("Information", MessageResolution, ShowMessage.PicType.error, MessageBoxButtons.OK, false);
						this.txt_Resolution_y.Focus();
						this.txt_Resolution_y.SelectAll();
						return;
					}
					convertOption.Width = Convert.ToInt32(txt_Resolution_x.Text);
					convertOption.Height = Convert.ToInt32(txt_Resolution_y.Text);
				}
				else
				{
					// "Smart-Fit" is stored as 0x0, which SetResolution turns back into
					// "Smart-Fit" the next time the form opens. Other values split on 'x', so
					// "1280x720" gives 1280 and 720.
					if (Resolution_SuiCom.SelectedValue.ToString() == "Smart-Fit")
					{
						convertOption.Width = 0;
						convertOption.Height = 0;
					}
					else
					{
						string[] values = Resolution_SuiCom.SelectedValue.ToString().Split(new char[] { 'x' });
						convertOption.Width = Convert.ToInt32(values[0]);
						convertOption.Height = Convert.ToInt32(values[1]);
					}
				}
				//framerate
				string framerateSelectedValue = FrameRate_SuiCom.SelectedValue.ToString();
				// The raw text is kept so that Load can reselect the same frame-rate entry next
				// time.
				pli.ItemConfigInfo.FrameRateSected = framerateSelectedValue.Trim();
				// The fractional rates become a pair in which frame_den is divided by frame_num,
				// for example 30000/1001 ≈ 29.97. Whole rates store the integer over 1, and "0.0"
				// is given the same pair as "23.97".
				if (framerateSelectedValue.Trim() == "29.97")
				{
					convertOption.frame_den = 30000;
					convertOption.frame_num = 1001;
				}
				else if (framerateSelectedValue.Trim() == "23.97")
				{
					convertOption.frame_den = 24000;
					convertOption.frame_num = 1001;
				}
				else if (framerateSelectedValue.Trim() == "14.98")
				{
					convertOption.frame_den = 15000;
					convertOption.frame_num = 1001;
				}
				else if (framerateSelectedValue.Trim() == "0.0")
				{
					convertOption.frame_den = 24000;
					convertOption.frame_num = 1001;
				}
				else if (framerateSelectedValue.Trim().Contains("59.94"))
				{
					convertOption.frame_den = 60000;
					convertOption.frame_num = 1001;
				}
				else
				{
					convertOption.frame_den = Convert.ToInt32(framerateSelectedValue.Trim());
					convertOption.frame_num = 1;
				}
				//video codec
				convertOption.vcodec = VideoEncoder_SuiCom.SelectedValue.ToString();
				// The index is saved along with the value because Load restores the encoder by
				// index.
				pli.ItemConfigInfo.VCode = this.VideoEncoder_SuiCom.SelectedIndex;
				//video_bitrate
				convertOption.video_bitrate = Convert.ToInt32(VideoBitrate_SuiCom.SelectedValue);
            }
            if (pli.ItemConfigInfo.ConvertOptionInfo.audio_disable != 1)
            {
                //audio codec               
                convertOption.acodec = AudioEncoder_SuiCom.SelectedValue.ToString();
                convertOption.audio_bitrate = Convert.ToInt32(AudioBitrate_SuiCom.SelectedValue);
                convertOption.audio_sample_rate = Convert.ToInt32(SampleRate_SuiCom.SelectedValue);

                convertOption.audio_channels = Convert.ToInt32(AudioChannel_SuiCom.SelectedValue);
            }

			// The quality is written even when video is disabled; when none of the three buttons
			// is checked it falls to Low.
			if (rdo_best.Checked)
				convertOption.video_qp = StructDLL.VideoQuality.High;
			else if (rdo_optimal.Checked)
				convertOption.video_qp = StructDLL.VideoQuality.Middle;
			else
				convertOption.video_qp = StructDLL.VideoQuality.Low;

			pli.ItemConfigInfo.ConvertOptionInfo = convertOption;
            //关闭  
            this.DialogResult = DialogResult.OK;
            Close();
        }
		/// <summary>  
        /// 父控件载入，在初始化的时候未载入父控件，父控件模糊处理后才会设置相应的属性  
        /// </summary>	
		private void TitleLab_ParentChanged(object sender, EventArgs e)
		{
			// Re-subscribes the size handler on the new parent and centers the title again,
			// because the constructor changes the title's parent after InitializeComponent.
			TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
			FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
		}


		/// <summary>  
        /// TitleLab文字改变  
        /// </summary>	
		private void TitleLab_TextChanged(object sender, EventArgs e)
		{
			FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
		}

		#region video private   
		/// <summary>  
		/// ResolutionCBO选中值发生改变   
		/// </summary>	
		private void Resolution_SuiCom_SelectedValueChanged(object sender, EventArgs e)
		{
			// Skips the events raised while Load is binding the list, as well as a null selection.
			if (this.Resolution_SuiCom.SelectedValue == null || !this._loaded)
				return;
			if (this.Resolution_SuiCom.SelectedValue.ToString() == this.CustomValue)
			{
				if (!_already_custom)
				{
					int width, height;
                    // The first time Custom is chosen, the media's crop size passes through
                    // CheckResolution (which may adjust it by reference) and seeds both boxes
                    // together with the _old and _last values.
                    width = pli.ItemConfigInfo.MediaItemInfo.CropW;
                    height=pli.ItemConfigInfo.MediaItemInfo.CropH;
                    VideoConVerterApp.Convercer.ConverterManager.CheckResolution(ref width, ref height, pli);
					SetResolutionText(txt_Resolution_x, (_last_resolution_x = _old_resolution_x = width) + "");
					SetResolutionText(txt_Resolution_y, (_last_resolution_y = _old_resolution_y = height) + "");
				}
				else
				{
					// Later openings use the item's stored size the first time after Load, and
					// otherwise the last values that were typed.
					if (_isFirstCustom)
					{
						SetResolutionText(txt_Resolution_x, (_last_resolution_x = _old_resolution_x = pli.ItemConfigInfo.ConvertOptionInfo.Width) + "");
						SetResolutionText(txt_Resolution_y, (_last_resolution_y = _old_resolution_y = pli.ItemConfigInfo.ConvertOptionInfo.Height) + "");
					}
					else
					{
						SetResolutionText(txt_Resolution_x, _last_resolution_x + "");
						SetResolutionText(txt_Resolution_y, _last_resolution_y + "");
					}
				}
				_isFirstCustom = false;
				lab_Resolution_.Visible = txt_Resolution_x.Visible = txt_Resolution_y.Visible = true;
				txt_Resolution_x.Enabled = txt_Resolution_y.Enabled = true;
				_already_custom = true;
			}
			else
			{
				lab_Resolution_.Visible = txt_Resolution_x.Visible = txt_Resolution_y.Visible = pic_Resolution_lock.Visible = false;
				txt_Resolution_x.Enabled = txt_Resolution_y.Enabled = pic_Resolution_lock.Enabled = false;
				// Assigning the property to itself re-runs its setter, which refreshes the lock
				// picture and tooltip.
				Resolution_lock = Resolution_lock;
			}

        }

		/// <summary>  
        /// 设置分辨率信息
        /// </summary>	
		private string SetResolution(int width, int height, List<ProFile.Controls.TListItem> lstItem)
		{
			string value = "";
			// A zero in either dimension means "Smart-Fit"; a size that is missing from the list
			// switches to Custom and marks _already_custom, so the Custom handler then seeds from
			// the stored size.
			if (width == 0 || height == 0)
			{
				value = "Smart-Fit";
			}
			else
			{
				value = width + "x" + height;
				if (lstItem.Find(item => item.StrValue == value) == null)
				{
					value = CustomValue;
					_already_custom = true;
				}
			}
			return value;

		}
		/// <summary>  
        /// 设置分辨率信息  
        /// </summary>	
		//设置解析度相关
		private void pic_Resolution_lock_Click(object sender, EventArgs e)
		{
			// When the result reads as locked, the typed size becomes the new ratio base; text
			// that does not parse is logged, and the old base is kept.
			Resolution_lock = !Resolution_lock;
			if (Resolution_lock)
			{
				try
				{
					int width = Convert.ToInt32(txt_Resolution_x.Text);
					int height = Convert.ToInt32(txt_Resolution_y.Text);
					_old_resolution_x = width;
					_old_resolution_y = height;
				}
				catch (Exception error)
				{
					DRM.MessagePro.LogManager.WriteLineError("Failed to set resolution, error:" + error.Message + ".");
				}
			}
		}

		private void txt_Resolution_x_TextChanged(object sender, EventArgs e)
		{
			// Empty text returns without any change, so the box can be cleared while typing. Text
			// that does not parse is replaced with the last good value through SetResolutionText,
			// which leaves _last untouched.
			int x = _old_resolution_x;
			bool parsed = true;
			try
			{
				if (txt_Resolution_x.Text.Trim() != "")
				{
					x = Convert.ToInt32(txt_Resolution_x.Text);
				}
				else
				{
					return;
				}
			}
			catch
			{
				parsed = false;
			}
			if (parsed)
			{
				_last_resolution_x = x;
				// Programmatic writes stop here, after _last has been updated, which prevents the
				// two boxes from rescaling each other endlessly.
				if (_set_resolution)
					return;
				if (Resolution_lock)
				{
					SetResolutionText(txt_Resolution_x, x + "");
					// Height follows width in the base ratio, truncated. For example, with a base
					// of 1280x720, typing 640 gives 720 / 1280 * 640 = 360.
					SetResolutionText(txt_Resolution_y, (int)((_old_resolution_y + 0.0) / _old_resolution_x * x) + "");
				}
			}
			else
			{
				SetResolutionText(txt_Resolution_x, _last_resolution_x + "");
			}
		}

		private void txt_Resolution_y_TextChanged(object sender, EventArgs e)
		{
			int y = _old_resolution_y;
			bool parsed = true;
			try
			{
				if (txt_Resolution_y.Text.Trim() != "")
				{
					y = Convert.ToInt32(txt_Resolution_y.Text);
				}
				else
				{
					return;
				}
			}
			catch
			{
				parsed = false;
			}
			if (parsed)
			{
				_last_resolution_y = y;
				if (_set_resolution)
					return;
				if (Resolution_lock)
				{
					SetResolutionText(txt_Resolution_y, y + "");
					// Width follows height in the base ratio. For example, with a base of
					// 1280x720, typing 360 gives 1280 / 720 * 360 = 640.
					SetResolutionText(txt_Resolution_x, (int)((_old_resolution_x + 0.0) / _old_resolution_y * y) + "");
				}
			}
			else
			{
				SetResolutionText(txt_Resolution_y, _last_resolution_y + "");
			}
		}
		/// <summary>
		/// Wraps a text assignment in the _set_resolution flag so the TextChanged handlers treat it
		/// as programmatic.
		/// </summary>
		private void SetResolutionText(TextBox tb, string text)
		{
			this._set_resolution = true;
			tb.Text = text;
			this._set_resolution = false;
		}

		#endregion

        private void VideoEncoder_SuiCom_SelectedValueChanged(object sender, EventArgs e)
        {
			bool enable = false;
			try
			{
				string value = VideoEncoder_SuiCom.SelectedValue.ToString();
				// The quality buttons are shown only for libx264, compared case-insensitively; an
				// empty value or a failed read hides them, and a failure is logged as a warning.
				if (!string.IsNullOrEmpty(value) && value.ToLower().Equals("libx264"))
				{
					enable = true;
				}
			}
			catch (Exception ex)
			{
				DRM.MessagePro.LogManager.WriteLineWarning("Failed to get selected video encoder, error info:" + ex.Message);
			}
			rdo_best.Visible = rdo_optimal.Visible = rdo_mini.Visible = enable;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The custom width and height boxes accept at most four characters, the
		/// quality radios start with Best checked until Load picks one, and TitleLab and
		/// drmImageList1 start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MainImage = new System.Windows.Forms.PictureBox();
			this.TitleLab = new DRM.Controls.DRMLabel();
			this.VideoBitrate_SuiCom = new System.Windows.Forms.ComboBox();
			this.FrameRate_SuiCom = new System.Windows.Forms.ComboBox();
			this.VideoEncoder_SuiCom = new System.Windows.Forms.ComboBox();
			this.Resolution_SuiCom = new System.Windows.Forms.ComboBox();
			this.VideoBitrateLab = new DRM.Controls.DRMLabel();
			this.FrameRateLab = new DRM.Controls.DRMLabel();
			this.VideoEncoderLab = new DRM.Controls.DRMLabel();
			this.ResolutionLab = new DRM.Controls.DRMLabel();
			this.AudioChannel_SuiCom = new System.Windows.Forms.ComboBox();
			this.AudioBitrate_SuiCom = new System.Windows.Forms.ComboBox();
			this.SampleRate_SuiCom = new System.Windows.Forms.ComboBox();
			this.AudioEncoder_SuiCom = new System.Windows.Forms.ComboBox();
			this.AudioChannelLab = new DRM.Controls.DRMLabel();
			this.AudioBitrateLab = new DRM.Controls.DRMLabel();
			this.SampleRateLab = new DRM.Controls.DRMLabel();
			this.AudioEncoderLab = new DRM.Controls.DRMLabel();
			this.VideoPan = new System.Windows.Forms.Panel();
			this.rdo_mini = new NewRadioButton();
			this.rdo_optimal = new NewRadioButton();
			this.rdo_best = new NewRadioButton();
			this.lab_Resolution_ = new DRM.Controls.DRMLabel();
			this.pic_Resolution_lock = new System.Windows.Forms.PictureBox();
			this.txt_Resolution_y = new System.Windows.Forms.TextBox();
			this.txt_Resolution_x = new System.Windows.Forms.TextBox();
			this.AudioPan = new System.Windows.Forms.Panel();
			this.tip_pic_lock = new System.Windows.Forms.ToolTip(this.components);
			this.drmImageList1 = new VideoConVerterApp.CustContrls.DRMImageList();
			this.SetCancel_Btn = new XuImageButton();
			this.SetOk_Btn = new XuImageButton();
			this.Default_Btn = new XuImageButton();
			this.ExitBtn = new XuImageButton();
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
			this.VideoPan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_Resolution_lock)).BeginInit();
			this.AudioPan.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainImage
			// 
			this.MainImage.Location = new System.Drawing.Point(89, 9);
			this.MainImage.Name = "MainImage";
			this.MainImage.Size = new System.Drawing.Size(141, 14);
			this.MainImage.TabIndex = 0;
			this.MainImage.TabStop = false;
			this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
			// 
			// TitleLab
			// 
			this.TitleLab.AutoSize = true;
			this.TitleLab.BackColor = System.Drawing.Color.Transparent;
			this.TitleLab.Location = new System.Drawing.Point(12, 11);
			this.TitleLab.Name = "TitleLab";
			this.TitleLab.Size = new System.Drawing.Size(53, 12);
			this.TitleLab.TabIndex = 137;
			this.TitleLab.Text = "TitleLab";
			this.TitleLab.Visible = false;
			this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
			// 
			// VideoBitrate_SuiCom
			// 
			this.VideoBitrate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VideoBitrate_SuiCom.FormattingEnabled = true;
			this.VideoBitrate_SuiCom.Location = new System.Drawing.Point(258, 82);
			this.VideoBitrate_SuiCom.Name = "VideoBitrate_SuiCom";
			this.VideoBitrate_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.VideoBitrate_SuiCom.TabIndex = 164;
			// 
			// FrameRate_SuiCom
			// 
			this.FrameRate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FrameRate_SuiCom.FormattingEnabled = true;
			this.FrameRate_SuiCom.Location = new System.Drawing.Point(258, 54);
			this.FrameRate_SuiCom.Name = "FrameRate_SuiCom";
			this.FrameRate_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.FrameRate_SuiCom.TabIndex = 163;
			// 
			// VideoEncoder_SuiCom
			// 
			this.VideoEncoder_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VideoEncoder_SuiCom.FormattingEnabled = true;
			this.VideoEncoder_SuiCom.Location = new System.Drawing.Point(83, 82);
			this.VideoEncoder_SuiCom.Name = "VideoEncoder_SuiCom";
			this.VideoEncoder_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.VideoEncoder_SuiCom.TabIndex = 162;
			this.VideoEncoder_SuiCom.SelectedValueChanged += new System.EventHandler(this.VideoEncoder_SuiCom_SelectedValueChanged);
			// 
			// Resolution_SuiCom
			// 
			this.Resolution_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Resolution_SuiCom.FormattingEnabled = true;
			this.Resolution_SuiCom.Location = new System.Drawing.Point(83, 54);
			this.Resolution_SuiCom.Name = "Resolution_SuiCom";
			this.Resolution_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.Resolution_SuiCom.TabIndex = 161;
			this.Resolution_SuiCom.SelectedValueChanged += new System.EventHandler(this.Resolution_SuiCom_SelectedValueChanged);
			// 
			// VideoBitrateLab
			// 
			this.VideoBitrateLab.AutoSize = true;
			this.VideoBitrateLab.BackColor = System.Drawing.Color.Transparent;
			this.VideoBitrateLab.Location = new System.Drawing.Point(210, 82);
			this.VideoBitrateLab.Name = "VideoBitrateLab";
			this.VideoBitrateLab.Size = new System.Drawing.Size(47, 12);
			this.VideoBitrateLab.TabIndex = 160;
			this.VideoBitrateLab.Text = "Setting";
			this.VideoBitrateLab.Visible = false;
			// 
			// FrameRateLab
			// 
			this.FrameRateLab.AutoSize = true;
			this.FrameRateLab.BackColor = System.Drawing.Color.Transparent;
			this.FrameRateLab.Location = new System.Drawing.Point(210, 62);
			this.FrameRateLab.Name = "FrameRateLab";
			this.FrameRateLab.Size = new System.Drawing.Size(47, 12);
			this.FrameRateLab.TabIndex = 159;
			this.FrameRateLab.Text = "Setting";
			this.FrameRateLab.Visible = false;
			// 
			// VideoEncoderLab
			// 
			this.VideoEncoderLab.AutoSize = true;
			this.VideoEncoderLab.BackColor = System.Drawing.Color.Transparent;
			this.VideoEncoderLab.Location = new System.Drawing.Point(30, 82);
			this.VideoEncoderLab.Name = "VideoEncoderLab";
			this.VideoEncoderLab.Size = new System.Drawing.Size(47, 12);
			this.VideoEncoderLab.TabIndex = 158;
			this.VideoEncoderLab.Text = "Setting";
			this.VideoEncoderLab.Visible = false;
			// 
			// ResolutionLab
			// 
			this.ResolutionLab.AutoSize = true;
			this.ResolutionLab.BackColor = System.Drawing.Color.Transparent;
			this.ResolutionLab.Location = new System.Drawing.Point(30, 62);
			this.ResolutionLab.Name = "ResolutionLab";
			this.ResolutionLab.Size = new System.Drawing.Size(47, 12);
			this.ResolutionLab.TabIndex = 157;
			this.ResolutionLab.Text = "Setting";
			this.ResolutionLab.Visible = false;
			// 
			// AudioChannel_SuiCom
			// 
			this.AudioChannel_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AudioChannel_SuiCom.FormattingEnabled = true;
			this.AudioChannel_SuiCom.Location = new System.Drawing.Point(267, 64);
			this.AudioChannel_SuiCom.Name = "AudioChannel_SuiCom";
			this.AudioChannel_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.AudioChannel_SuiCom.TabIndex = 168;
			// 
			// AudioBitrate_SuiCom
			// 
			this.AudioBitrate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AudioBitrate_SuiCom.FormattingEnabled = true;
			this.AudioBitrate_SuiCom.Location = new System.Drawing.Point(267, 36);
			this.AudioBitrate_SuiCom.Name = "AudioBitrate_SuiCom";
			this.AudioBitrate_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.AudioBitrate_SuiCom.TabIndex = 167;
			// 
			// SampleRate_SuiCom
			// 
			this.SampleRate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SampleRate_SuiCom.FormattingEnabled = true;
			this.SampleRate_SuiCom.Location = new System.Drawing.Point(92, 64);
			this.SampleRate_SuiCom.Name = "SampleRate_SuiCom";
			this.SampleRate_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.SampleRate_SuiCom.TabIndex = 166;
			// 
			// AudioEncoder_SuiCom
			// 
			this.AudioEncoder_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AudioEncoder_SuiCom.FormattingEnabled = true;
			this.AudioEncoder_SuiCom.Location = new System.Drawing.Point(92, 36);
			this.AudioEncoder_SuiCom.Name = "AudioEncoder_SuiCom";
			this.AudioEncoder_SuiCom.Size = new System.Drawing.Size(121, 20);
			this.AudioEncoder_SuiCom.TabIndex = 165;
			// 
			// AudioChannelLab
			// 
			this.AudioChannelLab.AutoSize = true;
			this.AudioChannelLab.BackColor = System.Drawing.Color.Transparent;
			this.AudioChannelLab.Location = new System.Drawing.Point(219, 69);
			this.AudioChannelLab.Name = "AudioChannelLab";
			this.AudioChannelLab.Size = new System.Drawing.Size(47, 12);
			this.AudioChannelLab.TabIndex = 164;
			this.AudioChannelLab.Text = "Setting";
			this.AudioChannelLab.Visible = false;
			// 
			// AudioBitrateLab
			// 
			this.AudioBitrateLab.AutoSize = true;
			this.AudioBitrateLab.BackColor = System.Drawing.Color.Transparent;
			this.AudioBitrateLab.Location = new System.Drawing.Point(219, 39);
			this.AudioBitrateLab.Name = "AudioBitrateLab";
			this.AudioBitrateLab.Size = new System.Drawing.Size(47, 12);
			this.AudioBitrateLab.TabIndex = 163;
			this.AudioBitrateLab.Text = "Setting";
			this.AudioBitrateLab.Visible = false;
			// 
			// SampleRateLab
			// 
			this.SampleRateLab.AutoSize = true;
			this.SampleRateLab.BackColor = System.Drawing.Color.Transparent;
			this.SampleRateLab.Location = new System.Drawing.Point(39, 64);
			this.SampleRateLab.Name = "SampleRateLab";
			this.SampleRateLab.Size = new System.Drawing.Size(47, 12);
			this.SampleRateLab.TabIndex = 162;
			this.SampleRateLab.Text = "Setting";
			this.SampleRateLab.Visible = false;
			// 
			// AudioEncoderLab
			// 
			this.AudioEncoderLab.AutoSize = true;
			this.AudioEncoderLab.BackColor = System.Drawing.Color.Transparent;
			this.AudioEncoderLab.Location = new System.Drawing.Point(39, 44);
			this.AudioEncoderLab.Name = "AudioEncoderLab";
			this.AudioEncoderLab.Size = new System.Drawing.Size(47, 12);
			this.AudioEncoderLab.TabIndex = 161;
			this.AudioEncoderLab.Text = "Setting";
			this.AudioEncoderLab.Visible = false;
			// 
			// VideoPan
			// 
			this.VideoPan.BackColor = System.Drawing.Color.Transparent;
			this.VideoPan.Controls.Add(this.rdo_mini);
			this.VideoPan.Controls.Add(this.rdo_optimal);
			this.VideoPan.Controls.Add(this.rdo_best);
			this.VideoPan.Controls.Add(this.lab_Resolution_);
			this.VideoPan.Controls.Add(this.pic_Resolution_lock);
			this.VideoPan.Controls.Add(this.txt_Resolution_y);
			this.VideoPan.Controls.Add(this.txt_Resolution_x);
			this.VideoPan.Controls.Add(this.Resolution_SuiCom);
			this.VideoPan.Controls.Add(this.ResolutionLab);
			this.VideoPan.Controls.Add(this.VideoBitrate_SuiCom);
			this.VideoPan.Controls.Add(this.VideoEncoderLab);
			this.VideoPan.Controls.Add(this.FrameRateLab);
			this.VideoPan.Controls.Add(this.VideoBitrateLab);
			this.VideoPan.Controls.Add(this.FrameRate_SuiCom);
			this.VideoPan.Controls.Add(this.VideoEncoder_SuiCom);
			this.VideoPan.Location = new System.Drawing.Point(38, 81);
			this.VideoPan.Name = "VideoPan";
			this.VideoPan.Size = new System.Drawing.Size(390, 141);
			this.VideoPan.TabIndex = 169;
			// 
			// rdo_mini
			// 
			this.rdo_mini.AutoSize = true;
			this.rdo_mini.Location = new System.Drawing.Point(279, 120);
			this.rdo_mini.Name = "rdo_mini";
			this.rdo_mini.NoBtnDisabled = null;
			this.rdo_mini.NoBtnMouseDown = null;
			this.rdo_mini.NoBtnMouseOn = null;
			this.rdo_mini.NoBtnNormal = null;
			this.rdo_mini.Size = new System.Drawing.Size(89, 16);
			this.rdo_mini.TabIndex = 191;
			this.rdo_mini.Text = "Low quality";
			this.rdo_mini.UseVisualStyleBackColor = true;
			this.rdo_mini.YesBtnDisabled = null;
			this.rdo_mini.YesBtnMouseDown = null;
			this.rdo_mini.YesBtnMouseOn = null;
			this.rdo_mini.YesBtnNormal = null;
			// 
			// rdo_optimal
			// 
			this.rdo_optimal.AutoSize = true;
			this.rdo_optimal.Location = new System.Drawing.Point(166, 120);
			this.rdo_optimal.Name = "rdo_optimal";
			this.rdo_optimal.NoBtnDisabled = null;
			this.rdo_optimal.NoBtnMouseDown = null;
			this.rdo_optimal.NoBtnMouseOn = null;
			this.rdo_optimal.NoBtnNormal = null;
			this.rdo_optimal.Size = new System.Drawing.Size(107, 16);
			this.rdo_optimal.TabIndex = 190;
			this.rdo_optimal.Text = "Medium quality";
			this.rdo_optimal.UseVisualStyleBackColor = true;
			this.rdo_optimal.YesBtnDisabled = null;
			this.rdo_optimal.YesBtnMouseDown = null;
			this.rdo_optimal.YesBtnMouseOn = null;
			this.rdo_optimal.YesBtnNormal = null;
			// 
			// rdo_best
			// 
			this.rdo_best.AutoSize = true;
			this.rdo_best.Checked = true;
			this.rdo_best.Location = new System.Drawing.Point(65, 120);
			this.rdo_best.Name = "rdo_best";
			this.rdo_best.NoBtnDisabled = null;
			this.rdo_best.NoBtnMouseDown = null;
			this.rdo_best.NoBtnMouseOn = null;
			this.rdo_best.NoBtnNormal = null;
			this.rdo_best.Size = new System.Drawing.Size(95, 16);
			this.rdo_best.TabIndex = 189;
			this.rdo_best.TabStop = true;
			this.rdo_best.Text = "Best quality";
			this.rdo_best.UseVisualStyleBackColor = true;
			this.rdo_best.YesBtnDisabled = null;
			this.rdo_best.YesBtnMouseDown = null;
			this.rdo_best.YesBtnMouseOn = null;
			this.rdo_best.YesBtnNormal = null;
			// 
			// lab_Resolution_
			// 
			this.lab_Resolution_.AutoSize = true;
			this.lab_Resolution_.Location = new System.Drawing.Point(189, 27);
			this.lab_Resolution_.Name = "lab_Resolution_";
			this.lab_Resolution_.Size = new System.Drawing.Size(41, 12);
			this.lab_Resolution_.TabIndex = 167;
			this.lab_Resolution_.Text = "label1";
			// 
			// pic_Resolution_lock
			// 
			this.pic_Resolution_lock.BackColor = System.Drawing.Color.Turquoise;
			this.pic_Resolution_lock.Location = new System.Drawing.Point(318, 12);
			this.pic_Resolution_lock.Name = "pic_Resolution_lock";
			this.pic_Resolution_lock.Size = new System.Drawing.Size(16, 36);
			this.pic_Resolution_lock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic_Resolution_lock.TabIndex = 166;
			this.pic_Resolution_lock.TabStop = false;
			this.pic_Resolution_lock.Click += new System.EventHandler(this.pic_Resolution_lock_Click);
			// 
			// txt_Resolution_y
			// 
			this.txt_Resolution_y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_Resolution_y.Location = new System.Drawing.Point(212, 18);
			this.txt_Resolution_y.MaxLength = 4;
			this.txt_Resolution_y.Multiline = true;
			this.txt_Resolution_y.Name = "txt_Resolution_y";
			this.txt_Resolution_y.Size = new System.Drawing.Size(100, 21);
			this.txt_Resolution_y.TabIndex = 165;
			this.txt_Resolution_y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_Resolution_y.TextChanged += new System.EventHandler(this.txt_Resolution_y_TextChanged);
			// 
			// txt_Resolution_x
			// 
			this.txt_Resolution_x.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_Resolution_x.Location = new System.Drawing.Point(83, 18);
			this.txt_Resolution_x.MaxLength = 4;
			this.txt_Resolution_x.Multiline = true;
			this.txt_Resolution_x.Name = "txt_Resolution_x";
			this.txt_Resolution_x.Size = new System.Drawing.Size(100, 21);
			this.txt_Resolution_x.TabIndex = 165;
			this.txt_Resolution_x.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_Resolution_x.TextChanged += new System.EventHandler(this.txt_Resolution_x_TextChanged);
			// 
			// AudioPan
			// 
			this.AudioPan.BackColor = System.Drawing.Color.Transparent;
			this.AudioPan.Controls.Add(this.AudioEncoder_SuiCom);
			this.AudioPan.Controls.Add(this.AudioEncoderLab);
			this.AudioPan.Controls.Add(this.AudioChannel_SuiCom);
			this.AudioPan.Controls.Add(this.SampleRateLab);
			this.AudioPan.Controls.Add(this.AudioBitrate_SuiCom);
			this.AudioPan.Controls.Add(this.AudioBitrateLab);
			this.AudioPan.Controls.Add(this.SampleRate_SuiCom);
			this.AudioPan.Controls.Add(this.AudioChannelLab);
			this.AudioPan.Location = new System.Drawing.Point(35, 244);
			this.AudioPan.Name = "AudioPan";
			this.AudioPan.Size = new System.Drawing.Size(445, 115);
			this.AudioPan.TabIndex = 170;
			// 
			// tip_pic_lock
			// 
			this.tip_pic_lock.AutomaticDelay = 200;
			this.tip_pic_lock.AutoPopDelay = 5000;
			this.tip_pic_lock.InitialDelay = 200;
			this.tip_pic_lock.ReshowDelay = 40;
			// 
			// drmImageList1
			// 
			this.drmImageList1.BackColor = System.Drawing.Color.DarkRed;
			this.drmImageList1.Location = new System.Drawing.Point(275, 12);
			this.drmImageList1.Name = "drmImageList1";
			this.drmImageList1.Size = new System.Drawing.Size(75, 23);
			this.drmImageList1.TabIndex = 171;
			this.drmImageList1.Text = "drmImageList1";
			this.drmImageList1.Visible = false;
			// 
			// SetCancel_Btn
			// 
			this.SetCancel_Btn.BackColor = System.Drawing.Color.Transparent;
			this.SetCancel_Btn.ButtonBackground = null;
			this.SetCancel_Btn.ButtonBackgroundB = null;
			this.SetCancel_Btn.ButtonIcon = null;
			this.SetCancel_Btn.Caption = "SetCancel_Btn";
			this.SetCancel_Btn.LabHint = true;
			this.SetCancel_Btn.Location = new System.Drawing.Point(372, 417);
			this.SetCancel_Btn.MouDisabled = null;
			this.SetCancel_Btn.MouDisabledB = null;
			this.SetCancel_Btn.MouMouseDown = null;
			this.SetCancel_Btn.MouMouseDownB = null;
			this.SetCancel_Btn.MouMouseOn = null;
			this.SetCancel_Btn.MouMouseOnB = null;
			this.SetCancel_Btn.MouNormal = null;
			this.SetCancel_Btn.MouNormalB = null;
			this.SetCancel_Btn.Name = "SetCancel_Btn";
			this.SetCancel_Btn.Selected = false;
			this.SetCancel_Btn.SelectedImage = null;
			this.SetCancel_Btn.SetTip = "";
			this.SetCancel_Btn.ShowCaption = true;
			this.SetCancel_Btn.ShowIcon = false;
			this.SetCancel_Btn.Size = new System.Drawing.Size(90, 23);
			this.SetCancel_Btn.TabIndex = 150;
			this.SetCancel_Btn.TextMove = true;
			this.SetCancel_Btn.Click += new System.EventHandler(this.SetCancel_Btn_Click);
			// 
			// SetOk_Btn
			// 
			this.SetOk_Btn.BackColor = System.Drawing.Color.Transparent;
			this.SetOk_Btn.ButtonBackground = null;
			this.SetOk_Btn.ButtonBackgroundB = null;
			this.SetOk_Btn.ButtonIcon = null;
			this.SetOk_Btn.Caption = "SetOk_Btn";
			this.SetOk_Btn.LabHint = true;
			this.SetOk_Btn.Location = new System.Drawing.Point(288, 420);
			this.SetOk_Btn.MouDisabled = null;
			this.SetOk_Btn.MouDisabledB = null;
			this.SetOk_Btn.MouMouseDown = null;
			this.SetOk_Btn.MouMouseDownB = null;
			this.SetOk_Btn.MouMouseOn = null;
			this.SetOk_Btn.MouMouseOnB = null;
			this.SetOk_Btn.MouNormal = null;
			this.SetOk_Btn.MouNormalB = null;
			this.SetOk_Btn.Name = "SetOk_Btn";
			this.SetOk_Btn.Selected = false;
			this.SetOk_Btn.SelectedImage = null;
			this.SetOk_Btn.SetTip = "";
			this.SetOk_Btn.ShowCaption = true;
			this.SetOk_Btn.ShowIcon = false;
			this.SetOk_Btn.Size = new System.Drawing.Size(76, 23);
			this.SetOk_Btn.TabIndex = 149;
			this.SetOk_Btn.TextMove = true;
			this.SetOk_Btn.Click += new System.EventHandler(this.SetOk_Btn_Click);
			// 
			// Default_Btn
			// 
			this.Default_Btn.BackColor = System.Drawing.Color.Transparent;
			this.Default_Btn.ButtonBackground = null;
			this.Default_Btn.ButtonBackgroundB = null;
			this.Default_Btn.ButtonIcon = null;
			this.Default_Btn.Caption = "Default";
			this.Default_Btn.LabHint = true;
			this.Default_Btn.Location = new System.Drawing.Point(204, 417);
			this.Default_Btn.MouDisabled = null;
			this.Default_Btn.MouDisabledB = null;
			this.Default_Btn.MouMouseDown = null;
			this.Default_Btn.MouMouseDownB = null;
			this.Default_Btn.MouMouseOn = null;
			this.Default_Btn.MouMouseOnB = null;
			this.Default_Btn.MouNormal = null;
			this.Default_Btn.MouNormalB = null;
			this.Default_Btn.Name = "Default_Btn";
			this.Default_Btn.Selected = false;
			this.Default_Btn.SelectedImage = null;
			this.Default_Btn.SetTip = "";
			this.Default_Btn.ShowCaption = true;
			this.Default_Btn.ShowIcon = false;
			this.Default_Btn.Size = new System.Drawing.Size(50, 23);
			this.Default_Btn.TabIndex = 148;
			this.Default_Btn.TextMove = true;
			this.Default_Btn.Click += new System.EventHandler(this.Default_Btn_Click);
			// 
			// ExitBtn
			// 
			this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
			this.ExitBtn.ButtonBackground = null;
			this.ExitBtn.ButtonBackgroundB = null;
			this.ExitBtn.ButtonIcon = null;
			this.ExitBtn.Caption = "ExitBtn";
			this.ExitBtn.LabHint = true;
			this.ExitBtn.Location = new System.Drawing.Point(430, 12);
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
			this.ExitBtn.Size = new System.Drawing.Size(50, 23);
			this.ExitBtn.TabIndex = 136;
			this.ExitBtn.TextMove = true;
			this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
			// 
			// SettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 453);
			this.Controls.Add(this.drmImageList1);
			this.Controls.Add(this.AudioPan);
			this.Controls.Add(this.VideoPan);
			this.Controls.Add(this.SetCancel_Btn);
			this.Controls.Add(this.SetOk_Btn);
			this.Controls.Add(this.Default_Btn);
			this.Controls.Add(this.TitleLab);
			this.Controls.Add(this.ExitBtn);
			this.Controls.Add(this.MainImage);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SettingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SettingForm";
			this.Load += new System.EventHandler(this.SettingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
			this.VideoPan.ResumeLayout(false);
			this.VideoPan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_Resolution_lock)).EndInit();
			this.AudioPan.ResumeLayout(false);
			this.AudioPan.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
