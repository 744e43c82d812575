/*
 * Disposable collection of vwnqi entries looked up by vxdfe keys: add, find, contains and clear,
 * plus Purge, which returns an int.
 */
using System;

namespace tomjb;

internal interface IEntryCollection : IDisposable
{
    System.Collections.Generic.IEnumerable<vwnqi> Entries { get; }
    tewvh<vwnqi> EntryList { get; }
    int Count { get; }
    tewvh<vwnqi> Find(vxdfe key);
    int Purge();
    bool Contains(vxdfe key);
    void Add(vwnqi entry);
    void Clear();
}
