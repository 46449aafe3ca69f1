// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) recipe: the development settings of an image,
// kept as named values that scripts carry from the App to its tools and back.
using System;
using System.Collections.Generic;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFRecipe : IDisposable
	{
		/// <summary>
		/// The recipe's values by name.
		/// </summary>
		internal Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

		public void Dispose()
		{
			this.Values.Clear();
		}
	}
}
