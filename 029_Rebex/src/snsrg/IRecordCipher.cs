/*
 * Creates yzemm records from a context and a secret, with or without options, and encrypts or
 * decrypts byte input.
 */
using System;

namespace snsrg
{
    internal interface IRecordCipher : apwuh, IDisposable
    {
        yzemm CreateRecord(imqbn context, scmpm secret);

        yzemm CreateRecord(imqbn context, scmpm secret, xscyd options);

        dfvfy<yzemm> Encrypt(ookce<byte> input);

        dfvfy<yzemm> Decrypt(ookce<byte> input);
    }
}
