/*
 * One-call authenticated cipher over nonce, input, output, tag and associated data spans,
 * returning an int.
 */
using System;

namespace gejbz
{
    internal interface IAuthenticatedCipher : IDisposable
    {
        int Process(dgvdf<byte> nonce, dgvdf<byte> input, dgvdf<byte> output, dgvdf<byte> tag, dgvdf<byte> associatedData);
    }
}
