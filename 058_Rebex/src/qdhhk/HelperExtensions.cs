/*
 * Small array and sequence helpers that build new arrays rather than changing their input, with
 * null and empty input handled explicitly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace qdhhk;

[PublicAPI]
public static class HelperExtensions
{
    [PublicAPI]
    public static int FindIndex<T> (this IEnumerable<T> source, Predicate<T> predicate)
    {
        // Returns the zero-based position of the first match, or -1 when no item matches or the
        // sequence is empty.
        var index = 0;
        foreach (var item in source)
        {
            if (predicate(item)) return index;
            index++;
        }
        return -1;
    }

    [PublicAPI]
    public static U[] SelectManyToArray<T, U> (this T[] source, Func<T, U[]> selector)
    {
        return source.SelectMany(selector).ToArray();
    }

    public static T[] EmptyIfNull<T> (this T[] source)
    {
        return source ?? Array.Empty<T>();
    }

    public static U[] SelectOrEmpty<T, U> (this T[] source, Func<T, U> selector)
    {
        return source == null ? Array.Empty<U>() : source.SelectToArray(selector);
    }

    public static T[] NullIfEmpty<T>(this T[] _this)
    {
        return _this == null || _this.Length == 0 ? null : _this;
    }

    public static U[] SelectToArray<T, U>(this IReadOnlyList<T> source, Func<T, U> selector)
    {
        if (source == null) throw new ArgumentNullException(nameof(source));
        // An empty source returns the shared empty array. Otherwise the result has exactly one
        // element per source element, in order.
        if (source.Count == 0) return Array.Empty<U>();
        var result = new U[source.Count];
        for (var i = 0; i < source.Count; i++)
        {
            result[i] = selector(source[i]);
        }
        return result;
    }

    public static U[] SelectIndexedToArray<T, U>(this T[] source, Func<T, int, U> selector)
    {
        if (source == null) throw new ArgumentNullException(nameof(source));
        // The selector also receives each element's index, so for [a, b] it is called as (a, 0)
        // and then (b, 1).
        if (source.Length == 0) return Array.Empty<U>();
        var result = new U[source.Length];
        for (var i = 0; i < source.Length; i++)
        {
            result[i] = selector(source[i], i);
        }
        return result;
    }

    public static T[] PrependItem<T>(this T[] _this, T value)
    {
        if (_this == null) throw new ArgumentNullException(nameof(_this));
        // The new value goes to index 0 and the old elements shift one place right, so prepending
        // x to [a, b] gives [x, a, b].
        if (_this.Length == 0) return new [] { value };
        var result = new T[_this.Length + 1];
        result[0] = value;
        Array.Copy(_this, 0, result, 1, _this.Length);
        return result;
    }
}
