/*
 * Decides which named groups can be used for key exchange and wraps the keys for them in
 * PrivateKeyExchange or KeyPairExchange objects. The group list is fixed at construction, every
 * member checks disposal first, and disposing empties the list.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.State;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.KeyExchange;

/// <summary>
/// Creates key exchanges for the supported named groups.
/// </summary>
internal class KeyExchangeHandler : IKeyExchangeProvider, IDisposable
{
	private const string UnsupportedNamedGroupMessage = "Unsupported named group ('{0}').";

	private List<NamedGroup> supportedGroups;
	private bool disposed;

	public KeyExchangeHandler()
	{
		InitializeGroups();
		disposed = false;
	}

	/// <summary> Creates a key exchange for <paramref name="group"/> from given private key. </summary>
	public CipheredStructure Write(ExecutionRole role, NamedGroup group, Optional<AsymmetricKeyAlgorithm> privateKey)
	{
		ThrowIfDisposed();
		// The group is checked before the key, so an unsupported group with no key reports the
		// group.
		if (!IsSupported(group))
		{
			throw new ArgumentException(TextHelper.Format(UnsupportedNamedGroupMessage, EnumHelper.GetName(new NamedGroup?(group))));
		}

		if (privateKey.IsNone)
		{
			throw new ArgumentException(nameof(privateKey));
		}

		return new PrivateKeyExchange(privateKey.GetValue(), group);
	}

	/// <summary> Creates a key exchange from given key pair of a named group. </summary>
	public CipheredStructure Write(ExecutionRole role, NamedGroupKeyPair privatePublicKeyForNamedGroup)
	{
		ThrowIfDisposed();
		if (privatePublicKeyForNamedGroup == null)
		{
			throw new ArgumentNullException(nameof(privatePublicKeyForNamedGroup));
		}

		// A pair with a private key but no public key goes through the private-key overload. A
		// pair with neither still reaches the group check and becomes a KeyPairExchange.
		if (!privatePublicKeyForNamedGroup.PublicKey.IsSet)
		{
			if (privatePublicKeyForNamedGroup.PrivateKey.IsSome)
			{
				return Write(role, privatePublicKeyForNamedGroup.Group, privatePublicKeyForNamedGroup.PrivateKey);
			}
		}

		if (!IsSupported(privatePublicKeyForNamedGroup.Group))
		{
			throw new ArgumentException(TextHelper.Format(UnsupportedNamedGroupMessage, EnumHelper.GetName(new NamedGroup?(privatePublicKeyForNamedGroup.Group))));
		}

		return new KeyPairExchange(role, privatePublicKeyForNamedGroup);
	}

	/// <summary> Determines whether the named group is supported. </summary>
	public bool IsSupported(NamedGroup group)
	{
		ThrowIfDisposed();
		// Only membership in the fixed list counts; role plays no part in any check.
		return supportedGroups.Contains(group);
	}

	public void Dispose()
	{
		if (disposed)
		{
			return;
		}

		// The hook runs before the flag is set, and a second call returns early.
		Dispose(true);
		disposed = true;
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			supportedGroups.Clear();
		}
	}

	protected virtual void ThrowIfDisposed()
	{
		if (disposed)
		{
			ErrorHelper.ThrowObjectDisposed(GetType());
		}
	}

	private void InitializeGroups()
	{
		// The order has no effect here, because lookups only test membership.
		supportedGroups = new List<NamedGroup>
		{
			NamedGroup.Secp256r1,
			NamedGroup.Secp384r1,
			NamedGroup.Secp521r1,
			NamedGroup.BrainpoolP256r1Tls13,
			NamedGroup.BrainpoolP384r1Tls13,
			NamedGroup.BrainpoolP512r1Tls13,
			NamedGroup.Ffdhe2048,
			NamedGroup.Ffdhe3072,
			NamedGroup.Ffdhe4096,
			NamedGroup.Ffdhe6144,
			NamedGroup.Ffdhe8192,
			NamedGroup.X25519,
			NamedGroup.X25519MlKem768,
			NamedGroup.Secp256r1MlKem768,
			NamedGroup.Secp384r1MlKem1024
		};
	}
}
