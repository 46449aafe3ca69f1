namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Jalletor のプロセス間で送るウィンドウメッセージ (スプラッシュ、起動中のメインウィンドウ宛て)。
	/// アプリ専用の範囲 (WM_APP 0x8000 以降) の番号。
	/// </summary>
	public enum JALLETORMessage : uint
	{
		/// <summary>起動処理を始めた (スプラッシュ宛て)</summary>
		DPPMSG_STARTED = 0x8000 + 0x0101,
		/// <summary>二重起動された: 共有メモリに渡すファイルがある (起動中のメインウィンドウ宛て)、または二重起動を始めた (スプラッシュ宛て)</summary>
		DPPMSG_MULTI_STARTING = 0x8000 + 0x0102,
		/// <summary>起動処理を終えた (スプラッシュ宛て)</summary>
		DPPMSG_MULTI_STARTED = 0x8000 + 0x0103,
		/// <summary>Jalletor がアクティブになった</summary>
		DPPMSG_MULTI_DPPACTIVATE = 0x8000 + 0x0104,
		/// <summary>Jalletor が非アクティブになった</summary>
		DPPMSG_MULTI_DPPINAVTIVATE = 0x8000 + 0x0105,
	}
}
