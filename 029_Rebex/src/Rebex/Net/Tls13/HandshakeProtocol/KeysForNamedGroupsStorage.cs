/*
 * Keeps at most one key pair per named group for a handshake, keyed by each pair's own NamedGroup,
 * so callers can add a pair, look one up or test for it by group, and enumerate all of them.
 * DestroyKeys disposes every stored pair and empties the map, yet the storage stays usable
 * afterwards. Dispose runs DestroyKeys once, and after that every member except Dispose throws a
 * disposed exception.
 */
using System;
using System.Collections.Generic;

using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol
{
    internal class KeysForNamedGroupsStorage
    {
        private readonly IDictionary<NamedGroup, PrivatePublicKeyForNamedGroup> _namedGroupToKeyPairsMap;
        private bool _disposed;

        public KeysForNamedGroupsStorage()
        {
            _namedGroupToKeyPairsMap = new Dictionary<NamedGroup, PrivatePublicKeyForNamedGroup>();
        }

        /// <summary>
        /// Returns the dictionary's live value collection, so it shows later adds and is empty
        /// after DestroyKeys.
        /// </summary>
        public IEnumerable<PrivatePublicKeyForNamedGroup> KeyForNamedGroups
        {
            get
            {
                ThrowIfDisposed();
                return _namedGroupToKeyPairsMap.Values;
            }
        }

        public void AddKeysForNamedGroup(PrivatePublicKeyForNamedGroup keysForNamedGroup)
        {
            ThrowIfDisposed();

            if (keysForNamedGroup == null)
            {
                throw new ArgumentNullException(nameof(keysForNamedGroup));
            }

            // Dictionary.Add throws ArgumentException when a pair for the same group is already
            // stored, so a group cannot be replaced without DestroyKeys first.
            _namedGroupToKeyPairsMap.Add(keysForNamedGroup.NamedGroup, keysForNamedGroup);
        }

        public PrivatePublicKeyForNamedGroup GetKeysForNamedGroup(NamedGroup namedGroup)
        {
            ThrowIfDisposed();

            // A missing group leaves the out value at its default, so the method returns null
            // instead of throwing.
            _namedGroupToKeyPairsMap.TryGetValue(namedGroup, out var keysForNamedGroup);

            return keysForNamedGroup;
        }

        public bool HasKeyForNamedGroup(NamedGroup namedGroup)
        {
            ThrowIfDisposed();

            return _namedGroupToKeyPairsMap.ContainsKey(namedGroup);
        }

        /// <summary>
        /// Destroy the private keys for all stored named group keys.
        /// </summary>
        public void DestroyKeys()
        {
            ThrowIfDisposed();

            foreach (var keyPair in _namedGroupToKeyPairsMap)
            {
                keyPair.Value.Dispose();
            }

            _namedGroupToKeyPairsMap.Clear();
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            // DestroyKeys calls ThrowIfDisposed, so the flag is set only after it runs; setting it
            // first would make disposal throw.
            Dispose(true);
            _disposed = true;
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            DestroyKeys();
        }
    }
}
