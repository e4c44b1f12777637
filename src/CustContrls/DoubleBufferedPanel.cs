/*
 * A Panel that paints its background and content through one off-screen buffer to reduce flicker,
 * with a transparent background and a 201 × 162 default size.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VideoConVerterApp.CustContrls
{
	/// <summary>
	/// Description of DoubleBufferedPanel.
	/// </summary>
	public class DoubleBufferedPanel : Panel
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RectangularBox
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "RectangularBox";
			this.Size = new System.Drawing.Size(201, 162);
			this.ResumeLayout(false);

		}

		public DoubleBufferedPanel()
		{
			InitializeComponent();
			// These two styles together route all painting through WM_PAINT into a single buffered
			// pass.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}
	}
}
