/*
 * Declares a disposable cache of guvxw entries that can be looked up by kqkyk key, purged of
 * expired entries and cleared.
 */
using System;

namespace lagni
{
    interface IEntryCache : IDisposable
    {
        System.Collections.Generic.IEnumerable<guvxw> Entries { get; }
        ctiwg<guvxw> CurrentEntries { get; }
        int Count { get; }
        ctiwg<guvxw> GetEntries(kqkyk key);
        int RemoveExpired();
        bool Contains(kqkyk key);
        void Add(guvxw entry);
        void Clear();
    }
}
