/*
 * Holds server private keys keyed by their SSH host key algorithm, allowing at most one key per
 * algorithm. Add works out the algorithm from the key, or from its certificate when one is
 * attached, and checks that the platform supports it. It then refuses the key if the collection is
 * read-only, already holds that algorithm, or has a certificate without a private key. Add, Remove
 * and Clear throw once IsReadOnly has been set through the internal setter, while Contains, Count
 * and enumeration stay available. HasCertificates reports whether any stored key carries a
 * certificate.
 */
namespace lagni
{
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;
	using System;
	using System.Collections.Generic;
	#pragma warning disable 1591, 0419


	internal class SshPrivateKeyCollection : ICollection<SshPrivateKey>, IEnumerable<SshPrivateKey>, System.Collections.IEnumerable
	{
		/// <summary>
		/// One entry per algorithm. For certificate keys the dictionary key is the algorithm
		/// combined with the Certificate flag, so a plain RSA key and an RSA certificate key can be
		/// stored side by side.
		/// </summary>
		private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> keys;

		private bool isReadOnly;

		internal SshPrivateKeyCollection()
		{
			this.keys = new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
		}

		public void Add(SshPrivateKey item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("sshPrivateKey");
			}
			// The algorithm is resolved and checked before the read-only and duplicate checks, so
			// an unsupported key throws ArgumentException or NotSupportedException even on a
			// read-only collection.
			SshHostKeyAlgorithm sshHostKeyAlgorithm = SshPrivateKeyCollection.GetHostKeyAlgorithm(item);
			Certificate certificate = null;
			switch (sshHostKeyAlgorithm)
			{
			// Recognised certificate algorithms skip the platform checks; only the certificate is
			// kept for the private-key check further down.
			case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.MLDsa44 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.MLDsa65 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.MLDsa87 | SshHostKeyAlgorithm.Certificate:
				certificate = item.Certificate;
				break;
			// A bare Certificate value is what GetHostKeyAlgorithm returns for a certificate whose
			// key algorithm or curve it does not recognise.
			case SshHostKeyAlgorithm.Certificate:
				throw new ArgumentException("Unsupported certificate type.");
			case SshHostKeyAlgorithm.ECDsaNistP256:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0))
				{
					throw new NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
				}
				break;
			case SshHostKeyAlgorithm.ECDsaNistP384:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0))
				{
					throw new NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
				}
				break;
			case SshHostKeyAlgorithm.ECDsaNistP521:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0))
				{
					throw new NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
				}
				break;
			case SshHostKeyAlgorithm.ECDsaSecp256K1:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0))
				{
					throw new NotSupportedException("Secp256k1 ECDSA keys are not supported on this platform.");
				}
				break;
			case SshHostKeyAlgorithm.ED25519:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0))
				{
					throw new NotSupportedException("ED25519 keys are only supported with a plugin.");
				}
				break;
			case SshHostKeyAlgorithm.MLDsa44:
			// The combined MLDsa44 | ED25519 value needs both ML-DSA and EdDsa support; the second
			// check is skipped for plain MLDsa44.
			case SshHostKeyAlgorithm.MLDsa44 | SshHostKeyAlgorithm.ED25519:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", 0))
				{
					throw new NotSupportedException("ML-DSA keys are only supported with a plugin.");
				}
				if (sshHostKeyAlgorithm != SshHostKeyAlgorithm.MLDsa44 && !AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0))
				{
					throw new NotSupportedException("ED25519 keys are only supported with a plugin.");
				}
				break;
			case SshHostKeyAlgorithm.MLDsa65:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.18", 0))
				{
					throw new NotSupportedException("ML-DSA keys are only supported with a plugin.");
				}
				break;
			case SshHostKeyAlgorithm.MLDsa87:
			// Likewise, the combined MLDsa87 | ECDsaNistP384 value also needs the same ECDSA check
			// used on the P-384 branch.
			case SshHostKeyAlgorithm.MLDsa87 | SshHostKeyAlgorithm.ECDsaNistP384:
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", 0))
				{
					throw new NotSupportedException("ML-DSA keys are only supported with a plugin.");
				}
				if (sshHostKeyAlgorithm != SshHostKeyAlgorithm.MLDsa87 && !AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0))
				{
					throw new NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
				}
				break;
			// RSA and DSS need no platform check.
			case SshHostKeyAlgorithm.RSA:
			case SshHostKeyAlgorithm.DSS:
				break;
			// Any value not listed above, such as other flag combinations, is rejected.
			default:
				throw new ArgumentException("Unsupported key type.");
			}
			if (this.isReadOnly)
			{
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			}
			// A second key for an algorithm already present throws instead of replacing it, so the
			// old key must be removed first.
			if (this.keys.ContainsKey(sshHostKeyAlgorithm))
			{
				throw new InvalidOperationException(adgom.uaohe("Already contains a {0} key.", sshHostKeyAlgorithm));
			}
			// Checked last, so a certificate lacking its private key is refused only after the
			// algorithm and duplicate checks pass.
			if (certificate != null && certificate.HasPrivateKey() == false)
			{
				throw new InvalidOperationException("Unable to acquire the private key associated with the certificate.");
			}
			this.keys.Add(sshHostKeyAlgorithm, item);
		}

		/// <summary>
		/// Finds the slot by the item's own algorithm and removes it only when the stored key is
		/// not != item. A different key of the same algorithm, or a certificate that maps to bare
		/// Certificate, returns false.
		/// </summary>
		public bool Remove(SshPrivateKey item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			if (this.isReadOnly)
			{
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			}
			SshHostKeyAlgorithm key = SshPrivateKeyCollection.GetHostKeyAlgorithm(item);
			SshPrivateKey sshPrivateKey;
			if (!this.keys.TryGetValue(key, out sshPrivateKey))
			{
				return false;
			}
			if (item != sshPrivateKey)
			{
				return false;
			}
			return this.keys.Remove(key);
		}

		private static SshHostKeyAlgorithm GetHostKeyAlgorithm(SshPrivateKey sshPrivateKey)
		{
			Certificate certificate = sshPrivateKey.Certificate;
			// Without a certificate, the key's own KeyAlgorithm is used unchanged.
			if (certificate == null)
			{
				return sshPrivateKey.KeyAlgorithm;
			}
			switch (certificate.KeyAlgorithm)
			{
			case KeyAlgorithm.RSA:
				return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
			case KeyAlgorithm.DSA:
				return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
			case KeyAlgorithm.ECDsa:
				// The kfhwc string selects the variant. An unmatched value falls back to bare
				// Certificate, which Add rejects.
				switch (certificate.kfhwc())
				{
				case "1.2.840.10045.3.1.7":
					return SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate;
				case "1.3.132.0.34":
					return SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate;
				case "1.3.132.0.35":
					return SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate;
				default:
					return SshHostKeyAlgorithm.Certificate;
				}
			case KeyAlgorithm.MLDsa:
				switch (certificate.kfhwc())
				{
				case "2.16.840.1.101.3.4.3.17":
					return SshHostKeyAlgorithm.MLDsa44 | SshHostKeyAlgorithm.Certificate;
				case "2.16.840.1.101.3.4.3.18":
					return SshHostKeyAlgorithm.MLDsa65 | SshHostKeyAlgorithm.Certificate;
				case "2.16.840.1.101.3.4.3.19":
					return SshHostKeyAlgorithm.MLDsa87 | SshHostKeyAlgorithm.Certificate;
				default:
					return SshHostKeyAlgorithm.Certificate;
				}
			default:
				return SshHostKeyAlgorithm.Certificate;
			}
		}

		public void Clear()
		{
			if (this.isReadOnly)
			{
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			}
			this.keys.Clear();
		}

		/// <summary>
		/// ContainsValue scans every stored key, unlike Remove, which looks up by algorithm.
		/// </summary>
		public bool Contains(SshPrivateKey item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			return this.keys.ContainsValue(item);
		}

		void System.Collections.Generic.ICollection<Rebex.Net.SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
		{
			// Copies in the dictionary's value order, which is not tied to the order of Add calls.
			this.keys.Values.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get
			{
				return this.keys.Count;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return this.isReadOnly;
			}
			// Internal, so only this assembly can lock or unlock the collection.
			internal set
			{
				this.isReadOnly = value;
			}
		}

		public IEnumerator<SshPrivateKey> GetEnumerator()
		{
			return (IEnumerator<SshPrivateKey>)this.keys.Values.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns false for an empty collection.
		/// </summary>
		internal bool HasCertificates()
		{
			foreach (SshPrivateKey current in this.keys.Values)
			{
				if (current.Certificate != null)
				{
					return true;
				}
			}
			return false;
		}
	}
}
