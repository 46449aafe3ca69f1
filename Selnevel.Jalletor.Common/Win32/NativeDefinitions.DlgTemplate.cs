/*
 * The fields are laid out in sequence with 2-byte packing to match the native DLGTEMPLATE header.
 * The zero cdit means no items follow, and the three trailing zero words mean no menu, the
 * predefined dialog class and no title.
 */
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 DLGTEMPLATE (項目なし、メニュー・クラス・タイトルなし)。
		/// ファイルダイアログに子ダイアログとして差し込む空のテンプレート。
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		public class DlgTemplate
		{
			/// <summary>WS_CHILD | WS_VISIBLE | WS_CLIPSIBLINGS | DS_3DLOOK | DS_CONTROL</summary>
			public uint style = 0x40000000 | 0x10000000 | 0x04000000 | 0x0004 | 0x0400;
			public uint dwExtendedStyle = 0;
			public ushort cdit = 0;
			public short x = 0;
			public short y = 0;
			public short cx = 0;
			public short cy = 0;
			public ushort menu = 0;
			public ushort windowClass = 0;
			public ushort title = 0;
		}
	}
}
