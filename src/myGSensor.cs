using System;
using System.IO;
using System.Runtime.InteropServices;
using OpenNETCF.WindowsCE.Forms;


namespace PocketSlider
{
	public class myGSensor
	{
		#region Imports
		[DllImport("HTCSensorSDK")]
		static extern IntPtr HTCSensorGetDataOutput(IntPtr handle, out SensorData sensorData);

		[DllImport("HTCSensorSDK")]
		static extern IntPtr HTCSensorOpen(Int32 sensor);

		[DllImport("HTCSensorSDK")]
		static extern void HTCSensorClose(IntPtr handle);


		[DllImport("coredll", SetLastError = true)]
		static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);

		[DllImport("coredll", SetLastError = true)]
		static extern bool EventModify(IntPtr handle, uint func);

		[DllImport("coredll")]
		static extern bool CloseHandle(IntPtr handle);
		#endregion

		#region Structures
		/// <summary>
		/// Field order and widths are the layout HTCSensorGetDataOutput copies into; reordering or
		/// resizing fields corrupts every value.
		/// </summary>
		public struct SensorData
		{
			public Int16 TiltX;
			public Int16 TiltY;
			public Int16 TiltZ;
			public Int16 Unknown1;
			public Int32 AngleY;
			public Int32 AngleX;
			public Int32 Unknown2;
		}

		//Holds the old Sensor Data
		public struct SensorDataOld
		{
			public Int16 TiltX;
			public Int16 TiltY;
			public Int16 TiltZ;
		}
		#endregion

		#region Variables
		public int DetectWindowCount = 0;
		public int ResetWindowCount = 0;
		/// <summary>
		/// Zero until DetectShake has run once; that first call only sets it and returns false.
		/// </summary>
		int FirstTimeEntryFlag = 0;
		#endregion

		#region Subs and Functions
		/// <summary>
		/// This function retrieves the accelerometer data from the gsensor drivers.
		/// </summary>
		/// <param name="data">Pointer to the SensorData Structure for where the
		/// data will be stored.</param>
		public void GetSensorData(ref SensorData data)
		{
			// Any exception, including a missing sensor library, is swallowed and data keeps its
			// earlier contents.
			try
			{
				System.IntPtr handleGSensor;
				handleGSensor = HTCSensorOpen(1); //1 = SENSOR_GSENSOR

				System.IntPtr hEvent;
				hEvent = CreateEvent(IntPtr.Zero, true, false, "HTC_GSENSOR_SERVICESTART");

				//reconfigure event for ps/ec so that rotate properly
				EventModify(hEvent, 3);   
				CloseHandle(hEvent); 

				//Retrieve the Actual sensor data
				HTCSensorGetDataOutput(handleGSensor, out data);
				HTCSensorClose(handleGSensor);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Detects a shake from the change between the old and the new sensor data.
		/// </summary>
		public bool DetectShake(SensorDataOld dataold, SensorData datanew, int threshold, int detectwindow, int resetwindow)
		{
			// dataold is a copy, so the assignments below never reach the caller, who must pass
			// the previous sample each time.
			if (FirstTimeEntryFlag != 0)
			{
				double dataX = Convert.ToDouble(dataold.TiltX);
				double dataY = Convert.ToDouble(dataold.TiltY);
				double dataZ = Convert.ToDouble(dataold.TiltZ);

				double dataXNew = Convert.ToDouble(datanew.TiltX);
				double dataYNew = Convert.ToDouble(datanew.TiltY);
				double dataZNew = Convert.ToDouble(datanew.TiltZ);

				dataold.TiltX = datanew.TiltX;
				dataold.TiltY = datanew.TiltY;
				dataold.TiltZ = datanew.TiltZ;
			
				// Distance between the two samples, e.g. a change of (3, 4, 0) gives 5.
				double distance = Math.Sqrt(
					(Math.Pow((dataXNew - dataX), 2))
					+ (Math.Pow((dataYNew - dataY), 2))
					+ (Math.Pow((dataZNew - dataZ), 2)));

				// Counts persist across calls: more than detectwindow samples over threshold
				// report a shake, and more than resetwindow quiet samples clear both counts. E.g.
				// detectwindow 2 needs three hits.
				if (distance > threshold)
				{
					DetectWindowCount = DetectWindowCount + 1;
					if (DetectWindowCount > detectwindow)
					{
						DetectWindowCount = 0;
						ResetWindowCount = 0;
						//Shake Detected
						return (true);
					}
				}
				else
				{
					ResetWindowCount = ResetWindowCount + 1;
					if (ResetWindowCount > resetwindow)
					{
						DetectWindowCount = 0;
						ResetWindowCount = 0;
						//No Shake detected
						return (false);
					}
				}
			}	//End of FirstTime Entry
			// The first call only primes the flag.
			FirstTimeEntryFlag = 1;
			return (false);
		}

		/// <summary>
		/// The key press goes to whichever window has focus right after Start; flag 2 marks the
		/// key-up event.
		/// </summary>
		public void KeyCommandForApplication(string FileName, byte VK)
		{			
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.FileName = FileName;
			p.Start();
		
			//key down press
			keybd_event(VK, 0, 0, 0);
			//key up
			keybd_event(VK, 0, 2, 0);
		}

		/// <summary>
		/// Appends one line of comma separated sensor values to the specified file,
		/// creating the file if it does not already exist.
		/// </summary>
		/// <param name = "FileName" > full path of the file name.</param>
		public void Logger(string FileName, int X, int Y, int Z, int AngleX, int AngleY)
		{
			// Append mode creates the file when it is missing.
			TextWriter tw = new StreamWriter(FileName, true);
			tw.WriteLine(X.ToString() + "," + Y.ToString() + "," + Z.ToString() 
				+ "," + AngleX.ToString() + "," + AngleY.ToString());
			tw.Close();
		}
		#endregion

		#region Imports
		[DllImport("coredll.dll")]
		static extern IntPtr FindWindow(String lpClassName, String lpWindowName);
		[DllImport("coredll.dll")]
		static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("coredll", SetLastError = true)]
		static extern void keybd_event(Byte bVk, Byte bScan, int dwFlags, int dwExtraInfo);
		#endregion
	}
}
