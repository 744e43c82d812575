/*
 * Holds the server's signing keys, at most one per host key algorithm, keyed by an algorithm value
 * taken from the key or from its attached certificate. Add checks, in order, the algorithm kind,
 * platform support for elliptic-curve and ED25519 keys, the read-only flag, duplicates, and
 * whether a certificate has its private key. Remove deletes an entry only when the stored key for
 * that algorithm is the same instance passed in. The read-only flag blocks Add, Remove and Clear,
 * but Contains, CopyTo and enumeration still work while it is set.
 */
namespace Rebex.Net.Servers
{
	/// <summary>
	/// <para>Collection of private keys used to created SSH protocol signatures for server authentication.</para>
	/// </summary>
	internal class SshPrivateKeyCollection : System.Collections.Generic.ICollection<SshPrivateKey>
	{
		/// <summary>
		/// The key is the translated algorithm, so a second key of the same kind, such as two plain
		/// RSA keys, is rejected rather than replacing the first.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<SshHostKeyAlgorithm, SshPrivateKey> m_signingKeys;
		private bool m_readOnly;

		internal SshPrivateKeyCollection()
		{
			m_signingKeys = new System.Collections.Generic.Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
		}

		/// <summary>
		/// Gets the number of signing keys contained in the collection.
		/// </summary>
		public int Count
		{
			get { return m_signingKeys.Count; }
		}

		/// <summary>
		/// Adds the <see cref="SshPrivateKey"/> to the collection.
		/// </summary>
		/// <remarks>
		/// <b>x509-sign-rsa</b> and <b>x509-sign-dss</b> keys are supported in addition to the original RSA and DSS based keys.
		/// </remarks>
		public void Add(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new System.ArgumentNullException("sshPrivateKey");

			// Example: an RSA key with an RSA certificate maps to RSA | Certificate, while an RSA
			// key without one maps to RSA, so both can be stored side by side.
			var keyAlgorithm = TranslateKeyAlgorithm(sshPrivateKey);
			Rebex.Security.Certificates.Certificate cert = null;
			// A certificate whose key is neither RSA nor DSA translates to bare Certificate and is
			// rejected below.
			switch (keyAlgorithm)
			{
				case SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.DSS:
					break;
				case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
					cert = sshPrivateKey.Certificate;
					break;
				case SshHostKeyAlgorithm.Certificate:
					throw new System.ArgumentException("Unsupported certificate type.");
				case SshHostKeyAlgorithm.ECDsaNistP256:
					// Platform support is checked before the read-only flag, so an unsupported
					// curve throws NotSupportedException even on a read-only collection.
					if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDiffieHellman, "1.2.840.10045.3.1.7", 0))
						throw new System.NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
					cert = sshPrivateKey.Certificate;
					break;
				case SshHostKeyAlgorithm.ECDsaNistP384:
					if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDiffieHellman, "1.3.132.0.34", 0))
						throw new System.NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
					cert = sshPrivateKey.Certificate;
					break;
				case SshHostKeyAlgorithm.ECDsaNistP521:
					if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDiffieHellman, "1.3.132.0.35", 0))
						throw new System.NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
					cert = sshPrivateKey.Certificate;
					break;
				case SshHostKeyAlgorithm.ED25519:
					if (!Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0))
						throw new System.NotSupportedException("ED25519 keys are only supported with a plugin.");
					cert = sshPrivateKey.Certificate;
					break;
				default:
					throw new System.ArgumentException("Only RSA keys, DSS keys and certificates are supported.");
			}

			// Because this check follows algorithm validation, an unsupported key reports its
			// argument or platform error rather than the read-only error.
			if (m_readOnly)
				throw new System.InvalidOperationException("Collection is read-only while the server is running.");

			if (m_signingKeys.ContainsKey(keyAlgorithm))
				throw new System.InvalidOperationException(string.Format("Already contains a {0} key.", keyAlgorithm));

			// For the certificate-backed RSA and DSS cases, cert is the attached certificate, and
			// the key is refused unless that certificate holds a private key.
			if (cert != null)
			{
				if (!cert.HasPrivateKey())
					throw new System.InvalidOperationException("Unable to acquire the private key associated with the certificate.");
			}

			// The ContainsKey check above throws first with a message naming the algorithm, so
			// this Add never sees a duplicate.
			m_signingKeys.Add(keyAlgorithm, sshPrivateKey);
		}

		/// <summary>
		/// Removes the <see cref="SshPrivateKey"/> from the collection.
		/// </summary>
		public bool Remove(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new System.ArgumentNullException("sshPrivateKey");

			if (m_readOnly)
				throw new System.InvalidOperationException("Collection is read-only while the server is running.");

			// The lookup goes by algorithm and then compares references, so a different instance
			// of the same key returns false and leaves the entry in place.
			var keyAlgorithm = TranslateKeyAlgorithm(sshPrivateKey);
			SshPrivateKey temp;
			if (!m_signingKeys.TryGetValue(keyAlgorithm, out temp))
				return false;

			if ((object)sshPrivateKey != (object)temp)
				return false;

			return m_signingKeys.Remove(keyAlgorithm);
		}

		private static SshHostKeyAlgorithm TranslateKeyAlgorithm(SshPrivateKey key)
		{
			var cert = key.Certificate;
			// Without a certificate, the algorithm comes from the key viewed as SshPublicKey; with
			// one, it comes from the certificate's key algorithm.
			return cert == null ? ((SshPublicKey)key).KeyAlgorithm : GetCatType(cert);
		}

		private static SshHostKeyAlgorithm GetCatType(Rebex.Security.Certificates.Certificate cert)
		{
			// RSA and DSA certificates combine their base flag with Certificate; any other
			// algorithm yields bare Certificate.
			switch (cert.KeyAlgorithm)
			{
				case Rebex.Security.Certificates.KeyAlgorithm.RSA:
					return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
				case Rebex.Security.Certificates.KeyAlgorithm.DSA:
					return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
				default:
					return SshHostKeyAlgorithm.Certificate;
			}
		}

		/// <summary>
		/// Removes all keys from the collection.
		/// </summary>
		public void Clear()
		{
			if (m_readOnly)
				throw new System.InvalidOperationException("Collection is read-only while the server is running.");

			m_signingKeys.Clear();
		}

		/// <summary>
		/// Tests whether the collection contains a specific <see cref="SshPrivateKey"/>.
		/// </summary>
		public bool Contains(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new System.ArgumentNullException("sshPrivateKey");

			// ContainsValue scans every stored key with the default equality comparer, whereas
			// Remove requires the same instance.
			return m_signingKeys.ContainsValue(sshPrivateKey);
		}

		void System.Collections.Generic.ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] dest, int index)
		{
			// Keys are copied in the dictionary's value order, and range errors on dest come from
			// the Values collection.
			m_signingKeys.Values.CopyTo(dest, index);
		}

		/// <summary>
		/// Gets a value indicating whether access to this collection is read-only.
		/// </summary>
		/// <returns><b>true</b> if access is read only.</returns>
		public bool IsReadOnly
		{
			get { return m_readOnly; }
			// The internal setter lets server code lock the collection; its only effect here is to
			// block Add, Remove and Clear.
			internal set { m_readOnly = value; }
		}

		/// <summary>
		/// Allow foreach access.
		/// </summary>
		public System.Collections.Generic.IEnumerator<SshPrivateKey> GetEnumerator()
		{
			// If the collection is changed while this enumerator is in use, the Dictionary
			// enumerator throws on its next step.
			return m_signingKeys.Values.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
