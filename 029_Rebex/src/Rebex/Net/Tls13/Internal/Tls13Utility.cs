/*
 * Converts between TLS 1.3 wire enumerations and the library's own TLS types, checks decoded
 * values, and turns values into names for logs and display. CreateCipher builds the TlsCipher
 * descriptor from a negotiated version, group and suite, using the private mapping helpers below
 * it. The Validate methods throw Tls13SemanticException for any value outside their accepted
 * lists, and the Is methods answer the same kind of question as a bool. The Get...Name and
 * Get...Description methods never throw; an unlisted value becomes "Unknown" or a hex string built
 * by ToHex. The Parse methods read configuration names back into enum values. The class holds no
 * state, so its methods can be called in any order.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Security.Certificates;
using ExtensionType = global::ollck.ExtensionType;
using NamedGroup = global::xaaom.NamedGroup;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using KeyAlgorithm = global::lorrelor.KeyAlgorithm;
using CertificateType = global::xaaom.CertificateType;
using CompressionMethod = global::pndmn.CompressionMethod;
using MessageOrigin = global::ollck.MessageOrigin;
using NamedCurve = global::giecv.NamedCurve;

namespace Rebex.Net.Tls13.Internal;

internal static class Tls13Utility
{
	/// <summary>
	/// Named constant for a suite code that is not a StandardCipherSuite member, so
	/// GetCipherSuiteName can give it a readable name instead of falling through to the
	/// older-protocol lookup.
	/// </summary>
	private const StandardCipherSuite EmptyRenegotiationInfoScsv = (StandardCipherSuite)0x00FF;

	/// <summary>
	/// Uses the default width from the overload below: four hex digits. For example, 5 becomes
	/// "0x0005".
	/// </summary>
	private static string ToHex(int number)
	{
		return ToHex(number, 0);
	}

	/// <summary>
	/// numberOfDigits counts bytes, not hex digits: each byte adds two digits. So ToHex(0x0ABC, 2)
	/// gives "0x0ABC", and ToHex(1, 4) gives "0x00000001". Zero or any other unlisted count falls
	/// back to four digits. A value wider than the chosen width is printed in full, not cut off.
	/// </summary>
	private static string ToHex(int number, int numberOfDigits)
	{
		return numberOfDigits switch
		{
			1 => StringHelper.Format("0x{0:X2}", number), 
			2 => StringHelper.Format("0x{0:X4}", number), 
			3 => StringHelper.Format("0x{0:X6}", number), 
			4 => StringHelper.Format("0x{0:X8}", number), 
			_ => StringHelper.Format("0x{0:X4}", number), 
		};
	}

	/// <summary>
	/// Builds a TLS 1.3 cipher descriptor. The suite picks the bulk algorithm, the mode and the key
	/// length. The version and named group are translated separately. The MAC algorithm is always
	/// None, and the other numeric lengths are always zero.
	/// </summary>
	public static TlsCipher CreateCipher(ProtocolVersion version, NamedGroup namedGroup, StandardCipherSuite cipherSuite, KeyAlgorithm? keyAlgorithm = null)
	{
		TlsBulkCipherAlgorithm bulkCipher = TlsBulkCipherAlgorithm.None;
		TlsBulkCipherMode bulkCipherMode = TlsBulkCipherMode.None;
		int cipherKeyLength = 0;
		// An unlisted suite leaves the defaults of None, None and a key length of 0, so no
		// exception is thrown here. Call ValidateCipherSuite first if an unknown suite must be
		// rejected. Both CCM suites get mode None, while ChaCha20-Poly1305 is tagged GCM.
		switch (cipherSuite)
		{
		case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
			bulkCipher = TlsBulkCipherAlgorithm.Chacha20Poly1305;
			bulkCipherMode = TlsBulkCipherMode.GCM;
			cipherKeyLength = 32;
			break;
		case StandardCipherSuite.TLS_AES_128_GCM_SHA256:
			bulkCipher = TlsBulkCipherAlgorithm.AES;
			bulkCipherMode = TlsBulkCipherMode.GCM;
			cipherKeyLength = 16;
			break;
		case StandardCipherSuite.TLS_AES_256_GCM_SHA384:
			bulkCipher = TlsBulkCipherAlgorithm.AES;
			bulkCipherMode = TlsBulkCipherMode.GCM;
			cipherKeyLength = 32;
			break;
		case StandardCipherSuite.TLS_AES_128_CCM_SHA256:
			bulkCipher = TlsBulkCipherAlgorithm.AES;
			bulkCipherMode = TlsBulkCipherMode.None;
			cipherKeyLength = 16;
			break;
		case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
			bulkCipher = TlsBulkCipherAlgorithm.AES;
			bulkCipherMode = TlsBulkCipherMode.None;
			cipherKeyLength = 16;
			break;
		}
		// An unknown protocol version becomes TlsProtocol.None instead of failing.
		TlsProtocol tlsVersion = ToTlsProtocol(version);
		// The key length is passed in two argument positions. The suite id is always
		// TlsCipherSuiteId.NULL, so the real TLS 1.3 suite is known only through the bulk fields.
		// keyAlgorithm may be null when no certificate key type is known yet.
		return new TlsCipher(bulkCipher, TlsMacAlgorithm.None, bulkCipherMode, 0, cipherKeyLength, cipherKeyLength, 0, 0, 0, 0, tlsVersion, GetKeyExchangeAlgorithm(namedGroup), TlsCipherSuiteId.NULL, (SignatureHashAlgorithm)0, keyAlgorithm, hasAdditionalData: false);
	}

	/// <summary>
	/// Elliptic-curve groups map to ECDHE and finite-field groups map to DHE. Any other group,
	/// including None, yields TlsKeyExchangeAlgorithm.None.
	/// </summary>
	private static TlsKeyExchangeAlgorithm GetKeyExchangeAlgorithm(NamedGroup namedGroup)
	{
		switch (namedGroup)
		{
		case NamedGroup.Secp256r1:
		case NamedGroup.Secp384r1:
		case NamedGroup.Secp521r1:
		case NamedGroup.X25519:
		case NamedGroup.BrainpoolP256r1Tls13:
		case NamedGroup.BrainpoolP384r1Tls13:
		case NamedGroup.BrainpoolP512r1Tls13:
			return TlsKeyExchangeAlgorithm.ECDHE;
		case NamedGroup.Ffdhe2048:
		case NamedGroup.Ffdhe3072:
		case NamedGroup.Ffdhe4096:
		case NamedGroup.Ffdhe6144:
		case NamedGroup.Ffdhe8192:
			return TlsKeyExchangeAlgorithm.DHE;
		default:
			return TlsKeyExchangeAlgorithm.None;
		}
	}

	/// <summary>
	/// Maps a signature scheme to the kind of certificate key it needs. All RSA PKCS#1 and PSS
	/// variants give Rsa, all ECDSA variants give EcDsa, and only Ed25519 gives EdDsa.
	/// </summary>
	public static KeyAlgorithm GetKeyAlgorithm(SignatureScheme signatureScheme)
	{
		switch (signatureScheme)
		{
		case SignatureScheme.RsaPkcs1Sha1:
		case SignatureScheme.RsaPkcs1Sha256:
		case SignatureScheme.RsaPkcs1Sha384:
		case SignatureScheme.RsaPkcs1Sha512:
		case SignatureScheme.RsaPssRsaeSha256:
		case SignatureScheme.RsaPssRsaeSha384:
		case SignatureScheme.RsaPssRsaeSha512:
		case SignatureScheme.RsaPssPssSha256:
		case SignatureScheme.RsaPssPssSha384:
		case SignatureScheme.RsaPssPssSha512:
			return KeyAlgorithm.Rsa;
		case SignatureScheme.EcdsaSha1:
		case SignatureScheme.EcdsaSecp256r1Sha256:
		case SignatureScheme.EcdsaSecp384r1Sha384:
		case SignatureScheme.EcdsaSecp521r1Sha512:
		case SignatureScheme.EcdsaBrainpoolP256r1Tls13Sha256:
		case SignatureScheme.EcdsaBrainpoolP384r1Tls13Sha384:
		case SignatureScheme.EcdsaBrainpoolP512r1Tls13Sha512:
			return KeyAlgorithm.EcDsa;
		case SignatureScheme.Ed25519:
			return KeyAlgorithm.EdDsa;
		// Unlisted schemes, Ed448 among them, return the out-of-range value -1 instead of
		// throwing. Ed448 still passes ValidateSignatureScheme, so callers must check for this
		// value.
		default:
			return (KeyAlgorithm)(-1);
		}
	}

	private static TlsProtocol ToTlsProtocol(ProtocolVersion version)
	{
		return version switch
		{
			ProtocolVersion.Tls10 => TlsProtocol.TLS10, 
			ProtocolVersion.Tls11 => TlsProtocol.TLS11, 
			ProtocolVersion.Tls12 => TlsProtocol.TLS12, 
			ProtocolVersion.Tls13 => TlsProtocol.TLS13, 
			_ => TlsProtocol.None, 
		};
	}

	/// <summary>
	/// Extension method that chooses the alert to send when a peer certificate is rejected. It must
	/// only be called for a rejection result.
	/// </summary>
	public static AlertDescription ToAlertDescription(this TlsCertificateAcceptance certificateAcceptance)
	{
		switch (certificateAcceptance)
		{
		// Accept has no alert to report, so calling this method for it throws
		// InvalidOperationException.
		case TlsCertificateAcceptance.Accept:
			throw new InvalidOperationException("Invalid use of method.");
		case TlsCertificateAcceptance.CommonNameMismatch:
		case TlsCertificateAcceptance.RevocationCheckFailed:
			return AlertDescription.CertificateUnknown;
		case TlsCertificateAcceptance.UnsupportedSignatureAlgorithm:
		case TlsCertificateAcceptance.Unsupported:
			return AlertDescription.UnsupportedCertificate;
		case TlsCertificateAcceptance.Bad:
			return AlertDescription.BadCertificate;
		case TlsCertificateAcceptance.Revoked:
			return AlertDescription.CertificateRevoked;
		case TlsCertificateAcceptance.Expired:
			return AlertDescription.CertificateExpired;
		case TlsCertificateAcceptance.UnknownAuthority:
			return AlertDescription.UnknownCa;
		case TlsCertificateAcceptance.BadCertificateStatusResponse:
			return AlertDescription.BadCertificateStatusResponse;
		// Any acceptance value not listed above falls back to the generic CertificateUnknown
		// alert.
		default:
			return AlertDescription.CertificateUnknown;
		}
	}

	/// <summary>
	/// Accepts exactly the twelve groups that GetKeyExchangeAlgorithm maps to ECDHE or DHE. Any
	/// other value throws, None included.
	/// </summary>
	public static void ValidateNamedGroup(NamedGroup namedGroup)
	{
		switch (namedGroup)
		{
		case NamedGroup.Secp256r1:
		case NamedGroup.Secp384r1:
		case NamedGroup.Secp521r1:
		case NamedGroup.X25519:
		case NamedGroup.BrainpoolP256r1Tls13:
		case NamedGroup.BrainpoolP384r1Tls13:
		case NamedGroup.BrainpoolP512r1Tls13:
		case NamedGroup.Ffdhe2048:
		case NamedGroup.Ffdhe3072:
		case NamedGroup.Ffdhe4096:
		case NamedGroup.Ffdhe6144:
		case NamedGroup.Ffdhe8192:
			break;
		default:
			// The enum is formatted with X, which prints its numeric value in hex. The message
			// shows the received code even when the enum has no member for it.
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", namedGroup));
		}
	}

	/// <summary>
	/// Both null and an empty string return NamedGroup.None. An unrecognised name also returns
	/// None, so callers cannot tell the two cases apart.
	/// </summary>
	public static NamedGroup ParseNamedGroup(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return NamedGroup.None;
		}
		// The case labels are all lowercase. A mixed-case name such as the "brainpoolP256r1tls13"
		// that GetNamedGroupName produces matches only if NormalizeName lowercases its input.
		switch (StringHelper.NormalizeName(name))
		{
		case "secp256r1":
			return NamedGroup.Secp256r1;
		case "secp384r1":
			return NamedGroup.Secp384r1;
		case "secp521r1":
			return NamedGroup.Secp521r1;
		case "x25519":
			return NamedGroup.X25519;
		case "ffdhe2048":
			return NamedGroup.Ffdhe2048;
		case "ffdhe3072":
			return NamedGroup.Ffdhe3072;
		case "ffdhe4096":
			return NamedGroup.Ffdhe4096;
		case "ffdhe6144":
			return NamedGroup.Ffdhe6144;
		case "ffdhe8192":
			return NamedGroup.Ffdhe8192;
		// Both the plain brainpool curve name and the tls13-suffixed name map to the TLS 1.3
		// brainpool group.
		case "brainpoolp256r1tls13":
		case "brainpoolp256r1":
			return NamedGroup.BrainpoolP256r1Tls13;
		case "brainpoolp384r1tls13":
		case "brainpoolp384r1":
			return NamedGroup.BrainpoolP384r1Tls13;
		case "brainpoolp512r1tls13":
		case "brainpoolp512r1":
			return NamedGroup.BrainpoolP512r1Tls13;
		// An unknown name gives None instead of throwing, so a typo in a configured name may pass
		// unnoticed.
		default:
			return NamedGroup.None;
		}
	}

	/// <summary>
	/// Accepts exactly the alert descriptions listed. Any other received code throws
	/// Tls13SemanticException.
	/// </summary>
	public static void ValidateAlertDescription(AlertDescription alertDescription)
	{
		switch (alertDescription)
		{
		case AlertDescription.CloseNotify:
		case AlertDescription.Unexpected_Message:
		case AlertDescription.BadRecordMac:
		case AlertDescription.RecordOverflow:
		case AlertDescription.HandshakeFailure:
		case AlertDescription.BadCertificate:
		case AlertDescription.UnsupportedCertificate:
		case AlertDescription.CertificateRevoked:
		case AlertDescription.CertificateExpired:
		case AlertDescription.CertificateUnknown:
		case AlertDescription.IllegalParameter:
		case AlertDescription.UnknownCa:
		case AlertDescription.AccessDenied:
		case AlertDescription.DecodeError:
		case AlertDescription.DecryptError:
		case AlertDescription.ProtocolVersion:
		case AlertDescription.InsufficientSecurity:
		case AlertDescription.InternalError:
		case AlertDescription.InappropriateFallback:
		case AlertDescription.UserCanceled:
		case AlertDescription.MissingExtension:
		case AlertDescription.UnsupportedExtension:
		case AlertDescription.UnrecognizedName:
		case AlertDescription.BadCertificateStatusResponse:
		case AlertDescription.UnknownPskIdentity:
		case AlertDescription.CertificateRequired:
		case AlertDescription.NoApplicationProtocol:
			break;
		default:
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", alertDescription));
		}
	}

	/// <summary>
	/// Only the TLS 1.2 value passes. Every other legacy version, TLS 1.3 included, is reported as
	/// invalid.
	/// </summary>
	internal static bool IsValidLegacyVersion(LegacyProtocolVersion protocolVersion)
	{
		return protocolVersion == LegacyProtocolVersion.Tls12;
	}

	/// <summary>
	/// Only Warning and Fatal are accepted. Any other level byte throws.
	/// </summary>
	public static void ValidateAlertLevel(AlertLevel alertLevel)
	{
		switch (alertLevel)
		{
		case AlertLevel.Warning:
		case AlertLevel.Fatal:
			break;
		default:
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", alertLevel));
		}
	}

	/// <summary>
	/// Relies on IsDefinedContentType, so both methods always accept the same set.
	/// </summary>
	public static void ValidateContentType(ContentType contentType)
	{
		if (!IsDefinedContentType(contentType))
		{
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", contentType));
		}
	}

	/// <summary>
	/// Recognises exactly four record types. Any other content type returns false.
	/// </summary>
	public static bool IsDefinedContentType(ContentType contentType)
	{
		switch (contentType)
		{
		case ContentType.ChangeCipherSpec:
		case ContentType.Alert:
		case ContentType.Handshake:
		case ContentType.ApplicationData:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Returns true only for the extensions listed. The legacy EcPointFormats and RenegotiationInfo
	/// codes, which GetExtensionTypeName does name, return false here.
	/// </summary>
	public static bool IsKnownExtensionType(ExtensionType extensionType)
	{
		switch (extensionType)
		{
		case ExtensionType.ServerName:
		case ExtensionType.MaxFragmentLength:
		case ExtensionType.StatusRequest:
		case ExtensionType.SupportedGroups:
		case ExtensionType.SignatureAlgorithms:
		case ExtensionType.UseSrtp:
		case ExtensionType.Heartbeat:
		case ExtensionType.ApplicationLayerProtocolNegotiation:
		case ExtensionType.SignedCertificateTimestamp:
		case ExtensionType.ClientCertificateType:
		case ExtensionType.ServerCertificateType:
		case ExtensionType.Padding:
		case ExtensionType.PreSharedKey:
		case ExtensionType.EarlyData:
		case ExtensionType.SupportedVersions:
		case ExtensionType.Cookie:
		case ExtensionType.PskKeyExchangeModes:
		case ExtensionType.CertificateAuthorities:
		case ExtensionType.OidFilters:
		case ExtensionType.PostHandshakeAuth:
		case ExtensionType.SignatureAlgorithmsCert:
		case ExtensionType.KeyShare:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// This list includes Ed448, although GetKeyAlgorithm has no key algorithm for it.
	/// </summary>
	public static void ValidateSignatureScheme(SignatureScheme signatureScheme)
	{
		switch (signatureScheme)
		{
		case SignatureScheme.RsaPkcs1Sha1:
		case SignatureScheme.EcdsaSha1:
		case SignatureScheme.RsaPkcs1Sha256:
		case SignatureScheme.EcdsaSecp256r1Sha256:
		case SignatureScheme.RsaPkcs1Sha384:
		case SignatureScheme.EcdsaSecp384r1Sha384:
		case SignatureScheme.RsaPkcs1Sha512:
		case SignatureScheme.EcdsaSecp521r1Sha512:
		case SignatureScheme.RsaPssRsaeSha256:
		case SignatureScheme.RsaPssRsaeSha384:
		case SignatureScheme.RsaPssRsaeSha512:
		case SignatureScheme.Ed25519:
		case SignatureScheme.Ed448:
		case SignatureScheme.RsaPssPssSha256:
		case SignatureScheme.RsaPssPssSha384:
		case SignatureScheme.RsaPssPssSha512:
		case SignatureScheme.EcdsaBrainpoolP256r1Tls13Sha256:
		case SignatureScheme.EcdsaBrainpoolP384r1Tls13Sha384:
		case SignatureScheme.EcdsaBrainpoolP512r1Tls13Sha512:
			break;
		default:
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", signatureScheme));
		}
	}

	/// <summary>
	/// Besides the wire handshake types, this accepts the internal Pseudo values, so checking a
	/// type decoded from a peer message does not reject them.
	/// </summary>
	public static void ValidateHandshakeType(HandshakeType handshakeType)
	{
		switch (handshakeType)
		{
		case HandshakeType.ClientHello:
		case HandshakeType.ServerHello:
		case HandshakeType.NewSessionTicket:
		case HandshakeType.EndOfEarlyData:
		case HandshakeType.EncryptedExtensions:
		case HandshakeType.Certificate:
		case HandshakeType.CertificateRequest:
		case HandshakeType.CertificateVerify:
		case HandshakeType.Finished:
		case HandshakeType.KeyUpdate:
		case HandshakeType.MessageHash:
		case HandshakeType.PseudoClientStartHandshake:
		case HandshakeType.PseudoClientDisconnect:
		case HandshakeType.PseudoEmpty:
		case HandshakeType.PseudoServerStartHandshake:
		case HandshakeType.PseudoServerDisconnect:
		case HandshakeType.PseudoClientKeyUpdate:
		case HandshakeType.PseudoServerKeyUpdate:
		case HandshakeType.PseudoRenegotiation:
			break;
		default:
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", handshakeType));
		}
	}

	/// <summary>
	/// A key update request must be one of the two defined values. Any other byte throws.
	/// </summary>
	internal static void ValidateKeyUpdateRequest(KeyUpdateRequest updateRequest)
	{
		switch (updateRequest)
		{
		case KeyUpdateRequest.UpdateNotRequested:
		case KeyUpdateRequest.UpdateRequested:
			break;
		default:
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", updateRequest));
		}
	}

	/// <summary>
	/// Accepts only the five TLS 1.3 suites that CreateCipher maps. The constant
	/// EmptyRenegotiationInfoScsv is not accepted.
	/// </summary>
	internal static void ValidateCipherSuite(StandardCipherSuite cipherSuite)
	{
		switch (cipherSuite)
		{
		case StandardCipherSuite.TLS_AES_128_GCM_SHA256:
		case StandardCipherSuite.TLS_AES_256_GCM_SHA384:
		case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
		case StandardCipherSuite.TLS_AES_128_CCM_SHA256:
		case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
			break;
		default:
			throw new Tls13SemanticException(StringHelper.Format("The value is not defined (0x{0:X}).", cipherSuite));
		}
	}

	/// <summary>
	/// Returns a fixed label for each direction. Any value not listed gives "Unknown".
	/// </summary>
	internal static string GetKeyDirectionName(TrafficKeyDirection key)
	{
		return key switch
		{
			TrafficKeyDirection.Invalid => "Invalid", 
			TrafficKeyDirection.Receive => "Receive", 
			TrafficKeyDirection.Send => "Send", 
			TrafficKeyDirection.Other => "Other", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Returns the label used for each request value. Any value not listed gives "Unknown".
	/// </summary>
	internal static string GetKeyUpdateRequestName(KeyUpdateRequest updateRequest)
	{
		return updateRequest switch
		{
			KeyUpdateRequest.UpdateNotRequested => "UpdateNoRequested", 
			KeyUpdateRequest.UpdateRequested => "UpdateRequested", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Only the types listed get a name. Other types, such as the pseudo types for the server side,
	/// key updates and renegotiation, show as "Unknown", even though ValidateHandshakeType accepts
	/// them.
	/// </summary>
	internal static string GetHandshakeTypeName(HandshakeType handshakeType)
	{
		return handshakeType switch
		{
			HandshakeType.ClientHello => "ClientHello", 
			HandshakeType.ServerHello => "ServerHello", 
			HandshakeType.NewSessionTicket => "NewSessionTicket", 
			HandshakeType.EndOfEarlyData => "EndOfEarlyData", 
			HandshakeType.EncryptedExtensions => "EncryptedExtensions", 
			HandshakeType.Certificate => "Certificate", 
			HandshakeType.CertificateRequest => "CertificateRequest", 
			HandshakeType.CertificateVerify => "CertificateVerify", 
			HandshakeType.Finished => "Finished", 
			HandshakeType.KeyUpdate => "KeyUpdate", 
			HandshakeType.MessageHash => "MessageHash", 
			HandshakeType.PseudoClientStartHandshake => "PseudoClientStartHandshake", 
			HandshakeType.PseudoClientDisconnect => "PseudoClientDisconnect", 
			HandshakeType.PseudoEmpty => "PseudoEmpty", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Returns a lowercase name for Null and Deflate. Any other method gives "Unknown".
	/// </summary>
	internal static string GetCompressionMethodName(CompressionMethod compressionMethod)
	{
		return compressionMethod switch
		{
			CompressionMethod.Null => "null", 
			CompressionMethod.Deflate => "deflate", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Returns names in their standard mixed case, for example "brainpoolP256r1tls13", not the
	/// lowercase forms used by ParseNamedGroup.
	/// </summary>
	public static string GetNamedGroupName(NamedGroup namedGroup)
	{
		switch (namedGroup)
		{
		case NamedGroup.Secp256r1:
			return "secp256r1";
		case NamedGroup.Secp384r1:
			return "secp384r1";
		case NamedGroup.Secp521r1:
			return "secp521r1";
		case NamedGroup.X25519:
			return "x25519";
		case NamedGroup.BrainpoolP256r1Tls13:
			return "brainpoolP256r1tls13";
		case NamedGroup.BrainpoolP384r1Tls13:
			return "brainpoolP384r1tls13";
		case NamedGroup.BrainpoolP512r1Tls13:
			return "brainpoolP512r1tls13";
		case NamedGroup.Ffdhe2048:
			return "ffdhe2048";
		case NamedGroup.Ffdhe3072:
			return "ffdhe3072";
		case NamedGroup.Ffdhe4096:
			return "ffdhe4096";
		case NamedGroup.Ffdhe6144:
			return "ffdhe6144";
		case NamedGroup.Ffdhe8192:
			return "ffdhe8192";
		default:
			// If the value is not a TLS 1.3 group, it is read as an older named-curve code, so the
			// brainpool curve codes without the tls13 suffix still get a name.
			switch ((NamedCurve)namedGroup)
			{
			case NamedCurve.BrainpoolP256r1:
				return "brainpoolP256r1";
			case NamedCurve.BrainpoolP384r1:
				return "brainpoolP384r1";
			case NamedCurve.BrainpoolP512r1:
				return "brainpoolP512r1";
			default:
				// The value is cut to 16 bits and printed as four hex digits, for example
				// "0x0ABC".
				return ToHex((int)(ushort)namedGroup, 2);
			}
		}
	}

	/// <summary>
	/// The five TLS 1.3 suites and the renegotiation marker are named here. Every other code is
	/// looked up in the older cipher suite table.
	/// </summary>
	public static string GetCipherSuiteName(StandardCipherSuite cipherSuite)
	{
		switch (cipherSuite)
		{
		case StandardCipherSuite.TLS_AES_128_GCM_SHA256:
			return "TLS_AES_128_GCM_SHA256";
		case StandardCipherSuite.TLS_AES_256_GCM_SHA384:
			return "TLS_AES_256_GCM_SHA384";
		case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
			return "TLS_CHACHA20_POLY1305_SHA256";
		case StandardCipherSuite.TLS_AES_128_CCM_SHA256:
			return "TLS_AES_128_CCM_SHA256";
		case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
			return "TLS_AES_128_CCM_8_SHA256";
		case EmptyRenegotiationInfoScsv:
			return "TLS_EMPTY_RENEGOTIATION_INFO_SCSV";
		default:
		{
			// The same 16-bit code is reinterpreted as a TlsCipherSuiteId, so codes from earlier
			// protocol versions still get a name.
			TlsCipherSuite cipherSuite2 = TlsCipher.GetCipherSuite((TlsCipherSuiteId)cipherSuite);
			if (cipherSuite2 == TlsCipherSuite.None)
			{
				return ToHex((int)(ushort)cipherSuite, 2);
			}
			// Joins the prefix "TLS_" with the enum name of the lookup result.
			return "TLS_" + cipherSuite2;
		}
		}
	}

	/// <summary>
	/// Returns a readable algorithm description for each of the five TLS 1.3 suites. Any other
	/// suite gives "Unknown".
	/// </summary>
	internal static string GetCipherSuiteDescription(StandardCipherSuite cipherSuite)
	{
		return cipherSuite switch
		{
			StandardCipherSuite.TLS_AES_128_GCM_SHA256 => "AES with 128-bit key in GCM mode, SHA-256", 
			StandardCipherSuite.TLS_AES_256_GCM_SHA384 => "AES with 256-bit key in GCM mode, SHA-384", 
			StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 => "ChaCha20-Poly1305, SHA-256", 
			StandardCipherSuite.TLS_AES_128_CCM_SHA256 => "AES with 128-bit key in CCM mode, SHA-256", 
			StandardCipherSuite.TLS_AES_128_CCM_8_SHA256 => "AES with 128-bit key in CCM-8 mode, SHA-256", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Uses underscores, as in "TLS_1.3", while GetVersionDisplayName uses spaces. An unknown
	/// version becomes four hex digits through ToHex's default width.
	/// </summary>
	public static string GetVersionName(ProtocolVersion version)
	{
		return version switch
		{
			ProtocolVersion.Tls10 => "TLS_1.0", 
			ProtocolVersion.Tls11 => "TLS_1.1", 
			ProtocolVersion.Tls12 => "TLS_1.2", 
			ProtocolVersion.Tls13 => "TLS_1.3", 
			_ => ToHex((ushort)version), 
		};
	}

	/// <summary>
	/// For an unknown version the hex code goes after "TLS ", for example "TLS 0x0ABC".
	/// </summary>
	internal static string GetVersionDisplayName(ProtocolVersion version)
	{
		return version switch
		{
			ProtocolVersion.Tls10 => "TLS 1.0", 
			ProtocolVersion.Tls11 => "TLS 1.1", 
			ProtocolVersion.Tls12 => "TLS 1.2", 
			ProtocolVersion.Tls13 => "TLS 1.3", 
			_ => StringHelper.Format("TLS {0}", ToHex((ushort)version)), 
		};
	}

	/// <summary>
	/// An unknown mode byte is widened to four hex digits: mode 7 gives "0x0007".
	/// </summary>
	public static string GetPskModeName(PskKeyExchangeMode mode)
	{
		return mode switch
		{
			PskKeyExchangeMode.psk_ke => "psk_ke", 
			PskKeyExchangeMode.psk_dhe_ke => "psk_dhe_ke", 
			_ => ToHex((byte)mode), 
		};
	}

	/// <summary>
	/// Describes each of the two defined modes. An unknown mode gives "Unknown" followed by the
	/// same four-digit hex as GetPskModeName.
	/// </summary>
	internal static string GetPskModeDescription(PskKeyExchangeMode mode)
	{
		return mode switch
		{
			PskKeyExchangeMode.psk_ke => "PSK-only", 
			PskKeyExchangeMode.psk_dhe_ke => "PSK with (EC)DHE", 
			_ => StringHelper.Format("Unknown {0}", ToHex((byte)mode)), 
		};
	}

	/// <summary>
	/// Names the three certificate types listed. Any other type gives "Unknown".
	/// </summary>
	internal static string GetCertificateTypeName(CertificateType type)
	{
		return type switch
		{
			CertificateType.X509 => "X509", 
			CertificateType.OpenPgp => "OpenPGP", 
			CertificateType.RawPublicKey => "RawPublicKey", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Names follow the lowercase underscore style, except that the brainpool names keep an
	/// uppercase P.
	/// </summary>
	public static string GetSignatureSchemeName(SignatureScheme signatureScheme)
	{
		switch (signatureScheme)
		{
		case SignatureScheme.RsaPkcs1Sha256:
			return "rsa_pkcs1_sha256";
		case SignatureScheme.EcdsaSha1:
			return "ecdsa_sha1";
		case SignatureScheme.EcdsaSecp256r1Sha256:
			return "ecdsa_secp256r1_sha256";
		case SignatureScheme.RsaPkcs1Sha1:
			return "rsa_pkcs1_sha1";
		case SignatureScheme.RsaPkcs1Sha384:
			return "rsa_pkcs1_sha384";
		case SignatureScheme.EcdsaSecp384r1Sha384:
			return "ecdsa_secp384r1_sha384";
		case SignatureScheme.RsaPkcs1Sha512:
			return "rsa_pkcs1_sha512";
		case SignatureScheme.EcdsaSecp521r1Sha512:
			return "ecdsa_secp521r1_sha512";
		case SignatureScheme.RsaPssRsaeSha256:
			return "rsa_pss_rsae_sha256";
		case SignatureScheme.RsaPssRsaeSha384:
			return "rsa_pss_rsae_sha384";
		case SignatureScheme.RsaPssRsaeSha512:
			return "rsa_pss_rsae_sha512";
		case SignatureScheme.Ed25519:
			return "ed25519";
		case SignatureScheme.Ed448:
			return "ed448";
		case SignatureScheme.RsaPssPssSha256:
			return "rsa_pss_pss_sha256";
		case SignatureScheme.RsaPssPssSha384:
			return "rsa_pss_pss_sha384";
		case SignatureScheme.RsaPssPssSha512:
			return "rsa_pss_pss_sha512";
		case SignatureScheme.EcdsaBrainpoolP256r1Tls13Sha256:
			return "ecdsa_brainpoolP256r1tls13_sha256";
		case SignatureScheme.EcdsaBrainpoolP384r1Tls13Sha384:
			return "ecdsa_brainpoolP384r1tls13_sha384";
		case SignatureScheme.EcdsaBrainpoolP512r1Tls13Sha512:
			return "ecdsa_brainpoolP512r1tls13_sha512";
		// An unlisted scheme is printed as four hex digits of its 16-bit code.
		default:
			return ToHex((int)(ushort)signatureScheme, 2);
		}
	}

	/// <summary>
	/// An unlisted scope is printed as eight hex digits (four bytes) of its int value, for example
	/// "0x00000009".
	/// </summary>
	public static string GetChainScopeName(CertificateChainScope chainScope)
	{
		return chainScope switch
		{
			CertificateChainScope.WithoutRoot => "WithoutRoot", 
			CertificateChainScope.LeafOnly => "LeafOnly", 
			CertificateChainScope.CurrentChain => "CurrentChain", 
			CertificateChainScope.WithRoot => "WithRoot", 
			_ => ToHex((int)chainScope, 4), 
		};
	}

	/// <summary>
	/// SignatureAlgorithmsCert is not listed here, so it is printed as hex although
	/// IsKnownExtensionType accepts it.
	/// </summary>
	internal static string GetExtensionTypeName(ExtensionType extensionType)
	{
		switch (extensionType)
		{
		case ExtensionType.ServerName:
			return "ServerName";
		case ExtensionType.MaxFragmentLength:
			return "MaxFragmentLength";
		case ExtensionType.StatusRequest:
			return "StatusRequest";
		case ExtensionType.SupportedGroups:
			return "SupportedGroups";
		case ExtensionType.SignatureAlgorithms:
			return "SignatureAlgorithms";
		case ExtensionType.UseSrtp:
			return "UseSrtp";
		case ExtensionType.Heartbeat:
			return "Heartbeat";
		case ExtensionType.ApplicationLayerProtocolNegotiation:
			return "ApplicationLayerProtocolNegotiation";
		case ExtensionType.SignedCertificateTimestamp:
			return "SignedCertificateTimestamp";
		case ExtensionType.ClientCertificateType:
			return "ClientCertificateType";
		case ExtensionType.ServerCertificateType:
			return "ServerCertificateType";
		case ExtensionType.Padding:
			return "Padding";
		case ExtensionType.KeyShare:
			return "KeyShare";
		case ExtensionType.PreSharedKey:
			return "PreSharedKey";
		case ExtensionType.EarlyData:
			return "EarlyData";
		case ExtensionType.SupportedVersions:
			return "SupportedVersions";
		case ExtensionType.Cookie:
			return "Cookie";
		case ExtensionType.PskKeyExchangeModes:
			return "PskKeyExchangeModes";
		case ExtensionType.CertificateAuthorities:
			return "CertificateAuthorities";
		case ExtensionType.OidFilters:
			return "OidFilters";
		case ExtensionType.PostHandshakeAuth:
			return "PostHandshakeAuth";
		default:
			// As a second chance, the value is read as a legacy extension code, so the two pre-TLS
			// 1.3 extensions still get a name.
			switch ((LegacyExtensionType)extensionType)
			{
			case LegacyExtensionType.EcPointFormats:
				return "ECPointFormats";
			case LegacyExtensionType.RenegotiationInfo:
				return "RenegotiationInfo";
			default:
				return ToHex((int)(ushort)extensionType, 2);
			}
		}
	}

	/// <summary>
	/// Returns the label for Warning or Fatal. Any other level gives "Unknown".
	/// </summary>
	internal static string GetAlertLevelName(AlertLevel alertLevel)
	{
		return alertLevel switch
		{
			AlertLevel.Warning => "Warning", 
			AlertLevel.Fatal => "Fatal", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Returns the label for Local or Remote. Any other origin gives "Unknown".
	/// </summary>
	internal static string GetOriginName(MessageOrigin sender)
	{
		return sender switch
		{
			MessageOrigin.Local => "Local", 
			MessageOrigin.Remote => "Remote", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// Uses the same four record types as IsDefinedContentType. Any other type gives "Unknown".
	/// </summary>
	internal static string GetContentTypeName(ContentType contentType)
	{
		return contentType switch
		{
			ContentType.ChangeCipherSpec => "ChangeCipherSpec", 
			ContentType.Alert => "Alert", 
			ContentType.Handshake => "Handshake", 
			ContentType.ApplicationData => "ApplicationData", 
			_ => "Unknown", 
		};
	}

	/// <summary>
	/// A null group means that no key exchange took place, which is distinct from an unknown group.
	/// The brainpool descriptions leave out the tls13 suffix.
	/// </summary>
	internal static string GetKeyExchangeDescription(NamedGroup? namedGroup)
	{
		if (!namedGroup.HasValue)
		{
			return "No key exchange";
		}
		NamedGroup valueOrDefault = namedGroup.GetValueOrDefault();
		if (namedGroup.HasValue)
		{
			switch (valueOrDefault)
			{
			case NamedGroup.Secp256r1:
				return "ECDH with secp256r1";
			case NamedGroup.Secp384r1:
				return "ECDH with secp384r1";
			case NamedGroup.Secp521r1:
				return "ECDH with secp521r1";
			case NamedGroup.X25519:
				return "ECDH with X25519";
			case NamedGroup.BrainpoolP256r1Tls13:
				return "ECDH with brainpoolP256r1";
			case NamedGroup.BrainpoolP384r1Tls13:
				return "ECDH with brainpoolP384r1";
			case NamedGroup.BrainpoolP512r1Tls13:
				return "ECDH with brainpoolP512r1";
			case NamedGroup.Ffdhe2048:
				return "Diffie-Hellman with 2048-bit prime";
			case NamedGroup.Ffdhe3072:
				return "Diffie-Hellman with 3072-bit prime";
			case NamedGroup.Ffdhe4096:
				return "Diffie-Hellman with 4096-bit prime";
			case NamedGroup.Ffdhe6144:
				return "Diffie-Hellman with 6144-bit prime";
			case NamedGroup.Ffdhe8192:
				return "Diffie-Hellman with 8192-bit prime";
			}
		}
		// Any group not matched above is described as "Unknown" followed by four hex digits, for
		// example "Unknown 0x0ABC".
		return StringHelper.Format("Unknown {0}", ToHex((int)(ushort)namedGroup.Value, 2));
	}

	/// <summary>
	/// Returns true only for psk_ke and psk_dhe_ke.
	/// </summary>
	public static bool IsDefinedPskMode(PskKeyExchangeMode mode)
	{
		switch (mode)
		{
		case PskKeyExchangeMode.psk_ke:
		case PskKeyExchangeMode.psk_dhe_ke:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Returns true only for TLS 1.0 to 1.3. Those are the versions that GetVersionName can name
	/// without hex.
	/// </summary>
	public static bool IsDefinedVersion(ProtocolVersion protocolVersion)
	{
		switch (protocolVersion)
		{
		case ProtocolVersion.Tls10:
		case ProtocolVersion.Tls11:
		case ProtocolVersion.Tls12:
		case ProtocolVersion.Tls13:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Returns Optional.None for null, empty or unrecognised input instead of throwing. A match is
	/// returned through an implicit conversion from the enum value.
	/// </summary>
	public static Optional<PskKeyExchangeMode> ParsePskMode(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return Optional<PskKeyExchangeMode>.None;
		}
		string text = StringHelper.NormalizeName(name);
		// Guards against NormalizeName returning null, so the switch below never sees a null
		// string.
		if (text != null)
		{
			switch (text)
			{
			case "psk_ke":
				return PskKeyExchangeMode.psk_ke;
			case "psk_dhe_ke":
				return PskKeyExchangeMode.psk_dhe_ke;
			}
		}
		return Optional<PskKeyExchangeMode>.None;
	}

	/// <summary>
	/// Like ParsePskMode, null, empty and unknown names all give Optional.None, so callers must
	/// check for a result.
	/// </summary>
	public static Optional<SignatureScheme> ParseSignatureScheme(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return Optional<SignatureScheme>.None;
		}
		// The brainpool labels use a lowercase "brainpoolp", while GetSignatureSchemeName returns
		// "brainpoolP". A name from that method is read back only if NormalizeName lowercases it.
		switch (StringHelper.NormalizeName(name))
		{
		case "rsa_pkcs1_sha256":
			return SignatureScheme.RsaPkcs1Sha256;
		case "rsa_pkcs1_sha384":
			return SignatureScheme.RsaPkcs1Sha384;
		case "rsa_pkcs1_sha512":
			return SignatureScheme.RsaPkcs1Sha512;
		case "ecdsa_secp256r1_sha256":
			return SignatureScheme.EcdsaSecp256r1Sha256;
		case "ecdsa_secp384r1_sha384":
			return SignatureScheme.EcdsaSecp384r1Sha384;
		case "ecdsa_secp521r1_sha512":
			return SignatureScheme.EcdsaSecp521r1Sha512;
		case "rsa_pss_rsae_sha256":
			return SignatureScheme.RsaPssRsaeSha256;
		case "rsa_pss_rsae_sha384":
			return SignatureScheme.RsaPssRsaeSha384;
		case "rsa_pss_rsae_sha512":
			return SignatureScheme.RsaPssRsaeSha512;
		case "ed25519":
			return SignatureScheme.Ed25519;
		case "ed448":
			return SignatureScheme.Ed448;
		case "rsa_pss_pss_sha256":
			return SignatureScheme.RsaPssPssSha256;
		case "rsa_pss_pss_sha384":
			return SignatureScheme.RsaPssPssSha384;
		case "rsa_pss_pss_sha512":
			return SignatureScheme.RsaPssPssSha512;
		case "rsa_pkcs1_sha1":
			return SignatureScheme.RsaPkcs1Sha1;
		case "ecdsa_sha1":
			return SignatureScheme.EcdsaSha1;
		case "ecdsa_brainpoolp256r1tls13_sha256":
			return SignatureScheme.EcdsaBrainpoolP256r1Tls13Sha256;
		case "ecdsa_brainpoolp384r1tls13_sha384":
			return SignatureScheme.EcdsaBrainpoolP384r1Tls13Sha384;
		case "ecdsa_brainpoolp512r1tls13_sha512":
			return SignatureScheme.EcdsaBrainpoolP512r1Tls13Sha512;
		default:
			return Optional<SignatureScheme>.None;
		}
	}
}
