/*
 * Encrypt takes input, output, mac, additional-data and nonce buffers; its sequence source is a
 * bdljv rather than an ISequenceNumberSource.
 */
using System;

namespace snsrg
{
    internal interface IRecordEncryptor : IRecordProtection, IDisposable
    {
        void SetSequenceSource(bdljv source);

        int Encrypt(ookce<byte> input, ookce<byte> output, ookce<byte> mac, ookce<byte> additionalData,
            ookce<byte> nonce);
    }
}
