using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.CustomControl;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>The window a thumbnail drag shows under the pointer before DoDragDrop.</summary>
	public class DragWindowTests
	{
		[Fact]
		public void DragWindowHandsItsImageToTheWindowSystemWhenShown()
		{
			// Load sizes the window to the image, centres it on the pointer and hands the image over
			// through GetDC/CreateCompatibleDC/SelectObject/UpdateLayeredWindow/DeleteObject; what it
			// throws is swallowed by the App's thread exception handler, as here.
			Exception thrown = null;
			ThreadExceptionEventHandler caught = (s, e) => thrown = e.Exception;
			Application.ThreadException += caught;
			try
			{
				using (var image = new Bitmap(40, 30))
				using (var window = new DAPDraggingWindow(image, new Point(100, 50), new Point(-20, -15)))
				{
					window.Show();
					Application.DoEvents();
					Assert.Null(thrown);
					Assert.Equal(new Rectangle(80, 35, 40, 30), window.Bounds);
					window.Hide();
				}
			}
			finally
			{
				Application.ThreadException -= caught;
			}
		}
	}
}
