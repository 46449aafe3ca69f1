namespace Selnevel.Jalletor.App.ViewModel
{
	/// <summary>
	/// 環境設定の選択肢 (設定に保存する値)
	/// </summary>
	public static class DAPDef
	{
		/// <summary>起動時に開くフォルダ (Settings.SettingDlgDefaultFolder)</summary>
		public enum DefaultFolder
		{
			/// <summary>最後に開いたフォルダ</summary>
			LastOpen = 0,
			/// <summary>指定したフォルダ</summary>
			Reserved = 1,
		}

		/// <summary>レシピの保存 (Settings.SettingDlgRecipeSave)</summary>
		public enum SettingRecipeSave
		{
			/// <summary>保存するか確認する</summary>
			Confirm = 0,
			/// <summary>自動で保存する</summary>
			AutoSave = 1,
		}
	}
}
