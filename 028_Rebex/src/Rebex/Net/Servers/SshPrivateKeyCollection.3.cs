using System;
using System.Collections.Generic;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Represents a collection of <see cref="SshPrivateKey"/> keys, at most one per SSH host key algorithm.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Content of the class can be changed only before the server is started.
	/// Attempt to change the content while the server is running will produce <see cref="System.InvalidOperationException"/>.
	/// </para>
	/// </remarks>
	internal class SshPrivateKeyCollection : ICollection<SshPrivateKey>
	{
		/// <summary>
		/// Keyed by algorithm, so a second key of the same algorithm is rejected by Add rather than
		/// replacing the first.
		/// </summary>
		private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> _sshPrivateKeys;
		private bool _isReadOnly;

		/// <summary>
		/// Creates the empty <see cref="SshPrivateKeyCollection"/> object.
		/// </summary>
		internal SshPrivateKeyCollection()
		{
			_sshPrivateKeys = new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
		}

		/// <summary>
		/// Adds an <see cref="SshPrivateKey"/> object to the collection.
		/// </summary>
		/// <remarks>
		/// Only one key of each SSH host key algorithm can be added.
		/// </remarks>
		/// <exception cref="InvalidOperationException">Collection is read-only while the server is running, or it already contains a key of the same algorithm.</exception>
		/// <exception cref="ArgumentNullException">Value of the object passed to this method is <b>null</b>.</exception>
		/// <exception cref="ArgumentException">The key type is not supported.</exception>
		/// <exception cref="NotSupportedException">The key type is not supported on this platform.</exception>
		public void Add(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			// The key type is derived before any state checks, so an unsupported key fails with
			// ArgumentException or NotSupportedException even when the collection is read-only.
			var keyType = ToSshHostKeyAlgorithm(sshPrivateKey);
			Certificate cert = null;

			switch (keyType)
			{
				case SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.DSS:
					break;
				// Certificate-backed RSA and DSS keys get their own dictionary entries, so a plain
				// RSA key and an RSA certificate can both be held at once.
				case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.DSS:
					cert = sshPrivateKey.Certificate;
					break;
				// A bare Certificate flag means the certificate's key algorithm was neither RSA
				// nor DSA.
				case SshHostKeyAlgorithm.Certificate:
					throw new ArgumentException("Unsupported certificate type.");
				case SshHostKeyAlgorithm.ECDsaNistP256:
					if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0))
						throw new NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
					break;
				case SshHostKeyAlgorithm.ECDsaNistP384:
					if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0))
						throw new NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
					break;
				case SshHostKeyAlgorithm.ECDsaNistP521:
					if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0))
						throw new NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
					break;
				case SshHostKeyAlgorithm.ED25519:
					if (!AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.6.1.4.1.11591.15.1", 0))
						throw new NotSupportedException("ED25519 keys are only supported with a plugin.");
					break;
				default:
					throw new ArgumentException("Only RSA keys, DSS keys and certificates are supported.");
			}

			if (IsReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			
			if (_sshPrivateKeys.ContainsKey(keyType))
				throw new InvalidOperationException(string.Format("Already contains a {0} key.", keyType));

			// Only certificate keys are checked for an attached private key; plain SSH keys always
			// carry one.
			if (cert != null)
			{
				if (!cert.HasPrivateKey())
					throw new InvalidOperationException("Unable to acquire the private key associated with the certificate.");
			}

			_sshPrivateKeys.Add(keyType, sshPrivateKey);
		}

		/// <summary>
		/// Removes an <see cref="SshPrivateKey"/> object from the collection.
		/// </summary>
		/// <remarks>
		/// Only the very same <see cref="SshPrivateKey" /> object is removed.
		/// If the collection does not contain it, <b>false</b> is returned.
		/// </remarks>
		/// <exception cref="InvalidOperationException">Collection is read-only while the server is running.</exception>
		/// <exception cref="ArgumentNullException">Value of the object passed to this method is <b>null</b>.</exception>
		public bool Remove(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			if (IsReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			
			var keyType = ToSshHostKeyAlgorithm(sshPrivateKey);

			SshPrivateKey obj;

			// Lookup by algorithm first, then by reference, so an equal but distinct key object is
			// not removed.
			if (!_sshPrivateKeys.TryGetValue(keyType, out obj))
				return false;

			if (!ReferenceEquals(sshPrivateKey, obj))
			{
				return false;
			}

			return _sshPrivateKeys.Remove(keyType);
		}

		/// <summary>
		/// Plain keys map to their own algorithm; certificates map to Certificate combined with RSA
		/// or DSS, or to Certificate alone for any other key algorithm.
		/// </summary>
		private static SshHostKeyAlgorithm ToSshHostKeyAlgorithm(SshPrivateKey key)
		{
			var cert = key.Certificate;
			if (cert == null)
				return ((SshPublicKey)key).KeyAlgorithm;

			switch (cert.KeyAlgorithm)
			{
				case KeyAlgorithm.RSA:
					return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.RSA;
				case KeyAlgorithm.DSA:
					return SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.DSS;
				default:
					return SshHostKeyAlgorithm.Certificate;
			}
		}

		/// <summary>
		/// Removes all <see cref="SshPrivateKey"/> keys from the collection.
		/// </summary>
		/// <exception cref="InvalidOperationException">Collection is read-only while the server is running.</exception>
		public void Clear()
		{
			if (IsReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");
			
			_sshPrivateKeys.Clear();
		}

		/// <summary>
		/// Returns <b>true</b> if the collection contains the specified <see cref="SshPrivateKey"/> object.
		/// </summary>
		/// <exception cref="ArgumentNullException">Value of the object passed to this method is <b>null</b>.</exception>
		public bool Contains(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");
			// Uses the values' default equality, unlike Remove, which requires the very same
			// object.
			return _sshPrivateKeys.ContainsValue(sshPrivateKey);
		}

		void ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
		{
			_sshPrivateKeys.Values.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of <see cref="SshPrivateKey"/> objects contained in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return _sshPrivateKeys.Count;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the collection is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return _isReadOnly;
			}
			// Only assembly code toggles this; while true, Add, Remove and Clear throw.
			internal set
			{
				_isReadOnly = value;
			}
		}

		/// <summary>
		/// Gets the enumerator.
		/// </summary>
		public IEnumerator<SshPrivateKey> GetEnumerator()
		{
			return _sshPrivateKeys.Values.GetEnumerator();
		}


		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
