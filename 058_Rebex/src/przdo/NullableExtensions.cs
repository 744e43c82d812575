/*
 * Null-propagating helpers that run the evaluator only when the input has a value and otherwise
 * return null. Map is for value types, Bind and Then are for reference types, and Bind's evaluator
 * may itself return null.
 */
using System;

namespace przdo
{
    public static class NullableExtensions
    {
        public static U? Map<T, U>(this T? val, Func<T, U> evaluator)
            where T : struct
            where U : struct
            => val.HasValue ? evaluator(val.Value) : null;

        public static U? Bind<T, U>(this T? val, Func<T, U?> evaluator)
            where T : class
            where U : class
            => val is not null ? evaluator(val) : null;

        public static U? Then<T, U>(this T? val, Func<T, U> evaluator)
            where T : class
            where U : class
            => val is not null ? evaluator(val) : null;
    }
}
