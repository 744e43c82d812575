using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Servers
{
	// the X.509 certificate of a key (SshPublicKey.GetCertificate), not the TLS message Rebex.Net.Certificate
	using Certificate = global::przdo.vvfjp;

	/// <summary>
	/// Represents a collection of <see cref="SshPrivateKey"/> objects.
	/// </summary>
	internal class IEA : ICollection<SshPrivateKey>
	{

		#region Fields

		/// <summary>
		/// Keyed by host key algorithm, so the collection holds at most one key per algorithm; a
		/// certificate-backed key gets its own slot, separate from the plain key of the same type.
		/// </summary>
		private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> keys;
		private bool isReadOnly; // readonly flag

		#endregion

		#region Methods

		internal IEA()
		{
			this.keys = new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
		}

		/// <summary>
		/// Adds an object to the <see cref="ICollection{T}"/>.
		/// </summary>
		/// <param name="sshPrivateKey">The object to add to the <see cref="ICollection{T}"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="sshPrivateKey"/> is <see langword="null"/>.</exception>
		public void Add(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			// retrieve algorithm
			SshHostKeyAlgorithm algorithm = GetSshKeyAlgorithm(sshPrivateKey);

			// check the certificate
			Certificate certificate = null;
			// Every supported case ends in the RSA/DSS branch, so the read-only, duplicate and
			// private-key checks below run for all key types. Unsupported types throw before
			// reaching it.
			switch (algorithm)
			{
				case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
					// Only certificate-backed RSA and DSS keys set this, so the private-key check
					// below applies only to them.
					certificate = sshPrivateKey.GetCertificate();
					goto case SshHostKeyAlgorithm.RSA;

				// Certificate alone, with no RSA or DSS bit, means the certificate carries some
				// other key algorithm.
				case SshHostKeyAlgorithm.Certificate:
					throw new ArgumentException("Unsupported certificate type.");

				case SshHostKeyAlgorithm.ECDsaNistP256:
					// ECDSA and EdDSA keys are accepted only if the platform reports support for
					// the curve, so a key that could not sign never gets stored.
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0))
						goto case SshHostKeyAlgorithm.RSA;
					throw new NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");

				case SshHostKeyAlgorithm.ECDsaNistP384:
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0))
						goto case SshHostKeyAlgorithm.RSA;
					throw new NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");

				case SshHostKeyAlgorithm.ECDsaNistP521:
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0))
						goto case SshHostKeyAlgorithm.RSA;
					throw new NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");

				case SshHostKeyAlgorithm.ED25519:
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.6.1.4.1.11591.15.1", 0))
						goto case SshHostKeyAlgorithm.RSA;
					throw new NotSupportedException("ED25519 keys are only supported with a plugin.");

				default:
					throw new ArgumentException("Only RSA keys, DSS keys and certificates are supported.");

				case SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.DSS:
					// Checked after the algorithm is resolved, so an unsupported key reports its
					// type error even while the collection is read-only.
					if (this.isReadOnly)
						throw new InvalidOperationException("Collection is read-only while the server is running.");

					// A second key of the same algorithm is refused rather than replacing the
					// first. Remove the old key first to swap it.
					if (this.keys.ContainsKey(algorithm))
						throw new InvalidOperationException(string.Format("Already contains a {0} key.", algorithm));

					if (certificate != null)
					{
						if (!certificate.xpxvs())
							throw new InvalidOperationException("Unable to acquire the private key associated with the certificate.");
					}

					this.keys.Add(algorithm, sshPrivateKey);
					break;
			}
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the <see cref="ICollection{T}"/>.
		/// </summary>
		/// <param name="sshPrivateKey">The object to remove from the <see cref="ICollection{T}"/>.</param>
		/// <returns>
		/// true if <paramref name="sshPrivateKey"/> was successfully removed from the <see cref="ICollection{T}"/>; otherwise, false. This method also returns false if <paramref name="sshPrivateKey"/> is not found in the original <see cref="ICollection{T}"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="sshPrivateKey"/> is <see langword="null"/>.</exception>
		public bool Remove(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			if (this.isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");

			// retrieve associated algorithm
			SshHostKeyAlgorithm algorithm = GetSshKeyAlgorithm(sshPrivateKey);

			// not found?
			SshPrivateKey previous;
			// Removal matches by reference. A different instance holding the same key is not found
			// and returns false.
			if (!this.keys.TryGetValue(algorithm, out previous))
				return false;

			// that's some other one?
			if (!ReferenceEquals(sshPrivateKey, previous))
				return false;

			// remove it
			return this.keys.Remove(algorithm);
		}

		private static SshHostKeyAlgorithm GetSshKeyAlgorithm(SshPrivateKey sshPrivateKey)
		{
			// certificate?
			Certificate sshCert = sshPrivateKey.GetCertificate();
			// Without a certificate the key's own algorithm is the slot. With one, the
			// certificate's key algorithm picks the slot, combined with the Certificate flag.
			if (sshCert == null)
			{
				// return base algorithm
				return sshPrivateKey.KeyAlgorithm;
			}

			// return algorithm + cert
			switch (sshCert.voalp)
			{
				case KeyAlgorithm.RSA:
					return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
				case KeyAlgorithm.DSA:
					return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
				default:
					// Certificate alone marks an unsupported certificate key type. Add rejects it,
					// and Remove and Contains just fail to match it.
					return SshHostKeyAlgorithm.Certificate;
			}
		}

		/// <summary>
		/// Removes all items from the <see cref="ICollection{T}"/>.
		/// </summary>
		public void Clear()
		{
			if (this.isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");

			this.keys.Clear();
		}

		/// <summary>
		/// Determines whether the <see cref="ICollection{T}"/> contains a specific value.
		/// </summary>
		/// <param name="sshPrivateKey">The object to locate in the <see cref="ICollection{T}"/>.</param>
		/// <returns>
		/// true if <paramref name="sshPrivateKey"/> is found in the <see cref="ICollection{T}"/>; otherwise, false.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="sshPrivateKey"/> is <see langword="null"/>.</exception>
		public bool Contains(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			// Contains searches the values, so it does not depend on the key's algorithm slot.
			return (this.keys.ContainsValue(sshPrivateKey));
		}

		/// <summary>
		/// Copies the elements of the <see cref="ICollection{T}"/> to an <see cref="Array"/>, starting at a particular <see cref="Array"/> index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of the elements copied from <see cref="ICollection{T}"/>. The <see cref="Array"/> must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		void ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
		{
			this.keys.Values.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of elements contained in the <see cref="ICollection{T}"/>.
		/// </summary>
		/// <value>Returns the number of elements contained in the <see cref="ICollection{T}"/>.</value>
		public int Count
		{
			get
			{ return this.keys.Count; }
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="ICollection{T}"/> is read-only.
		/// </summary>
		/// <value>Returns true if the <see cref="ICollection{T}"/> is read-only; otherwise, false.</value>
		public bool IsReadOnly
		{
			get { return this.isReadOnly; }
			// Only assembly code can set this. While it is true, Add, Remove and Clear throw, but
			// reads and enumeration still work.
			internal set { this.isReadOnly = value; }
		}


		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator<SshPrivateKey> GetEnumerator()
		{
			return this.keys.Values.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

	}
}
