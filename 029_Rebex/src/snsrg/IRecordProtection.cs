/*
 * Members shared by encryptors and decryptors: the algorithm, the MAC and encryption keys, and a
 * MAC factory.
 */
using System;

namespace snsrg
{
    internal interface IRecordProtection : IDisposable
    {
        nclyn Algorithm { get; }

        upeyw CreateMac();

        ookce<byte> MacKey { get; }

        ookce<byte> EncryptionKey { get; }
    }
}
