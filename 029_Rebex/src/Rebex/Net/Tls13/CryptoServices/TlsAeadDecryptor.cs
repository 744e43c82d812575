/*
 * Adapts a Rebex IAeadDecryptor to the TLS 1.3 record layer for both the client and the server
 * role. SetIv stores the static IV in the base class. TransformIv then derives the per-record
 * nonce from the read-record count into the buffer that Iv exposes. Decrypt passes its buffers
 * straight to the wrapped decryptor. On disposal the wrapped decryptor is released before the base
 * class returns its pooled stream.
 */
using System;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Utils;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13.CryptoServices.Utils;


namespace Rebex.Net.Tls13.CryptoServices
{
    internal class TlsAeadDecryptor : TlsAeadTransformBase, ITlsAeadClientDecryptor, ITlsAeadServerDecryptor
    {
        private readonly Rebex.Security.Cryptography.IAeadDecryptor _aeadDecryptor;

        public TlsAeadDecryptor(Rebex.Security.Cryptography.IAeadDecryptor aeadDecryptor)
        {
            if (aeadDecryptor == null)
            {
                throw new ArgumentNullException("aeadDecryptor");
            }

            _aeadDecryptor = aeadDecryptor;
        }

        #region ITlsAeadClientDecryptor Members

        /// <summary>
        /// SetIv must run first, because DoSetIv sizes TransformedIv, which AeadCipherHelper
        /// overwrites using CurrentStaticIv.
        /// </summary>
        public void TransformIv(IReadRecordStatistics readRecordStatistics)
        {
            throwIfNullRecordStatistics(readRecordStatistics);

            AeadCipherHelper.TransformIv(CurrentStaticIv, TransformedIv, readRecordStatistics.ReadRecordsCount);
        }

        /// <summary>
        /// The implicit ServerAeadIv conversion supplies its byte view to DoSetIv.
        /// </summary>
        public void SetIv(ServerAeadIv serverIv)
        {
            DoSetIv(serverIv);
        }

        public void SetIv(ClientAeadIv clientIv)
        {
            DoSetIv(clientIv);
        }
        
        public Int32 Decrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData)
        {
            // The nonce is not read from this object, so the caller must pass it as iv. The return
            // value is the wrapped decryptor's result.
            return _aeadDecryptor.Decrypt(inputBuffer, outputBuffer, iv, authTag, aaData);
        }

        #endregion

        #region TlsAeadTransformBase Overriden Members

        protected override void Dispose(bool disposing)
        {
            // The wrapped decryptor is disposed only on an explicit dispose, but the base call
            // always releases the pooled stream.
            if (disposing)
            {
                _aeadDecryptor.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private static void throwIfNullRecordStatistics(IReadRecordStatistics readRecordStatistics)
        {
            if (readRecordStatistics == null)
            {
                throw new ArgumentNullException("readRecordStatistics");
            }
        }

        #endregion
    }
}
