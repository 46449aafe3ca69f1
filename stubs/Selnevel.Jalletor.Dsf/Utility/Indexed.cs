// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) list entry with its position, as the image
// list's add notification carries it.
namespace Selnevel.Jalletor.Dsf.Utility
{
	/// <summary>
	/// 位置付きの要素
	/// </summary>
	public class Indexed<T>
	{
		public Indexed(int index, T data)
		{
			Index = index;
			Data = data;
		}

		/// <summary>リスト内の位置</summary>
		public int Index { get; }

		public T Data { get; }
	}
}
