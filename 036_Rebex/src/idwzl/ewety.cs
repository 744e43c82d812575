/*
 * Compares strings by ordinal rules, with or without case, through an inner comparer that advlc
 * can replace after construction; Equals and GetHashCode both forward to it.
 */
using System;
using System.Collections.Generic;

namespace idwzl
{
	internal class ewety : IEqualityComparer<string>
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

		public ewety(bool caseSensitive)
		{
			advlc(caseSensitive);
		}

		public void advlc(bool caseSensitive)
		{
			// Replacing the comparer changes hash codes, so a dictionary that already holds keys
			// would no longer find them under the new rule.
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
