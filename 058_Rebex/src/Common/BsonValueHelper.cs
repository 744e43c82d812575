/*
 * Reads LiteDB BsonValue fields into typed values. A BSON null becomes the caller's default, an
 * empty array or a null DateTime. A stored value of an unexpected type throws instead.
 */
using System;
using System.Runtime.CompilerServices;
using LiteDB;

namespace Common;

public static class BsonValueHelper
{
	public static TEnum ReadEnum<TEnum>(BsonValue value, TEnum defaultValue)
	{
		if (value.IsNull) return defaultValue;

		// BsonValue.AsInt32 is not sufficient, because the enum has non-int underlying type, which creates an invalid mapping.
		var underlyingType = Enum.GetUnderlyingType(typeof(TEnum));
		if (underlyingType != typeof(int))
			throw new NotSupportedException(
				"Reading an enum with underlying type '" + underlyingType.FullName +
				"' is not supported. It must have 'int' underlying type.");

		int intValue = value.AsInt32;
		// Reinterprets the int's bits as TEnum without boxing, which is only valid because the
		// check above ensures TEnum is int-based.
		return Unsafe.As<int, TEnum>(ref intValue);
	}

	public static T[] ReadArray<T>(BsonValue value, Func<BsonValue, T> transform)
	{
		// Every element is passed through transform in order, so the result has the same length as
		// the BSON array.
		if (value.IsNull) return Array.Empty<T>();

		var arr = value.AsArray;
		var result = new T[arr.Count];
		for (int i = 0; i < arr.Count; i++)
		{
			result[i] = transform(arr[i]);
		}

		return result;
	}

	public static DateTime? ReadNullableDateTime(BsonValue value)
	{
		if (value.IsNull) return null;
		if (value.IsDateTime) return value.AsDateTime;
		throw new ArgumentException("Cannot convert BSON to DateTime.");
	}
}
