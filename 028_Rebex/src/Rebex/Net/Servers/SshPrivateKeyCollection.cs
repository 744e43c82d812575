using System.Collections.Generic;

namespace Rebex.Net.Servers
{
    /// <summary>
    /// A collection of private keys (host keys).
    /// </summary>
    internal class SshPrivateKeyCollection : ICollection<SshPrivateKey>
    {
        /// <summary>
        /// Keyed by host key algorithm, so the collection holds at most one key per algorithm; a
        /// certificate-backed key gets its own key combined with the Certificate flag and never
        /// collides with a plain key of the same type.
        /// </summary>
        private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> sshPrivateKeys;

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
        public bool IsReadOnly { get; internal set; }


        /// <summary>
        /// Starts writable; IsReadOnly can only be set from inside the assembly, which is how the
        /// collection is locked while the server runs.
        /// </summary>
        internal SshPrivateKeyCollection()
        {
            this.sshPrivateKeys = new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
        }

        /// <summary>
        /// Adds a private key to the collection.
        /// </summary>
        /// <param name="sshPrivateKey">
        /// Private key to add. The key must be an RSA, DSS, ECDSA or ED25519 key
        /// or an RSA or DSA X.509 certificate, and must not use the same key type
        /// as any key already in the collection.
        /// </param>
        /// <exception cref="System.InvalidOperationException">
        /// Collection is read-only while the server is running.
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// Unable to acquire private key associated with the certificate.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// The <paramref name="sshPrivateKey"/> is a null reference
        /// (<b>Nothing</b> in Visual Basic).
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Unsupported private key type.
        /// </exception>
        /// <exception cref="System.NotSupportedException">
        /// The key type is not supported on this platform.
        /// </exception>
        public void Add(SshPrivateKey sshPrivateKey)
        {
            if (sshPrivateKey == null)
                throw new System.ArgumentNullException("sshPrivateKey");

            // add the key to the list acoording to its type
            var keyAlgorithm = GetKeyAlgorithm(sshPrivateKey);

            // Stays null for plain keys, so the private-key check further down only applies to
            // certificate-backed keys.
            Rebex.Security.Certificates.Certificate certificate = null;

            switch (keyAlgorithm)
            {
                // RSA and DSA certificates take the certificate and then run the shared checks
                // under the RSA case, keeping the combined flag value as the dictionary key.
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.RSA:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.DSS:
                    certificate = sshPrivateKey.Certificate;
                    goto case SshHostKeyAlgorithm.RSA;
                // A certificate whose key algorithm is neither RSA nor DSA maps to the bare
                // Certificate flag and is rejected here.
                case SshHostKeyAlgorithm.Certificate:
                    throw new System.ArgumentException("Unsupported certificate type.");
                // Each ECDSA curve is accepted only if the platform reports support for it; after
                // that the shared checks under the RSA case apply.
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(
                        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0))
                    {
                        throw new System.NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
                    }
                    goto case SshHostKeyAlgorithm.RSA;
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(
                        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0))
                    {
                        throw new System.NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
                    }
                    goto case SshHostKeyAlgorithm.RSA;
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(
                        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0))
                    {
                        throw new System.NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
                    }
                    goto case SshHostKeyAlgorithm.RSA;
                // The support probe here checks the ED25519 identifier.
                case SshHostKeyAlgorithm.ED25519:
                    if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(
                        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0))
                    {
                        throw new System.NotSupportedException(
                            "ED25519 keys are only supported with a plugin.");
                    }
                    goto case SshHostKeyAlgorithm.RSA;
                // Shared checks for every accepted type run in this order: read-only, duplicate
                // type, certificate private key. A rejected key leaves the collection unchanged.
                case SshHostKeyAlgorithm.RSA:
                case SshHostKeyAlgorithm.DSS:
                    {
                        // throw exception if read-only
                        if (IsReadOnly)
                            throw new System.InvalidOperationException("Collection is read-only while the server is running.");

                        // throw exception if key type already present
                        if (this.sshPrivateKeys.ContainsKey(keyAlgorithm))
                            throw new System.InvalidOperationException(
                                string.Format("Already contains a {0} key.", keyAlgorithm));

                        // throw exception if not private key present
                        if ((certificate != null) && (!certificate.HasPrivateKey()))
                            throw new System.InvalidOperationException(
                                "Unable to acquire the private key associated with the certificate.");

                        // all fine - add key
                        this.sshPrivateKeys.Add(keyAlgorithm, sshPrivateKey);

                        break;
                    }
                // Any algorithm not listed above, including combinations of flags, ends up here.
                default:
                    throw new System.ArgumentException("Only RSA keys, DSS keys and certificates are supported.");
            }
        }

        /// <summary>
        /// Removes a private key from the collection.
        /// </summary>
        /// <param name="sshPrivateKey">Private key to remove.</param>
        /// <returns><b>true</b> if the key was present and removed; <b>false</b> otherwise.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Collection is read-only while the server is running.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// The <paramref name="sshPrivateKey"/> is a null reference
        /// (<b>Nothing</b> in Visual Basic).
        /// </exception>
        public bool Remove(SshPrivateKey sshPrivateKey)
        {
            if (sshPrivateKey == null)
                throw new System.ArgumentNullException("sshPrivateKey");

            // throw exception if read-only
            if (IsReadOnly)
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");

            SshPrivateKey key;
            // Lookup is by the key's algorithm, so the slot can hold a different key of the same
            // type.
            var keyAlgorithm = GetKeyAlgorithm(sshPrivateKey);

            if (!this.sshPrivateKeys.TryGetValue(keyAlgorithm, out key))
                return false;

            // Reference comparison: a different key object of the same type is left in place and
            // the method returns false.
            if (sshPrivateKey != key)
                return false;

            return this.sshPrivateKeys.Remove(keyAlgorithm);
        }

        /// <summary>
        /// Removes all private keys from the collection.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Collection is read-only while the server is running.
        /// </exception>
        public void Clear()
        {
            // throw exception if read-only
            if (IsReadOnly)
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");

            // Like Add and Remove, this is refused while the collection is read-only.
            this.sshPrivateKeys.Clear();
        }

        /// <summary>
        /// Determines whether the collection contains a specific private key.
        /// </summary>
        /// <returns>
        /// <b>true</b> if a private key is found in the collection, <b>false</b> otherwise.
        /// </returns>
        /// <param name="sshPrivateKey">Private key to locate in the collection.</param>
        /// <exception cref="System.ArgumentNullException">
        /// The <paramref name="sshPrivateKey"/> is a null reference
        /// (<b>Nothing</b> in Visual Basic).
        /// </exception>
        public bool Contains(SshPrivateKey sshPrivateKey)
        {
            if (sshPrivateKey == null)
                throw new System.ArgumentNullException("sshPrivateKey");

            // Linear scan of the values using the key type's equality; unlike Remove, it does not
            // look up the slot by algorithm first.
            return this.sshPrivateKeys.ContainsValue(sshPrivateKey);
        }

        /// <summary>
        /// Copies the collection values to a one-dimensional array, starting at the specified index in the target array.
        /// </summary>
        void ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
        {
            // Order follows dictionary enumeration, which is not guaranteed to match insertion
            // order.
            this.sshPrivateKeys.Values.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Gets the number of keys contained in the collection.
        /// </summary>
        /// <value>The number of keys contained in the collection.</value>
        public int Count
        {
            get { return this.sshPrivateKeys.Count; }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the private keys.
        /// </summary>
        public IEnumerator<SshPrivateKey> GetEnumerator()
        {
            // Enumerates the live dictionary values, so changing the collection during enumeration
            // makes the enumerator throw.
            return this.sshPrivateKeys.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Gets a corresponding <see cref="SshHostKeyAlgorithm"/> to the private key.
        /// </summary>
        /// <param name="key">Private key.</param>
        /// <returns><see cref="SshHostKeyAlgorithm"/></returns>
        private static SshHostKeyAlgorithm GetKeyAlgorithm(SshPrivateKey key)
        {
            // Certificate keys are classified by the certificate's key algorithm; the key's own
            // KeyAlgorithm is used only when there is no certificate.
            var certificate = key.Certificate;

            if (certificate == null)
            {
                return key.KeyAlgorithm;
            }

            switch (certificate.KeyAlgorithm)
            {
                case Rebex.Security.Certificates.KeyAlgorithm.RSA:
                    return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.RSA;

                case Rebex.Security.Certificates.KeyAlgorithm.DSA:
                    return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.DSS;

                default:
                    return SshHostKeyAlgorithm.Certificate;
            }
        }
    }
}
