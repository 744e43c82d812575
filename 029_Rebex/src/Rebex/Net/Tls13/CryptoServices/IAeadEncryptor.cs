/*
 * Encryption transform that yields or writes the auth tag and transforms its IV using write-record
 * statistics.
 */
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadEncryptor : IAeadTransform
    {
        void WriteAuthTagTo(AuthTag tag);

        AuthTag GetAuthTag();

        void TransformIv(IWriteRecordStatistics writeRecordStatistics);
    }
}
