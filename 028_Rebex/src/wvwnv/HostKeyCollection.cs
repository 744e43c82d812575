/*
 * Holds SSH host private keys, at most one for each SshHostKeyAlgorithm value. That value comes
 * from the key itself or, for a key with a certificate, from the certificate's key type combined
 * with the Certificate flag. Add gets the value from GetHostKeyAlgorithm and rejects types it does
 * not accept or that the platform cannot handle. It then rejects duplicates and certificates
 * without an accessible private key. The internal IsReadOnly setter blocks Add, Remove and Clear,
 * while Contains, enumeration and HasCertificates keep working.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace wvwnv
{
    internal class HostKeyCollection : ICollection<SshPrivateKey>
    {
        /// <summary>
        /// Keyed by host key algorithm, so adding a second key of the same kind throws instead of
        /// replacing the first.
        /// </summary>
        private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> keys;

        private bool isReadOnly;

        internal HostKeyCollection()
        {
            keys =
                new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
        }

        /// <summary>
        /// Type checks run before the read-only check, so an unsupported key throws
        /// ArgumentException or NotSupportedException even on a locked collection. A key that
        /// passes them then faces the read-only, duplicate and private-key checks, in that order.
        /// </summary>
        public void Add(SshPrivateKey item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("sshPrivateKey");
            }
            SshHostKeyAlgorithm algorithm = GetHostKeyAlgorithm(item);
            Rebex.Security.Certificates.Certificate certificate = null;
            switch (algorithm)
            {
                case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate:
                case SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate:
                    {
                        certificate = item.Certificate;
                        break;
                    }
                // A bare Certificate flag is what GetHostKeyAlgorithm returns when the
                // certificate's key is not RSA, DSA or one of three recognised ECDSA curves.
                case SshHostKeyAlgorithm.Certificate:
                    {
                        throw new ArgumentException("Unsupported certificate type.");
                    }
                // Plain ECDSA and ED25519 keys are accepted only when AsymmetricKeyAlgorithm
                // reports the matching curve as supported. ECDSA keys with a certificate take the
                // combined cases above and skip this check.
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    {
                        if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7"))
                        {
                            throw new NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
                        }
                        break;
                    }
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    {
                        if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34"))
                        {
                            throw new NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
                        }
                        break;
                    }
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    {
                        if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35"))
                        {
                            throw new NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
                        }
                        break;
                    }
                case SshHostKeyAlgorithm.ECDsaSecp256k1:
                    {
                        if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10"))
                        {
                            throw new NotSupportedException("Secp256k1 ECDSA keys are not supported on this platform.");
                        }
                        break;
                    }
                case SshHostKeyAlgorithm.ED25519:
                    {
                        if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ED25519, "1.3.101.112"))
                        {
                            throw new NotSupportedException("ED25519 keys are only supported with a plugin.");
                        }
                        break;
                    }
                case SshHostKeyAlgorithm.RSA:
                case SshHostKeyAlgorithm.DSS:
                    {
                        break;
                    }
                // Any other algorithm value, including combinations not listed above, is rejected.
                default:
                    {
                        throw new ArgumentException("Only RSA keys, DSS keys and certificates are supported.");
                    }
            }
            if (isReadOnly)
            {
                throw new InvalidOperationException("Collection is read-only while the server is running.");
            }
            if (keys.ContainsKey(algorithm))
            {
                throw new InvalidOperationException(qpukl.jgopu("Already contains a {0} key.", algorithm));
            }
            // Only keys with a certificate get this check; the private part of a plain key is not
            // inspected here.
            if (certificate != null && !certificate.HasPrivateKey())
            {
                throw new InvalidOperationException("Unable to acquire the private key associated with the certificate.");
            }
            keys.Add(algorithm, item);
        }

        /// <summary>
        /// Removes a key only when the key stored under the item's algorithm matches the item under
        /// the != operator. A different key of that algorithm, or no key at all, gives false and
        /// changes nothing.
        /// </summary>
        public bool Remove(SshPrivateKey item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (isReadOnly)
            {
                throw new InvalidOperationException("Collection is read-only while the server is running.");
            }
            SshHostKeyAlgorithm algorithm = GetHostKeyAlgorithm(item);
            SshPrivateKey existing;
            if (!keys.TryGetValue(algorithm, out existing))
            {
                return false;
            }
            if (item != existing)
            {
                return false;
            }
            return keys.Remove(algorithm);
        }

        /// <summary>
        /// A certificate with an RSA key yields RSA | Certificate. An ECDSA certificate whose pxsui
        /// string equals the one used for the P-384 check gives ECDsaNistP384 | Certificate. An
        /// unrecognised curve, or pxsui returning null, falls back to Certificate alone, which Add
        /// rejects.
        /// </summary>
        private static SshHostKeyAlgorithm GetHostKeyAlgorithm(SshPrivateKey key)
        {
            Rebex.Security.Certificates.Certificate certificate = key.Certificate;
            if (certificate == null)
            {
                // Without a certificate, the algorithm is read from the key's SshPublicKey view.
                return ((SshPublicKey)key).KeyAlgorithm;
            }
            KeyAlgorithm keyAlgorithm = certificate.KeyAlgorithm;
            if (keyAlgorithm == KeyAlgorithm.RSA)
            {
                return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
            }
            if (keyAlgorithm == KeyAlgorithm.DSA)
            {
                return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
            }
            if (keyAlgorithm != KeyAlgorithm.ECDsa)
            {
                return SshHostKeyAlgorithm.Certificate;
            }
            string curveOid;
            if ((curveOid = certificate.pxsui()) != null)
            {
                if (curveOid == "1.2.840.10045.3.1.7")
                {
                    return SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate;
                }
                if (curveOid == "1.3.132.0.34")
                {
                    return SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate;
                }
                if (curveOid == "1.3.132.0.35")
                {
                    return SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate;
                }
            }
            return SshHostKeyAlgorithm.Certificate;
        }

        public void Clear()
        {
            if (isReadOnly)
            {
                throw new InvalidOperationException("Collection is read-only while the server is running.");
            }
            keys.Clear();
        }

        /// <summary>
        /// Searches the stored values one by one, so the cost grows with Count.
        /// </summary>
        public bool Contains(SshPrivateKey item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return keys.ContainsValue(item);
        }

        void ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
        {
            // Copies the values in the dictionary's enumeration order, and the dictionary's CopyTo
            // checks the array bounds.
            keys.Values.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return keys.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }
            internal set
            {
                isReadOnly = value;
            }
        }

        public IEnumerator<SshPrivateKey> GetEnumerator()
        {
            // The value collection's struct enumerator is boxed to fit the interface.
            return (IEnumerator<SshPrivateKey>)keys.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// True when any stored key carries a certificate; an empty collection gives false.
        /// </summary>
        internal bool HasCertificates()
        {
            foreach (SshPrivateKey key in keys.Values)
            {
                if (key.Certificate != null)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
