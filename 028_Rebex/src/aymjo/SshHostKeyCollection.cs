/*
 * Holds a server's SSH host private keys, at most one key per host key algorithm value, and gives
 * them out through the standard generic collection interface. Add sorts each key into a slot with
 * GetHostKeyAlgorithm. It then checks that the slot is supported and that the platform supports
 * the curve, and only after that checks the read-only flag, duplicates and the certificate's
 * private key. Remove uses the same sorting to find the slot. While IsReadOnly is set, every
 * mutating call throws and reads keep working.
 */
namespace aymjo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using Rebex;
    using Rebex.Net;
    using Rebex.Net.Servers;
    using Rebex.Net.Servers.Core;
    using Rebex.Security.Cryptography;
    using Rebex.Security.Certificates;
    
    internal class SshHostKeyCollection : ICollection<SshPrivateKey>, IEnumerable<SshPrivateKey>, IEnumerable
    {
        internal SshHostKeyCollection()
        {
            // Keyed by algorithm so that a second key of the same kind is caught as a duplicate by
            // ContainsKey rather than by comparing keys.
            this.keys = new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
        }
        
        /// <summary>
        /// Validation comes before the read-only and duplicate checks, so an unsupported key fails
        /// with ArgumentException or NotSupportedException even on a read-only collection. A plain
        /// RSA key and an RSA certificate key map to RSA and RSA|Certificate, so both can be held
        /// at once.
        /// </summary>
        public void Add(SshPrivateKey sshPrivateKey)
        {
            if (sshPrivateKey == null)
            {
                throw new ArgumentNullException("sshPrivateKey");
            }
            SshHostKeyAlgorithm sshHostKeyAlgorithm;

            sshHostKeyAlgorithm = GetHostKeyAlgorithm(sshPrivateKey);
            Certificate certificate = null;
            switch (sshHostKeyAlgorithm)
            {
                // Certificate-backed slots keep the certificate so its private key can be checked
                // after the duplicate test.
                case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate:
                    certificate = sshPrivateKey.Certificate;
                    break;
                // A bare Certificate value is what GetHostKeyAlgorithm returns when the
                // certificate's key algorithm or ECDSA curve is not recognised.
                case SshHostKeyAlgorithm.Certificate:
                    throw new ArgumentException("Unsupported certificate type.");
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    // The curve identifier checked here matches the one GetHostKeyAlgorithm uses
                    // for certificates. A missing curve throws before the collection is touched.
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0))
                    {
                        throw new System.NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
                    }
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0))
                    {
                        throw new System.NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
                    }
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0))
                    {
                        throw new System.NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
                    }
                    break;
                case SshHostKeyAlgorithm.ECDsaSecp256K1:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0))
                    {
                        throw new System.NotSupportedException("Secp256k1 ECDSA keys are not supported on this platform.");
                    }
                    break;
                case SshHostKeyAlgorithm.ED25519:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0))
                    {
                        throw new System.NotSupportedException("ED25519 keys are only supported with a plugin.");
                    }
                    break;
                // RSA and DSS keys need no platform check.
                case SshHostKeyAlgorithm.RSA:
                case SshHostKeyAlgorithm.DSS:
                    break;
                default:
                    throw new ArgumentException("Only RSA keys, DSS keys and certificates are supported.");
            }
            if (this.isReadOnly)
            {
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");
            }
            // The test is by slot, not by key. Adding the same RSA key object twice throws on the
            // second call.
            if (this.keys.ContainsKey(sshHostKeyAlgorithm))
            {
                throw new System.InvalidOperationException(yvbhm.qjjot("Already contains a {0} key.", new object[]
                {
                    sshHostKeyAlgorithm
                }));
            }
            // A certificate that reports no private key is rejected, and nothing is stored.
            if (certificate != null && !certificate.HasPrivateKey())
            {
                throw new System.InvalidOperationException("Unable to acquire the private key associated with the certificate.");
            }
            this.keys.Add(sshHostKeyAlgorithm, sshPrivateKey);
        }
        
        /// <summary>
        /// Finds the slot by algorithm and removes the entry only when the stored key is the one
        /// passed in.
        /// </summary>
        public bool Remove(SshPrivateKey sshPrivateKey)
        {
            if (sshPrivateKey == null)
            {
                throw new ArgumentNullException("sshPrivateKey");
            }
            if (this.isReadOnly)
            {
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");
            }
            SshHostKeyAlgorithm key = GetHostKeyAlgorithm(sshPrivateKey);
            SshPrivateKey sshPrivateKey2;
            if (this.keys.TryGetValue(key, out sshPrivateKey2))
            {
                // Another key of the same algorithm leaves the stored entry in place and gives
                // false.
                if (sshPrivateKey != sshPrivateKey2)
                {
                    return false;
                }
                return this.keys.Remove(key);
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// An attached certificate decides the slot, not the key's own algorithm. ECDSA
        /// certificates are told apart by curve identifier.
        /// </summary>
        private static SshHostKeyAlgorithm GetHostKeyAlgorithm(SshPrivateKey privateKey)
        {
            var certificate = privateKey.Certificate;
            if (certificate != null)
            {
                switch (certificate.KeyAlgorithm)
                {
                    case KeyAlgorithm.RSA:
                        return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
                    case KeyAlgorithm.DSA:
                        return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
                    case KeyAlgorithm.ECDsa:
                        string curve = certificate.imvrw();
                        if (curve == "1.2.840.10045.3.1.7")
                        {
                            return SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate;
                        }
                        if (curve == "1.3.132.0.34")
                        {
                            return SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate;
                        }
                        if (curve == "1.3.132.0.35")
                        {
                            return SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate;
                        }
                        // An ECDSA certificate on any other curve falls back to bare Certificate,
                        // which Add rejects.
                        return SshHostKeyAlgorithm.Certificate;
                }
                return SshHostKeyAlgorithm.Certificate;
            }
            // With no certificate, the slot is the algorithm seen through the key's SshPublicKey
            // view. Values that Add does not list go to its default case.
            SshPublicKey publicKey = privateKey;
            return publicKey.KeyAlgorithm;
        }
        
        public void Clear()
        {
            if (this.isReadOnly)
            {
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");
            }
            this.keys.Clear();
        }
        
        /// <summary>
        /// Scans the stored values. A different key of an algorithm already present gives false.
        /// </summary>
        public bool Contains(SshPrivateKey sshPrivateKey)
        {
            if (sshPrivateKey == null)
            {
                throw new ArgumentNullException("sshPrivateKey");
            }
            return this.keys.ContainsValue(sshPrivateKey);
        }
        
        /// <summary>
        /// Copies in the dictionary's value order. An array that is too short throws, as
        /// Dictionary's CopyTo does.
        /// </summary>
        void ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
        {
            this.keys.Values.CopyTo(array, arrayIndex);
        }
        
        public int Count
        {
            get
            {
                return this.keys.Count;
            }
        }
        
        /// <summary>
        /// Only code in the same assembly can switch this. While it is true, Add, Remove and Clear
        /// throw InvalidOperationException.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.isReadOnly;
            }
            internal set
            {
                this.isReadOnly = value;
            }
        }
        
        /// <summary>
        /// Enumerates the live dictionary values, so changing the collection during enumeration
        /// invalidates the enumerator.
        /// </summary>
        public IEnumerator<SshPrivateKey> GetEnumerator()
        {
            return this.keys.Values.GetEnumerator();
        }
        
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        
        private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> keys;
        private bool isReadOnly;
    }
}
