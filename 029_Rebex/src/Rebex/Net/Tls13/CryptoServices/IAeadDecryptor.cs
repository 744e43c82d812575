/*
 * Decryption transform taking the expected auth tag and transforming its IV using read-record
 * statistics.
 */
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadDecryptor : IAeadTransform
    {
        void SetAuthTag(AuthTag authTag);

        void TransformIv(IReadRecordStatistics readRecordStatistics);
    }
}
