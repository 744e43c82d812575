/*
 * Computes the HKDF-Extract key for the three hybrid groups from the HybridKeyShare held in the
 * key pair. The classical secret comes from the share's agreement key. The ML-KEM secret is
 * decapsulated on the client or read from the stored encapsulation result on the server. The two
 * are joined in the same group-specific order as in HybridKeyShare before extraction.
 */
using System;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using EndpointRole = global::velmetor.EndpointRole;

namespace Rebex.Net.Tls13.Internal
{
    internal class HybridKeyExchange : IKeyExchange, IDisposable
	{
		public const int MlKemSharedSecretSize = 32;

		/// <summary>
		/// Combined sizes: a 32-byte ML-KEM secret plus 32 bytes for X25519 or P-256 gives 64, and
		/// plus 48 bytes for P-384 gives 80.
		/// </summary>
		public const int X25519MlKem768SharedSecretSize = 64;

		public const int SecP256r1MlKem768SharedSecretSize = 64;

		public const int SecP384r1MlKem1024SharedSecretSize = 80;

		/// <summary>
		/// Decides which side supplies the ML-KEM secret: decapsulation for Client, the stored
		/// secret otherwise.
		/// </summary>
		private readonly EndpointRole m_deriveSecretVariant;
		private readonly PrivatePublicKeyPair m_keyExchange;
		private bool m_disposed;

		public HybridKeyExchange( EndpointRole role, PrivatePublicKeyPair hybridPrivatePublicKeyPair )
		{
			if( hybridPrivatePublicKeyPair == null )
			{
				throw new ArgumentNullException( nameof( hybridPrivatePublicKeyPair ) );
			}
			m_deriveSecretVariant = role;
			m_keyExchange = hybridPrivatePublicKeyPair;
		}

		/// <summary>
		/// remotePublicKey is not read, so the peer's data must already sit in the stored share.
		/// That share must be a HybridKeyShare, or the cast fails.
		/// </summary>
		public ExtractPrkResult ExtractPrk( ReadOnlySegment<byte> remotePublicKey, KeyDerivationParameters kdfParameters, out ReadOnlySegment<byte>? signature )
		{
			ThrowIfDisposed();

			signature = null;
			HybridKeyShare hybridKeyShare;
			byte[] b, a2;
			ReadOnlySegment<byte> combinedSecret;
			switch( m_keyExchange.Group )
			{
				case NamedGroup.X25519MlKem768:
				case NamedGroup.Secp256r1MlKem768:
				case NamedGroup.Secp384r1MlKem1024:
				{
					hybridKeyShare = (HybridKeyShare)m_keyExchange.KeyShare;
					b = hybridKeyShare.KeyAgreementKey.GetValue().DeriveRawSecret( hybridKeyShare.ClassicalKeyPair.PublicKey.ToArray() );
					// Only X25519MlKem768 checks the classical result against
					// ConstantValues.ZeroSharedSecret; a match aborts with a fatal
					// illegal_parameter alert.
					if( m_keyExchange.Group == NamedGroup.X25519MlKem768 && BytesUtil.AreEqual( b, ConstantValues.ZeroSharedSecret ) )
					{
						throw new Tls13HandshakeException( "Invalid shared secret derived from X25519 key exchange.", new TlsAlert( AlertLevel.Fatal, AlertDescription.IllegalParameter ) );
					}

					if( m_deriveSecretVariant == EndpointRole.Client )
					{
						// The client decapsulates the server's ciphertext with its own KEM key.
						a2 = hybridKeyShare.MlKemKeyPair.KemKey.GetValue().Decapsulate( hybridKeyShare.MlKemKeyPair.Ciphertext.ToArray() );
					}
					else
					{
						// The server already got this secret when it encapsulated during
						// HybridKeyShare.CreateKeyPair.
						a2 = hybridKeyShare.MlKemKeyPair.SharedSecret.ToArray();
					}

					switch( m_keyExchange.Group )
					{
						case NamedGroup.X25519MlKem768:
							// ML-KEM secret first for X25519MlKem768; the two curve groups put the
							// classical secret first.
							combinedSecret = BytesPool.Wrap<byte>( a2 ).Concat( b );
							break;
						case NamedGroup.Secp256r1MlKem768:
							combinedSecret = BytesPool.Wrap<byte>( b ).Concat( BytesPool.Wrap<byte>( a2 ) );
							break;
						case NamedGroup.Secp384r1MlKem1024:
							combinedSecret = BytesPool.Wrap<byte>( b ).Concat( BytesPool.Wrap<byte>( a2 ) );
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}

					return new ExtractPrkResult( KeyDerivation.HkdfExtract( kdfParameters.HmacKey, new InputKeyMaterial( combinedSecret ), HashAlgorithmIdSizes.GetHashSize( kdfParameters.HashAlgorithm ), kdfParameters.HashAlgorithm ) );
				}

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public void Dispose()
		{
			if( m_disposed )
			{
				return;
			}

			// The key pair is owned by this instance and disposed only on the first call.
			m_keyExchange?.Dispose();
			m_disposed = true;
		}

		private void ThrowIfDisposed()
		{
			if( m_disposed )
			{
				ExceptionHelper.ThrowObjectDisposed( GetType() );
			}
		}
	}
}
