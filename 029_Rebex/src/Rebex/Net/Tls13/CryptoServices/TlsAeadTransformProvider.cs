using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Symmetric;
using Rebex.Utils;
using Rebex.Net.Tls13.Utils;


namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Maps each supported cipher suite to its sizes and to factories that build encryptors and
    /// decryptors. The suites listed in the factory tables define what counts as supported.
    /// </summary>
    internal class TlsAeadTransformProvider : ITlsAeadTransformProvider, ITlsAeadClientEncryptorProvider, ITlsAeadClientDecryptorProvider,
        ITlsAeadServerEncryptorProvider, ITlsAeadServerDecryptorProvider
    {
        private const string UNSUPPORTED_AEAD_ERROR = "Unsupported AEAD in the CipherSuite: {0}";

        private readonly Dictionary<StandardCipherSuite, AuthTagSizeInBytes> _authTagSizes;

        private readonly Dictionary<StandardCipherSuite, BlockSizeInBytes> _blockSizes;

        private readonly Dictionary<StandardCipherSuite, Func<StandardCipherSuite, ArrayView<byte>, AeadTransformParameters, TlsAeadDecryptor>> _decryptorFactories;

        private readonly Dictionary<StandardCipherSuite, Func<StandardCipherSuite, ArrayView<byte>, AeadTransformParameters, TlsAeadEncryptor>> _encryptorFactories;

        private readonly Dictionary<StandardCipherSuite, IvSize> _ivSizes;

        private readonly Dictionary<StandardCipherSuite, KeySize> _keySizes;

        private bool _disposed;

        public TlsAeadTransformProvider()
        {
            // All three suites use a 12-byte nonce, which leaves 4 bytes in front of the 8-byte
            // record counter in TransformIv.
            var cipherSuiteIvSize = new IvSize(12);
            _ivSizes = new Dictionary<StandardCipherSuite, IvSize>
                           {
                               {StandardCipherSuite.TLS_AES_128_GCM_SHA256, cipherSuiteIvSize},
                               {StandardCipherSuite.TLS_AES_256_GCM_SHA384, cipherSuiteIvSize},
                               {StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new IvSize(12)},
                           };

            var defaultBlockSizeInBytes = new BlockSizeInBytes(16);
            _blockSizes = new Dictionary<StandardCipherSuite, BlockSizeInBytes>
                              {
                                  {StandardCipherSuite.TLS_AES_128_GCM_SHA256, defaultBlockSizeInBytes},
                                  {StandardCipherSuite.TLS_AES_256_GCM_SHA384, defaultBlockSizeInBytes},
                                  {StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new BlockSizeInBytes(16)},
                              };

            var cipherSuiteAuthTagSize = new AuthTagSizeInBytes(16);
            _authTagSizes = new Dictionary<StandardCipherSuite, AuthTagSizeInBytes>
                                {
                                    {StandardCipherSuite.TLS_AES_128_GCM_SHA256, cipherSuiteAuthTagSize},
                                    {StandardCipherSuite.TLS_AES_256_GCM_SHA384, cipherSuiteAuthTagSize},
                                    {StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new AuthTagSizeInBytes(16)},
                                };

            // KeySize is given in bits: 128 bits is a 16-byte key for AES-128, and 256 bits is 32
            // bytes for AES-256 and ChaCha20.
            _keySizes = new Dictionary<StandardCipherSuite, KeySize>
                            {
                                {StandardCipherSuite.TLS_AES_128_GCM_SHA256, new KeySize(128)},
                                {StandardCipherSuite.TLS_AES_256_GCM_SHA384, new KeySize(256)},
                                {StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new KeySize(256)},
                            };

            // Adding a suite requires entries in every table here. Lookups in the size tables use
            // the indexer, so a missing entry throws KeyNotFoundException rather than
            // Tls13Exception.
            _encryptorFactories = new Dictionary<StandardCipherSuite, Func<StandardCipherSuite, ArrayView<byte>, AeadTransformParameters, TlsAeadEncryptor>>
                                      {
                                          {StandardCipherSuite.TLS_AES_128_GCM_SHA256, createAesGcmEncryptor},
                                          {StandardCipherSuite.TLS_AES_256_GCM_SHA384, createAesGcmEncryptor},
                                          {StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, createChaCha20PolyEncryptor},
                                      };

            _decryptorFactories = new Dictionary<StandardCipherSuite, Func<StandardCipherSuite, ArrayView<byte>, AeadTransformParameters, TlsAeadDecryptor>>
                                      {
                                          {StandardCipherSuite.TLS_AES_128_GCM_SHA256, createAesGcmDecryptor},
                                          {StandardCipherSuite.TLS_AES_256_GCM_SHA384, createAesGcmDecryptor},
                                          {StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, createChaCha20PolyDecryptor},
                                      };

            _disposed = false;
        }

        #region ITlsAeadTransformProvider Members

        public virtual KeySize GetKeySize(StandardCipherSuite cipherSuite)
        {
            ThrowIfDisposed();

            // An unknown suite throws KeyNotFoundException; callers should check
            // IsCipherSuiteSupported first.
            return _keySizes[cipherSuite];
        }

        public virtual bool IsCipherSuiteSupported(StandardCipherSuite cipherSuite)
        {
            ThrowIfDisposed();

            // Support is decided by the encryptor table alone, which is assumed to list the same
            // suites as the decryptor table.
            return _encryptorFactories.ContainsKey(cipherSuite);
        }

        public virtual IvSize GetIvSize(StandardCipherSuite cipherSuite)
        {
            ThrowIfDisposed();

            return _ivSizes[cipherSuite];
        }

        public virtual AuthTagSizeInBytes GetAuthTagSize(StandardCipherSuite cipherSuite)
        {
            ThrowIfDisposed();

            return _authTagSizes[cipherSuite];
        }

        public virtual ArrayView<StandardCipherSuite> GetSupportedCipherSuites()
        {
            ThrowIfDisposed();

            // Returns a new array on each call. After disposal it would be empty, but
            // ThrowIfDisposed fails first.
            return _encryptorFactories.Keys.ToArray();
        }

        public virtual BlockSizeInBytes GetBlockSize(StandardCipherSuite cipherSuite)
        {
            ThrowIfDisposed();

            return _blockSizes[cipherSuite];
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

        #endregion

        #region ITlsAeadClientEncryptorProvider Members

        /// <summary>
        /// Creates AEAD encryptor with the specified cipher suite, key value and transform parameters.
        /// The type of the encryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Key signature SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadClientEncryptor CreateEncryptor(
            StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            // For a default key this throws; its length was already checked against its KeySize
            // when it was built.
            clientKey.ThrowIfNotValid();

            // Without explicit parameters, the overloads derive tag and block sizes from the suite
            // tables.
            return CreateEncryptor(cipherSuite, clientKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates AEAD encryptor with the specified cipher suite and keys. The type of the encryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of the each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadClientEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey)
        {
            ThrowIfDisposed();

            clientKey.ThrowIfNotValid();

            return CreateEncryptor(cipherSuite, clientKey.Key);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadEncryptor"/> with the specified cipher suite, keys and transform parameters.
        /// The type of the encryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Key signature SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            clientKey.ThrowIfNotValid();

            return CreateEncryptor(cipherSuite, clientKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadEncryptor"/> with the specified cipher suite and keys.
        /// The type of the encryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of the each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey)
        {
            ThrowIfDisposed();

            clientKey.ThrowIfNotValid();

            return CreateEncryptor(cipherSuite, clientKey.Key);
        }

        /// <summary>
        /// Creates AEAD encryptor with the specified cipher suite, key value and transform parameters. The type of the encryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of the each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadServerEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateEncryptor(cipherSuite, serverKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates AEAD encryptor with the specified cipher suite and key values. The type of the encryptor is defined by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of the each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadServerEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateEncryptor(cipherSuite, serverKey.Key);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadEncryptor"/> with the specified cipher suite, key value and transform parameters.
        /// The type of the encryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Key signature SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateEncryptor(cipherSuite, serverKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadEncryptor"/> with the specified cipher suite and key values.
        /// The type of the encryptor Is defined by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of the each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadEncryptor CreateDefaultEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateEncryptor(cipherSuite, serverKey.Key);
        }

        #endregion

        #region ITlsAeadClientDecryptorProvider Members

        /// <summary>
        /// Creates AEAD decryptor with the specified cipher suite, key value and transform parameters. The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Key signature SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadClientDecryptor CreateDecryptor(
            StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            clientKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, clientKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates AEAD decryptor with the specified cipher suite and keys. The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadClientDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey)
        {
            // This overload, and the matching CreateDefaultDecryptor, skip the disposed check
            // here; the check happens in the protected CreateDecryptor(cipherSuite, key) it calls.
            clientKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, clientKey.Key);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadDecryptor"/> with the specified cipher suite, key value and transform parameters.
        /// The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Key signature SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadDecryptor CreateDefaultDecryptor(
            StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            clientKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, clientKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadDecryptor"/> with the specified cipher suite and keys.
        /// The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadDecryptor CreateDefaultDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey)
        {
            clientKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, clientKey.Key);
        }

        #endregion

        #region ITlsAeadServerDecryptorProvider Members

        /// <summary>
        /// Creates AEAD decryptor with the specified cipher suite, key value and transform parameters.
        /// The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Key signature SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadServerDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, serverKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates AEAD decryptor with the specified cipher suite and keys. The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public ITlsAeadServerDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, serverKey.Key);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadDecryptor"/> with the specified cipher suite, key value and transform parameters.
        /// The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Key signature SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadDecryptor CreateDefaultDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, serverKey.Key, transformParameters);
        }

        /// <summary>
        /// Creates <see cref="TlsAeadDecryptor"/> with the specified cipher suite and keys.
        /// The type of the decryptor is asserted by the cipher suite.
        /// </summary>
        /// <remarks>
        /// Length of each key SHOULD match the parameters of the cipher suite.
        /// </remarks>
        public TlsAeadDecryptor CreateDefaultDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey)
        {
            ThrowIfDisposed();

            serverKey.ThrowIfNotValid();

            return CreateDecryptor(cipherSuite, serverKey.Key);
        }

        #endregion

        /// <summary>
        /// Resolves the factory for the suite. A suite without a factory, including any suite after
        /// disposal has cleared the tables, gives a Tls13Exception.
        /// </summary>
        protected virtual TlsAeadEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ArrayView<byte> key, AeadTransformParameters transformParameters)
        {
            Func<StandardCipherSuite, ArrayView<byte>, AeadTransformParameters, TlsAeadEncryptor> keyFactory;
            if (!_encryptorFactories.TryGetValue(cipherSuite, out keyFactory))
            {
                throw new Tls13Exception(StringUtil.Format(UNSUPPORTED_AEAD_ERROR, cipherSuite));
            }

            // The key length is not checked against the suite's KeySize here; that check relies on
            // the key struct's constructor.
            return keyFactory(cipherSuite, key, transformParameters);
        }

        /// <summary>
        /// Derives tag and block sizes from the suite tables. GetAuthTagSize and GetBlockSize check
        /// disposal and throw for unknown suites before any factory lookup.
        /// </summary>
        protected TlsAeadEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ArrayView<byte> key)
        {
            var transformParams = createTransformParams(cipherSuite);

            return CreateEncryptor(cipherSuite, key, transformParams);
        }

        protected virtual TlsAeadDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ArrayView<byte> key, AeadTransformParameters transformParameters)
        {
            Func<StandardCipherSuite, ArrayView<byte>, AeadTransformParameters, TlsAeadDecryptor> keyFactory;
            if (!_decryptorFactories.TryGetValue(cipherSuite, out keyFactory))
            {
                throw new Tls13Exception(StringUtil.Format(UNSUPPORTED_AEAD_ERROR, cipherSuite));
            }

            return keyFactory(cipherSuite, key, transformParameters);
        }

        protected virtual TlsAeadDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ArrayView<byte> key)
        {
            ThrowIfDisposed();

            var transformParams = createTransformParams(cipherSuite);

            return CreateDecryptor(cipherSuite, key, transformParams);
        }

        /// <summary>
        /// Clearing the factory tables makes any later creation request report an unsupported
        /// suite; the size tables are kept.
        /// </summary>
        protected void Dispose(bool disposed)
        {
            if (disposed)
            {
                _encryptorFactories.Clear();
                _decryptorFactories.Clear();
            }
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }

        #region Private Methods

        private AeadTransformParameters createTransformParams(StandardCipherSuite cipherSuite)
        {
            var authTagSize = GetAuthTagSize(cipherSuite);
            var blockSize = GetBlockSize(cipherSuite);

            return new AeadTransformParameters(authTagSize, blockSize);
        }

        private static TlsAeadDecryptor createAesGcmDecryptor(StandardCipherSuite cipherSuite, ArrayView<byte> key, AeadTransformParameters transformParameters)
        {
            // The key view is converted with AsArray and passed along with the block and tag sizes
            // from the parameters.
            return new TlsAeadDecryptor(AesGcmFactory.CreateSimpleDecryptor(key.AsArray(), (int) transformParameters.BlockSize, (int) transformParameters.AuthTagSizeInBytes));
        }

        private static TlsAeadEncryptor createAesGcmEncryptor(StandardCipherSuite cipher, ArrayView<byte> key, AeadTransformParameters transformParams)
        {
            return new TlsAeadEncryptor(AesGcmFactory.CreateSimpleEncryptor(key.AsArray(), (int) transformParams.BlockSize, (int) transformParams.AuthTagSizeInBytes));
        }

        private static TlsAeadEncryptor createChaCha20PolyEncryptor(StandardCipherSuite cipher, ArrayView<byte> key, AeadTransformParameters transformParams)
        {
            // The ChaCha20-Poly1305 factories ignore the transform parameters and use only the
            // key.
            return new TlsAeadEncryptor(new AeadChaCha20Poly1305Encryptor(key.AsArray()));
        }

        private static TlsAeadDecryptor createChaCha20PolyDecryptor(StandardCipherSuite cipher, ArrayView<byte> key, AeadTransformParameters transformParams)
        {
            return new TlsAeadDecryptor(new AeadChaCha20Poly1305Decryptor(key.AsArray()));
        }

        #endregion
    }
}
