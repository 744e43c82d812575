using System;
using System.Collections.Generic;

namespace gxmkg
{
	/// <summary>
	/// A comparer whose mode can be switched after construction; switching is only correct while no
	/// keys use it.
	/// </summary>
	internal class juvyd : IEqualityComparer<string>
	{
		private IEqualityComparer<string> cayfw;

		private IEqualityComparer<string> sapdg
		{
			get { return cayfw; }
			set { cayfw = value; }
		}

		public juvyd(bool caseSensitive)
		{
			ikmrs(caseSensitive);
		}

		public void ikmrs(bool caseSensitive)
		{
			// Ordinal comparison, so the result does not depend on culture.
			sapdg = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
		}

		public bool Equals(string x, string y)
		{
			return sapdg.Equals(x, y);
		}

		public int GetHashCode(string obj)
		{
			return sapdg.GetHashCode(obj);
		}
	}
}
