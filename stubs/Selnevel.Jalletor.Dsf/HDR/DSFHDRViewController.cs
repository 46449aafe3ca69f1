// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR view controller of one control: with no HDR
// display the monitor is never HDR-capable and HDR images are never displayed as HDR.
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.HDR
{
	public partial class DSFHDRViewController : IDisposable
	{
		private readonly Control control;
		private bool canHDRImageDisplay;

		internal DSFHDRViewController(Control control)
		{
			this.control = control;
		}

		public event Action<DSFHDRViewController, bool> IsHDRSupportedMonitorChanged;
		public event Action<DSFHDRViewController, bool> CanHDRImageDisplayChanged;
		public event PaintEventHandler PaintOverlay;
		public event Func<DSFHDRViewController, IntPtr, IntPtr, uint> RenderOverlay;

		public bool IsHDRSupportedMonitor
		{
			get { return false; }
		}

		public bool EnableAutoUpdateVisible { get; set; }
		public bool EnableHDRProcessModeIcon { get; set; }
		public bool EnableOverlayWindow { get; set; }
		public Color BackgroundColor { get; set; }
		public ulong ThumbnailID { get; set; }

		/// <summary>The image shown and its offset (nothing is drawn as HDR here).</summary>
		internal DSFImageObject ImageData { get; private set; }

		public void SetImageData(DSFImageObject image, Point offset)
		{
			ImageData = image;
		}

		/// <summary>Tells the listeners when whether HDR images can be displayed (on an HDR monitor) changes.</summary>
		public void UpdateCanHDRImageDisplay()
		{
			bool can = IsHDRSupportedMonitor;
			if (can != canHDRImageDisplay)
			{
				canHDRImageDisplay = can;
				CanHDRImageDisplayChanged?.Invoke(this, can);
			}
		}

		public void Invalidate()
		{
			control?.Invalidate();
		}

		public void Dispose()
		{
			IsHDRSupportedMonitorChanged = null;
			CanHDRImageDisplayChanged = null;
			PaintOverlay = null;
			RenderOverlay = null;
		}
	}
}
