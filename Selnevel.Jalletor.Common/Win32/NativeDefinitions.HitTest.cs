namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// WM_NCHITTEST の戻り値 (キャプションボタンの判定)
		/// </summary>
		public enum HitTest
		{
			HTMINBUTTON = 8,
			HTMAXBUTTON = 9,
			HTCLOSE = 20,
		}
	}
}
