using System;

namespace Common
{
	internal static class NullableExtensions
	{
		/// <summary>
		/// Transform a nullable value into another nullable value by applying a transform function on the non-null value.
		/// </summary>
		public static U? TransformValue<T, U>(this T? p0, Func<T, U> p1)
			where T : struct
			where U : struct
		{
			// An empty input short-circuits without calling the transform.
			if (!p0.HasValue) return null;
			return p1(p0.Value);
		}

		/// <summary>
		/// Transforms the value if not null, otherwise return null.
		/// </summary>
		public static U TransformNotNull<T, U>(this T p0, Func<T, U> p1)
			where T : class
			where U : class
		{
			// The transform is only invoked on non-null input, so it never needs its own null
			// check.
			if (p0 != null)
				return p1(p0);
			else
				return null;
		}
	}
}
