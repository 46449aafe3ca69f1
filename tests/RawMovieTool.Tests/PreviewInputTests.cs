/*
 * Drives a bare Control by calling its protected key and mouse handlers directly, so the events
 * that ClickWBController and SmallWindowSelectionController attach to fire as they would from real
 * input. Each test counts the controller's events to check which input is picked and which input
 * ends the mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalletor4RawMovieTool.Controller;
using Selnevel.Jalletor.Dsf.Utility;
using Xunit;

namespace RawMovieTool.Tests
{
	/// <summary>
	/// The movie view's input as the tool's controllers read it: click white balance picks and
	/// the small-window position pick.
	/// </summary>
	public class PreviewInputTests
	{
		/// <summary>The movie view, with its input raised as Windows Forms would.</summary>
		private sealed class TestView : Control
		{
			public void Key(Keys key, bool down)
			{
				// Control's OnKeyDown and OnKeyUp raise KeyDown and KeyUp, which the controllers
				// handle.
				if (down) OnKeyDown(new KeyEventArgs(key)); else OnKeyUp(new KeyEventArgs(key));
			}
			public void Mouse(MouseButtons button, int x, int y, string what)
			{
				// One click and no wheel delta; the same args go to whichever handler is chosen.
				var e = new MouseEventArgs(button, 1, x, y, 0);
				// Any word other than "down" or "up" is treated as a move.
				if (what == "down") OnMouseDown(e);
				else if (what == "up") OnMouseUp(e);
				else OnMouseMove(e);
			}
		}

		[Fact]
		public void ClickWhiteBalance_LeftClickPicksThePoint_RightClickOrEscapeEndsTheMode()
		{
			var view = new TestView();
			var controller = ClickWBController.Create(view);
			var picks = new List<(Point point, bool isLeft, bool isDown)>();
			int modeChanges = 0;
			controller.Clicked += (s, e) => picks.Add(e.Value);
			controller.ClickTypeChanged += (s, e) => modeChanges++;

			controller.ClickType = DSFClickType.ClickWhiteBalance;
			view.Mouse(MouseButtons.Left, 30, 40, "down");
			view.Mouse(MouseButtons.Left, 31, 41, "up");
			Assert.Equal(new[] { (new Point(30, 40), true, true), (new Point(31, 41), true, false) }, picks);

			// A right release ends the mode and picks nothing.
			view.Mouse(MouseButtons.Right, 5, 5, "up");
			Assert.Equal(DSFClickType.Nothing, controller.ClickType);
			// Only the right release is counted: setting ClickType at the start raised no change
			// event.
			Assert.Equal(1, modeChanges);
			view.Mouse(MouseButtons.Left, 1, 1, "down");
			// With the mode ended, a left press is no longer picked.
			Assert.Equal(2, picks.Count);

			// Escape ends it on key-up.
			controller.ClickType = DSFClickType.ClickWhiteBalance;
			view.Key(Keys.Escape, true);
			// Key-down alone leaves the mode on.
			Assert.Equal(DSFClickType.ClickWhiteBalance, controller.ClickType);
			view.Key(Keys.Escape, false);
			Assert.Equal(DSFClickType.Nothing, controller.ClickType);
			Assert.Equal(2, modeChanges);
		}

		[Fact]
		public void ClickWhiteBalance_HeldSpaceSuspendsPicking()
		{
			var view = new TestView();
			var controller = ClickWBController.Create(view);
			int picks = 0;
			controller.Clicked += (s, e) => picks++;
			controller.ClickType = DSFClickType.ClickWhiteBalance;

			view.Key(Keys.Space, true);
			view.Mouse(MouseButtons.Left, 10, 10, "down");
			view.Mouse(MouseButtons.None, 12, 12, "move");
			view.Mouse(MouseButtons.Right, 12, 12, "up");
			// While Space is held, neither the press nor the right release does anything.
			Assert.Equal(0, picks);
			Assert.Equal(DSFClickType.ClickWhiteBalance, controller.ClickType);

			view.Key(Keys.Space, false);
			view.Mouse(MouseButtons.None, 12, 12, "move");
			// Once Space is up, a plain move with no button reports one pick.
			Assert.Equal(1, picks);
		}

		[Fact]
		public void SmallWindow_MovesReportThePointerAndRightClickEndsSelecting()
		{
			var view = new TestView();
			var controller = SmallWindowSelectionController.Create(view);
			var points = new List<Point>();
			int changes = 0;
			controller.Selected += (s, e) => points.Add(e.Value);
			controller.IsSelectingChanged += (s, e) => changes++;

			view.Mouse(MouseButtons.None, 1, 2, "move");
			// Before IsSelecting is set, moves are not reported.
			Assert.Empty(points);

			controller.IsSelecting = true;
			view.Mouse(MouseButtons.None, 3, 4, "move");
			view.Key(Keys.Space, true);
			view.Mouse(MouseButtons.None, 5, 6, "move");
			view.Key(Keys.Space, false);
			// The move to (5, 6) comes while Space is held, so only (3, 4) is reported.
			Assert.Equal(new[] { new Point(3, 4) }, points);

			view.Mouse(MouseButtons.Right, 7, 8, "up");
			Assert.False(controller.IsSelecting);
			// Only the right release counts as a change; setting IsSelecting in code did not.
			Assert.Equal(1, changes);
		}
	}
}
