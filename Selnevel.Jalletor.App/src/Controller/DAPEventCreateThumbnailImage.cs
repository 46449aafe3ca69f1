using System.Drawing;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 描画するサムネイル画像の作成を依頼するイベント
	/// </summary>
	public class DAPEventCreateThumbnailImage : IDAPRequest<DSFImage, int>
	{
		public DAPEventCreateThumbnailImage(DAPJalletorServiceFramework dsf)
		{
		}

		/// <param name="image">対象画像</param>
		/// <param name="size">描画サイズ（長辺）</param>
		public void Request(DSFImage image, int size)
		{
			if (image == null || size <= 0)
			{
				return;
			}
			image.RequestSize = new Size(size, size);
			// A thumbnail made smaller than the size now asked is made again at that size.
			if (image.HasThumbnail && System.Math.Max(image.ThumbnailSize.Width, image.ThumbnailSize.Height) < size)
			{
				image.DisposeThumbnail();
			}
			if (!image.HasThumbnail)
			{
				// Making the copy makes the image's own thumbnail; the copy itself is not kept.
				using (Bitmap made = image.CopyThumbnail())
				{
				}
			}
		}
	}
}
