using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace przdo
{
	/// <summary>
	/// Compares by object identity only, ignoring any Equals or GetHashCode overrides on T0.
	/// </summary>
	internal class ReferenceComparer<T0> : IEqualityComparer<T0> where T0 : class
	{
		public bool Equals(T0 x, T0 y)
		{
			return x == y;
		}

		public int GetHashCode(T0 obj)
		{
			// Gives the identity-based hash, consistent with the reference check in Equals.
			return RuntimeHelpers.GetHashCode(obj);
		}

		/// <summary>
		/// Gets the singleton instance of this kind of equality comparer.
		/// </summary>
		public static ReferenceComparer<T0> Instance = new ReferenceComparer<T0>();
	}
}
