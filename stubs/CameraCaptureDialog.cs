// Stand-in for the device's camera dialog, Microsoft.WindowsMobile.Forms.CameraCaptureDialog:
// it "takes" a picture by saving a 480x480 image showing the time of capture as a JPEG in the
// temp folder, and answers OK.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
	public class CameraCaptureDialog
	{
		private string fileName = string.Empty;

		public string FileName
		{
			get { return fileName; }
		}

		public DialogResult ShowDialog()
		{
			DateTime now = DateTime.Now;
			fileName = Path.Combine(Path.GetTempPath(), "capture" + now.ToString("yyyyMMddHHmmssfff") + ".jpg");
			using (Bitmap picture = new Bitmap(480, 480))
			using (Graphics g = Graphics.FromImage(picture))
			using (Font font = new Font(FontFamily.GenericSansSerif, 28))
			{
				g.Clear(Color.DarkGreen);
				g.DrawString(now.ToString("HH:mm:ss"), font, Brushes.Yellow, 20, 20);
				picture.Save(fileName, ImageFormat.Jpeg);
			}
			return DialogResult.OK;
		}
	}
}
