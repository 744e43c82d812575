/*
 * Disposable transform contract with an input block size, setters for nonce and associated data,
 * and a buffer-to-buffer call returning an int.
 */
using System;

namespace xaaom;

internal interface atarx : IDisposable
{
    int InputBlockSize { get; }

    void nvdgc(byte[] nonce);

    void fusek(byte[] associatedData);

    int uhdmw(byte[] input, int offset, int count, byte[] output, int outputOffset);
}
