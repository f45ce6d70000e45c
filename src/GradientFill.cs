using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace PocketSlider
{
	/// <summary>
	/// Summary description for GradientFill.
	/// </summary>
	public sealed class GradientFill
	{
		public enum FillDirection 
		{
			LeftToRight= Win32Helper.GRADIENT_FILL_RECT_H,
			TopToBottom= Win32Helper.GRADIENT_FILL_RECT_V
		}

		/// <summary>
		/// Fills the desired rectangle with gradient color.
		/// </summary>
		/// <param name="gr">Target graphics.</param>
		/// <param name="rc">Painted rectangle.</param>
		/// <param name="startColor">Start color.</param>
		/// <param name="endColor">End color.</param>
		/// <param name="fillDir">Fill direction.</param>
		/// <returns>True if success.</returns>
		public static bool Fill(Graphics gr, 
			Rectangle rc, 
			Color startColor,
			Color endColor,
			GradientFill.FillDirection fillDir)
		{
			// Top-left takes startColor and bottom-right takes endColor; GRADIENT_RECT(0,1) names
			// these two vertices as the rectangle's corners.
			Win32Helper.TRIVERTEX[] tva= new Win32Helper.TRIVERTEX[2];
			tva[0]= new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
			tva[1]= new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);
			Win32Helper.GRADIENT_RECT[] gra= new Win32Helper.GRADIENT_RECT[]{new Win32Helper.GRADIENT_RECT(0,1)};

			// ReleaseHdc must follow before gr is drawn on again.
			IntPtr hdc= gr.GetHdc();

			bool result= Win32Helper.GradientFill(hdc, tva, (uint)tva.Length, gra, (uint)gra.Length, (uint)fillDir);
			// Checked only in debug builds; release builds just return the result.
			System.Diagnostics.Debug.Assert(result, String.Format("GradientFill failed: {0}",Marshal.GetLastWin32Error()));
			gr.ReleaseHdc(hdc);
			return result;
		}
	}
}
