/*
 * Adapts an IGcmTransform to the IAeadTransform interface, forwarding authenticated data, IVs and
 * final-block calls to the wrapped transform. Most members throw once the object is disposed.
 * DoSetIv records the IV as the static IV and also sends it to the transform, so derived adapters
 * can later compute a per-record IV from CurrentStaticIv and TransformedIv before calling SetIV
 * again. Disposal is passed on to the inner transform.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

// ReSharper disable once CheckNamespace
namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// This GCM cipher wrapper simplifies transformation
    /// logic going through generic IV preparation
    /// and AAD buffer processing(optional).
    ///
    /// It also managers inputs, outputs and deque
    /// the GCM Transform both "Encrypt" and "Decrypt".
    /// </summary>
    internal class GcmTransformToAeadTransformAdapter : IAeadTransform
    {
        private readonly IGcmTransform _gcmTransform;
        private bool _disposed;
        private ArrayView<byte> _currentStaticIv;
        private ArrayView<byte> _transformedIv;
        private readonly PacketStream _currentAuthDataPacketStream;

        public GcmTransformToAeadTransformAdapter([NotNull] IGcmTransform gcmTransform)
        {
            if (gcmTransform == null) throw new ArgumentNullException("gcmTransform");

            _gcmTransform = gcmTransform;
            // One writer is built here, and GetAuthDataWriter returns this same instance on every
            // call.
            _currentAuthDataPacketStream = new PacketStream(new byte[5]);
            _disposed = false;
        }

        protected IGcmTransform GcmTransform
        {
            get
            {
                ThrowIfDisposed();
                return _gcmTransform;
            }
        }

        protected ArrayView<byte> TransformedIv
        {
            get
            {
                ThrowIfDisposed();
                return _transformedIv;
            }
            // Unlike the getter, the setter does not check for disposal.
            set { _transformedIv = value; }
        }

        protected ArrayView<byte> CurrentStaticIv
        {
            get
            {
                ThrowIfDisposed();
                return _currentStaticIv;
            }
            set
            {
                ThrowIfDisposed();
                _currentStaticIv = value;
            }
        }


        public void SetAuthData(AeadAdditionalData additionalData)
        {
            ThrowIfDisposed();

            // Validation runs first, so invalid additional data never reaches the GCM transform.
            additionalData.ThrowIfNotValid();

            _gcmTransform.SetAuthData(additionalData.Value.AsArray());
        }


        public PacketStream GetAuthDataWriter()
        {
           ThrowIfDisposed();

           return _currentAuthDataPacketStream;
        }


        public int TransformFinalBlock(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer)
        {
            ThrowIfDisposed();
            // Only the output offset is passed, so the caller must supply an output view large
            // enough for the result; the return value is whatever count the inner transform
            // reports.
            return _gcmTransform.TransformFinalBlock(inputBuffer.Array, inputBuffer.Offset, inputBuffer.Count,
                                                     outputBuffer.Array, outputBuffer.Offset);
        }


        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;

            // The flag is set only after Dispose(true) returns, so if disposing the inner
            // transform throws, a later Dispose call tries again.
            Dispose(true);
            _disposed = true;
        }


        /// <summary>
        /// Gets the size of the authentication tag (in bytes).
        /// </summary>
        /// <returns>The size of the authentication tag (in bytes).</returns>
        public AuthTagSizeInBytes AuthTagSize
        {
            get
            {
                ThrowIfDisposed();
                // The tag size is fixed at 16 bytes; the encryptor's GetAuthTag allocates a buffer
                // of exactly this size.
                return new AuthTagSizeInBytes(16);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;

            ((IDisposable)_gcmTransform).Dispose();
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
                Tls13Tools.ThrowDisposedException(GetType());
        }

        /// <summary>
        /// No disposal check here; the public SetIv overloads call ThrowIfDisposed before reaching
        /// this method.
        /// </summary>
        protected void DoSetIv(ArrayView<byte> rgbIV)
        {
            _currentStaticIv = rgbIV;
            _gcmTransform.SetIV(rgbIV.AsArray());
        }
    }
}
