using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Helpers shared by the suite's programs: culture, UI-thread dispatch, DPI scaling and window placement.
	/// </summary>
	public static partial class JALLETORUtility
	{
		/// <summary>
		/// DPI of the display the programs draw on; read once from the screen.
		/// </summary>
		private static float? screenDpiX;
		private static float? screenDpiY;

		private static void ReadScreenDpi()
		{
			if (screenDpiX.HasValue)
			{
				return;
			}
			float dpiX = 96f;
			float dpiY = 96f;
			try
			{
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				{
					dpiX = g.DpiX;
					dpiY = g.DpiY;
				}
			}
			catch (Exception)
			{
				// No display to ask: design DPI.
			}
			screenDpiX = dpiX;
			screenDpiY = dpiY;
		}

		/// <summary>
		/// Sets the UI culture of the calling thread, of threads started later and of the suite's strings.
		/// A null or empty name keeps the culture the system gives.
		/// </summary>
		public static void SetJALLETORCulture(string cultureName)
		{
			CultureInfo culture = string.IsNullOrEmpty(cultureName)
				? Thread.CurrentThread.CurrentUICulture
				: CultureInfo.GetCultureInfo(cultureName);
			Thread.CurrentThread.CurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
			DAPStrings.Properties.Resources.Culture = culture;
		}

		/// <summary>
		/// Runs the action on the control's thread: posted when called from another thread, run at once otherwise.
		/// </summary>
		public static void BeginInvokeIfRequired(Control control, Action action)
		{
			if (control == null || action == null)
			{
				return;
			}
			if (control.InvokeRequired)
			{
				if (!control.IsDisposed)
				{
					control.BeginInvoke(action);
				}
			}
			else
			{
				action();
			}
		}

		/// <summary>
		/// Scales a horizontal length given at baseDpi to the screen's DPI.
		/// </summary>
		public static float ScaleX(float value, float baseDpi = 96f)
		{
			ReadScreenDpi();
			return value * screenDpiX.Value / baseDpi;
		}

		/// <summary>
		/// Scales a vertical length given at baseDpi to the screen's DPI.
		/// </summary>
		public static float ScaleY(float value, float baseDpi = 96f)
		{
			ReadScreenDpi();
			return value * screenDpiY.Value / baseDpi;
		}

		/// <summary>
		/// Scales a size given at baseDpi to the screen's DPI; inverse scales a screen size back to baseDpi.
		/// </summary>
		public static Size Scale(Size size, bool inverse, float baseDpi = 96f)
		{
			ReadScreenDpi();
			double rx = screenDpiX.Value / baseDpi;
			double ry = screenDpiY.Value / baseDpi;
			if (inverse)
			{
				rx = 1.0 / rx;
				ry = 1.0 / ry;
			}
			return new Size((int)Math.Round(size.Width * rx), (int)Math.Round(size.Height * ry));
		}

		/// <summary>
		/// Returns value, or min when value is smaller.
		/// </summary>
		public static int ClampMin(int value, int min)
		{
			return (value < min) ? min : value;
		}

		/// <summary>
		/// Brings a saved window rectangle onto a screen of the current layout: onto the screen it
		/// overlaps most (the primary one when it overlaps none), no larger than that screen's working area.
		/// </summary>
		public static void CorrectWindowRectangle(ref Rectangle rect)
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			int best = 0;
			foreach (Screen screen in Screen.AllScreens)
			{
				Rectangle overlap = Rectangle.Intersect(screen.WorkingArea, rect);
				int overlapArea = overlap.Width * overlap.Height;
				if (overlapArea > best)
				{
					best = overlapArea;
					area = screen.WorkingArea;
				}
			}

			rect.Width = Math.Min(rect.Width, area.Width);
			rect.Height = Math.Min(rect.Height, area.Height);
			if (rect.Right > area.Right)
			{
				rect.X = area.Right - rect.Width;
			}
			if (rect.Bottom > area.Bottom)
			{
				rect.Y = area.Bottom - rect.Height;
			}
			rect.X = ClampMin(rect.X, area.X);
			rect.Y = ClampMin(rect.Y, area.Y);
		}
	}
}
