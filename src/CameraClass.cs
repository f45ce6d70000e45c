using System;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Forms;

namespace PocketSlider
{
	/// <summary>
	/// Takes a still picture through the device's camera dialog.
	/// </summary>
	public class CameraClass
	{
		/// <summary>
		/// Returns the picture's file name, or an empty string when the dialog is cancelled.
		/// </summary>
		public string CaptureImage()
		{
			CameraCaptureDialog cameraDialog = new CameraCaptureDialog();
			if (cameraDialog.ShowDialog() == DialogResult.OK)
			{
				return cameraDialog.FileName;
			}
			return string.Empty;
		}
	}
}
