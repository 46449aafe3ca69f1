// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW movie tool script, the App's side: made from the
// App's selected movie (its IN/OUT points when set) and carrying the App's colour and view settings to the tool.
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Composite
{
	public partial class DSFRawMovieToolScript
	{
		/// <summary>A script for the list's first selected image (fails when none is selected).</summary>
		public static uint Create(DSFImageListManager imageListManager, out DSFRawMovieToolScript script)
		{
			script = null;
			DSFImage image = imageListManager?.GetScriptImage();
			if (image == null)
			{
				return (uint)JalletorMWareErr.OPEN_FILE;
			}
			script = new DSFRawMovieToolScript();
			script.SetValue("FilePath", image.GetFullName());
			JalletorRawMovieInfo info;
			if (IsOK(image.GetPropertyDataWithID((uint)JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO, out info)))
			{
				script.RawMovieInfo = info;
			}
			return (uint)JalletorMWareErr.OK;
		}

		public uint SetSelectedPrintProfilePath(string path)
		{
			return this.SetValue("PrintProfilePath", path);
		}

		public uint SetRenderingIntentOfPrintPrfile(JalletorRenderingIntent intent)
		{
			return this.SetValue("PrintRenderingIntent", ((int)intent).ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public uint SetSelectedCMYKProfilePath(string path)
		{
			return this.SetValue("CMYKProfilePath", path);
		}

		public uint SetRenderingIntentOfCMYKPrfile(JalletorRenderingIntent intent)
		{
			return this.SetValue("CMYKRenderingIntent", ((int)intent).ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public uint SetSelectedMonitorProfilePath(string path)
		{
			return this.SetValue("MonitorProfilePath", path);
		}

		public uint SetPrintProofMode(JalletorPrintProofMode mode)
		{
			return this.SetValue("PrintProofMode", ((int)mode).ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>True when a single click on the preview switches its scale (false: a double click).</summary>
		public uint SetPreviewScaleSwitchingType(bool isSingleClick)
		{
			return this.SetValue("PreviewScaleSwitchingSingleClick", isSingleClick.ToString());
		}

		public uint GetPreviewScaleSwitchingType(out bool isSingleClick)
		{
			return this.GetBool("PreviewScaleSwitchingSingleClick", out isSingleClick);
		}

		public uint SetIsTooltipEnabled(bool isEnabled)
		{
			return this.SetValue("TooltipEnabled", isEnabled.ToString());
		}

		public uint GetIsTooltipEnabled(out bool isEnabled)
		{
			return this.GetBool("TooltipEnabled", out isEnabled);
		}
	}
}
