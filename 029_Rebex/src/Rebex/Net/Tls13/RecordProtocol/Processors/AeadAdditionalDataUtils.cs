using Rebex.IO;
using Rebex.Net.Tls13.CryptoServices;

namespace Rebex.Net.Tls13.RecordProtocol.Processors
{
    /// <summary>
    /// Optimization, no need to recreate array for each message
    /// OPTIMIZATION:
    ///   additional_data = TLSCiphertext.opaque_type || TLSCiphertext.legacy_record_version || TLSCiphertext.length
    ///   There is no need to create AdditionaData everytime, we can create new one only when _tlsCiphertextHeader.Length changed. 
    /// </summary>
    internal static class AeadAdditionalDataUtils
    {
        /// <summary>
        /// Reuses the caller's buffer by rewinding it, so the returned data is valid only until the
        /// next call on the same buffer.
        /// </summary>
        public static AeadAdditionalData CreateAeadAdditionalData(int cipherDataLength, ContentType outerContentType,
            PacketStream authDataBuffer)
        {
            authDataBuffer.Position = 0;
            authDataBuffer.Write((byte) outerContentType);
            // TLS 1.3 always puts the fixed legacy version value 0x0303 here, whatever version was
            // negotiated.
            authDataBuffer.Write((ushort) 0x0303); // LegacyRecordVersion (TLS 1.2)
            // The length is cast to ushort, so the caller must keep it within 16 bits.
            authDataBuffer.Write((ushort) cipherDataLength);
            
            return new AeadAdditionalData(authDataBuffer.GetBufferView());
        }
    }
}
