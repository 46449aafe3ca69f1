using System.Globalization;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Preview scales as stored in the settings (the App's scales below 100% and their text forms).
	/// </summary>
	public static partial class JALLETORPreviewRegistryScales
	{
		public const float Scale12_5 = 0.125f;
		public const float Scale25 = 0.25f;
		public const float Scale50 = 0.5f;

		/// <summary>
		/// The scales in the order the quick check's scale list shows them.
		/// </summary>
		public static readonly float[] Values = { Scale12_5, Scale25, Scale50, Scale100, Scale200, Scale300, Scale400 };

		// Each scale as text, culture independent, the way LocalizeString writes it (and the
		// scale buttons' tags hold it).
		public static readonly string Scale12_5s = LocalizeString(Scale12_5);
		public static readonly string Scale25s = LocalizeString(Scale25);
		public static readonly string Scale50s = LocalizeString(Scale50);
		public static readonly string Scale200s = LocalizeString(Scale200);
		public static readonly string Scale300s = LocalizeString(Scale300);
		public static readonly string Scale400s = LocalizeString(Scale400);

		/// <summary>
		/// A scale as culture-independent text ("0.125", "2"), whatever the user's decimal separator.
		/// </summary>
		public static string LocalizeString(float scale)
		{
			return scale.ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads a scale written by LocalizeString; false when the text is no number.
		/// </summary>
		public static bool LocalizeValue(string text, out float scale)
		{
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out scale);
		}
	}
}
