using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace PocketSlider
{
	/// <summary>
	/// The device's GradientFill call, as coredll.dll exports it on Windows CE.
	/// </summary>
	public sealed class Win32Helper
	{
		public const int GRADIENT_FILL_RECT_H = 0x00000000;
		public const int GRADIENT_FILL_RECT_V = 0x00000001;

		/// <summary>
		/// A corner of the fill; colours are 16 bits each, the 8-bit value in the high byte.
		/// </summary>
		public struct TRIVERTEX
		{
			public int x;
			public int y;
			public ushort Red;
			public ushort Green;
			public ushort Blue;
			public ushort Alpha;

			public TRIVERTEX(int x, int y, Color color)
			{
				this.x = x;
				this.y = y;
				this.Red = (ushort)(color.R << 8);
				this.Green = (ushort)(color.G << 8);
				this.Blue = (ushort)(color.B << 8);
				this.Alpha = (ushort)(color.A << 8);
			}
		}

		/// <summary>
		/// Indexes of the upper-left and lower-right vertices of one rectangle.
		/// </summary>
		public struct GRADIENT_RECT
		{
			public uint UpperLeft;
			public uint LowerRight;

			public GRADIENT_RECT(uint upperLeft, uint lowerRight)
			{
				this.UpperLeft = upperLeft;
				this.LowerRight = lowerRight;
			}
		}

		[DllImport("coredll.dll", SetLastError = true)]
		public static extern bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex,
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
	}
}
