/*
 * Static helpers that check whether a string parses as a number and map the primary screen's
 * working area to a ScreenResolution value.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using OpenNETCF.WindowsCE.Forms;

namespace PocketSlider
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{
		#region Misc Functions
		/// <summary>
		/// Acts the same as IsNumeric, since IsNumeric also rejects null and empty input.
		/// </summary>
		public static bool IsNumericDecimalAndHasData(string theValue)
		{
			if (String.IsNullOrEmpty(theValue))
			{
				return false;
			}
			else
			{
				return IsNumeric(theValue);
			}
		}

		public static bool IsNumeric(string MayBeANum)
		{
			try
			{
				if (String.IsNullOrEmpty(MayBeANum) == true)
					return false;
				else
				{
					// Any parse exception is caught and gives false; for example, "12.5" gives
					// true and "abc" gives false.
					double.Parse(MayBeANum);
					return (true);
				}
			}
			catch
			{
				return (false);
			}
		}
		#endregion



		#region ScreenSize specific functions

		public static ScreenResolution GetCurrentScreenSize()
		{
			System.Windows.Forms.Screen s = System.Windows.Forms.Screen.PrimaryScreen;
			// Top is added back so that space taken at the top still counts; for example, Top 26
			// with Height 294 gives 320. Any size not listed returns Unsupported.
			int Height=s.WorkingArea.Height + s.WorkingArea.Top;
			int Width = s.WorkingArea.Width;
			switch (Width)
			{
				case 240:
					{
						switch (Height)
						{
							case 240:
								{
									return (ScreenResolution.R240x240);
								}
							case 320:
								{
									return (ScreenResolution.R240x320);
								}
							case 400:
								{
									return (ScreenResolution.R240x400);
								}
						}
						break;
					}
				case 320:
					{
						switch (Height)
						{
							case 320:
								{
									return (ScreenResolution.R320x320);
								}
						}
						break;
					}
				
				case 480:
					{
						switch (Height)
						{
							case 480:
								{
									return (ScreenResolution.R480x480);
								}
							case 640:
								{
									return (ScreenResolution.R480x640);
								}
							case 800:
								{
									return (ScreenResolution.R480x800);
								}
						}
						break;
					}
			}
			return ScreenResolution.Unsupported;
		}
		#endregion

	}
}
