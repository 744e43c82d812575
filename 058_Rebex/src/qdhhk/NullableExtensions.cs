/*
 * Applies a selector only when a nullable struct or reference value is present, and otherwise
 * passes null through.
 */
using System;

namespace qdhhk;

public static class NullableExtensions
{
	public static U? Map<T, U>(this T? value, Func<T, U> selector) where T : struct where U : struct
	{
		if (value.HasValue)
		{
			return selector(value.Value);
		}
		return null;
	}

	public static U? MapObject<T, U>(this T? value, Func<T, U> selector) where T : class where U : class
	{
		if (value != null)
		{
			return selector(value);
		}
		return null;
	}
}
