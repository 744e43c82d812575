/*
 * NullIfEqual maps a default value to null: (0, 0) gives null, (0, 5) gives 5.
 */
using System;

namespace qdhhk;

public static class ValueHelpers
{
	public static T? NullIfEqual<T>(T defaultValue, T value) where T : struct, IEquatable<T> => (value.Equals(defaultValue) ? null : new T?(value));

	public static void Ignore<T>(T _)
	{
	}
}
