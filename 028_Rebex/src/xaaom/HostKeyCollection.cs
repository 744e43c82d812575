/*
 * Holds the private keys a server presents as SSH host keys, with at most one key for each
 * SshHostKeyAlgorithm value. Add derives that value from the key or from its certificate using
 * GetKeyAlgorithm. It then rejects unsupported or platform-unavailable algorithms, duplicates and
 * certificates without a private key before storing. An internal IsReadOnly flag freezes Add,
 * Remove and Clear, and HasCertificates reports whether any stored key carries a certificate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace xaaom
{
    internal class HostKeyCollection : System.Collections.Generic.ICollection<SshPrivateKey>, System.Collections.Generic.IEnumerable<SshPrivateKey>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Keyed by algorithm, so a certificate-backed key and a plain key of the same base
        /// algorithm occupy different slots. For example, Certificate|RSA and RSA can coexist, but
        /// two plain RSA keys cannot.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<SshHostKeyAlgorithm, SshPrivateKey> keys;

        private bool isReadOnly;

        internal HostKeyCollection()
        {
            keys = new System.Collections.Generic.Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
        }

        /// <summary>
        /// The checks run in a fixed order: algorithm support, then read-only, then duplicate, then
        /// certificate private key. An unsupported key therefore raises ArgumentException or
        /// NotSupportedException even while the collection is read-only.
        /// </summary>
        public void Add(SshPrivateKey item)
        {
            if ((object)item == (object)null)
            {
                throw new System.ArgumentNullException("sshPrivateKey");
            }
            
            SshHostKeyAlgorithm algorithm = GetKeyAlgorithm(item);
            Certificate certificate = null;
            switch (algorithm)
            {
                case SshHostKeyAlgorithm.RSA:
                case SshHostKeyAlgorithm.DSS:
                    break;

                // Certificate combinations only record the certificate here, and its private key
                // is checked after the duplicate test. These cases run no platform support check.
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.RSA:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.DSS:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP256:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP384:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP521:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.MLDsa44:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.MLDsa65:
                case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.MLDsa87:
                    certificate = item.Certificate;
                    break;

                // A bare Certificate value is what GetKeyAlgorithm returns for certificates whose
                // algorithm or curve identifier it does not recognise, so such certificates are
                // rejected here.
                case SshHostKeyAlgorithm.Certificate:
                    throw new System.ArgumentException("Unsupported certificate type.");

                case SshHostKeyAlgorithm.ECDsaNistP256:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7"))
                    {
                        throw new System.NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
                    }
                    
                    break;

                case SshHostKeyAlgorithm.ECDsaNistP384:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34"))
                    {
                        throw new System.NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
                    }
                    
                    break;

                case SshHostKeyAlgorithm.ECDsaNistP521:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35"))
                    {
                        throw new System.NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
                    }
                    
                    break;

                case SshHostKeyAlgorithm.ECDsaSecp256K1:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10"))
                    {
                        throw new System.NotSupportedException("Secp256k1 ECDSA keys are not supported on this platform.");
                    }
                    
                    break;

                case SshHostKeyAlgorithm.ED25519:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112"))
                    {
                        throw new System.NotSupportedException("ED25519 keys are only supported with a plugin.");
                    }
                    
                    break;

                case SshHostKeyAlgorithm.MLDsa44:
                // A composite ML-DSA plus ED25519 key needs both algorithms available. The first
                // check covers the ML-DSA part for both cases, and the second applies only when
                // the composite flag is present.
                case SshHostKeyAlgorithm.MLDsa44 | SshHostKeyAlgorithm.ED25519:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17"))
                    {
                        throw new System.NotSupportedException("ML-DSA keys are only supported with a plugin.");
                    }
                    
                    if (algorithm != SshHostKeyAlgorithm.MLDsa44 && !AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112"))
                    {
                        throw new System.NotSupportedException("ED25519 keys are only supported with a plugin.");
                    }
                    
                    break;

                case SshHostKeyAlgorithm.MLDsa65:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.18"))
                    {
                        throw new System.NotSupportedException("ML-DSA keys are only supported with a plugin.");
                    }
                    
                    break;

                case SshHostKeyAlgorithm.MLDsa87:
                case SshHostKeyAlgorithm.MLDsa87 | SshHostKeyAlgorithm.ECDsaNistP384:
                    if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19"))
                    {
                        throw new System.NotSupportedException("ML-DSA keys are only supported with a plugin.");
                    }
                    
                    // Only the composite value reaches this second check, because the plain
                    // MLDsa87 case already passed the ML-DSA test above.
                    if (algorithm != SshHostKeyAlgorithm.MLDsa87 && !AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34"))
                    {
                        throw new System.NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
                    }
                    
                    break;

                // Any other algorithm value is rejected, including certificate combinations that
                // the cases above do not list.
                default:
                    throw new System.ArgumentException("Unsupported key type.");
            }

            if (isReadOnly)
            {
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");
            }
            
            if (keys.ContainsKey(algorithm))
            {
                // The existing key must be removed before a replacement for the same algorithm can
                // be added.
                throw new System.InvalidOperationException(qugru.pvzkw("Already contains a {0} key.", (object)algorithm));
            }
            
            if ((object)certificate != null && !certificate.HasPrivateKey())
            {
                throw new System.InvalidOperationException("Unable to acquire the private key associated with the certificate.");
            }
            
            keys.Add(algorithm, item);
        }

        /// <summary>
        /// Unlike Add, Remove checks read-only before deriving the algorithm. It removes only the
        /// exact instance stored for that algorithm.
        /// </summary>
        public bool Remove(SshPrivateKey item)
        {
            if ((object)item == (object)null)
            {
                throw new System.ArgumentNullException("item");
            }
            
            if (isReadOnly)
            {
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");
            }

            SshHostKeyAlgorithm algorithm = GetKeyAlgorithm(item);
            SshPrivateKey existing;
            
            if (!keys.TryGetValue(algorithm, out existing))
            {
                return false;
            }

            // Reference comparison: a different SshPrivateKey object of the same algorithm returns
            // false and leaves the stored key in place.
            if ((object)item != (object)existing)
            {
                return false;
            }
            
            return keys.Remove(algorithm);
        }

        /// <summary>
        /// Keys without a certificate report their own algorithm. Certificate keys combine the
        /// Certificate flag with the base algorithm, and for ECDSA and ML-DSA the identifier
        /// returned by iowfj selects the variant. Unrecognised algorithms or identifiers fall back
        /// to a bare Certificate, which Add refuses.
        /// </summary>
        private static SshHostKeyAlgorithm GetKeyAlgorithm(SshPrivateKey key)
        {
            Certificate certificate = key.Certificate;
            
            if ((object)certificate == null)
            {
                return ((SshPublicKey)key).KeyAlgorithm;
            }

            Rebex.Security.Certificates.KeyAlgorithm certificateAlgorithm = certificate.KeyAlgorithm;
            switch (certificateAlgorithm)
            {
                case Rebex.Security.Certificates.KeyAlgorithm.RSA:
                    return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.RSA;
                
                case Rebex.Security.Certificates.KeyAlgorithm.DSA:
                    return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.DSS;
                
                case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
                    switch (certificate.iowfj())
                    {
                        case "1.2.840.10045.3.1.7":
                            return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP256;
                        
                        case "1.3.132.0.34":
                            return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP384;
                        
                        case "1.3.132.0.35":
                            return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP521;
                        
                        default:
                            return SshHostKeyAlgorithm.Certificate;
                    }

                case Rebex.Security.Certificates.KeyAlgorithm.MLDsa:
                    switch (certificate.iowfj())
                    {
                        case "2.16.840.1.101.3.4.3.17":
                            return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.MLDsa44;
                        
                        case "2.16.840.1.101.3.4.3.18":
                            return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.MLDsa65;
                        
                        case "2.16.840.1.101.3.4.3.19":
                            return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.MLDsa87;
                        
                        default:
                            return SshHostKeyAlgorithm.Certificate;
                    }

                default:
                    return SshHostKeyAlgorithm.Certificate;
            }
        }

        public void Clear()
        {
            if (isReadOnly)
            {
                throw new System.InvalidOperationException("Collection is read-only while the server is running.");
            }
            
            keys.Clear();
        }

        /// <summary>
        /// Uses the dictionary's value search, a linear scan with default equality rather than the
        /// reference check Remove applies. Contains works while the collection is read-only.
        /// </summary>
        public bool Contains(SshPrivateKey item)
        {
            if ((object)item == (object)null)
            {
                throw new System.ArgumentNullException("item");
            }
            
            return keys.ContainsValue(item);
        }

        void System.Collections.Generic.ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
        {
            // Copies keys in the dictionary's value order, the same order the enumerator yields.
            keys.Values.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return keys.Count;
            }
        }

        /// <summary>
        /// When true, Add, Remove and Clear throw InvalidOperationException. Count, Contains and
        /// enumeration still work.
        /// </summary>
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

        public System.Collections.Generic.IEnumerator<SshPrivateKey> GetEnumerator()
        {
            return (System.Collections.Generic.IEnumerator<SshPrivateKey>)keys.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns false for an empty collection, and true as soon as any stored key has a
        /// certificate.
        /// </summary>
        internal bool HasCertificates()
        {
            foreach (SshPrivateKey key in keys.Values)
            {
                if ((object)key.Certificate != null)
                {
                    return true;
                }
            }
            
            return false;
        }
    }
}
