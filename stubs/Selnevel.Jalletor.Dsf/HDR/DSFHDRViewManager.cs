// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR view: it exists only where an HDR display can
// be driven; these machines have none, so there is no instance and every caller takes the SDR path.
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dsf.HDR
{
	public partial class DSFHDRViewManager
	{
		/// <summary>The HDR view, or null when no HDR display can be driven (always, here).</summary>
		public static DSFHDRViewManager Instance
		{
			get { return null; }
		}

		public void Initialize()
		{
		}

		public void Terminate()
		{
		}

		/// <summary>An HDR view controller drawing over the control.</summary>
		public DSFHDRViewController CreateController(Control control)
		{
			return new DSFHDRViewController(control);
		}
	}
}
