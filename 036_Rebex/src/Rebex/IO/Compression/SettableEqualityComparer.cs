/*
 * String equality whose case sensitivity can be switched after construction; Equals and
 * GetHashCode both delegate to the one current ordinal comparer, so strings it calls equal hash
 * alike under the current setting.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression
{
	internal class SettableEqualityComparer : IEqualityComparer<string>
	{
		IEqualityComparer<string> Comparer { get; set; }

		public SettableEqualityComparer(bool caseSensitive)
		{
			SetCaseSensitive(caseSensitive);
		}

		public void SetCaseSensitive(bool caseSensitive)
		{
			this.Comparer = (caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
		}

		#region IEqualityComparer<string> Members

		public bool Equals(string x, string y)
		{
			return Comparer.Equals(x, y);
		}

		public int GetHashCode(string obj)
		{
			return this.Comparer.GetHashCode(obj);
		}

		#endregion
	}
}
