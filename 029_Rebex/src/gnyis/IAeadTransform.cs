/*
 * Contract for one AEAD operation over nonce, associated data, input, output and tag spans that
 * returns an int, with a sequence source that can be set.
 */
using Rebex.Security.Cryptography;

namespace gnyis;

interface IAeadTransform : dmtes, System.IDisposable
{
    int Transform(vesos<byte> nonce, vesos<byte> associatedData, vesos<byte> input, vesos<byte> output, vesos<byte> tag);
    void SetSequenceSource(mlkcw source);
}
