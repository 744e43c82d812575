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
    /// Adapter of <seealso cref="IGcmEncryptor" /> for
    /// <seealso cref="IAeadClientEncryptor" /> and
    /// <seealso cref="IAeadServerEncryptor" />.
    /// </summary>
    internal class GcmEncryptorToAeadEncryptorAdapter : GcmTransformToAeadTransformAdapter,
                                                        IAeadClientEncryptor,
                                                        IAeadServerEncryptor
    {
        private readonly IGcmEncryptor _gcmEncryptor;

        /// <summary>
        /// Construct object.
        /// </summary>
        /// <param name="gcmEncryptor">The GCM encryptor which
        ///                            will be adapted.</param>
        /// <exception cref="ArgumentNullException"><paramref
        ///  name="gcmEncryptor" /> is <c>null</c>.</exception>
        public GcmEncryptorToAeadEncryptorAdapter([NotNull] IGcmEncryptor gcmEncryptor)
            : base(gcmEncryptor)
        {
            // Unlike the decryptor, no null check is needed here because the base constructor
            // throws before this line runs.
            _gcmEncryptor = gcmEncryptor;
        }

        /// <summary>
        /// Initializes the GCMEncryptor's IV
        /// using the client's IV (64-bits).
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

            DoSetIv((ArrayView<byte>)clientIv);
        }

        /// <summary>
        /// Initializes the GCMEncryptor's IV
        /// using the server's IV (64-bits).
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

            DoSetIv((ArrayView<byte>)serverIv);
        }

        /// <summary>
        /// Writes generated GCM's authentication tag
        /// (to be used after the encryption process is done).
        /// </summary>
        /// <param name="tag">At the end of the call it will contain
        ///                   the generated GCM's authentication tag.</param>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        public void WriteAuthTagTo(AuthTag tag)
        {
            ThrowIfDisposed();

            // The tag is written at the view's offset; the target must have room for AuthTagSize
            // bytes from that offset.
            _gcmEncryptor.CopyAuthTagTo(tag.Value.Array, tag.Value.Offset);
        }

        /// <summary>
        /// Gets the generated GCM's authentication tag
        /// (to be used after the encryption process is done).
        /// </summary>
        /// <returns>The generated GCM's authentication tag
        /// (to be used after the encryption process is done).</returns>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        public AuthTag GetAuthTag()
        {
            ThrowIfDisposed();

            // The buffer is sized from AuthTagSize, always 16 bytes here, so the copied tag fills
            // it exactly.
            var buffer = new byte[(int)AuthTagSize];
            var bufferView = buffer.Slice();

            _gcmEncryptor.CopyAuthTagTo(bufferView.Array, bufferView.Offset);

            return new AuthTag(bufferView, AuthTagSize);
        }

        /// <summary>
        /// Transforms the IV using the count of written records.
        /// </summary>
        /// <param name="writeRecordStatistics">Statistics counting the
        ///                                     numbers of written Records.</param>
        /// <exception cref="ObjectDisposedException">The object is disposed.</exception>
        public void TransformIv(IWriteRecordStatistics writeRecordStatistics)
        {
            ThrowIfDisposed();

            // Encryption uses the written-record count, so each record gets a distinct nonce as
            // long as the count is advanced after every record; a repeated count repeats the
            // nonce.
            AeadCipherHelper.TransformIv(CurrentStaticIv, TransformedIv, writeRecordStatistics.WriteRecordsCount);
            // The nonce has to be set before TransformFinalBlock for the record that it protects.
            GcmTransform.SetIV(TransformedIv.AsArray());
        }
    }
}
