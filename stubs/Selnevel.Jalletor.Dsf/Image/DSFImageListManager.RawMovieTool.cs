// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list as the RAW movie tool lists a script (the
// VIRTUAL path attribute): the image stands for the movie the script names with the script's RAW movie info
// (frame count, current frame, IN/OUT points); a script without it gets the movie's own (IN the first frame,
// OUT the last). An image's properties read while such a list is being made and handed over are announced
// once the list has been handed over, so the list's receiver knows its images first. Such a list asked for
// from another thread is made on the thread that started the engine (its window's thread, when that has a
// Windows Forms message loop), where the engine reports to the tool's window.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.Dcf.Utility.VPP;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		private int engineThreadId;

		private void CaptureEngineThread()
		{
			engineThreadId = Thread.CurrentThread.ManagedThreadId;
		}

		/// <summary>
		/// Posts a VIRTUAL list asked for from another thread to a window of the engine's thread, as
		/// the engine reports through its owner window's messages; false: make it here.
		/// </summary>
		private bool PostToEngineThread(JalletorPathAttribute attribute, System.Action make)
		{
			if (attribute != JalletorPathAttribute.VIRTUAL || Thread.CurrentThread.ManagedThreadId == engineThreadId)
			{
				return false;
			}
			Form window = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed);
			if (window == null)
			{
				return false;
			}
			window.BeginInvoke(make);
			return true;
		}

		private readonly object heldReadyLock = new object();
		private List<DSFImage> heldReady;

		/// <summary>Holds (true) or announces the held (false) property-ready notifications.</summary>
		private void HoldPropertyReady(bool hold)
		{
			List<DSFImage> held;
			lock (heldReadyLock)
			{
				held = heldReady;
				heldReady = hold ? new List<DSFImage>() : null;
			}
			if (!hold && held != null)
			{
				held.Distinct().ToList().ForEach(PropertyReady);
			}
		}

		private bool HeldPropertyReady(DSFImage image)
		{
			lock (heldReadyLock)
			{
				heldReady?.Add(image);
				return heldReady != null;
			}
		}

		private static void ApplyToolScript(string scriptPath, JalletorPathAttribute attribute, List<DSFImage> images)
		{
			DSFRawMovieToolScript script;
			if (attribute != JalletorPathAttribute.VIRTUAL || images.Count != 1 || IsError(DSFRawMovieToolScript.Create(scriptPath, out script)))
			{
				return;
			}
			using (script)
			{
				JalletorRawMovieInfo? info = script.RawMovieInfo;
				if (!info.HasValue)
				{
					VPPMovieSource source = VPPMovieSource.Open(images[0].GetFullName());
					if (source == null || source.FrameCount < 1)
					{
						return;
					}
					info = new JalletorRawMovieInfo { frameCount = (uint)source.FrameCount, pointOUT = (uint)source.FrameCount - 1 };
				}
				images[0].SetPropertyDataWithID((uint)JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO, info.Value);
			}
		}
	}
}
