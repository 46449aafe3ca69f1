// Stand-in for the engine's image list manager (Selnevel.Jalletor.Dsf.Image.DSFImageListManager).
namespace Selnevel.Jalletor.Dsf.Image
{
	/// <summary>
	/// 画像リストの管理
	/// </summary>
	public partial class DSFImageListManager
	{
	}
}
