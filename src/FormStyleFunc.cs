/*
 * Applies per-form appearance to WinForms forms: icon, size, window shape, language texts and
 * skin. LoadSkinInfo is the entry point and runs these steps in turn. It reads the size and a
 * shape flag from skins/<skin>/<form>.xml only when a matching .png also exists, and may clip the
 * form to a polygon with stepped corners. It then replaces control texts from a .lan language file
 * and finally calls ElementObject.StartSetSkin. Any failure is logged and reported as false. Two
 * further helpers center a label's text within a control and make an image's corner color
 * transparent.
 */
using System;
using System.Collections.Generic;
using static ProjectInfoManger.ProjectInfoManager;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using DRM.MessagePro;
using System.Drawing;
using DRM.Controls;

namespace VideoConVerterApp
{
    class FormStyleFunc
    {
        /// <summary>
        /// Shared icon assigned to each form in LoadSkinInfo, so it must be set before forms are
        /// skinned.
        /// </summary>
        public static Icon Icon;

        /// <summary>
        /// Size is applied before the shape because CarentRgn builds its polygon from the form's
        /// current width and height.
        /// </summary>
        public static bool LoadSkinInfo(Form frm)
        {
            try
            {
                frm.Icon = Icon;
                SetAppearanceFrm(frm);
                ChangLang(frm);
                if (!ElementObject.StartSetSkin(frm,null,null))
                {
                    LogManager.WriteLineError("Failed to set skin for form.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLineError("Failed to set skin for form, error:\n" + ex.Message);
                return false;
            }
            return true;
        }

        ///  <summary> 
        ///  设置控件文本为Center对齐(在原有位置的基础上，进行整体向右偏移)；
        ///  解决label不能为Anchor->Left，Right的问题（SizeChange时）  
        ///  非sender类控件必需
        ///  </summary> 
        public static void SetLabelCenterInControl(Control lab, Control control)
        {
            // For a live DRMLabel the measured text width is centered rather than the label's
            // bounds; >> 1 halves the free space. For example, a 300-wide control and text
            // measuring 99.6 gives Left = (300 - 100) >> 1 = 100.
            if (lab.IsHandleCreated && !lab.Disposing && !lab.IsDisposed && lab is DRMLabel)
            {
                var gra = lab.CreateGraphics();
                var size = gra.MeasureString(lab.Text, lab.Font);
                gra.Dispose();
                lab.Left = (control.Width - (int)(size.Width + 0.5)) >> 1;
                return;
            }
            // For other labels, or before a handle exists, the label's own width is centered
            // instead.
            lab.Left = (control.Width - lab.Width) >> 1;
        }

        private static void SetAppearanceFrm(Form frm)
        {
            bool RangFrm;
            int FrmWidth, FrmHeight;
            GetFrmSize(out FrmWidth, out FrmHeight, out RangFrm, frm.Name);
            // The size from XML is used only if both sides are non-zero and under 2000. Otherwise
            // the form keeps its existing size, start position and window state.
            if (FrmWidth != 0 && FrmHeight != 0
                && FrmWidth < 2000 && FrmHeight < 2000)
            {
                frm.Size = new Size(FrmWidth, FrmHeight);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Normal;
            }
            if (RangFrm)
            {
                CarentRgn(frm);
            }
        }

        public static void SetRgn(PictureBox picMain)
        {
            // The pixel color at the top-left corner becomes transparent across the whole image,
            // and the new bitmap replaces the box's image.
            Bitmap bAlign = new Bitmap(picMain.Image);
            bAlign.MakeTransparent(bAlign.GetPixel(0, 0));
            picMain.Image = bAlign;
        }

        /// <summary>
        /// The polygon cuts each corner with short steps: about 8 px at the top corners and 10 px
        /// at the bottom corners. It is built from the form's size at the time of the call, so it
        /// does not follow later resizes unless this method is called again.
        /// </summary>
        public static void CarentRgn(Form sender)
        {
            List<Point> lp = new List<Point>();
            int nWidth = sender.Width;
            int nHeight = sender.Height;

            lp.Add(new Point(0, 8));

            lp.Add(new Point(1, 6));
            lp.Add(new Point(2, 4));
            lp.Add(new Point(3, 3));
            lp.Add(new Point(4, 2));
            lp.Add(new Point(6, 1));
            lp.Add(new Point(8, 0));

            lp.Add(new Point(nWidth - 8, 0));

            lp.Add(new Point(nWidth - 7, 1));
            lp.Add(new Point(nWidth - 4, 2));
            lp.Add(new Point(nWidth - 3, 3));
            lp.Add(new Point(nWidth - 2, 5));
            lp.Add(new Point(nWidth - 1, 7));

            lp.Add(new Point(nWidth, 8));

            lp.Add(new Point(nWidth, nHeight - 10));

            lp.Add(new Point(nWidth - 1, nHeight - 8));
            lp.Add(new Point(nWidth - 2, nHeight - 6));
            lp.Add(new Point(nWidth - 4, nHeight - 4));
            lp.Add(new Point(nWidth - 6, nHeight - 2));

            lp.Add(new Point(nWidth - 8, nHeight - 1));

            lp.Add(new Point(nWidth - 10, nHeight));

            lp.Add(new Point(10, nHeight));

            lp.Add(new Point(8, nHeight - 1));
            lp.Add(new Point(6, nHeight - 2));
            lp.Add(new Point(4, nHeight - 4));
            lp.Add(new Point(2, nHeight - 6));
            lp.Add(new Point(1, nHeight - 8));

            lp.Add(new Point(0, nHeight - 10));
            Point[] points = lp.ToArray();
            // The region copies the path, so the path and the region it replaces are disposed.
            using (GraphicsPath graphicsPath = new GraphicsPath())
            {
                graphicsPath.AddPolygon(points);
                Region oldRegion = sender.Region;
                sender.Region = new Region(graphicsPath);
                if (oldRegion != null)
                {
                    oldRegion.Dispose();
                }
            }
        }

        /// <summary>
        /// 得到文本框架大小和支持异型
        /// </summary>
        /// <param name="FrmWidth">node内的节点名称----Width</param>
        /// <param name="FrmHeight">node内的节点名称----Height</param>
        /// <param name="CurrFrmName">根据CurrFrmName获取对应的主框架文件不样式表，二者命名应是：CurrFrmName.xml，CurrFrmName.png</param>
        private static void  GetFrmSize(out int FrmWidth, out int FrmHeight, out bool isRang, string CurrFrmName)
        {
            FrmWidth = 0;
            FrmHeight = 0;
            isRang = false;
            // Both the .xml and the .png must exist under the startup folder's skins\<SkinStr> for
            // the form's name, otherwise all three outputs stay 0, 0 and false.
            string filePath = string.Format("{0}\\skins\\{1}\\{2}.xml", Application.StartupPath, SysSetInfo.SysUserSetInfo.Options.SkinStr, CurrFrmName);
            string pfilePath = string.Format("{0}\\skins\\{1}\\{2}.png", Application.StartupPath, SysSetInfo.SysUserSetInfo.Options.SkinStr, CurrFrmName);
            if (!File.Exists(filePath) || !File.Exists(pfilePath))
            {
                return;
            }
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver set, Load does not fetch external resources the XML refers to.
            xmldoc.XmlResolver = null;
            xmldoc.Load(filePath);
            XmlNode xn1 = xmldoc.SelectSingleNode("/Skin/Item");
            XmlElement xe1 = (XmlElement)xn1;
            // An absent attribute yields an empty string, which these conversions reject with an
            // exception that LoadSkinInfo catches and logs.
            FrmWidth = Convert.ToInt32(xe1.GetAttribute("FrmWidth"));
            FrmHeight = Convert.ToInt32(xe1.GetAttribute("FrmHeight"));
            isRang = Convert.ToBoolean(xe1.GetAttribute("RangFrm"));
        }

        /// <summary>
        /// 设置窗体显示的语言信息和textBox的文字
        /// </summary>
        /// <param name="SelFrm">文本窗体</param>
        /// <param name="LanguageNameStr">语言包名称</param>
        private static void ChangLang(Form SelFrm, string LanguageNameStr = "")
        {
            // LoadSkinInfo passes no name, so texts always come from Lang\en_us.lan.
            if(string.IsNullOrEmpty(LanguageNameStr))
            {
                LanguageNameStr = "en_us";
            }
            //设置窗体语言
            //设置隶属-----------------> LanguageNameStr.lan
            StringList lstString = new StringList();
            lstString.LoadFromFile(Application.StartupPath+"\\Lang\\"+LanguageNameStr+".lan");

            // Only Panels are searched recursively. Other containers are passed to FillLangInfo as
            // single controls, so their children are not translated.
            for (int i = 0; i < SelFrm.Controls.Count; i++)
            {
                if (SelFrm.Controls[i] is System.Windows.Forms.Panel)
                {
                    ChangControl(SelFrm, SelFrm.Controls[i], lstString);
                }
                else
                {
                    FillLangInfo(SelFrm,SelFrm.Controls[i], lstString);
                }
            }
        }

        private static void ChangControl(Form SelFrm, Control control, StringList langList)
        {
            for (int iInner = 0; iInner < control.Controls.Count; iInner++)
            {
                if (control.Controls[iInner] is System.Windows.Forms.Panel)
                {
                    ChangControl(SelFrm,control.Controls[iInner], langList);
                }
                else
                {
                    FillLangInfo(SelFrm,control.Controls[iInner], langList);
                }
            }
        } 

        /// <summary>
        /// 获取控件的语言包，并进行赋值
        /// 命名的方式应该是  CurrFormNA.controlName.Tag
        /// </summary>
        /// <param name="SelFrm">需要复制控件语言信息的窗体</param>
        /// <param name="control">控件</param>
        /// <param name="langList">语言包列表</param>
        private static void FillLangInfo(Form SelFrm, Control control, StringList langList)
        {
            // Keys have the form FormName.ControlName.Property, for example
            // "MainForm.btnStart.Caption".
            string prefix = SelFrm.Name + "." + control.Name + ".";
            if (control is System.Windows.Forms.RadioButton)
            {
                string key = prefix + "Caption";
                //检查特殊的文字内容（radioButton）
                if (langList.IndexOf(key) >= 0)
                {
                    System.Windows.Forms.RadioButton rbtn = (System.Windows.Forms.RadioButton)control;
                    rbtn.Text = langList.GetValue(key);
                }
            }

            if (control is XuImageButton)
            {
                 // A XuImageButton can take both a caption and a tooltip from the file, each set
                 // only when its value is non-empty.
                 string strValue = langList.GetValue(prefix + "Caption");
                if (!string.IsNullOrEmpty(strValue))
                {
                    XuImageButton xbtn = (XuImageButton)control;
                    xbtn.Caption = strValue;
                }

                strValue = langList.GetValue(prefix + "SetTip");
                if (!string.IsNullOrEmpty(strValue))
                {
                    XuImageButton xbtn = (XuImageButton)control;
                    xbtn.SetTip = strValue;
                }
            }
            else if (control is System.Windows.Forms.Label || control is System.Windows.Forms.CheckBox)
            {
                string strValue = langList.GetValue(prefix + "Caption");
                if (!string.IsNullOrEmpty(strValue))
                {
                    control.Text = strValue;
                }
            }
        }
    }
}
