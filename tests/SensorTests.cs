/*
 * Tests shake-to-scramble and the sensor helpers. The game tests write "x y z" acceleration lines
 * to a temporary file named in GSENSOR_SAMPLES before the game starts, then pump the game's
 * messages to see whether the board was scrambled. DetectShake and Logger are also called
 * directly.
 */
using System;
using System.IO;
using PocketSlider;
using Xunit;

namespace PocketSlider.Tests
{
	/// <summary>Shake to scramble through the G-sensor stand-in, and myGSensor's rules.</summary>
	public class SensorTests
	{
		/// <summary>
		/// Shake swings X between +1800 and -1800. Still keeps X and Y at 0. Both hold Z at -1000.
		/// </summary>
		const string Shake = "1800 0 -1000\n-1800 0 -1000\n";
		const string Still = "0 0 -1000\n";

		static void Samples(string lines)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, lines);
			Environment.SetEnvironmentVariable("GSENSOR_SAMPLES", file);
		}

		static bool ScrambledWithin(FrmSlider frm, int milliseconds)
		{
			// The board counts as scrambled as soon as htCells has any cell, since it stays empty
			// until a scramble.
			Ui.Wait(milliseconds, () => frm.htCells.Count > 0);
			return frm.htCells.Count > 0;
		}

		[Fact]
		public void ShakingScramblesTheBoard()
		{
			Samples(Shake);
			using (FrmSlider frm = Ui.Game())
			{
				Ui.Item(frm, "Menu", "New", "Capture Picture").PerformClick();
				// The assertion runs inside Output so that the Led lines from the vibration are
				// captured.
				string output = Ui.Output(() => Assert.True(ScrambledWithin(frm, 5000)));
				Assert.Equal(16, frm.htCells.Count);
				Assert.False(frm.bScramble);
				Assert.Contains("Led 1 On", output);
			}
		}

		[Fact]
		public void StillSamplesAccelerometerOffOrNoPictureLeaveTheBoard()
		{
			Samples(Still);
			using (FrmSlider frm = Ui.Game())
			{
				Ui.Item(frm, "Menu", "New", "Capture Picture").PerformClick();
				// Still samples must not scramble the board, even when a picture is loaded.
				Assert.False(ScrambledWithin(frm, 1500));
			}
			Samples(Shake);
			using (FrmSlider frm = Ui.Game())
			{
				Assert.False(ScrambledWithin(frm, 1500));
				frm.MyConfig.Accelerometer = false;
				Ui.Item(frm, "Menu", "New", "Capture Picture").PerformClick();
				// Neither shaking with no picture nor shaking with the accelerometer turned off
				// may scramble the board.
				Assert.False(ScrambledWithin(frm, 1500));
			}
		}

		[Fact]
		public void DetectShakePrimesThenCountsHitsAndQuietSamples()
		{
			myGSensor sensor = new myGSensor();
			myGSensor.SensorDataOld still = new myGSensor.SensorDataOld();
			myGSensor.SensorData hit = new myGSensor.SensorData();
			hit.TiltX = 2000;
			myGSensor.SensorData quiet = new myGSensor.SensorData();

			// TiltX 2000 differs from the zero old sample by more than 1500. The first three hits
			// return false, three quiet samples bring DetectWindowCount back to 0, and then the
			// fourth hit in a row returns true and resets the count.
			Assert.False(sensor.DetectShake(still, hit, 1500, 3, 2));
			Assert.False(sensor.DetectShake(still, hit, 1500, 3, 2));
			Assert.False(sensor.DetectShake(still, hit, 1500, 3, 2));
			for (int i = 0; i < 3; i++)
				Assert.False(sensor.DetectShake(still, quiet, 1500, 3, 2));
			Assert.Equal(0, sensor.DetectWindowCount);
			for (int i = 0; i < 3; i++)
				Assert.False(sensor.DetectShake(still, hit, 1500, 3, 2));
			Assert.True(sensor.DetectShake(still, hit, 1500, 3, 2));
			Assert.Equal(0, sensor.DetectWindowCount);
		}

		[Fact]
		public void LoggerAppendsOneCommaSeparatedLine()
		{
			// A new file for each run, so exactly two lines result, in call order, with the values
			// joined by commas and no spaces.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
			myGSensor sensor = new myGSensor();
			sensor.Logger(file, 1, -2, 3, 40, 50);
			sensor.Logger(file, 6, 7, 8, 9, 10);
			Assert.Equal(new[] { "1,-2,3,40,50", "6,7,8,9,10" }, File.ReadAllLines(file));
		}
	}
}
