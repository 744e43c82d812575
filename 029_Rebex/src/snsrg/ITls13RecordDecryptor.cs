/*
 * Record decryptor whose keys can be replaced with ksxih keys through UpdateKeys.
 */
using System;

namespace snsrg
{
    internal interface ITls13RecordDecryptor : IRecordDecryptor, IRecordProtection, IDisposable
    {
        void UpdateKeys(ksxih keys);
    }
}
