/*
 * Checks the board rules that the game's jobs rest on: the four move tests for every cell of the
 * 4x4 board, SwitchPosition starting from a solved board, the shape of a scrambled board, and how
 * Config.xml is written and read back. Each test that changes Config.xml restores the shipped
 * text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PocketSlider;
using Xunit;

namespace PocketSlider.Tests
{
	/// <summary>The board's rules and the settings file that the jobs rest on.</summary>
	public class RuleTests
	{
		/// <summary>
		/// A solved board has Pic1 to Pic15 in cells 0 to 14 and the gap in cell 15. The caller
		/// disposes it.
		/// </summary>
		static FrmSlider Solved()
		{
			FrmSlider frm = Ui.Scrambled();
			Ui.Item(frm, "Menu", "Cheat").PerformClick();
			return frm;
		}

		[Fact]
		public void TheGapMovesOnlyInsideTheBoard()
		{
			using (BaseClass board = new BaseClass())
			{
				// Cells go row by row, index = row*4 + column. For example, cell 4 (row 1, column
				// 0) can move up, down and right, but not left.
				for (int i = 0; i < 16; i++)
				{
					board.SliderCurrentPosition = i;
					Assert.Equal(i >= 4, board.CanSliderMoveUp());
					Assert.Equal(i < 12, board.CanSliderMoveDown());
					Assert.Equal(i % 4 != 0, board.CanSliderMoveLeft());
					Assert.Equal(i % 4 != 3, board.CanSliderMoveRight());
				}
			}
		}

		[Fact]
		public void SwitchPositionSwapsTheGapWithItsNeighbour()
		{
			using (FrmSlider frm = Solved())
			{
				// Up subtracts 4, left 1, down adds 4 and right 1. The neighbour takes the gap's
				// old cell: the down move from 10 sends Pic15 from cell 14 to cell 10.
				frm.SwitchPosition(MoveDirection.MoveUp);
				Assert.Equal(11, frm.SliderCurrentPosition);
				Assert.Same(frm.Pic12, frm.htCells[15]);
				frm.SwitchPosition(MoveDirection.MoveLeft);
				Assert.Equal(10, frm.SliderCurrentPosition);
				Assert.Same(frm.Pic11, frm.htCells[11]);
				frm.SwitchPosition(MoveDirection.MoveDown);
				Assert.Equal(14, frm.SliderCurrentPosition);
				Assert.Same(frm.Pic15, frm.htCells[10]);
				frm.SwitchPosition(MoveDirection.MoveRight);
				Assert.Equal(15, frm.SliderCurrentPosition);
				Assert.Same(frm.Pic12, frm.htCells[14]);
				Assert.Same(frm.Slider, frm.htCells[15]);
			}
		}

		[Fact]
		public void ScrambleImagesFillsSixteenCellsWithTheGapWhereThePositionSays()
		{
			using (FrmSlider frm = Solved())
			{
				Ui.Call(frm, "ScrambleImages");
				Assert.Equal(16, frm.htCells.Count);
				// Sixteen distinct images means no tile is repeated or lost.
				Assert.Equal(16, Enumerable.Range(0, 16).Select(i => frm.htCells[i]).Distinct().Count());
				Assert.Same(frm.Slider, frm.htCells[frm.SliderCurrentPosition]);
			}
		}

		[Fact]
		public void ConfigXmlRoundTripsAndReadsOnlyOneAsTrue()
		{
			using (BaseClass game = new BaseClass())
			{
				string path = Path.Combine(game.CurrentApplicationPath, "Config.xml");
				string shipped = File.ReadAllText(path);
				try
				{
					// A new Configuration leaves Vibrate and Accelerometer false, so they must
					// read back false.
					Configuration c = new Configuration();
					c.VibrateTime = 700;
					c.SoundOn = true;
					c.ShowNumbers = true;
					Ui.Call(game, "WriteConfiguration", c);
					game.LoadConfiguration();
					Assert.False(game.MyConfig.Vibrate);
					Assert.Equal(700, game.MyConfig.VibrateTime);
					Assert.True(game.MyConfig.SoundOn);
					Assert.False(game.MyConfig.Accelerometer);
					Assert.True(game.MyConfig.ShowNumbers);

					// The shipped file writes true as "1". The word "true" must read as false,
					// while the untouched Vibrate still reads true.
					File.WriteAllText(path, shipped.Replace("<SoundOn>1<", "<SoundOn>true<"));
					game.LoadConfiguration();
					Assert.False(game.MyConfig.SoundOn);
					Assert.True(game.MyConfig.Vibrate);
				}
				finally
				{
					File.WriteAllText(path, shipped);
				}
			}
		}
	}
}
