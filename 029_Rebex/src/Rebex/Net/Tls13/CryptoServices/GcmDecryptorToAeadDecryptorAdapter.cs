using System;
using Rebex.Net.Tls13.CryptoServices.Utils;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

// ReSharper disable once CheckNamespace
namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Adapter of <seealso cref="IGcmDecryptor" /> for
    /// <seealso cref="IAeadClientDecryptor" /> and
    /// <seealso cref="IAeadServerDecryptor" />.
    /// </summary>
    internal class GcmDecryptorToAeadDecryptorAdapter : GcmTransformToAeadTransformAdapter,
                                                        IAeadClientDecryptor,
                                                        IAeadServerDecryptor
    {
        private readonly IGcmDecryptor _gcmDecryptor;

        /// <summary>
        /// Construct object.
        /// </summary>
        /// <param name="gcmDecryptor">The GCM decryptor which
        ///                            will be adapted.</param>
        /// <exception cref="ArgumentNullException"><paramref
        ///  name="gcmDecryptor" /> is <c>null</c>.</exception>
        public GcmDecryptorToAeadDecryptorAdapter([NotNull] IGcmDecryptor gcmDecryptor)
            : base(gcmDecryptor)
        {
            // The base constructor has already run and rejected a null transform, so this check
            // only keeps the parameter named in the exception for this type.
            if (gcmDecryptor == null) throw new ArgumentNullException("gcmDecryptor");

            _gcmDecryptor = gcmDecryptor;
        }

        /// <summary>
        /// Initializes the GcmDecryptor's authentication tag
        /// (to be used when the decryption process is started).
        /// </summary>
        /// <param name="authTag">The GCM's authentication tag.</param>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref
        ///  name="authTag" /> is <c>null</c>.</exception>
        public void SetAuthTag(AuthTag authTag)
        {
            ThrowIfDisposed();
            // Validation happens before the tag view is read, so an invalid tag never reaches the
            // GCM decryptor.
            authTag.ThrowIfNotValid();

            // Only the viewed slice is passed on; the offset and count matter when the tag shares
            // a larger buffer.
            ArrayView<byte> tagView = authTag.Value;
            _gcmDecryptor.SetAuthTag(tagView.Array, tagView.Offset, tagView.Count);
        }

        /// <summary>
        /// Transforms the IV using the count of read records.
        /// </summary>
        /// <param name="readRecordStatistics">Statistics counting the
        ///                                    numbers of read Records.</param>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref
        ///  name="readRecordStatistics" /> is <c>null</c>.</exception>
        public void TransformIv(IReadRecordStatistics readRecordStatistics)
        {
            ThrowIfDisposed();

            if (readRecordStatistics == null)
                throw new ArgumentNullException("readRecordStatistics");

            // The per-record nonce is derived from the static IV set by SetIv and the number of
            // records already read, so SetIv must be called first and the count must advance once
            // per record, or the nonce will not match the sender's.
            AeadCipherHelper.TransformIv(CurrentStaticIv, TransformedIv, readRecordStatistics.ReadRecordsCount);
            // The new nonce takes effect only for the next decryption; decrypting before this call
            // reuses the previous nonce.
            GcmTransform.SetIV(TransformedIv.AsArray());
        }

        /// <summary>
        /// Initializes the GcmDecryptor's IV
        /// using the server's IV (64 bits).
        /// </summary>
        /// <param name="serverIv">The server's IV
        ///                        (64 bits).</param>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref
        ///  name="serverIv" /> is <c>null</c>.</exception>
        public void SetIv(ServerAeadIv serverIv)
        {
            ThrowIfDisposed();
            serverIv.ThrowIfNotValid();

            // DoSetIv stores the static IV that later TransformIv calls combine with the record
            // count.
            DoSetIv((ArrayView<byte>)serverIv);
        }

        /// <summary>
        /// Initializes the GcmDecryptor's IV
        /// using the client's IV (64 bits).
        /// </summary>
        /// <param name="clientIv">The client's IV
        ///                        (64 bits).</param>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref
        ///  name="clientIv" /> is <c>null</c>.</exception>
        public void SetIv(ClientAeadIv clientIv)
        {
            ThrowIfDisposed();
            clientIv.ThrowIfNotValid();

            // Client and server IVs take the same path; only the type differs, which lets each
            // interface accept its own kind of IV.
            DoSetIv((ArrayView<byte>)clientIv);
        }
    }
}
