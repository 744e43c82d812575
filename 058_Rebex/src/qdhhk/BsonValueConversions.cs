/*
 * Converts LiteDB BSON values into enums, arrays and nullable dates, and maps BSON null to a
 * default, an empty array or null.
 */
using System.Runtime.CompilerServices;
using System;

namespace qdhhk;

public static class BsonValueConversions
{
	public static TEnum ToEnum<TEnum>(LiteDB.BsonValue value, TEnum defaultValue)
	{
		if (value.IsNull)
		{
			return defaultValue;
		}
		Type underlyingType = Enum.GetUnderlyingType(typeof(TEnum));
		// Only int-backed enums are handled. The int is reinterpreted as TEnum without any check
		// that it names a defined member, so 7 becomes (TEnum)7.
		if (underlyingType == typeof(int))
		{
			int number = value.AsInt32;
			return Unsafe.As<int, TEnum>(ref number);
		}
		throw new NotSupportedException("Enum with underlying type " + underlyingType.FullName + " is not supported.");
	}

	public static T[] ToArray<T>(LiteDB.BsonValue value, Func<LiteDB.BsonValue, T> converter)
	{
		if (value.IsNull)
		{
			return Array.Empty<T>();
		}
		// A value that is neither null nor an array fails in AsArray.
		LiteDB.BsonArray items = value.AsArray;
		T[] result = new T[items.Count];
		for (int index = 0; index < items.Count; index++)
		{
			result[index] = converter(items[index]);
		}
		return result;
	}

	public static DateTime? ToNullableDateTime(LiteDB.BsonValue value)
	{
		if (value.IsNull)
		{
			return null;
		}
		if (value.IsDateTime)
		{
			return value.AsDateTime;
		}
		throw new ArgumentException("Invalid date value.");
	}
}
