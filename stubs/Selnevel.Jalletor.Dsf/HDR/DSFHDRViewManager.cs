// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR view: one manager of the HDR view controllers of
// the controls; these machines have no HDR monitor, so its controllers never display HDR and callers take the SDR path.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dsf.HDR
{
	public partial class DSFHDRViewManager
	{
		private static readonly DSFHDRViewManager instance = new DSFHDRViewManager();

		/// <summary>The HDR view (the callers still allow for none).</summary>
		public static DSFHDRViewManager Instance
		{
			get { return instance; }
		}

		private readonly List<DSFHDRViewController> controllerList = new List<DSFHDRViewController>();
		private readonly List<ulong> hdrThumbnailIDList = new List<ulong>();

		/// <summary>Starts with no controller and no registered image (the framework starts).</summary>
		public void Initialize()
		{
			controllerList.Clear();
			hdrThumbnailIDList.Clear();
		}

		/// <summary>Forgets the controllers and the registered images (the framework ends).</summary>
		public void Terminate()
		{
			controllerList.Clear();
			hdrThumbnailIDList.Clear();
		}

		/// <summary>Whether HDR display is switched on.</summary>
		public bool IsEnabled { get; set; }

		/// <summary>The controllers created and not yet removed.</summary>
		public List<DSFHDRViewController> ControllerList
		{
			get { return controllerList; }
		}

		/// <summary>The thumbnail IDs of the images registered for HDR display.</summary>
		public List<ulong> HDRThumbnailIDList
		{
			get { return hdrThumbnailIDList; }
		}

		/// <summary>An HDR view controller drawing over the control.</summary>
		public DSFHDRViewController CreateController(Control control)
		{
			var controller = new DSFHDRViewController(control);
			controllerList.Add(controller);
			return controller;
		}

		public void RemoveControlList(DSFHDRViewController controller)
		{
			controllerList.Remove(controller);
		}

		public void SetHDRThumbnailID(ulong thumbnailID)
		{
			if (!hdrThumbnailIDList.Contains(thumbnailID))
			{
				hdrThumbnailIDList.Add(thumbnailID);
			}
		}
	}
}
