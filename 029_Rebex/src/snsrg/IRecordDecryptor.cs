/*
 * Decrypt takes input, output, mac, additional-data and nonce buffers; sequence numbers come from
 * a settable ISequenceNumberSource.
 */
using System;

namespace snsrg
{
    internal interface IRecordDecryptor : IRecordProtection, IDisposable
    {
        void SetSequenceSource(ISequenceNumberSource source);

        int Decrypt(ookce<byte> input, ookce<byte> output, ookce<byte> mac, ookce<byte> additionalData,
            ookce<byte> nonce);
    }
}
