using System;

namespace Common;

public static class ChangeHelper
{
	/// <summary>
	/// Returns the new value if it differs from the old one, otherwise null.
	/// </summary>
	public static T? GetChange<T>(T oldValue, T newValue)
		where T : struct, IEquatable<T>
	{
		// Equal values report no change, so a null result means "unchanged".
		if (newValue.Equals(oldValue)) return null;
		return newValue;
	}

	/// <summary>
	/// Intentionally empty; lets a caller drop a value explicitly.
	/// </summary>
	public static void Discard<T>(T job)
	{
	}
}
