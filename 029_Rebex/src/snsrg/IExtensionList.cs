/*
 * Collection contract for kewkg extensions: it lists them, counts them, looks them up and tests
 * for them by Tls13ExtensionCode, reports a size through GetSize, and can be cleared and disposed.
 */
using System;
using System.Collections.Generic;

namespace snsrg
{
    internal interface IExtensionList : IDisposable
    {
        IEnumerable<kewkg> Items { get; }

        dfvfy<kewkg> ItemList { get; }

        int Count { get; }

        dfvfy<kewkg> GetByType(Tls13ExtensionCode type);

        int GetSize();

        bool Contains(Tls13ExtensionCode type);

        void Add(kewkg extension);

        void Clear();
    }
}
