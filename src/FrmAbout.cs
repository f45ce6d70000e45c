/*
 * An About form whose Close menu item closes it. On each paint it fills the form with a
 * blue-to-black vertical gradient drawn through an off-screen bitmap, then draws white title,
 * credit and version text. The text layout is chosen by Utilities.GetCurrentScreenSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF.WindowsCE.Forms;

namespace PocketSlider
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public class FrmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.PictureBox pictureBox1;

		#region Used by Dispose
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor/Dispose/Initialize Component
		public FrmAbout()
		{
			InitializeComponent();
			this.Text = "Pocket Slider";

		}

		#region Windows Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Close";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(139, 162);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(98, 103);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// FrmAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pictureBox1);
			this.Menu = this.mainMenu1;
			this.Name = "FrmAbout";
			this.Text = "FrmAbout";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAbout_Paint);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		private void frmAbout_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
			// GradientFill draws on the bitmap's device context, then the finished bitmap is
			// copied to the form at 0,0, and both are disposed right after the copy.
			Bitmap bmp = new Bitmap(this.Width, this.Height);
			Graphics g = Graphics.FromImage(bmp);

			PocketSlider.GradientFill.Fill(g,
				this.ClientRectangle, Color.Blue, Color.Black, GradientFill.FillDirection.TopToBottom);
			e.Graphics.DrawImage(bmp, 0, 0);

			g.Dispose();
			bmp.Dispose();

			// The fonts and brush are created on every paint and disposed at the end of the
			// handler.
			Font titleFont = new Font("Garamond", 18);
			Font nameFont = new Font("Garamond", 12);
			Font textFont = new Font("Tahoma", 9);
			SolidBrush white = new SolidBrush(Color.White);
			
			// Screens 240 wide get five lines placed between y 10 and 195. Screens 480 wide get
			// four lines spread down to y 495. A 320x320 screen and Unsupported match no case, so
			// only the gradient is shown.
			switch (Utilities.GetCurrentScreenSize())
			{
				case ScreenResolution.R240x240:
				case ScreenResolution.R240x320:
				case ScreenResolution.R240x400:
					{
						e.Graphics.DrawString("Pocket Slider", titleFont,
							white, 0, 10);
						e.Graphics.DrawString("Developed by:  Alex Sample", nameFont,
							white, 0, 53);
						e.Graphics.DrawString("eMail: alex.sample@mail.example", textFont,
							white, 0, 88);
						e.Graphics.DrawString("Version 2.0", textFont,
							white, 0, 195);
						e.Graphics.DrawString("http://www.slider-games.example", textFont,
							white, 0, 123);
						break;
					}
				case ScreenResolution.R480x640:
				case ScreenResolution.R480x480:
				case ScreenResolution.R480x800:
					{
						e.Graphics.DrawString("Pocket Slider", titleFont,
							white, 0, 10);
						e.Graphics.DrawString("http://www.slider-games.example", textFont,
							white, 0, 275);
						e.Graphics.DrawString("Version 2.0", textFont,
							white, 0, 495);
						e.Graphics.DrawString("Developed by:  Alex Sample", nameFont,
							white, 0, 153);
						break;
					}
			}

			white.Dispose();
			titleFont.Dispose();
			nameFont.Dispose();
			textFont.Dispose();
		}

		/// <summary>
		/// Handler for the Close menu item.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
