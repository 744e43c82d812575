using System;

namespace Common
{
	internal static class NullableExtensions
	{
		/// <summary>
		/// Transform a nullable value into another nullable value by applying a transform function on the non-null value.
		/// </summary>
		public static U? TransformValue<T, U>(this T? value, Func<T, U> transform)
			where T : struct
			where U : struct
		{
			// An empty input short-circuits without calling the transform.
			if (!value.HasValue) return null;
			return transform(value.Value);
		}

		/// <summary>
		/// Transforms the value if not null, otherwise return null.
		/// </summary>
		public static U TransformNotNull<T, U>(this T value, Func<T, U> transform)
			where T : class
			where U : class
		{
			// The transform is only invoked on non-null input, so it never needs its own null
			// check.
			if (value != null)
				return transform(value);
			else
				return null;
		}
	}
}
