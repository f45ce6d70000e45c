/*
 * Drives the whole game the way a user would, through its menus, its mouse handlers and the modal
 * dialogs they open, and checks what appears on screen and in the game's state. Pictures come from
 * small solid-colour JPEGs written to the temp folder, or from the camera dialog, which saves a
 * 480x480 dark green JPEG and answers OK. Vibration is checked through the Led lines captured by
 * Ui.Output. The configuration test changes Config.xml beside the application and puts its shipped
 * text back in a finally block, so a failed assertion leaves the file as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using PocketSlider;
using Xunit;

namespace PocketSlider.Tests
{
	/// <summary>Each job of the menu, the board and the dialogs, as a user does it.</summary>
	public class GameTests
	{
		/// <summary>
		/// Saves a 240x240 picture of one colour and returns its path; the file is named after the
		/// colour, so asking again for the same colour overwrites it.
		/// </summary>
		static string Jpeg(Color color)
		{
			string file = Path.Combine(Path.GetTempPath(), "slider-test-" + color.Name + ".jpg");
			using (Bitmap picture = new Bitmap(240, 240))
			{
				using (Graphics g = Graphics.FromImage(picture))
					g.Clear(color);
				picture.Save(file, ImageFormat.Jpeg);
			}
			return file;
		}

		static IEnumerable<Control> All(Control parent)
		{
			// Depth first: each control comes before its own children, so controls nested inside
			// panels of a dialog are found too.
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		/// <summary>Types the file name into the file dialog and presses its button.</summary>
		static void SelectPicture(FrmSlider frm, string file, string button)
		{
			// Mono's dialog opens in the folder last used, or in the Desktop folder when that is
			// gone, and stops on a message box when neither is there.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			// Modal picks up the file dialog as the last visible form that is not a FrmSlider.
			// Single throws unless exactly one combo box has focus and exactly one button matches;
			// the ampersand is stripped so that "&Open" matches "Open".
			Ui.Modal<Form>(() => Ui.Item(frm, "Menu", "New", "Select Picture").PerformClick(), dialog =>
			{
				All(dialog).OfType<ComboBox>().Single(c => c.Focused).Text = file;
				All(dialog).OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick();
			});
		}

		/// <summary>
		/// Calls the protected handlers by reflection, so the drag from (100,100) to (100+dx,
		/// 100+dy) is handled at once, with no messages queued.
		/// </summary>
		static void Swipe(FrmSlider frm, int dx, int dy)
		{
			Ui.Call(frm, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
			Ui.Call(frm, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100 + dx, 100 + dy, 0));
		}

		[Fact]
		public void StartShowsTheIntroPictureAndMenusOnTheGradient()
		{
			// Program.Main blocks in Application.Run, so the checks run from Modal's timer, and
			// frm.Close lets Main return.
			MethodInfo main = typeof(FrmSlider).Assembly.EntryPoint;
			Ui.Modal<FrmSlider>(() => main.Invoke(null, null), frm =>
			{
				Assert.Equal("Pocket Slider", frm.Text);
				Assert.Equal(new[] { "Menu", "About" }, new[] { frm.Menu.MenuItems[0].Text, frm.Menu.MenuItems[1].Text });
				Assert.True(Ui.Item(frm, "Menu", "New", "Capture Picture").Enabled);
				Assert.False(Ui.Item(frm, "Menu", "Scramble").Enabled);
				Assert.Equal(240, Ui.Get<PictureBox>(frm, "pictureBox1").Image.Width);
				Assert.True(frm.MyConfig.ShowNumbers);
				frm.Close();
			});

			using (Bitmap screen = new Bitmap(240, 268))
			using (Graphics g = Graphics.FromImage(screen))
			{
				// The gradient is drawn into a bitmap: blue at the top (B above 240 on row 1)
				// fading to black at the bottom (B below 10 on row 266).
				Assert.True(GradientFill.Fill(g, new Rectangle(0, 0, 240, 268), Color.Blue, Color.Black, GradientFill.FillDirection.TopToBottom));
				Assert.True(screen.GetPixel(120, 1).B > 240);
				Assert.True(screen.GetPixel(120, 266).B < 10);
			}
		}

		[Fact]
		public void SelectPictureShowsTheChosenFileAndCancelKeepsThePicture()
		{
			using (FrmSlider frm = Ui.Game())
			{
				Image before = frm.MainPicture;
				// An empty name followed by Cancel must keep the very same Image object.
				SelectPicture(frm, "", "Cancel");
				Assert.Same(before, frm.MainPicture);
				Assert.True(Ui.Item(frm, "Menu", "Scramble").Enabled);

				SelectPicture(frm, Jpeg(Color.DarkRed), "Open");
				Assert.NotSame(before, frm.MainPicture);
				// DarkRed has R = 139, and the range 130 to 150 allows for JPEG compression.
				Assert.InRange(((Bitmap)frm.MainPicture).GetPixel(100, 100).R, 130, 150);
				Assert.Same(frm.MainPicture, Ui.Get<PictureBox>(frm, "pictureBox1").Image);
			}
		}

		[Fact]
		public void CapturePictureShowsTheCameraPicture()
		{
			using (FrmSlider frm = Ui.Game())
			{
				Ui.Item(frm, "Menu", "New", "Capture Picture").PerformClick();
				// A width of 480 shows the capture was loaded, because the intro picture is 240
				// wide.
				Assert.Equal(480, frm.MainPicture.Width);
				Assert.Same(frm.MainPicture, Ui.Get<PictureBox>(frm, "pictureBox1").Image);
				Assert.True(Ui.Item(frm, "Menu", "Scramble").Enabled);
			}
		}

		[Fact]
		public void ScrambleCutsNumberedTilesShakesAndVibrates()
		{
			string output = null;
			using (FrmSlider frm = Ui.Game())
			{
				Ui.Item(frm, "Menu", "New", "Capture Picture").PerformClick();
				// Only the Scramble click runs inside Output, so any Led lines printed during the
				// capture are left out.
				output = Ui.Output(() => Ui.Item(frm, "Menu", "Scramble").PerformClick());

				Assert.Equal(16, frm.htCells.Count);
				Assert.True(frm.NewPuzzle);
				Assert.False(Ui.Get<PictureBox>(frm, "pictureBox1").Visible);
				Assert.True(Ui.Item(frm, "Menu", "Cheat").Enabled);
				Assert.False(Ui.Item(frm, "Menu", "Scramble").Enabled);
				Assert.NotNull(Ui.Get<SoundPlayer>(frm, "sndShake").Stream);
				// With numbers shown, tile 1 must hold a near-white pixel (brightness above 0.95)
				// in its top-left 20x20 corner. The capture's dark green and yellow (brightness
				// 0.5) cannot pass that test.
				Bitmap tile = (Bitmap)frm.Pic1;
				bool white = false;
				for (int x = 0; x < 20; x++)
					for (int y = 0; y < 20; y++)
						white |= tile.GetPixel(x, y).GetBrightness() > 0.95f;
				Assert.True(white, "the tile's number");
			}
			// Exactly one On line and then one Off line: one vibration, with the Led turned off
			// again.
			Assert.Equal("Led 1 On" + Environment.NewLine + "Led 1 Off" + Environment.NewLine, output);
		}

		[Fact]
		public void SwipeSlidesTheNeighbourIntoTheGap()
		{
			using (FrmSlider frm = Ui.Scrambled())
			{
				// Cheat orders the tiles with the gap at 15, so every later position is known in
				// advance.
				Ui.Item(frm, "Menu", "Cheat").PerformClick();
				// The drag (3, 40) is mostly downward. The gap goes up from 15 to 11, and Pic12
				// slides into cell 15.
				string output = Ui.Output(() => Swipe(frm, 3, 40));
				Assert.Equal(11, frm.SliderCurrentPosition);
				Assert.Same(frm.Pic12, frm.htCells[15]);
				Assert.Same(frm.Slider, frm.htCells[11]);
				Assert.Contains("Led 1 On", output);
				Assert.NotNull(Ui.Get<SoundPlayer>(frm, "sndSlide").Stream);

				// The drag (40, -3) is mostly to the right. The gap goes from 11 to 10, and Pic11
				// drops into 11.
				Swipe(frm, 40, -3);
				Assert.Equal(10, frm.SliderCurrentPosition);
				Assert.Same(frm.Pic11, frm.htCells[11]);

				Ui.Item(frm, "Menu", "Cheat").PerformClick();
				// After a second Cheat the gap is back at 15, on the bottom row. An upward drag
				// would have to move the gap down, so it stays put and nothing prints.
				Assert.Equal("", Ui.Output(() => Swipe(frm, 0, -40)));
				Assert.Equal(15, frm.SliderCurrentPosition);
			}
		}

		[Fact]
		public void CheatPutsTheTilesBackInOrder()
		{
			using (FrmSlider frm = Ui.Scrambled())
			{
				Ui.Item(frm, "Menu", "Cheat").PerformClick();
				Image[] order = { frm.Pic1, frm.Pic2, frm.Pic3, frm.Pic4, frm.Pic5, frm.Pic6, frm.Pic7, frm.Pic8,
					frm.Pic9, frm.Pic10, frm.Pic11, frm.Pic12, frm.Pic13, frm.Pic14, frm.Pic15, frm.Slider };
				for (int i = 0; i < 16; i++)
					Assert.Same(order[i], frm.htCells[i]);
				Assert.Equal(15, frm.SliderCurrentPosition);
			}
		}

		[Fact]
		public void ConfigurationOkKeepsTheSettingsForTheNextStartAndCancelChangesNothing()
		{
			// Both start as null, so the finally block restores the file only if it was read.
			string path = null, shipped = null;
			try
			{
				using (FrmSlider frm = Ui.Game())
				{
					path = Path.Combine(frm.CurrentApplicationPath, "Config.xml");
					shipped = File.ReadAllText(path);
					Ui.Modal<frmConfig>(() => Ui.Item(frm, "Menu", "Configuration").PerformClick(), dialog =>
					{
						Assert.True(Ui.Get<CheckBox>(dialog, "chkSound").Checked);
						Assert.True(Ui.Get<RadioButton>(dialog, "radioAccelerometer").Checked);
						Assert.True(Ui.Get<Panel>(dialog, "pnlVibrate").Visible);
						Assert.Equal(frm.MyConfig.VibrateTime, Ui.Get<TrackBar>(dialog, "trackBar1").Value);
						// The CheckedChanged handler must hide the vibrate-time panel as soon as
						// Vibrate is unchecked.
						Ui.Get<CheckBox>(dialog, "chkVibrate").Checked = false;
						Assert.False(Ui.Get<Panel>(dialog, "pnlVibrate").Visible);
						Ui.Get<CheckBox>(dialog, "chkSound").Checked = false;
						Ui.Get<Button>(dialog, "btnCancel").PerformClick();
					});
					Assert.True(frm.MyConfig.SoundOn);
					// Cancel must leave both MyConfig and the text of Config.xml unchanged.
					Assert.Equal(shipped, File.ReadAllText(path));

					Ui.Modal<frmConfig>(() => Ui.Item(frm, "Menu", "Configuration").PerformClick(), dialog =>
					{
						Ui.Get<CheckBox>(dialog, "chkSound").Checked = false;
						// Setting the value raises ValueChanged, which rewrites txtTime. Choosing
						// Shake clears Accelerometer.
						Ui.Get<TrackBar>(dialog, "trackBar1").Value = 500;
						Ui.Get<RadioButton>(dialog, "radioShake").Checked = true;
						Assert.Equal("Vibrate Time:500Ms", Ui.Get<TextBox>(dialog, "txtTime").Text);
						Ui.Get<Button>(dialog, "btnOk").PerformClick();
					});
					Assert.False(frm.MyConfig.SoundOn);
					Assert.Equal(500, frm.MyConfig.VibrateTime);
				}
				// A new game reads Config.xml again, so these values prove that OK wrote them to
				// the file. Vibrate stays true because the second dialog never touched it.
				using (FrmSlider next = Ui.Game())
				{
					Assert.False(next.MyConfig.SoundOn);
					Assert.Equal(500, next.MyConfig.VibrateTime);
					Assert.False(next.MyConfig.Accelerometer);
					Assert.True(next.MyConfig.Vibrate);
				}
			}
			finally
			{
				if (shipped != null)
					File.WriteAllText(path, shipped);
			}
		}

		[Fact]
		public void AboutShowsTheTitleAndPictureAndCloses()
		{
			using (FrmSlider frm = Ui.Game())
			{
				FrmAbout about = null;
				Ui.Modal<FrmAbout>(() => Ui.Item(frm, "About").PerformClick(), dialog =>
				{
					about = dialog;
					Assert.NotNull(Ui.Get<PictureBox>(dialog, "pictureBox1").Image);
					using (Bitmap screen = new Bitmap(240, 268))
					{
						// The renders are checked for a strongly blue pixel near the top, from the
						// gradient, and a near-white pixel in the left half of row 25, from the
						// title.
						dialog.DrawToBitmap(screen, new Rectangle(0, 0, 240, 268));
						Assert.True(screen.GetPixel(200, 2).B > 200, "the gradient");
						bool title = false;
						for (int x = 0; x < 120; x++)
							title |= screen.GetPixel(x, 25).GetBrightness() > 0.95f;
						Assert.True(title, "the title");
					}
					Ui.Item(dialog, "Close").PerformClick();
				});
				// Accepts either ending: the dialog was disposed, or it is only hidden.
				Assert.True(about.IsDisposed || !about.Visible);
			}
		}

		[Fact]
		public void ExitClosesTheGame()
		{
			// The form is not disposed here, so IsDisposed can only be true if Exit disposed it.
			FrmSlider frm = Ui.Game();
			Ui.Item(frm, "Menu", "Exit").PerformClick();
			Assert.True(frm.IsDisposed);
		}
	}
}
