/*
 * A base form that stores five settings in an XML file beside the executable, lights LED 1 for the
 * configured time when vibration is on, makes sure a Data folder exists, and says whether a slider
 * on a 4x4 grid can move in each direction. WriteConfiguration writes the same element names and
 * "1"/"0" flags that LoadConfiguration reads. vibrateMe does nothing until MyConfig has been
 * filled, either by LoadConfiguration or through the setter.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.WindowsCE.Notification;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Threading;

namespace PocketSlider
{
	/// <summary>
	/// Summary description for baseClass.
	/// </summary>
	public partial class BaseClass : System.Windows.Forms.Form
	{
		#region Used by Dispose
		/// <summary> 
		/// Required by Designer
		/// </summary>
		private System.ComponentModel.IContainer components = null;	
		#endregion
		

		#region Used by vibrateMe
		/// <summary>
		/// A bare file name: load and save both join it to CurrentApplicationPath with a backslash.
		/// </summary>
		private string configFile = "Config.xml";
		System.Windows.Forms.MainMenu mainMenu1;
		/// <summary>
		/// Stays null until LoadConfiguration runs or MyConfig is set, and vibrateMe checks for
		/// that null.
		/// </summary>
		private PocketSlider.Configuration _myConfig;
		#endregion

		
		#region Constructor/InitializeComponent/Dispose
		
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.Menu = this.mainMenu1;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Text = "BaseClass";
			this.AutoScroll = true;
		}
		#endregion
		#endregion

		public PocketSlider.Configuration MyConfig
		{
			get { return _myConfig;}
			set { _myConfig = value; }
		}

		public string CurrentApplicationPath
		{
			get
			{
				// Windows CE has no working directory, so paths are built from the folder the
				// executing assembly was loaded from; CodeBase is a file: URI on the desktop.
				return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
			}
		}

		protected void CreateDataDirectory()
		{
			Directory.CreateDirectory(CurrentApplicationPath + @"\Data");
		}

		/// <summary>
		/// This check has a side effect: a missing folder is created and false is returned, so
		/// false means "just created", and a second call returns true.
		/// </summary>
		protected bool DoesDataDirectoryExists()
		{
			string path = CurrentApplicationPath + @"\Data";
			if (!Directory.Exists(path))
			{
				CreateDataDirectory();
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Thread.Sleep blocks the calling thread for VibrateTime milliseconds with LED 1 on, so
		/// calling this from the UI thread freezes the form for that long.
		/// </summary>
		public void vibrateMe()
		{
			if (MyConfig != null)
			{
				if (MyConfig.Vibrate)
				{
					Led timedLed = new Led();
					timedLed.SetLedStatus(1, Led.LedState.On);
					Thread.Sleep(MyConfig.VibrateTime);
					timedLed.SetLedStatus(1, Led.LedState.Off);
				}
			}
		}


		/// <summary>
		/// MyConfig is replaced before the file is read. If the file is missing, Load throws. If an
		/// element is missing, SelectSingleNode returns null and reading InnerText throws. Either
		/// way MyConfig is left partly filled. Flags are true only for the exact text "1", so
		/// "true" gives false.
		/// </summary>
		public void LoadConfiguration()
		{
			MyConfig = new Configuration();
			XmlDocument myReader = new XmlDocument();
			myReader.Load(CurrentApplicationPath + @"\" + configFile);

			// Only this lookup is anchored at the Configuration root; the "//" lookups below take
			// the first matching element anywhere in the document.
			XmlNode myNode = myReader.SelectSingleNode("Configuration/Vibrate");
			MyConfig.Vibrate = myNode.InnerText == "1";
			myNode = myReader.SelectSingleNode("//VibrateTime");
			MyConfig.VibrateTime = Convert.ToInt32(myNode.InnerText);

			myNode = myReader.SelectSingleNode("//SoundOn");
			MyConfig.SoundOn = myNode.InnerText == "1";

			myNode = myReader.SelectSingleNode("//Accelerometer");
			MyConfig.Accelerometer = myNode.InnerText == "1";

			myNode = myReader.SelectSingleNode("//ShowNumbers");
			MyConfig.ShowNumbers = myNode.InnerText == "1";


		}


		/// <summary>
		/// Overwrites the file with a new Configuration root. MyConfig is not updated here, so
		/// vibrateMe keeps its old values until the file is loaded again.
		/// </summary>
		protected void WriteConfiguration(Configuration config)
		{
			XmlDocument myDatabase = new XmlDocument();
			XmlElement myElement;
			myElement = myDatabase.CreateElement("Configuration");
			myDatabase.AppendChild(myElement);
			
			myElement = myDatabase.CreateElement("Vibrate");
			if (config.Vibrate)
			{
				myElement.InnerText = "1";
			}
			else
			{
				myElement.InnerText = "0";
			}
			myDatabase.DocumentElement.AppendChild(myElement);

			myElement = myDatabase.CreateElement("VibrateTime");
			myElement.InnerText = config.VibrateTime.ToString();
			myDatabase.DocumentElement.AppendChild(myElement);

			myElement = myDatabase.CreateElement("SoundOn");
			if (config.SoundOn)
			{
				myElement.InnerText = "1";
			}
			else
			{
				myElement.InnerText = "0";
			}
			myDatabase.DocumentElement.AppendChild(myElement);

			myElement = myDatabase.CreateElement("Accelerometer");
			if (config.Accelerometer)
			{
				myElement.InnerText = "1";
			}
			else
			{
				myElement.InnerText = "0";
			}
			myDatabase.DocumentElement.AppendChild(myElement);

			myElement = myDatabase.CreateElement("ShowNumbers");
			if (config.ShowNumbers)
			{
				myElement.InnerText = "1";
			}
			else
			{
				myElement.InnerText = "0";
			}
			myDatabase.DocumentElement.AppendChild(myElement);

			myDatabase.Save(CurrentApplicationPath + @"\" + configFile);

				
		}



		#region Sliding rules
		/// <summary>
		/// A row-major index into a 4x4 grid, where row = position / 4 and column = position % 4;
		/// the setter does no range check.
		/// </summary>
		private int currentSliderPosition;
		public int SliderCurrentPosition
		{
			get
			{
				return currentSliderPosition;
			}
			set
			{
				currentSliderPosition = value;
			}
		}

		/// <summary>
		/// False only on the top row (0–3); for example, 2 gives false and 5 gives true.
		/// </summary>
		public bool CanSliderMoveUp()
		{
			switch (this.SliderCurrentPosition)
			{
				case 0:
				case 1:
				case 2:
				case 3:
					{
						return (false);
					}
				default:
					{
						return (true);
					}
			}
		}

		/// <summary>
		/// False only on the bottom row (12–15); any other value gives true.
		/// </summary>
		public bool CanSliderMoveDown()
		{
			switch (this.SliderCurrentPosition)
			{
				case 12:
				case 13:
				case 14:
				case 15:
					{
						return (false);
					}
				default:
					{
						return (true);
					}
			}
		}

		/// <summary>
		/// False only in the left column, where position % 4 == 0.
		/// </summary>
		public bool CanSliderMoveLeft()
		{
			switch (this.SliderCurrentPosition)
			{
				case 0:
				case 4:
				case 8:
				case 12:
					{
						return (false);
					}
			}
			return (true);
		}

		/// <summary>
		/// False only in the right column, where position % 4 == 3; for example, 7 gives false and
		/// 6 gives true.
		/// </summary>
		public bool CanSliderMoveRight()
		{
			switch (this.SliderCurrentPosition)
			{
				case 3:
				case 7:
				case 11:
				case 15:
					{
						return (false);
					}
			}
			return (true);
		}
		#endregion		
	}
}
