/*
 * Shared state for the TLS AEAD encryptor and decryptor. It holds a pooled 5-byte PacketStream for
 * additional authenticated data, the static IV, and a reusable per-record IV buffer. Subclasses
 * set the static IV through DoSetIv, fill TransformedIv from a record counter, and expose the
 * result through Iv. Dispose runs once and hands the stream back to PacketStreamPool.
 */
using System.Diagnostics;
using Rebex.IO;
using Rebex.Utils;
using Rebex.Net.Tls13.Utils;


namespace Rebex.Net.Tls13.CryptoServices
{
    internal class TlsAeadTransformBase : ITlsAeadTransform
    {
        private readonly PacketStream _currentAuthDataPacketStream;

        private ArrayView<byte> _currentStaticIv;

        private bool _disposed;

        private ArrayView<byte> _transformedIv;

        public TlsAeadTransformBase()
        {
            // The stream is rented over a fresh 5-byte array, and GetAuthDataWriter returns this
            // same instance on every call.
            _currentAuthDataPacketStream = PacketStreamPool.Default.Rent(new ArrayView<byte>(new byte[5]));
            _disposed = false;
        }

        protected ArrayView<byte> TransformedIv
        {
            get { return _transformedIv; }
            set { _transformedIv = value; }
        }

        public ArrayView<byte> CurrentStaticIv
        {
            get { return _currentStaticIv; }
            set { _currentStaticIv = value; }
        }

        #region ITlsAeadTransform Members

        public PacketStream GetAuthDataWriter()
        {
            return _currentAuthDataPacketStream;
        }

        public ArrayView<byte> Iv
        {
            get { return _transformedIv; }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            Dispose(true);
            _disposed = true;
        }

        public AuthTagSizeInBytes AuthTagSize
        {
            // The value is fixed at 16 for every instance, whatever the cipher.
            get { return new AuthTagSizeInBytes(16); }
        }

        #endregion

        protected virtual void Dispose(bool disposing)
        {
            // The stream is released unconditionally, so overrides must call this base method
            // exactly once through Dispose.
            PacketStreamPool.Default.Release(_currentAuthDataPacketStream);
        }

        /// <summary>
        /// In release builds this check is compiled out, so use after disposal is not detected
        /// here.
        /// </summary>
        [Conditional("DEBUG")]
        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }

        protected void DoSetIv(ArrayView<byte> rgbIV)
        {
            _currentStaticIv = rgbIV;

            // The buffer is reallocated only when the length changes. Replacing a 12-byte IV with
            // another 12-byte IV reuses the buffer, and the next TransformIv overwrites it.
            if (_transformedIv.Length != _currentStaticIv.Length)
            {
                _transformedIv = new ArrayView<byte>(new byte[_currentStaticIv.Length]);
            }
        }
    }
}
