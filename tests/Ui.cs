using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PocketSlider;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketSlider.Tests
{
	/// <summary>
	/// Drives the game's forms as a user does: menus, mouse, and the modal dialogs they open.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, Any).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, Any).Invoke(o, args);
		}

		/// <summary>A game shown on screen, as Program.Main makes it.</summary>
		public static FrmSlider Game()
		{
			FrmSlider frm = new FrmSlider();
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		/// <summary>A game whose camera picture is scrambled from the menu.</summary>
		public static FrmSlider Scrambled()
		{
			FrmSlider frm = Game();
			Item(frm, "Menu", "New", "Capture Picture").PerformClick();
			Item(frm, "Menu", "Scramble").PerformClick();
			return frm;
		}

		public static MenuItem Item(Form frm, params string[] path)
		{
			Menu menu = frm.Menu;
			foreach (string text in path)
				menu = menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
			return (MenuItem)menu;
		}

		/// <summary>
		/// Runs open, which shows a modal form, and acts on that form once it is on screen.
		/// </summary>
		public static void Modal<T>(Action open, Action<T> act) where T : Form
		{
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (f is FrmSlider) == (typeof(T) == typeof(FrmSlider)));
				if (dialog == null)
					return;
				timer.Stop();
				try { act(dialog); }
				catch (Exception e) { failure = e; dialog.Close(); }
			};
			timer.Start();
			open();
			timer.Dispose();
			if (failure != null)
				throw failure;
		}

		/// <summary>What the Led and keybd stand-ins print while act runs.</summary>
		public static string Output(Action act)
		{
			TextWriter stdout = Console.Out;
			StringWriter text = new StringWriter();
			Console.SetOut(text);
			try { act(); }
			finally { Console.SetOut(stdout); }
			return text.ToString();
		}

		/// <summary>Processes the game's messages and timer ticks until done or time is up.</summary>
		public static void Wait(int milliseconds, Func<bool> done)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end && !done())
				Application.DoEvents();
		}
	}
}
