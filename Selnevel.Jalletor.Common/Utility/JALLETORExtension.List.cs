using System;
using System.Collections.Generic;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORExtension
	{
		/// <summary>
		/// index がリストの要素の位置か (0 以上 Count 未満)
		/// </summary>
		public static bool InRange<T>(this IList<T> list, int index)
		{
			return list != null && 0 <= index && index < list.Count;
		}

		/// <summary>
		/// [start, end) がリストの範囲に収まるか (0 &lt;= start &lt;= end &lt;= Count)
		/// </summary>
		public static bool InRange<T>(this IList<T> list, int start, int end)
		{
			return list != null && 0 <= start && start <= end && end <= list.Count;
		}

		/// <summary>
		/// index が挿入位置として使えるか (0 以上 Count 以下)
		/// </summary>
		public static bool InInsertRange<T>(this IList<T> list, int index)
		{
			return list != null && 0 <= index && index <= list.Count;
		}

		/// <summary>
		/// keys の順に要素を並べ替えたリストを返す (keys に合う要素が先、残りは元の順で後ろに)
		/// </summary>
		public static List<T> UpdateListOrder<T, TKey>(this List<T> list, IEnumerable<TKey> keys, Func<T, TKey, bool> match)
		{
			var rest = new List<T>(list);
			var ordered = new List<T>(list.Count);
			foreach (TKey key in keys)
			{
				int index = rest.FindIndex(item => match(item, key));
				if (index >= 0)
				{
					ordered.Add(rest[index]);
					rest.RemoveAt(index);
				}
			}
			ordered.AddRange(rest);
			return ordered;
		}
	}
}
