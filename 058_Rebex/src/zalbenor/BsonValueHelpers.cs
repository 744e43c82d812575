/*
 * Converts LiteDB BsonValue fields into typed values. A null BSON value yields the caller's
 * fallback: a default, an empty array or null. A value of an unsupported shape throws instead of
 * being coerced.
 */
namespace zalbenor
{
    using LiteDB;
    using System;
    using System.Runtime.CompilerServices;

    public static class BsonValueHelpers
    {
        public static TEnum GetEnum<TEnum>(BsonValue xs, TEnum defaultValue)
        {
            if (xs.IsNull) return defaultValue;

            // Only int-backed enums are handled, so a byte- or long-backed enum reaches the
            // NotSupportedException below.
            var type = Enum.GetUnderlyingType(typeof(TEnum));
            if (type == typeof(int))
            {
                var value = xs.AsInt32;
                // Reinterprets the int bits as TEnum without boxing, which holds only because the
                // underlying type was just checked to be int.
                return Unsafe.As<int, TEnum>(ref value);
            }

            throw new NotSupportedException($"Enum base type {type.FullName} is not supported");
        }

        public static T[] GetArray<T>(BsonValue xs, Func<BsonValue, T> selector)
        {
            if (xs.IsNull)
            {
                return [];
            }

            var array = xs.AsArray;

            var ret = new T[array.Count];

            for (var i = 0; i < array.Count; i++)
                ret[i] = selector(array[i]);

            return ret;
        }

        public static DateTime? GetDateTime(BsonValue value)
        {
            if (value.IsNull) return null;

            if (value.IsDateTime) return value.AsDateTime;

            throw new ArgumentException("Provided value cannot be converted to DateTime.");
        }
    }
}
