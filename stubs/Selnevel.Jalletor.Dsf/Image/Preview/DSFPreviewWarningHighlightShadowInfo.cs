// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) highlight/shadow warning settings of the preview.
namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public partial class DSFPreviewWarningHighlightShadowInfo
	{
	}
}
