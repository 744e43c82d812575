/*
 * Collection of fyzss extensions looked up by TlsExtensionType; Find and LastExtension return
 * dqdmk wrappers, and GetEncodedLength returns an int length.
 */
using System;
using System.Collections.Generic;

namespace xaaom;

internal interface IExtensionCollection : IDisposable
{
    IEnumerable<fyzss> Extensions { get; }

    dqdmk<fyzss> LastExtension { get; }

    int Count { get; }

    dqdmk<fyzss> Find(TlsExtensionType extensionType);

    int GetEncodedLength();

    bool Contains(TlsExtensionType extensionType);

    void Add(fyzss extension);

    void Clear();
}
