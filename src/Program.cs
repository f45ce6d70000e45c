using System.Windows.Forms;

namespace PocketSlider
{
	static class Program
	{
		/// <summary>
		/// FrmSlider closes itself at once on a screen size it does not support.
		/// </summary>
		static void Main()
		{
			FrmSlider frm = new FrmSlider();
			if (!frm.IsDisposed)
				Application.Run(frm);
		}
	}
}
