using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace ynitz;

/// <summary>
/// Collection of private keys used for server host authentication, holding at most one key per host key algorithm.
/// </summary>
internal class HostKeyCollection : ICollection<tywbz>, IEnumerable<tywbz>, IEnumerable
{
	/// <summary>
	/// The values are bit flags, so a certificate key is stored under Certificate combined with the
	/// flag of its inner key type.
	/// </summary>
	private const SshHostKeyAlgorithm Rsa = (SshHostKeyAlgorithm)1;

	private const SshHostKeyAlgorithm Dss = (SshHostKeyAlgorithm)2;

	private const SshHostKeyAlgorithm Certificate = (SshHostKeyAlgorithm)4;

	private const SshHostKeyAlgorithm Ed25519 = (SshHostKeyAlgorithm)8;

	private const SshHostKeyAlgorithm EcdsaNistP256 = (SshHostKeyAlgorithm)16;

	private const SshHostKeyAlgorithm EcdsaNistP384 = (SshHostKeyAlgorithm)32;

	private const SshHostKeyAlgorithm EcdsaNistP521 = (SshHostKeyAlgorithm)64;

	private const SshHostKeyAlgorithm EcdsaOtherCurve = (SshHostKeyAlgorithm)128;

	private const AsymmetricKeyAlgorithmId EcdsaKeyId = (AsymmetricKeyAlgorithmId)5;

	private const AsymmetricKeyAlgorithmId EdDsaKeyId = (AsymmetricKeyAlgorithmId)7;

	private readonly Dictionary<SshHostKeyAlgorithm, tywbz> _keys;

	private bool _isReadOnly;

	internal HostKeyCollection()
	{
		_keys = new Dictionary<SshHostKeyAlgorithm, tywbz>();
	}

	/// <summary>
	/// Adds a private key to the collection.
	/// </summary>
	/// <param name="sshPrivateKey">The private key to add to the collection.</param>
	/// <exception cref="T:System.ArgumentNullException">The value of <paramref name="sshPrivateKey" /> is <c>null</c>.</exception>
	/// <exception cref="T:System.InvalidOperationException">The collection is read-only or already holds a key for the same algorithm.</exception>
	public void Add(tywbz sshPrivateKey)
	{
		if (sshPrivateKey == null)
		{
			throw new ArgumentNullException(bt.cj(172));
		}
		// The key's algorithm is its slot in the dictionary, so two keys of the same algorithm can
		// never be held together.
		SshHostKeyAlgorithm sshHostKeyAlgorithm = GetHostKeyAlgorithm(sshPrivateKey);
		fdvhq certificate = null;
		// Unsupported curves and unknown algorithms are rejected before the read-only and
		// duplicate checks, so such keys fail with an argument or support error even on a
		// read-only collection.
		switch (sshHostKeyAlgorithm)
		{
		case Certificate | Rsa:
		case Certificate | Dss:
		case Certificate | EcdsaNistP256:
		case Certificate | EcdsaNistP384:
		case Certificate | EcdsaNistP521:
			certificate = sshPrivateKey.ombvu;
			break;
		// A bare Certificate means the certificate's key type or curve was not one of the
		// recognized ones.
		case Certificate:
			throw new ArgumentException(bt.cj(186));
		case EcdsaNistP256:
			// ECDSA support is probed on the platform before the key is accepted, so a key that
			// cannot sign is refused at Add rather than during a handshake.
			if (!ddnsk.lcsdg(EcdsaKeyId, bt.cj(9658), 0))
			{
				throw new NotSupportedException(bt.cj(152));
			}
			break;
		case EcdsaNistP384:
			if (!ddnsk.lcsdg(EcdsaKeyId, bt.cj(9658), 0))
			{
				throw new NotSupportedException(bt.cj(210));
			}
			break;
		case EcdsaNistP521:
			if (!ddnsk.lcsdg(EcdsaKeyId, bt.cj(9658), 0))
			{
				throw new NotSupportedException(bt.cj(12));
			}
			break;
		case EcdsaOtherCurve:
			if (!ddnsk.lcsdg(EcdsaKeyId, bt.cj(9629), 0))
			{
				throw new NotSupportedException(bt.cj(70));
			}
			break;
		case Ed25519:
			if (!ddnsk.lcsdg(EdDsaKeyId, bt.cj(9646), 0))
			{
				throw new NotSupportedException(bt.cj(385));
			}
			break;
		case Rsa:
		case Dss:
			break;
		default:
			throw new ArgumentException(bt.cj(494));
		}
		if (_isReadOnly)
		{
			throw new InvalidOperationException(bt.cj(294));
		}
		if (_keys.ContainsKey(sshHostKeyAlgorithm))
		{
			throw new InvalidOperationException(ezpux.xnisa(bt.cj(285), sshHostKeyAlgorithm));
		}
		// The certificate check runs last, after the duplicate check, so a failing certificate
		// never takes a slot.
		if (certificate != null && !certificate.deqln())
		{
			throw new InvalidOperationException(bt.cj(377));
		}
		_keys.Add(sshHostKeyAlgorithm, sshPrivateKey);
	}

	/// <summary>
	/// Removes a private key from the collection.
	/// </summary>
	/// <param name="sshPrivateKey">The private key to remove from the collection.</param>
	/// <exception cref="T:System.ArgumentNullException">The value of <paramref name="sshPrivateKey" /> is <c>null</c>.</exception>
	/// <exception cref="T:System.InvalidOperationException">The <see cref="IsReadOnly" /> property is <c>true</c>.</exception>
	public bool Remove(tywbz sshPrivateKey)
	{
		if (sshPrivateKey == null)
		{
			throw new ArgumentNullException(bt.cj(172));
		}
		if (_isReadOnly)
		{
			throw new InvalidOperationException(bt.cj(294));
		}
		SshHostKeyAlgorithm key = GetHostKeyAlgorithm(sshPrivateKey);
		if (!_keys.TryGetValue(key, out var value))
		{
			return false;
		}
		// Remove matches by reference against the key stored for that algorithm; a different key
		// of the same algorithm is left in place and false is returned.
		if (sshPrivateKey != value)
		{
			return false;
		}
		return _keys.Remove(key);
	}

	/// <summary>
	/// Keys without a certificate report their own algorithm; certificate keys map by key type and,
	/// for ECDSA, by curve name.
	/// </summary>
	private static SshHostKeyAlgorithm GetHostKeyAlgorithm(tywbz privateKey)
	{
		fdvhq certificate = privateKey.ombvu;
		if (certificate == null)
		{
			return ((szxwe)privateKey).karyq;
		}
		switch (certificate.ulvoj)
		{
		case KeyAlgorithm.RSA:
			return Certificate | Rsa;
		case KeyAlgorithm.DSA:
			return Certificate | Dss;
		case KeyAlgorithm.ECDsa:
		{
			string curve = certificate.xisvu();
			if (curve == bt.cj(9658))
			{
				return Certificate | EcdsaNistP256;
			}
			if (curve == bt.cj(4999))
			{
				return Certificate | EcdsaNistP384;
			}
			if (curve == bt.cj(9614))
			{
				return Certificate | EcdsaNistP521;
			}
			return Certificate;
		}
		default:
			return Certificate;
		}
	}

	/// <summary>
	/// Removes all private keys from the collection.
	/// </summary>
	/// <exception cref="T:System.InvalidOperationException">The <see cref="IsReadOnly" /> property is <c>true</c>.</exception>
	public void Clear()
	{
		if (_isReadOnly)
		{
			throw new InvalidOperationException(bt.cj(294));
		}
		_keys.Clear();
	}

	/// <summary>
	/// Returns a value indicating whether a private key is in the collection.
	/// </summary>
	/// <param name="sshPrivateKey">The private key to check.</param>
	/// <returns><c>true</c> if the private key is contained in the collection; otherwise, <c>false</c>.</returns>
	/// <exception cref="T:System.ArgumentNullException">The value of <paramref name="sshPrivateKey" /> is <c>null</c>.</exception>
	public bool Contains(tywbz sshPrivateKey)
	{
		if (sshPrivateKey == null)
		{
			throw new ArgumentNullException(bt.cj(172));
		}
		// Lookup scans the values, so Contains costs time proportional to Count.
		return _keys.ContainsValue(sshPrivateKey);
	}

	void ICollection<tywbz>.CopyTo(tywbz[] array, int arrayIndex)
	{
		_keys.Values.CopyTo(array, arrayIndex);
	}

	/// <summary>
	/// Gets the number of private keys in this collection.
	/// </summary>
	public int Count => _keys.Count;

	/// <summary>
	/// Gets a value indicating if this collection is read-only.
	/// </summary>
	public bool IsReadOnly
	{
		get
		{
			return _isReadOnly;
		}
		// Only internal code can make the collection read-only, and Add, Remove and Clear all
		// check this flag.
		internal set
		{
			_isReadOnly = value;
		}
	}

	/// <summary>
	/// Returns an enumerator that can iterate through the collection.
	/// </summary>
	public IEnumerator<tywbz> GetEnumerator()
	{
		return _keys.Values.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
