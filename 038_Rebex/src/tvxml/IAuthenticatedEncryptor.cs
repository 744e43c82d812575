/*
 * Authenticated encryption contract; here output comes before tag, the reverse of the decryptor's
 * parameter order.
 */
using System;
namespace tvxml
{
    internal interface IAuthenticatedEncryptor : IDisposable
    {
        int Encrypt(mepqk<byte> nonce, mepqk<byte> input, mepqk<byte> output, mepqk<byte> tag, mepqk<byte> associatedData);
    }
}
