/*
 * Holds the server's host keys, at most one per SshHostKeyAlgorithm value; a certificate-backed
 * key is filed under its algorithm combined with the Certificate flag. Add checks that the key
 * type is known and, for curves and ED25519, that the platform supports it. It then refuses any
 * change while IsReadOnly is set, a second key for an occupied slot, and a certificate without an
 * accessible private key. Add, Remove and Clear throw while read-only, but lookups, Count and
 * enumeration keep working.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace kjxap
{
	/// <summary>
	/// Represents a collection of server keys.
	/// </summary>
	internal class SshPrivateKeyCollection : ICollection<SshPrivateKey>, IEnumerable<SshPrivateKey>, IEnumerable
	{
		/// <summary>
		/// Keyed by algorithm, so a plain RSA key and an RSA certificate key can be held side by
		/// side in separate slots, but never two of either.
		/// </summary>
		private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> keys = new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
		/// <summary>
		/// Set through the internal IsReadOnly setter; it blocks Add, Remove and Clear.
		/// </summary>
		private bool isReadOnly;

		internal SshPrivateKeyCollection()
		{
		}

		/// <summary>
		/// Adds a key to the collection.
		/// </summary>
		/// <param name="sshPrivateKey">A <see cref="SshPrivateKey"/> object.</param>
		public void Add(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
			{
				throw new ArgumentNullException("sshPrivateKey");
			}
			// Type checks come before the read-only check, so an unsupported key throws
			// ArgumentException or NotSupportedException even on a read-only collection.
			SshHostKeyAlgorithm sshHostKeyAlgorithm = SshPrivateKeyCollection.GetKeyAlgorithm(sshPrivateKey);
			Rebex.Security.Certificates.Certificate certificate = null;
			switch (sshHostKeyAlgorithm)
			{
			case SshHostKeyAlgorithm.RSA:
			case SshHostKeyAlgorithm.DSS:
				break;
			case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate:
				certificate = sshPrivateKey.Certificate;
				break;
			// GetKeyAlgorithm returns the bare Certificate flag for certificates it can't
			// classify, such as an ECDSA certificate on an unlisted curve, and such keys are
			// refused here.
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
				if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ED25519, "1.3.101.112", 0))
				{
					throw new NotSupportedException("ED25519 keys are only supported with a plugin.");
				}
				break;
			// Any other value, including flag combinations not listed above, is refused.
			default:
				throw new ArgumentException("Only RSA keys, DSS keys and certificates are supported.");
			}
			if (this.isReadOnly)
			{
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			}
			// Example: adding a second plain RSA key throws even when it differs from the stored
			// one; the first must be removed beforehand.
			if (this.keys.ContainsKey(sshHostKeyAlgorithm))
			{
				throw new InvalidOperationException(zplxq.thano("Already contains a {0} key.", new object[]
				{
					sshHostKeyAlgorithm
				}));
			}
			// Only certificate-backed keys reach this check, because certificate is set only in
			// their switch cases above.
			if (certificate != null && !certificate.HasPrivateKey())
			{
				throw new InvalidOperationException("Unable to acquire the private key associated with the certificate.");
			}
			this.keys.Add(sshHostKeyAlgorithm, sshPrivateKey);
		}

		/// <summary>
		/// Removes a key from the collection.
		/// </summary>
		/// <param name="sshPrivateKey">A <see cref="SshPrivateKey"/> object.</param>
		/// <returns><c>true</c>, if the key was removed from the collection, <c>false</c> otherwise.</returns>
		public bool Remove(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
			{
				throw new ArgumentNullException("sshPrivateKey");
			}
			if (this.isReadOnly)
			{
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			}
			SshHostKeyAlgorithm key = SshPrivateKeyCollection.GetKeyAlgorithm(sshPrivateKey);
			SshPrivateKey storedKey;
			// The lookup goes by slot, so a key is found only under the algorithm it would be
			// filed under.
			if (!this.keys.TryGetValue(key, out storedKey))
			{
				return false;
			}
			// A different key stored in the same slot is left in place, and false is returned.
			if (sshPrivateKey != storedKey)
			{
				return false;
			}
			return this.keys.Remove(key);
		}

		/// <summary>
		/// A plain key uses its own KeyAlgorithm. A certificate-backed key gets its certificate's
		/// algorithm plus the Certificate flag, or the bare flag when the algorithm is not RSA, DSA
		/// or ECDSA on one of the three listed curves. Example: an ECDSA certificate on another
		/// curve maps to Certificate alone.
		/// </summary>
		private static SshHostKeyAlgorithm GetKeyAlgorithm(SshPrivateKey sshPrivateKey)
		{
			Certificate certificate = sshPrivateKey.Certificate;
			if (certificate == null)
			{
				return ((SshPublicKey)sshPrivateKey).KeyAlgorithm;
			}
			switch (certificate.KeyAlgorithm)
			{
			case KeyAlgorithm.RSA:
				return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
			case KeyAlgorithm.DSA:
				return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
			case KeyAlgorithm.ECDsa:
				switch (certificate.pwdlp())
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
			default:
				return SshHostKeyAlgorithm.Certificate;
			}
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			if (this.isReadOnly)
			{
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			}
			this.keys.Clear();
		}

		/// <summary>
		/// Determines whether the collection contains a key.
		/// </summary>
		/// <param name="sshPrivateKey">A <see cref="SshPrivateKey"/> object.</param>
		/// <returns><c>true</c>, if the collection contains the key, <c>false</c> otherwise.</returns>
		public bool Contains(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
			{
				throw new ArgumentNullException("sshPrivateKey");
			}
			// Searches all stored values rather than one slot, and works while read-only.
			return this.keys.ContainsValue(sshPrivateKey);
		}

		void ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
		{
			this.keys.Values.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of keys in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return this.keys.Count;
			}
		}

		/// <summary>
		/// Gets a flag value indicating if the collection is read-only.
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
		/// Returns an enumerator that iterates through the <see cref="SshPrivateKeyCollection"/>.
		/// </summary>
		/// <returns>An <see cref="IEnumerator"/> object.</returns>
		public IEnumerator<SshPrivateKey> GetEnumerator()
		{
			// Yields the stored keys in the dictionary's value order, which Dictionary does not
			// promise will match insertion order.
			return this.keys.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
