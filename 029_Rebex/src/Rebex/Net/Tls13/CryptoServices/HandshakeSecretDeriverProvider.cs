/*
 * Creates handshake secret derivers for TLS 1.3 key exchange, restricted to a fixed set of named
 * groups. Callers can ask IsNamedGroupSupported first, or call CreateDeriver, which checks the
 * group and the presence of a private key and wraps that key in a
 * KeyMaterialDeriverToHandshakeSecretDeriverAdapter. Both public methods throw once the provider
 * is disposed, and disposing clears the list.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;
using NamedGroup = Rebex.Net.Tls13.HandshakeProtocol.Extensions.NamedGroup;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal class HandshakeSecretDeriverProvider : IHandshakeSecretDeriverProvider, IDisposable
    {
        private const string UNSUPPORTED_NAMED_GROUP_ERROR = "Unsupported named group ('{0}').";

        /// <summary>
        /// Filled once by the constructor with nine groups (three NIST curves, five FFDHE groups
        /// and X25519) and emptied only by Dispose.
        /// </summary>
        private List<NamedGroup> _supportedNamedGroups;
        private bool _disposed;

        public HandshakeSecretDeriverProvider()
        {
            createSupportedNamedGroups();
            _disposed = false;
        }

        /// <summary>
        /// Rejects an unsupported group before looking at the key, so a bad group is reported even
        /// when the key is also missing. The returned adapter is handed the unwrapped private key
        /// and disposes it when the adapter itself is disposed.
        /// </summary>
        public IHandshakeSecretDeriver CreateDeriver(NamedGroup namedGroup, Optional<Security.Cryptography.AsymmetricKeyAlgorithm> privateKey)
        {
            ThrowIfDisposed();
            if (!IsNamedGroupSupported(namedGroup))
            {
                // The group is rendered through Tls13EnumHelper.ToLongString so the message shows
                // a readable group name in place of a raw enum value.
                throw new ArgumentException(StringUtil.Format(UNSUPPORTED_NAMED_GROUP_ERROR, Tls13EnumHelper.ToLongString(namedGroup)));
            }
            if (privateKey.IsNone)
            {
                throw new ArgumentException("privateKey");
            }
            return new KeyMaterialDeriverToHandshakeSecretDeriverAdapter(privateKey.UnsafeGetValue(), namedGroup);
        }

        public bool IsNamedGroupSupported(NamedGroup namedGroup)
        {
            ThrowIfDisposed();
            return _supportedNamedGroups.Contains(namedGroup);
        }

        #region IDisposable interface implementation
        public void Dispose()
        {
            // Repeated Dispose calls are no-ops, and the flag is set only after cleanup, so
            // ThrowIfDisposed still passes during cleanup.
            if (_disposed) return;
            Dispose(true);
            _disposed = true;
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                _supportedNamedGroups.Clear();
            }
        }
        #endregion

        #region Protected
        protected virtual void ThrowIfDisposed()
        {
            if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
        }

        #endregion

        #region Private methods
        private void createSupportedNamedGroups()
        {
            _supportedNamedGroups = new List<NamedGroup>
            {
                NamedGroup.Secp256r1,
                NamedGroup.Secp384r1,
                NamedGroup.Secp521r1,
                NamedGroup.Ffdhe2048,
                NamedGroup.Ffdhe3072,
                NamedGroup.Ffdhe4096,
                NamedGroup.Ffdhe6144,
                NamedGroup.Ffdhe8192,
                NamedGroup.X25519
            };
        }

        #endregion
    }
}
