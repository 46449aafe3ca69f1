/*
 * Returns the controller's focused thumbnail as the image an operation applies to. It returns null
 * when nothing has focus, or when the focus is a movie and movies were not asked for.
 */
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 操作を適用する画像（フォーカス画像）を取得するイベント
	/// </summary>
	public class DAPEventGetApplyTargetImage : IDAPRequestWithResult<bool, DSFImage>
	{
		private DAPController _ctrl;

		public DAPEventGetApplyTargetImage(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <param name="selectMovie">動画も対象にするか</param>
		/// <returns>対象画像（なければnull）</returns>
		public DSFImage Request(bool selectMovie)
		{
			DSFImage image = _ctrl.FocusThumbnail;
			if (image == null || (!selectMovie && image.IsMovieFile))
			{
				return null;
			}
			return image;
		}
	}
}
