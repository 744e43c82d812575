/*
 * Copy-on-write helpers for read-only lists. Adding or removing an item returns a new array and
 * never changes the list passed in.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace qdhhk;

[PublicAPI]
public static class ListExtensions
{
    [MustUseReturnValue]
    [PublicAPI]
    public static IReadOnlyList<T> AppendItem<T> (this IReadOnlyList<T> collection, T item)
    {
        if (collection == null) throw new ArgumentNullException(nameof(collection));
        var newCollection = new T[collection.Count + 1];
        for (var i = 0; i < collection.Count; i++) newCollection[i] = collection[i];
        // The new item lands after copies of all existing elements: appending c to [a, b] gives
        // [a, b, c].
        newCollection[newCollection.Length - 1] = item;
        return newCollection;
    }

    [PublicAPI]
    [MustUseReturnValue]
    public static IReadOnlyList<T> RemoveItem<T> (this IReadOnlyList<T> collection, T item)
    {
        if (collection == null) throw new ArgumentNullException(nameof(collection));
        collection.TryRemoveItem(item, out var newCollection);
        return newCollection;
    }

    [PublicAPI]
    public static bool TryRemoveItem<T> (this IReadOnlyList<T> collection, T item, out IReadOnlyList<T> newCollection)
    {
        if (collection == null) throw new ArgumentNullException(nameof(collection));

        // Only the first equal item is removed. If none is found, the same list instance is
        // returned with false, so RemoveItem hands back its input unchanged.
        var at = collection.IndexOfItem(item);
        if (at == -1)
        {
            newCollection = collection;
            return false;
        }
        var newCollectionItems = new T[collection.Count - 1];
        for (var i = 0; i < at; i++) newCollectionItems[i] = collection[i];
        // Elements after the removed position shift one place left, so removing a from [a, b, a]
        // gives [b, a].
        for (var i = at + 1; i < collection.Count; i++) newCollectionItems[i - 1] = collection[i];
        newCollection = newCollectionItems;
        return true;
    }

    private static int IndexOfItem<T> (this IEnumerable<T> source, T item)
    {
        // EqualityComparer<T>.Default is used, so null items compare without throwing and types
        // that override Equals are matched by value.
        return source.FindIndex(x => EqualityComparer<T>.Default.Equals(item, x));
    }
}
