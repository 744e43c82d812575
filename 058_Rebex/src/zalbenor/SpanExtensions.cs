/*
 * Splits a span at the first separator: head gets the part before it and the return value gets the
 * rest, so "a=b=c" on '=' gives head "a" and returns "b=c".
 */
namespace zalbenor
{
    using System;
    using System.Runtime.Versioning;

    public static class SpanExtensions
    {
        public static ReadOnlySpan<T> SplitFirst<T>(this ReadOnlySpan<T> text, T separator, out ReadOnlySpan<T> head) where T : IEquatable<T>
        {
            var sep = text.IndexOf(separator);
            if (sep < 0)
            {
                head = text;
                return ReadOnlySpan<T>.Empty;
            }

            head = text[..sep];
            return text[(sep + 1)..];
        }
    }
}
