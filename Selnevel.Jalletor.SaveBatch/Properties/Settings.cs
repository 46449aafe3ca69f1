/*
 * Two per-user boolean settings, both false by default, stored and read by key through the base
 * class indexer and reached through one shared instance.
 */
using System.Configuration;

namespace Selnevel.Jalletor.SaveBatch.Properties
{
	/// <summary>
	/// SaveBatch のユーザー設定
	/// </summary>
	internal sealed partial class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that it is thread-safe.
		/// </summary>
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>エラーが無く終了したときに進捗ダイアログを自動的に閉じる</summary>
		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool AutoCloseWhenNoError
		{
			// The key must match the property name.
			get { return (bool)this["AutoCloseWhenNoError"]; }
			set { this["AutoCloseWhenNoError"] = value; }
		}

		/// <summary>エラーログを表示する</summary>
		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool ErrorLogVisible
		{
			get { return (bool)this["ErrorLogVisible"]; }
			set { this["ErrorLogVisible"] = value; }
		}
	}
}
