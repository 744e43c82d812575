/*
 * Holds SSH host private keys in a dictionary keyed by the algorithm derived from each key, so the
 * collection never holds two keys of the same algorithm. Add and Remove both call GetAlgorithm to
 * find that key: a key with a certificate maps to its base algorithm combined with the Certificate
 * flag, and a key without one uses the algorithm it reports itself. Add also checks that the
 * algorithm is supported and that any certificate is valid. Once the internal IsReadOnly setter is
 * set to true, Add, Remove and Clear throw, while lookup and enumeration keep working.
 */
namespace hpcqy {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Collection of the SSH host keys, holding at most one key per host key algorithm.
	/// </summary>
	internal class SshHostKeyCollection : ICollection<cysjs>, IEnumerable<cysjs> {
		/// <summary>
		/// Because the key here is computed from the stored value, adding a second key of the same
		/// algorithm throws instead of replacing the first.
		/// </summary>
		private readonly Dictionary<SshHostKeyAlgorithm, cysjs> keys;
		private bool isReadOnly;
		internal SshHostKeyCollection() {
			keys = new Dictionary<SshHostKeyAlgorithm, cysjs>();
		}
		/// <summary>
		/// The algorithm switch runs before the read-only and duplicate checks, so an unsupported
		/// key throws ArgumentException or NotSupportedException even when the collection is
		/// read-only.
		/// </summary>
		public void Add(cysjs sshPrivateKey) {
			if (sshPrivateKey == null)
				throw new ArgumentNullException(b.q(1563));
			SshHostKeyAlgorithm algorithm = GetAlgorithm(sshPrivateKey);
			ngesc certificate = null;
			switch (algorithm) {
				// For certificate-backed keys, the certificate is kept so its validity can be
				// checked below; these cases skip the eylzg.nbfwo support check.
				case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate:
					certificate = sshPrivateKey.jcqrc;
					break;
				// GetAlgorithm returns the bare Certificate flag when the certificate's algorithm
				// or curve is not one it maps, so such keys are always rejected here.
				case SshHostKeyAlgorithm.Certificate:
					throw new ArgumentException(b.q(1577));
				case SshHostKeyAlgorithm.ECDsaNistP256:
					if (!eylzg.nbfwo(AsymmetricKeyAlgorithmId.ECDsa, b.q(9406), 0))
						throw new NotSupportedException(b.q(1591));
					break;
				case SshHostKeyAlgorithm.ECDsaNistP384:
					if (!eylzg.nbfwo(AsymmetricKeyAlgorithmId.ECDsa, b.q(9406), 0))
						throw new NotSupportedException(b.q(1649));
					break;
				case SshHostKeyAlgorithm.ECDsaNistP521:
					if (!eylzg.nbfwo(AsymmetricKeyAlgorithmId.ECDsa, b.q(9406), 0))
						throw new NotSupportedException(b.q(443));
					break;
				case SshHostKeyAlgorithm.ECDsaSecp256K1:
					if (!eylzg.nbfwo(AsymmetricKeyAlgorithmId.ECDsa, b.q(9439), 0))
						throw new NotSupportedException(b.q(485));
					break;
				case SshHostKeyAlgorithm.ED25519:
					if (!eylzg.nbfwo(AsymmetricKeyAlgorithmId.EdDsa, b.q(9378), 0))
						throw new NotSupportedException(b.q(302));
					break;
				// RSA and DSS keys are accepted with no support check; any algorithm not listed in
				// this switch falls to the default and throws.
				case SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.DSS:
					break;
				default:
					throw new ArgumentException(b.q(349));
			}

			if (isReadOnly)
				throw new InvalidOperationException(b.q(133));
			if (keys.ContainsKey(algorithm))
				throw new InvalidOperationException(cfjsa.erfap(b.q(202), algorithm));
			// A certificate key is added only if btwdi on its certificate returns true.
			if (certificate != null && !certificate.btwdi())
				throw new InvalidOperationException(b.q(214));

			// add key type to collection
			keys.Add(algorithm, sshPrivateKey);
		}
		public bool Remove(cysjs sshPrivateKey) {
			if (sshPrivateKey == null)
				throw new ArgumentNullException(b.q(1563));
			if (isReadOnly)
				throw new InvalidOperationException(b.q(133));

			// find key
			SshHostKeyAlgorithm algorithm = GetAlgorithm(sshPrivateKey);
			// A key whose algorithm is absent returns false without throwing.
			if (!keys.TryGetValue(algorithm, out cysjs key))
				return false;

			// check if same instances of key
			if (sshPrivateKey != key)
				return false;

			// remove key
			return keys.Remove(algorithm);
		}
		/// <summary>
		/// For example, an RSA certificate maps to RSA | Certificate. A key without a certificate
		/// is cast to vivie, so any other key type throws InvalidCastException.
		/// </summary>
		private static SshHostKeyAlgorithm GetAlgorithm(cysjs key) {
			ngesc certificate = key.jcqrc;
			if (certificate == null)
				return ((vivie)key).sybof;

			switch (certificate.gkkaf) {
				case KeyAlgorithm.RSA:
					return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
				case KeyAlgorithm.DSA:
					return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
				case KeyAlgorithm.ECDsa:
					string curve = certificate.qaihb();
					if (curve == b.q(9406))
						return SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate;
					if (curve == b.q(4809))
						return SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate;
					if (curve == b.q(9410))
						return SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate;
					return SshHostKeyAlgorithm.Certificate;
				default:
					return SshHostKeyAlgorithm.Certificate;
			}
		}
		public void Clear() {
			if (isReadOnly)
				throw new InvalidOperationException(b.q(133));
			keys.Clear();
		}
		public bool Contains(cysjs sshPrivateKey) {
			if (sshPrivateKey == null)
				throw new ArgumentNullException(b.q(1563));
			// Searches the stored values rather than using the algorithm, so it does not call
			// GetAlgorithm.
			return keys.ContainsValue(sshPrivateKey);
		}
		void ICollection<cysjs>.CopyTo(cysjs[] array, int arrayIndex) {
			keys.Values.CopyTo(array, arrayIndex);
		}
		public int Count {
			get { return keys.Count; }
		}
		/// <summary>
		/// Set only from inside the assembly; the collection never sets it itself.
		/// </summary>
		public bool IsReadOnly {
			get { return isReadOnly; }
			internal set { isReadOnly = value; }
		}
		public IEnumerator<cysjs> GetEnumerator() {
			return keys.Values.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
