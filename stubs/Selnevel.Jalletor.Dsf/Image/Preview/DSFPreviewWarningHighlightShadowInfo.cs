// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) highlight/shadow warning settings of the preview.
using System.Drawing;

namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public partial class DSFPreviewWarningHighlightShadowInfo
	{
		/// <summary>Whether the warning is shown at all.</summary>
		public bool EnableWarning { get; set; }

		public bool HighlightEnable { get; set; }
		/// <summary>Level (0-255) from which a pixel is marked as a highlight.</summary>
		public uint HighlightThreshold { get; set; }
		public Color HighlightColor { get; set; }

		public bool ShadowEnable { get; set; }
		/// <summary>Level (0-255) up to which a pixel is marked as a shadow.</summary>
		public uint ShadowThreshold { get; set; }
		public Color ShadowColor { get; set; }
	}
}
