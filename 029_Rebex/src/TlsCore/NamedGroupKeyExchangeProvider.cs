/*
 * Answers whether a TLS named group is in a fixed list of supported groups, and wraps a key pair
 * for such a group in an EcdhNamedGroupKey. CreateKeyFromParsedKey forwards to
 * CreateKeyWithPrivatePart only for a parsed key that is not shared and carries an explicit key
 * pair. Every other parsed key throws NotSupportedException. Dispose clears the list, and
 * afterwards each public method except Dispose throws through EnsureObjectNotDisposed.
 */
using StringFormatter = Rebex.StringUtil;
namespace TlsCore {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using Rebex.Security.Cryptography;

	internal class NamedGroupKeyExchangeProvider : KeyExchangeProviderBase, IDisposable
	{
		private const string InvalidKeyExchangeGroupExceptionMessage = @"Unsupported named group ('{0}').";
		private List<TlsNamedGroup> supportedGroups;
		private bool wasDisposed;

		public NamedGroupKeyExchangeProvider()
		{
			this.PopulateSupportedGroups();
			this.wasDisposed = false;
		}

		public NamedGroupKey CreateKeyWithPrivatePart(ConnectionEndKind other, TlsNamedGroup namedGroup, PseudoNullable<AsymmetricKeyAlgorithm> privatePublicKeyPair)
		{
			this.EnsureObjectNotDisposed();

			// The group is checked before the key pair, so an unsupported group is reported even
			// when the key pair is also pseudo-null.
			if (!this.IsKeyExchangeSupported(namedGroup))
			{
				throw new ArgumentException(StringFormatter.Format(InvalidKeyExchangeGroupExceptionMessage, TlsComponentFormatter.TlsComponentToStringOrUnknownString(new TlsNamedGroup?(namedGroup))));
			}

			if (privatePublicKeyPair.IsPseudoNull)
			{
				throw new ArgumentException("privateKey");
			}

			return new EcdhNamedGroupKey(privatePublicKeyPair.GetValue(), namedGroup);
		}

		public NamedGroupKey CreateKeyFromParsedKey(ConnectionEndKind other, ParsedNamedGroupKey privatePublicKeyForNamedGroup)
		{
			this.EnsureObjectNotDisposed();

			if (privatePublicKeyForNamedGroup == null)
			{
				throw new ArgumentNullException(nameof(privatePublicKeyForNamedGroup));
			}

			// A shared key, or one without an explicit key pair, falls through to the
			// NotSupportedException below.
			if (!privatePublicKeyForNamedGroup.Key.IsShared)
			{
				if (privatePublicKeyForNamedGroup.ExplicitKeyPair.IsNotPseudoNull)
				{
					return this.CreateKeyWithPrivatePart(
						other,
						privatePublicKeyForNamedGroup.NamedGroup,
						privatePublicKeyForNamedGroup.ExplicitKeyPair);
				}
			}

			throw new NotSupportedException();
		}

		public bool IsKeyExchangeSupported(TlsNamedGroup namedGroup)
		{
			this.EnsureObjectNotDisposed();
			return this.supportedGroups.Contains(namedGroup);
		}

		public void Dispose()
		{
			// A second Dispose returns at once, so the list is cleared only one time.
			if (this.wasDisposed)
			{
				return;
			}
			this.Dispose(true);
			this.wasDisposed = true;
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.supportedGroups.Clear();
			}
		}

		protected virtual void EnsureObjectNotDisposed()
		{
			if (this.wasDisposed)
			{
				ThrowHelper.ThrowObjectDisposedException(this.GetType());
			}
		}

		/// <summary>
		/// Called once from the constructor. IsKeyExchangeSupported matches against exactly these
		/// twelve groups, so any group not listed here is rejected by CreateKeyWithPrivatePart.
		/// </summary>
		private void PopulateSupportedGroups()
		{
			var thisRef = this;

			// ReSharper disable once UseObjectOrCollectionInitializer
			var supportedGroups = new System.Collections.Generic.List<TlsNamedGroup>();
			supportedGroups.Add(TlsNamedGroup.Secp256r1);
			supportedGroups.Add(TlsNamedGroup.Secp384r1);
			supportedGroups.Add(TlsNamedGroup.Secp521r1);
			supportedGroups.Add(TlsNamedGroup.BrainpoolP256r1Tls13);
			supportedGroups.Add(TlsNamedGroup.BrainpoolP384r1Tls13);
			supportedGroups.Add(TlsNamedGroup.BrainpoolP512r1Tls13);
			supportedGroups.Add(TlsNamedGroup.Ffdhe2048);
			supportedGroups.Add(TlsNamedGroup.Ffdhe3072);
			supportedGroups.Add(TlsNamedGroup.Ffdhe4096);
			supportedGroups.Add(TlsNamedGroup.Ffdhe6144);
			supportedGroups.Add(TlsNamedGroup.Ffdhe8192);
			supportedGroups.Add(TlsNamedGroup.X25519);
			thisRef.supportedGroups = supportedGroups;
		}
	}
}
