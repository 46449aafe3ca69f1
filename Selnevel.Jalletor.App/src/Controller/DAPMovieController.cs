using Selnevel.Jalletor.Dcf.Controller;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// アプリの動画コントローラ (メインコントローラが 1 つ持つ)。
	/// 再生・コマ送り・回転・音量・HDR 表示などはすべて DCFMovieController のものを使う。
	/// </summary>
	public class DAPMovieController : DCFMovieController
	{
	}
}
