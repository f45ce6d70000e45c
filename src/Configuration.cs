using System;

namespace PocketSlider
{
	/// <summary>
	/// The game's settings, read from Config.xml by BaseClass and edited in frmConfig.
	/// </summary>
	public class Configuration
	{
		private bool vibrate;
		private int vibrateTime;
		private bool soundOn;
		private bool accelerometer;
		private bool showNumbers;
		private bool grayScale;

		public bool Vibrate
		{
			get { return vibrate; }
			set { vibrate = value; }
		}

		/// <summary>
		/// Milliseconds the Led stays on in vibrateMe.
		/// </summary>
		public int VibrateTime
		{
			get { return vibrateTime; }
			set { vibrateTime = value; }
		}

		public bool SoundOn
		{
			get { return soundOn; }
			set { soundOn = value; }
		}

		public bool Accelerometer
		{
			get { return accelerometer; }
			set { accelerometer = value; }
		}

		public bool ShowNumbers
		{
			get { return showNumbers; }
			set { showNumbers = value; }
		}

		public bool GrayScale
		{
			get { return grayScale; }
			set { grayScale = value; }
		}
	}
}
