namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// SetWindowLong / SetWindowLongPtr のインデックス
		/// </summary>
		public enum GWL
		{
			GWL_HWNDPARENT = -8,
		}
	}
}
