/*
 * Disposable encryptor taking nonce, input, output, tag and associated data, returning an int.
 */
namespace tzguv;

using System;

internal interface IAeadEncryptor : IDisposable
{
    int Encrypt(fccyb<byte> nonce, fccyb<byte> input, fccyb<byte> output, fccyb<byte> tag, fccyb<byte> associatedData);
}
