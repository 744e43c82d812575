/*
 * Converts LiteDB BsonValue fields into enums, arrays and nullable dates. A BSON null becomes the
 * caller's default, an empty array or null respectively.
 */
using System;
using System.Runtime.CompilerServices;
using LiteDB;

namespace przdo
{
    public static class BsonValueConverter
    {
        public static TEnum ToEnum<TEnum>(BsonValue value, TEnum defaultValue)
        {
            Type underlyingType;
            if (value.IsNull)
                return defaultValue;

            // The loop body always throws, so this works as a guard: only enums backed by int get
            // past it, and a byte-based enum fails here before any value is read.
            for (underlyingType = Enum.GetUnderlyingType(typeof(TEnum)); underlyingType != typeof(int);)
            {
                throw new NotSupportedException("Enums with a value type of '" + underlyingType.FullName + "' are not currently supported");
            }

            var number = value.AsInt32;
            // Reinterprets the four bytes as TEnum with no range check, so a stored 7 yields
            // (TEnum)7 even when no member has that value.
            return Unsafe.As<int, TEnum>(ref number);
        }

        public static T[] ToArray<T>(BsonValue value, Func<BsonValue, T> getValue)
        {
            if (value.IsNull)
                return Array.Empty<T>();

            BsonArray array = value.AsArray;
            T[] rslt = new T[array.Count];
            for (int i = 0; i < array.Count; i++)
                rslt[i] = getValue(array[i]);
            return rslt;
        }

        public static DateTime? ToNullableDateTime(BsonValue value)
        {
            if (value.IsNull)
                return null;

            if (value.IsDateTime)
                return value.AsDateTime;
            else
                throw new ArgumentException("Invalid internal database value.");
        }
    }
}
