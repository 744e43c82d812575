/*
 * Contract pairing SetKey with a Transform call that takes nonce, associated data, input, output
 * and tag buffers and returns an int.
 */
using System;

namespace xaaom;

internal interface IAeadTransform : ucblh, IDisposable
{
    int Transform(pwmph<byte> nonce, pwmph<byte> associatedData, pwmph<byte> input, pwmph<byte> output, pwmph<byte> tag);

    void SetKey(tsbuu key);
}
