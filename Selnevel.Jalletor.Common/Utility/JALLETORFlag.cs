using System;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// 64 個を超える条件を 1 つの値で扱うビットフラグ (128 ビット)。
	/// 値は不変で、|, &amp;, ^, ~ で組み合わせ、== で比較し、辞書のキーにもなる。
	/// 何も立っていない値 (default) が「条件なし」。
	/// </summary>
	public struct JALLETORFlag : IEquatable<JALLETORFlag>
	{
		/// <summary>扱えるビット数</summary>
		public const int BitCount = 128;

		/// <summary>ビット 0～63</summary>
		private readonly ulong low;

		/// <summary>ビット 64～127</summary>
		private readonly ulong high;

		private JALLETORFlag(ulong low, ulong high)
		{
			this.low = low;
			this.high = high;
		}

		/// <summary>
		/// 指定したビットだけが立ったフラグを作る
		/// </summary>
		/// <param name="bitIndex">ビット位置 (0～127)</param>
		public JALLETORFlag(int bitIndex)
		{
			if (bitIndex < 0 || bitIndex >= BitCount)
			{
				throw new ArgumentOutOfRangeException(nameof(bitIndex));
			}
			// C# masks a ulong shift count to 6 bits, so 1UL << 64 would give 1, not 0. That is
			// why each word is chosen explicitly. Index 70 sets bit 6 of high.
			this.low = bitIndex < 64 ? (1UL << bitIndex) : 0UL;
			this.high = bitIndex < 64 ? 0UL : (1UL << (bitIndex - 64));
		}

		/// <summary>どのビットも立っていないか</summary>
		public bool IsEmpty
		{
			get { return this.low == 0UL && this.high == 0UL; }
		}

		public static JALLETORFlag operator |(JALLETORFlag a, JALLETORFlag b)
		{
			return new JALLETORFlag(a.low | b.low, a.high | b.high);
		}

		public static JALLETORFlag operator &(JALLETORFlag a, JALLETORFlag b)
		{
			return new JALLETORFlag(a.low & b.low, a.high & b.high);
		}

		public static JALLETORFlag operator ^(JALLETORFlag a, JALLETORFlag b)
		{
			return new JALLETORFlag(a.low ^ b.low, a.high ^ b.high);
		}

		public static JALLETORFlag operator ~(JALLETORFlag a)
		{
			// Inverting the empty value sets all 128 bits. The two words hold exactly BitCount
			// bits, so no mask is needed.
			return new JALLETORFlag(~a.low, ~a.high);
		}

		public static bool operator ==(JALLETORFlag a, JALLETORFlag b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(JALLETORFlag a, JALLETORFlag b)
		{
			return !a.Equals(b);
		}

		public bool Equals(JALLETORFlag other)
		{
			return this.low == other.low && this.high == other.high;
		}

		public override bool Equals(object obj)
		{
			return obj is JALLETORFlag && this.Equals((JALLETORFlag)obj);
		}

		public override int GetHashCode()
		{
			// Multiplying the high hash keeps equal low and high words from cancelling to zero
			// under XOR, which would happen for the same bit set in both halves.
			return this.low.GetHashCode() ^ (this.high.GetHashCode() * 397);
		}

		public override string ToString()
		{
			// High word first, so the result reads as one 32-digit hex number with the most
			// significant digit on the left.
			return this.high.ToString("X16") + this.low.ToString("X16");
		}
	}
}
