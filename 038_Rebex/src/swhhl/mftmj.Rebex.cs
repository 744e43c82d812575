using System;

namespace swhhl
{
	/// <summary>
	/// Contains factory methods for construction of tuples.
	/// </summary>
	internal static class mftmj
	{
		/// <summary>
		/// Creates a <see cref="nmnsq{T1,T2}"/> instance.
		/// </summary>
		/// <typeparam name="T1">Type of the first value.</typeparam>
		/// <typeparam name="T2">Type of the second value.</typeparam>
		/// <param name="first">The first value.</param>
		/// <param name="second">The second value.</param>
		public static nmnsq<T1, T2> zyxzx<T1, T2>(T1 first, T2 second)
		{
			// The type arguments are inferred from the arguments, so callers need not spell out
			// the generic types. Null elements are stored as given.
			return new nmnsq<T1, T2>(first, second);
		}

		/// <summary>
		/// Creates a <see cref="sghhr{T1,T2,T3}"/> instance.
		/// </summary>
		/// <typeparam name="T1">Type of the first value.</typeparam>
		/// <typeparam name="T2">Type of the second value.</typeparam>
		/// <typeparam name="T3">Type of the third value.</typeparam>
		/// <param name="first">The first value.</param>
		/// <param name="second">The second value.</param>
		/// <param name="third">The third value.</param>
		public static sghhr<T1, T2, T3> cdiha<T1, T2, T3>(T1 first, T2 second, T3 third)
		{
			// This is the three-value form of zyxzx. Null elements are allowed, and two of them
			// compare equal in the resulting sghhr.
			return new sghhr<T1, T2, T3>(first, second, third);
		}
	}
}
