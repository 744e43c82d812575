/*
 * Authenticated decryption contract that takes nonce, input, tag, output and associated data.
 */
using System;
namespace tvxml
{
    internal interface IAuthenticatedDecryptor : IDisposable
    {
        int Decrypt(mepqk<byte> nonce, mepqk<byte> input, mepqk<byte> tag, mepqk<byte> output, mepqk<byte> associatedData);
    }
}
