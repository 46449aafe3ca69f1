// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image, the display text of the sort/filter values
// (the list gives ISO and aperture as plain invariant numbers).
using System.Globalization;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>"ISO 100" for "100".</summary>
		public static string CustomizeStringForISO(string value)
		{
			return "ISO " + value;
		}

		/// <summary>"F5.6" for "5.6", "F4.0" for "4".</summary>
		public static string CustomizeStringForAv(string value)
		{
			double number;
			if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return "F" + number.ToString("0.0", CultureInfo.InvariantCulture);
			}
			return "F" + value;
		}
	}
}
