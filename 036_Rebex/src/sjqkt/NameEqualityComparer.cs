/*
 * Compares names either ordinally or ordinally ignoring case, and the rule can be switched after
 * construction through SetCaseSensitive. Switching changes both equality and hash codes, so it is
 * only done while no hashed collection holds keys, as ArchiveItemList enforces.
 */
using System;
using System.Collections.Generic;

namespace sjqkt
{
	internal class NameEqualityComparer : IEqualityComparer<string>
	{
		private IEqualityComparer<string> inner;

		private IEqualityComparer<string> Inner
		{
			get
			{
				return inner;
			}
			set
			{
				inner = value;
			}
		}

		public NameEqualityComparer(bool caseSensitive)
		{
			SetCaseSensitive(caseSensitive);
		}

		public void SetCaseSensitive(bool caseSensitive)
		{
			Inner = (caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
		}

		public bool Equals(string x, string y)
		{
			return Inner.Equals(x, y);
		}

		public int GetHashCode(string obj)
		{
			return Inner.GetHashCode(obj);
		}
	}
}
