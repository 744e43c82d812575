/*
 * Disposable authenticated-cipher contract: a single Process call takes nonce, input, output, tag
 * and associated data buffers and returns an int.
 */
using System;

namespace mgqci
{
    internal interface IAeadCipher : IDisposable
    {
        int Process(cfiop<byte> nonce, cfiop<byte> input, cfiop<byte> output, cfiop<byte> tag, cfiop<byte> associatedData);
    }
}
