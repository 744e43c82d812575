/*
 * Serves as the base class for TLS handshake messages. It writes each message's 4-byte header, and
 * CreateFrom turns a received message into the matching subclass based on its first byte.
 * ReadSignature and WriteSignature convert two-byte signature algorithm fields to and from
 * SignatureHashAlgorithm/KeyAlgorithm pairs. AcceptsAlgorithm and
 * DetermineClosestSignatureAlgorithm check a hash and key choice against a peer's raw signature
 * algorithm list. That list starts with its own 2-byte length prefix, which is how
 * GetSignatureAlgorithmsExtensionRawData returns it.
 */
using System;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using SignatureScheme = global::xaaom.SignatureScheme;

namespace Rebex.Net.Tls.Messages;

/// <summary>Abstract class inherited by all handshake messages.</summary>
internal abstract class HandshakeMessage : Pdu
{
	private HandshakeType type;

	private const byte HEADER_LENGTH = 8;

	/// <summary>
	/// One type byte plus a three-byte big-endian body length.
	/// </summary>
	public const int HeaderLength = 4;

	public override void WriteTo(byte[] buffer, int i)
	{
		// The header is excluded from the encoded length, so HelloRequest, whose MessageLength is
		// 4, writes a body length of 0.
		int num = MessageLength - 4;
		buffer[i] = (byte)type;
		// The length is written as 24 bits, most significant first; for example 0x012345 becomes
		// bytes 01 23 45, and any bits above 24 are dropped.
		buffer[i + 1] = (byte)((num >> 16) & 0xFF);
		buffer[i + 2] = (byte)((num >> 8) & 0xFF);
		buffer[i + 3] = (byte)(num & 0xFF);
	}

	/// <summary>Gets a type of this message.</summary>
	public HandshakeType Type => type;

	/// <summary>Initializes a new instance of <see cref="T:Rebex.Net.Tls.Messages.HandshakeMessage" />.</summary>
	public HandshakeMessage(HandshakeType type)
		: base(PduType.Handshake)
	{
		this.type = type;
	}

	/// <summary>
	/// Dispatches on the handshake type byte at buffer[i] and passes the same span to the concrete
	/// constructor. An unrecognised type yields null, which callers must handle.
	/// </summary>
	public static HandshakeMessage CreateFrom(byte[] buffer, int i, int n, TlsProtocol protocol, TlsCipher cipher)
	{
		switch (buffer[i])
		{
		case 0:
			return new HelloRequest(buffer, i, n);
		case 1:
			return new ClientHelloMessage(buffer, i, n);
		case 2:
			return new ServerHelloMessage(buffer, i, n);
		case 11:
			return new CertificateMessage(buffer, i, n);
		case 22:
			return new CertificateStatusMessage(buffer, i, n);
		case 12:
			return new ServerKeyExchangeMessage(buffer, i, n, protocol, cipher);
		case 13:
			return new CertificateRequestMessage(buffer, i, n, protocol);
		case 14:
			return new ServerHelloDoneMessage(buffer, i, n);
		case 15:
			return new CertificateVerifyMessage(buffer, i, n, protocol);
		case 16:
			return new ClientKeyExchangeMessage(buffer, i, n);
		case 20:
			return new FinishedMessage(buffer, i, n);
		case 4:
			return new NewSessionTicketMessage(buffer, i, n);
		default:
			return null;
		}
	}

	/// <summary>
	/// Consumes exactly two bytes at j and advances j only on success. Any unrecognised value
	/// throws a TlsException with HandshakeFailure. A first byte of 8 is read together with the
	/// next byte as a single SignatureScheme code; any other first byte is a hash byte followed by
	/// a signature algorithm byte.
	/// </summary>
	protected static void ReadSignature(byte[] buffer, ref int j, out SignatureHashAlgorithm? sha, out KeyAlgorithm? ka, out SignatureParameters sigParams)
	{
		sigParams = null;
		byte b = buffer[j];
		if (b == 8)
		{
			// Both bytes are combined big-endian, so bytes 08 04 give 0x0804.
			SignatureScheme signatureScheme = (SignatureScheme)(ushort)((b << 8) | buffer[j + 1]);
			HashingAlgorithmId hashAlgorithm;
			switch (signatureScheme)
			{
			case SignatureScheme.RsaPssRsaeSha256:
				hashAlgorithm = HashingAlgorithmId.SHA256;
				break;
			case SignatureScheme.RsaPssRsaeSha384:
				hashAlgorithm = HashingAlgorithmId.SHA384;
				break;
			case SignatureScheme.RsaPssRsaeSha512:
				hashAlgorithm = HashingAlgorithmId.SHA512;
				break;
			// Ed25519 leaves sigParams null and reports SHA512 as its hash, which is the
			// combination AcceptsAlgorithm requires for the 0x0807 entry.
			case SignatureScheme.Ed25519:
				sha = SignatureHashAlgorithm.SHA512;
				ka = KeyAlgorithm.ED25519;
				j += 2;
				return;
			default:
				throw new TlsException(AlertDescription.HandshakeFailure, "Unsupported algorithm.");
			}
			sigParams = new SignatureParameters
			{
				HashAlgorithm = hashAlgorithm,
				PaddingScheme = SignaturePaddingScheme.Pss
			};
			// For RSA-PSS the real hash travels in sigParams.HashAlgorithm, so callers must read
			// sigParams rather than sha.
			sha = SignatureHashAlgorithm.Unsupported;
			ka = KeyAlgorithm.RSA;
			j += 2;
		}
		else
		{
			switch ((TlsHashAlgorithm)b)
			{
			case TlsHashAlgorithm.None:
				throw new TlsException(AlertDescription.HandshakeFailure, "Unexpected algorithm.");
			case TlsHashAlgorithm.Sha1:
				sha = SignatureHashAlgorithm.SHA1;
				break;
			case TlsHashAlgorithm.Sha256:
				sha = SignatureHashAlgorithm.SHA256;
				break;
			case TlsHashAlgorithm.Sha384:
				sha = SignatureHashAlgorithm.SHA384;
				break;
			case TlsHashAlgorithm.Sha512:
				sha = SignatureHashAlgorithm.SHA512;
				break;
			default:
				throw new TlsException(AlertDescription.HandshakeFailure, "Unsupported algorithm.");
			}
			// The second byte is read only after the hash byte has been accepted.
			switch ((SignatureAlgorithm)buffer[j + 1])
			{
			case SignatureAlgorithm.Rsa:
				ka = KeyAlgorithm.RSA;
				break;
			case SignatureAlgorithm.Dsa:
				ka = KeyAlgorithm.DSA;
				break;
			case SignatureAlgorithm.Ec:
				ka = KeyAlgorithm.ECDsa;
				break;
			default:
				throw new TlsException(AlertDescription.HandshakeFailure, "Unsupported algorithm.");
			}
			j += 2;
		}
	}

	/// <summary>
	/// Mirrors ReadSignature for the two-byte pair format and always advances j by 2 when it
	/// succeeds. There is no path that writes RSA-PSS codes.
	/// </summary>
	protected static void WriteSignature(SignatureHashAlgorithm sha, KeyAlgorithm ka, byte[] buffer, ref int j)
	{
		if (ka == KeyAlgorithm.ED25519)
		{
			// 2055 is 0x0807, written as bytes 08 07, the same code AcceptsAlgorithm matches for
			// Ed25519.
			ushort num = 2055;
			buffer[j++] = (byte)((num >> 8) & 0xFF);
			buffer[j++] = (byte)(num & 0xFF);
			return;
		}
		TlsHashAlgorithm hashAlgorithm;
		switch (sha)
		{
		// Unsupported, which ReadSignature returns for PSS, lands here and throws.
		default:
			throw new TlsException(AlertDescription.HandshakeFailure, "Unexpected algorithm.");
		case SignatureHashAlgorithm.SHA1:
			hashAlgorithm = TlsHashAlgorithm.Sha1;
			break;
		case SignatureHashAlgorithm.SHA256:
			hashAlgorithm = TlsHashAlgorithm.Sha256;
			break;
		case SignatureHashAlgorithm.SHA384:
			hashAlgorithm = TlsHashAlgorithm.Sha384;
			break;
		case SignatureHashAlgorithm.SHA512:
			hashAlgorithm = TlsHashAlgorithm.Sha512;
			break;
		}
		buffer[j] = (byte)hashAlgorithm;
		j++;
		SignatureAlgorithm signatureAlgorithm;
		switch (ka)
		{
		default:
			throw new TlsException(AlertDescription.HandshakeFailure, "Unexpected algorithm.");
		case KeyAlgorithm.RSA:
			signatureAlgorithm = SignatureAlgorithm.Rsa;
			break;
		case KeyAlgorithm.DSA:
			signatureAlgorithm = SignatureAlgorithm.Dsa;
			break;
		case KeyAlgorithm.ECDsa:
			signatureAlgorithm = SignatureAlgorithm.Ec;
			break;
		}
		buffer[j] = (byte)signatureAlgorithm;
		j++;
	}

	/// <summary>
	/// Tries the preferred hash first, then SHA256, SHA384, SHA512 and SHA1, and returns
	/// Unsupported if none matches. For example, with a list holding only SHA1/RSA, key RSA and
	/// preferred SHA384, the result is SHA1. An empty list accepts everything, so the result is the
	/// preferred hash, or SHA256 when the preferred hash is Unsupported.
	/// </summary>
	internal static SignatureHashAlgorithm DetermineClosestSignatureAlgorithm(ArraySlice<byte> algorithms, KeyAlgorithm ka, SignatureHashAlgorithm preferredSig)
	{
		if (preferredSig != SignatureHashAlgorithm.Unsupported && AcceptsAlgorithm(algorithms, ka, preferredSig))
		{
			return preferredSig;
		}
		if (AcceptsAlgorithm(algorithms, ka, SignatureHashAlgorithm.SHA256))
		{
			return SignatureHashAlgorithm.SHA256;
		}
		if (AcceptsAlgorithm(algorithms, ka, SignatureHashAlgorithm.SHA384))
		{
			return SignatureHashAlgorithm.SHA384;
		}
		if (AcceptsAlgorithm(algorithms, ka, SignatureHashAlgorithm.SHA512))
		{
			return SignatureHashAlgorithm.SHA512;
		}
		if (AcceptsAlgorithm(algorithms, ka, SignatureHashAlgorithm.SHA1))
		{
			return SignatureHashAlgorithm.SHA1;
		}
		return SignatureHashAlgorithm.Unsupported;
	}

	internal static bool AcceptsAlgorithm(ArraySlice<byte> algorithms, KeyAlgorithm ka, SignatureHashAlgorithm? sha)
	{
		return AcceptsAlgorithm(algorithms, ka, sha, SignaturePaddingScheme.Default);
	}

	/// <summary>
	/// Entries begin at offset 2 to skip the list's length prefix, and each entry occupies two
	/// bytes. An empty slice means the extension was absent and accepts any combination.
	/// </summary>
	internal static bool AcceptsAlgorithm(ArraySlice<byte> algorithms, KeyAlgorithm ka, SignatureHashAlgorithm? sha, SignaturePaddingScheme padding)
	{
		if (algorithms.IsEmpty)
		{
			return true;
		}
		// PSS is accepted only for RSA with SHA256, SHA384 or SHA512, matched against the full
		// two-byte scheme code; a null hash rejects it.
		if (padding == SignaturePaddingScheme.Pss)
		{
			if (ka != KeyAlgorithm.RSA)
			{
				return false;
			}
			SignatureScheme signatureScheme;
			if (sha.HasValue)
			{
				switch (sha.GetValueOrDefault())
				{
				case SignatureHashAlgorithm.SHA256:
					signatureScheme = SignatureScheme.RsaPssRsaeSha256;
					break;
				case SignatureHashAlgorithm.SHA384:
					signatureScheme = SignatureScheme.RsaPssRsaeSha384;
					break;
				case SignatureHashAlgorithm.SHA512:
					signatureScheme = SignatureScheme.RsaPssRsaeSha512;
					break;
				default:
					return false;
				}
			}
			else
			{
				return false;
			}
			for (int i = 2; i < algorithms.Length; i += 2)
			{
				if ((ushort)((algorithms[i] << 8) | algorithms[i + 1]) == (ushort)signatureScheme)
				{
					return true;
				}
			}
		}
		else
		{
			// With default padding an entry matches only when both its hash byte and its signature
			// byte agree with sha and ka; any other entry is skipped.
			for (int j = 2; j < algorithms.Length; j += 2)
			{
				switch ((TlsHashAlgorithm)algorithms[j])
				{
				case TlsHashAlgorithm.Sha1:
					if (sha.GetValueOrDefault() != SignatureHashAlgorithm.SHA1)
					{
						continue;
					}
					break;
				case TlsHashAlgorithm.Sha256:
					if (sha.GetValueOrDefault() != SignatureHashAlgorithm.SHA256)
					{
						continue;
					}
					break;
				case TlsHashAlgorithm.Sha384:
					if (sha.GetValueOrDefault() != SignatureHashAlgorithm.SHA384)
					{
						continue;
					}
					break;
				case TlsHashAlgorithm.Sha512:
					if (sha.GetValueOrDefault() != SignatureHashAlgorithm.SHA512)
					{
						continue;
					}
					break;
				case TlsHashAlgorithm.Intrinsic:
					// An Intrinsic hash byte counts only as the full 0x0807 code combined with an
					// Ed25519 key and SHA512.
					if ((ushort)((algorithms[j] << 8) | algorithms[j + 1]) != 2055 || padding != SignaturePaddingScheme.Default || ka != KeyAlgorithm.ED25519 || sha.GetValueOrDefault() != SignatureHashAlgorithm.SHA512)
					{
						continue;
					}
					return true;
				default:
					continue;
				}
				switch ((SignatureAlgorithm)algorithms[j + 1])
				{
				case SignatureAlgorithm.Rsa:
					if (ka != KeyAlgorithm.RSA)
					{
						continue;
					}
					break;
				case SignatureAlgorithm.Dsa:
					if (ka != KeyAlgorithm.DSA)
					{
						continue;
					}
					break;
				case SignatureAlgorithm.Ec:
					if (ka != KeyAlgorithm.ECDsa)
					{
						continue;
					}
					break;
				default:
					continue;
				}
				return true;
			}
		}
		// Reached when no entry matched, including the PSS case with no matching scheme code.
		return false;
	}
}
