/*
 * Disposable AEAD cipher whose single call takes nonce, associated data, input, output and tag.
 */
using System;

namespace gnyis
{
    internal interface IAeadCipher : IDisposable
    {
        int Process(vesos<byte> nonce, vesos<byte> associatedData, vesos<byte> input, vesos<byte> output, vesos<byte> tag);
    }
}
