/*
 * Wraps a Rebex IAeadEncryptor so that it serves as the TLS 1.3 record encryptor for both client
 * and server. The static IV comes through SetIv. Before each record, TransformIv mixes the
 * write-record count into the per-record IV buffer. Encrypt forwards its buffers unchanged to the
 * wrapped encryptor, and disposal releases that encryptor and then the base class's pooled stream.
 */
using System;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Utils;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13.CryptoServices.Utils;


namespace Rebex.Net.Tls13.CryptoServices
{
    internal class TlsAeadEncryptor : TlsAeadTransformBase, ITlsAeadClientEncryptor, ITlsAeadServerEncryptor
    {
        private readonly Rebex.Security.Cryptography.IAeadEncryptor _aeadEncryptor;

        public TlsAeadEncryptor(Rebex.Security.Cryptography.IAeadEncryptor aeadEncryptor)
        {
            _aeadEncryptor = aeadEncryptor;
        }

        #region ITlsAeadClientEncryptor Members

        public void SetIv(ClientAeadIv clientIv)
        {
            DoSetIv(clientIv);
        }

        public void SetIv(ServerAeadIv serverIv)
        {
            DoSetIv(serverIv);
        }

        /// <summary>
        /// The count comes from the write statistics, so the encryptor and the decryptor each
        /// follow their own direction's sequence.
        /// </summary>
        public void TransformIv(IWriteRecordStatistics writeRecordStatistics)
        {
            throwIfNullWriteStatistics(writeRecordStatistics);

            // The call throws if SetIv has not yet allocated TransformedIv to the static IV's
            // length.
            AeadCipherHelper.TransformIv(CurrentStaticIv, TransformedIv, writeRecordStatistics.WriteRecordsCount);
        }

        public Int32 Encrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData)
        {
            // The caller provides the nonce, usually read from Iv after TransformIv.
            return  _aeadEncryptor.Encrypt(inputBuffer, outputBuffer, iv, authTag, aaData);
        }

        #endregion

        #region TlsAeadTransformBase Overriden Members

        protected override void Dispose(bool disposing)
        {
            // The base call must follow, because only the base class returns the auth-data stream
            // to the pool.
            if (disposing)
            {
                _aeadEncryptor.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private static void throwIfNullWriteStatistics(IWriteRecordStatistics writeRecordStatistics)
        {
            if (writeRecordStatistics == null)
            {
                throw new ArgumentNullException("writeRecordStatistics");
            }
        }

        #endregion
    }
}
