// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) process object: its properties read from the file anew.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject
	{
		/// <summary>Reads the file's size, date and Exif again (after the file was rewritten).</summary>
		public uint RecreateProperty()
		{
			parsed = false;
			return ParseFileOnce();
		}
	}
}
