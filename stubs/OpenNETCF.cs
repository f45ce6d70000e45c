// Stand-in for OpenNETCF's Smart Device Framework, which runs on Windows CE only and is not
// served: the namespaces the game names, and the device's vibrator (Led index 1), which writes
// one line to standard output at each change, e.g. "Led 1 On".
using System;

namespace OpenNETCF.WindowsCE.Notification
{
	public class Led
	{
		public enum LedState
		{
			Off,
			On
		}

		public void SetLedStatus(int led, LedState state)
		{
			Console.WriteLine("Led " + led + " " + state);
		}
	}
}

namespace OpenNETCF.WindowsCE { }
namespace OpenNETCF.WindowsCE.Forms { }
namespace OpenNETCF.Windows.Forms { }
namespace OpenNETCF.Drawing { }
namespace OpenNETCF.IO { }
