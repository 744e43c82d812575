using System;

namespace xaaom;

/// <summary>
/// The uhdmw parameters follow the order input buffer, offset, count, output buffer, output offset.
/// </summary>
internal interface atarx : IDisposable
{
    int InputBlockSize { get; }

    void nvdgc(byte[] p0);

    void fusek(byte[] p0);

    int uhdmw(byte[] p0, int p1, int p2, byte[] p3, int p4);
}
