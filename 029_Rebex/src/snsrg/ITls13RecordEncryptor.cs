/*
 * Record encryptor whose keys can be replaced with ksxih keys through UpdateKeys.
 */
using System;

namespace snsrg
{
    internal interface ITls13RecordEncryptor : IRecordEncryptor, IRecordProtection, IDisposable
    {
        void UpdateKeys(ksxih keys);
    }
}
