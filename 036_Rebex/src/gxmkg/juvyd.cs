/*
 * Equality comparer for names whose case rule can be switched: ikmrs picks ordinal or ordinal
 * ignore-case comparison, and Equals and GetHashCode both use that single choice.
 */
using System;
using System.Collections.Generic;

namespace gxmkg
{
	internal class juvyd : IEqualityComparer<string>
	{
		private IEqualityComparer<string> comparer;

		private IEqualityComparer<string> CurrentComparer
		{
			get { return comparer; }
			set { comparer = value; }
		}

		public juvyd(bool caseSensitive)
		{
			ikmrs(caseSensitive);
		}

		public void ikmrs(bool caseSensitive)
		{
			CurrentComparer = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
		}

		public bool Equals(string x, string y)
		{
			return CurrentComparer.Equals(x, y);
		}

		public int GetHashCode(string obj)
		{
			return CurrentComparer.GetHashCode(obj);
		}
	}
}
