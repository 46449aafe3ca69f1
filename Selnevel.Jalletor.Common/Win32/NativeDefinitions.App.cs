using System;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>BLENDFUNCTION.BlendOp: 転送元を転送先に重ねる</summary>
		public const byte AC_SRC_OVER = 0x00;

		/// <summary>BLENDFUNCTION.AlphaFormat: 転送元ビットマップがピクセルごとのアルファを持つ</summary>
		public const byte AC_SRC_ALPHA = 0x01;

		/// <summary>UpdateLayeredWindow: BLENDFUNCTION でブレンドする</summary>
		public const uint ULW_ALPHA = 0x00000002;

		/// <summary>SetWindowPos: Z オーダーの先頭</summary>
		public static readonly IntPtr HWND_TOP = IntPtr.Zero;

		/// <summary>SetWindowPos: サイズを変えない</summary>
		public const uint SWP_NOSIZE = 0x0001;

		/// <summary>SetWindowPos: 位置を変えない</summary>
		public const uint SWP_NOMOVE = 0x0002;

		/// <summary>SetWindowPos: アクティブにしない</summary>
		public const uint SWP_NOACTIVATE = 0x0010;

		/// <summary>WM_ACTIVATEAPP</summary>
		public const int WM_ACTIVATEAPP = 0x001C;

		/// <summary>WM_WINDOWPOSCHANGED</summary>
		public const int WM_WINDOWPOSCHANGED = 0x0047;

		/// <summary>既知フォルダー「ダウンロード」(FOLDERID_Downloads)</summary>
		public static readonly Guid FOLDERID_Downloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");
	}
}
