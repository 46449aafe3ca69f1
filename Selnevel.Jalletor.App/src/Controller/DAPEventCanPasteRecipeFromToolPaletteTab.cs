using System;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.Model;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 指定した表示レイヤーにレシピを適用可否 実装クラス
	/// </summary>
	public class DAPEventCanPasteRecipeFromToolPaletteTab : IDAPRequestWithResult<JalletorToolPaletteTabID, Boolean>
	{
		/// <summary>
		/// JALLETORWare
		/// </summary>
		private DAPJalletorServiceFramework _dsf;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dsf">JALLETORWare</param>
		public DAPEventCanPasteRecipeFromToolPaletteTab(DAPJalletorServiceFramework dsf)
		{
			this._dsf = dsf;
		}

		/// <summary>
		/// 指定した表示レイヤーにレシピを適用可否取得
		/// </summary>
		/// <param name="arg">表示レイヤータブID</param>
		/// <returns>true 貼り付け可能である / false それ以外</returns>
		public Boolean Request(JalletorToolPaletteTabID arg)
		{
			// The answer for the given tab comes from the engine only; this class checks nothing
			// itself.
			return this._dsf.Dsf.CanPasteToolPaletteTabSettings(arg);
		}
	}
}
