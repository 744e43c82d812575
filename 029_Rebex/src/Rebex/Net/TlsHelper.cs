using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using ServerNameType = global::swhhl.ServerNameType;

namespace Rebex.Net
{
	/// <summary>
	/// Provides helper methods for negotiating TLS connection and verification.
	/// </summary>
	internal static class TlsHelper
	{
		/// <summary>
		/// Writes an empty Extended Master Secret extension (RFC 7627) into the buffer.
		/// </summary>
		/// <param name="buffer">Buffer to write extension into.</param>
		public static void CreateExtendedMasterSecretExtension(HandshakeBuffer buffer)
		{
			// Extension type 23 followed by a zero length; this extension has no body.
			buffer.WriteUInt16(23); // extended_master_secret
			buffer.WriteUInt16(0);
		}

		/// <summary>
		/// Writes RenegotiationInfo extension into the buffer.
		/// </summary>
		public static void CreateNegotiationInfoExtension(HandshakeBuffer buffer, byte[] verifyDataOld, byte[] verifyDataNew)
		{
			// The body is one length byte followed by the old and new verify data; null parts add
			// nothing. For example, 12 + 12 bytes give a body length of 25 and a length byte of
			// 24.
			int extensionLength = verifyDataOld != null ? verifyDataOld.Length : 0;
			if (verifyDataNew != null)
			{
				extensionLength += verifyDataNew.Length;
			}
			buffer.WriteUInt16(0xFF01); // renegotiation_info
			buffer.WriteUInt16((ushort)(extensionLength + 1));
			// The single length byte holds the combined length, so it is correct only while that
			// sum stays below 256.
			buffer.WriteUInt8((byte)extensionLength);
			if (verifyDataOld != null)
			{
				buffer.WriteRawBytes(verifyDataOld);
			}
			if (verifyDataNew != null)
			{
				buffer.WriteRawBytes(verifyDataNew);
			}
		}

		/// <summary>
		/// Writes SignatureAlgorithms extension for the given cipher suites into the buffer.
		/// </summary>
		/// <param name="buffer">Buffer to write extension into.</param>
		/// <param name="settings">Settings holding the signature schemes.</param>
		/// <param name="cipherSuites">Cipher suites being offered.</param>
		public static void CreateSignatureAlgorithmsExtension(HandshakeBuffer buffer, TlsSettings settings, TlsCipherSuite cipherSuites)
		{
			buffer.WriteUInt16(13); // signature_algorithms
			// Four zero bytes reserve room for the extension length and the list length, which are
			// patched once the count is known.
			int lengthPosition = buffer.Position;
			buffer.WriteUInt32(0);

			int count = 0;
			Dictionary<SignatureScheme, SignatureSchemeInfo> schemes = settings.GetSignatureSchemes().Schemes;

			// Cipher suites are flags, so the RSA, DSS and ECDSA families are each tested with one
			// mask over the offered set.
			bool rsa = (cipherSuites & (
				TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
				TlsCipherSuite.RSA_WITH_RC4_128_SHA |
				TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
				TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
				TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
				TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
				TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
				TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
				TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
				TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
				TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
				TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
				TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
				TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
				TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
				TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
				TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
				TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
				TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
				TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;

			bool dss = (cipherSuites & (
				TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
				TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
				TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
				TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
				TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
				TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
				TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
				TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
				TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384)) != 0;

			bool ecdsa = (cipherSuites & (
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
				TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
				TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;

			// The order below is the preference order sent: each hash size lists RSA before ECDSA,
			// going from SHA-256 up to SHA-512, then SHA-1, then DSA, with Ed25519 last.
			if (rsa)
			{
				count += WriteSignatureScheme(SignatureScheme.RsaSha256, buffer, schemes);
			}
			if (ecdsa)
			{
				count += WriteSignatureScheme(SignatureScheme.EcdsaSha256, buffer, schemes);
			}
			if (rsa)
			{
				count += WriteSignatureScheme(SignatureScheme.RsaSha384, buffer, schemes);
			}
			if (ecdsa)
			{
				count += WriteSignatureScheme(SignatureScheme.EcdsaSha384, buffer, schemes);
			}
			if (rsa)
			{
				count += WriteSignatureScheme(SignatureScheme.RsaSha512, buffer, schemes);
			}
			if (ecdsa)
			{
				count += WriteSignatureScheme(SignatureScheme.EcdsaSha512, buffer, schemes);
			}
			if (rsa)
			{
				count += WriteSignatureScheme(SignatureScheme.RsaSha1, buffer, schemes);
			}
			if (ecdsa)
			{
				count += WriteSignatureScheme(SignatureScheme.EcdsaSha1, buffer, schemes);
			}
			if (dss)
			{
				count += WriteSignatureScheme(SignatureScheme.DsaSha1, buffer, schemes);
			}
			if (ecdsa)
			{
				count += WriteSignatureScheme(SignatureScheme.Ed25519, buffer, schemes);
			}

			// An empty list is not sent; the handshake fails here instead.
			if (count == 0)
			{
				throw new TlsAlertException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, "All usable signature algorithms have been disabled.", null);
			}

			int endPosition = buffer.Position;
			buffer.Position = lengthPosition;
			// Each scheme takes 2 bytes, and the extension length adds the 2-byte list length. For
			// example, 3 schemes give a list of 6 and an extension of 8.
			buffer.WriteUInt16((ushort)(count * 2 + 2));
			buffer.WriteUInt16((ushort)(count * 2));
			buffer.Position = endPosition;
		}

		/// <summary>
		/// Writes the signature scheme when it is known and enabled.
		/// </summary>
		/// <returns>Number of written schemes.</returns>
		private static int WriteSignatureScheme(SignatureScheme scheme, HandshakeBuffer buffer, Dictionary<SignatureScheme, SignatureSchemeInfo> schemes)
		{
			// A scheme missing from the settings is skipped in the same way as a disabled one.
			Optional<SignatureSchemeInfo> entry = CollectionHelper.Find(schemes, scheme);
			if (entry.IsNone)
			{
				return 0;
			}
			SignatureSchemeInfo info = entry.GetValue();
			if (!info.IsEnabled)
			{
				return 0;
			}
			buffer.WriteUInt16((ushort)info.Code.GetValue());
			return 1;
		}

		/// <summary>
		/// Writes SupportedGroups and EcPointFormats extensions into the buffer.
		/// </summary>
		/// <param name="buffer">Buffer to write extensions into.</param>
		/// <param name="usage">Curve usage.</param>
		/// <param name="settings">Settings determining allowed curves.</param>
		/// <returns><b>True</b> when extensions were written; otherwise <b>false</b>.</returns>
		public static bool CreateSupportedGroupsExtension(HandshakeBuffer buffer, TlsEccCurveUsage usage, TlsSettings settings)
		{
			int startPosition = buffer.Position;
			buffer.WriteUInt16(10); // supported_groups
			int lengthPosition = buffer.Position;
			// Same length placeholder as the signature extension; if no curve is allowed it is
			// discarded by truncation.
			buffer.WriteUInt32(0);

			int count = 0;
			// The array order is the preference order sent, with Curve25519 first.
			TlsSupportedEccCurve[] curves = new TlsSupportedEccCurve[]
			{
				TlsSupportedEccCurve.Curve25519,
				TlsSupportedEccCurve.Secp256r1,
				TlsSupportedEccCurve.Secp384r1,
				TlsSupportedEccCurve.Secp521r1,
				TlsSupportedEccCurve.Brainpoolp256r1,
				TlsSupportedEccCurve.Brainpoolp384r1,
				TlsSupportedEccCurve.Brainpoolp512r1,
			};
			bool skipSecp521r1 = settings.SkipSecp521r1WithCurve25519;
			bool curve25519Written = false;
			foreach (TlsSupportedEccCurve curve in curves)
			{
				// Secp521r1 is dropped only when the setting is on and Curve25519 has already been
				// written, which works only because Curve25519 comes first in the array.
				if (skipSecp521r1 && curve25519Written && curve == TlsSupportedEccCurve.Secp521r1)
				{
					continue;
				}
				if (settings.IsEccCurveAllowed(curve, usage))
				{
					if (curve == TlsSupportedEccCurve.Curve25519)
					{
						curve25519Written = true;
					}
					// The enum value is written as the two-byte group code on the wire.
					buffer.WriteUInt16((ushort)curve);
					count++;
				}
			}

			int endPosition = buffer.Position;
			buffer.Position = lengthPosition;
			buffer.WriteUInt16((ushort)(count * 2 + 2));
			buffer.WriteUInt16((ushort)(count * 2));
			buffer.Position = endPosition;

			if (count == 0)
			{
				// Truncating to the start removes the type and placeholder as well, so nothing
				// about curves is sent when no curve is allowed.
				buffer.Length = startPosition;
				return false;
			}

			// ec_point_formats: uncompressed only
			buffer.WriteUInt16(11);
			// The body is 2 bytes: a list length of 1 followed by format 0.
			buffer.WriteUInt16(2);
			buffer.WriteUInt8(1);
			buffer.WriteUInt8(0);
			return true;
		}

		/// <summary>
		/// Adds a protocol list.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="protocolNames">Protocols to include in list.</param>
		public static void WriteProtocolList(HandshakeBuffer buffer, string[] protocolNames)
		{
			// A null or empty list writes nothing at all.
			if (protocolNames != null && protocolNames.Length > 0)
			{
				TlsExtensionWriter.WriteStringList(buffer, protocolNames);
			}
		}

		/// <summary>
		/// Adds server name (SNI) to hello message.
		/// </summary>
		/// <param name="buffer">Hello.</param>
		/// <param name="serverName">Server name.</param>
		public static void WriteServerName(HandshakeBuffer buffer, string serverName)
		{
			// A null or empty name writes no extension.
			if (serverName != null && serverName.Length > 0)
			{
				TlsExtensionWriter.WriteServerName(buffer, serverName);
			}
		}

		/// <summary>
		/// Inserts an empty server name (SNI) entry.
		/// </summary>
		/// <param name="buffer">Hello.</param>
		public static void WriteServerNameStub(HandshakeBuffer buffer)
		{
			TlsExtensionWriter.WriteServerNameStub(buffer);
		}

		/// <summary>
		/// Pads a byte array that is shorter than the given bit length to its full length
		/// when the domain parameters require it.
		/// </summary>
		/// <param name="hash">Byte array.</param>
		/// <param name="bitLength">Usual length of the byte array in bits.</param>
		/// <param name="domainParameters">A domain parameters to check.</param>
		/// <returns>Same byte array if no padding is needed or a padded one.</returns>
		public static byte[] TransformHashIfNeeded(byte[] hash, int bitLength, EcDomainParameters domainParameters)
		{
			// Padding happens only when the hash is shorter than the bit length and the curve
			// parameters call for it.
			if (hash.Length * 8 < bitLength &&
				 ShouldApplyEccPadding(domainParameters))
			{
				// Bits are rounded up to whole bytes. For example, 521 bits become 66 bytes.
				int fullLength = (bitLength + 7) >> 3;
				hash = BufferTools.PadLeft(hash, fullLength);
			}

			return hash;
		}

		/// <summary>
		/// Determines whether the first 8 bytes of the domain parameters indicate that padding is needed.
		/// </summary>
		/// <param name="parameters">EC parameters.</param>
		/// <returns><b>True</b> when padding is needed; otherwise <b>false</b>.</returns>
		private static bool ShouldApplyEccPadding(EcDomainParameters? parameters)
		{
			bool shouldPad = false;

			// Dereferences Value directly, so a null parameter throws instead of returning false.
			byte[] subjectPrime = parameters.Value.D;
			byte[] order = parameters.Value.N;
			// Padding needs arrays of equal length over 8 bytes, with the first 8 bytes of N all
			// 0x00 and of D all 0xFF.
			if (subjectPrime.Length == order.Length && subjectPrime.Length > 8)
			{
				shouldPad = true;

				// if it is so, check the padding and return FALSE if padding is wrong
				// (don't pad in that case)

				for (int i = 0; i < 8; i++)
				{
					if (order[i] != 0x00 || subjectPrime[i] != 0xFF)
					{
						shouldPad = false;
						break;
					}
				}
			}

			return shouldPad;
		}

		/// <summary>
		/// Determines whether the specified curve is supported on this platform.
		/// </summary>
		/// <param name="usage">Curve usage.</param>
		/// <param name="curve">A curve to check.</param>
		/// <returns><b>True</b> when the curve is supported; otherwise <b>false</b>.</returns>
		public static bool IsEccCurveSupported(TlsEccCurveUsage usage, TlsSupportedEccCurve curve)
		{
			NamedCurveId curveId;
			string oid;
			string curveName;
			int length;
			return IsValidEccCurveFlag(curve, out curveId, out oid, out curveName, out length) && IsEccCurveSupported(usage, oid);
		}

		/// <summary>
		/// Determines whether the curve with the specified OID is supported on this platform.
		/// </summary>
		/// <param name="usage">Curve usage.</param>
		/// <param name="oid">Curve OID.</param>
		/// <returns><b>True</b> when the curve is supported; otherwise <b>false</b>.</returns>
		public static bool IsEccCurveSupported(TlsEccCurveUsage usage, string oid)
		{
			// The ECDH support query decides the answer for signing curves as well.
			CurveSupport support = CryptoHelper.GetCurveSupport(AsymmetricKeyAlgorithmId.ECDH, oid, 0);
			switch (support)
			{
				case CurveSupport.Supported:
					return true;

				case CurveSupport.PlatformDependent:
					// Platform-dependent curves are supported only on Windows NT.
					if (Environment.OSVersion.Platform != PlatformID.Win32NT)
					{
						return false;
					}
					Version version = Environment.OSVersion.Version;
					// Windows NT 6.1 and later support the curve for any usage; earlier 6.x and
					// below support it for everything except signing.
					if (version.Major > 6)
					{
						return true;
					}
					if (version.Major == 6 && version.Minor >= 1)
					{
						return true;
					}
					return usage != TlsEccCurveUsage.Signing;

				default:
					return false;
			}
		}

		/// <summary>
		/// Determines whether the key OID is one of the supported named curves.
		/// </summary>
		/// <param name="keyOid">Key OID to check.</param>
		/// <returns>
		///   <b>True</b> when the key is supported; otherwise <b>false</b>.
		/// </returns>
		public static bool IsSupportedTls12SignaturePublicKey(ObjectIdentifier keyOid)
		{
			string str = keyOid.ToOidString();
			// This accepts the same six OIDs that GetEccCurve maps, so Curve25519 is never counted
			// as a supported signature key.
			if (str == "1.2.840.10045.3.1.7" ||
				 str == "1.3.132.0.34" ||
				 str == "1.3.132.0.35" ||
				 str == "1.3.36.3.3.2.8.1.1.7" ||
				 str == "1.3.36.3.3.2.8.1.1.11" ||
				 str == "1.3.36.3.3.2.8.1.1.13")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets a curve equivalent to the OID.
		/// </summary>
		/// <param name="keyOid">A curve OID coming from certificate.</param>
		/// <returns>An equivalent TLS curve.</returns>
		public static TlsSupportedEccCurve GetEccCurve(ObjectIdentifier keyOid)
		{
			switch (keyOid.ToOidString())
			{
				case "1.2.840.10045.3.1.7":
					return TlsSupportedEccCurve.Secp256r1;
				case "1.3.132.0.34":
					return TlsSupportedEccCurve.Secp384r1;
				case "1.3.132.0.35":
					return TlsSupportedEccCurve.Secp521r1;

				// Brainpool

				case "1.3.36.3.3.2.8.1.1.7":
					return TlsSupportedEccCurve.Brainpoolp256r1;
				case "1.3.36.3.3.2.8.1.1.11":
					return TlsSupportedEccCurve.Brainpoolp384r1;
				case "1.3.36.3.3.2.8.1.1.13":
					return TlsSupportedEccCurve.Brainpoolp512r1;

				default:
					// An unlisted OID gives Unknown instead of throwing.
					return TlsSupportedEccCurve.Unknown;
			}
		}

		/// <summary>
		/// Gets parameters of the specified curve.
		/// </summary>
		/// <param name="curveFlag">Curve used in the handshake.</param>
		/// <param name="curveId">Corresponding curve identifier.</param>
		/// <param name="oid">Corresponding curve OID.</param>
		/// <param name="curveName">Curve name to print into readable form.</param>
		/// <param name="length">Length of the public key.</param>
		/// <returns><b>True</b> when the curve is known; otherwise <b>false</b>.</returns>
		public static bool IsValidEccCurveFlag(TlsSupportedEccCurve curveFlag, out NamedCurveId curveId, out string oid, out string curveName, out int length)
		{
			switch (curveFlag)
			{
				case TlsSupportedEccCurve.Secp256r1:
					curveId = NamedCurveId.Secp256r1;
					oid = "1.2.840.10045.3.1.7";
					curveName = "NIST P-256 curve";
					length = 32;
					return true;
				case TlsSupportedEccCurve.Secp384r1:
					curveId = NamedCurveId.Secp384r1;
					oid = "1.3.132.0.34";
					length = 48;
					curveName = "NIST P-384 curve";
					return true;
				case TlsSupportedEccCurve.Secp521r1:
					curveId = NamedCurveId.Secp521r1;
					oid = "1.3.132.0.35";
					length = 66;
					curveName = "NIST P-521 curve";
					return true;

				// Brainpool

				case TlsSupportedEccCurve.Brainpoolp256r1:
					curveId = NamedCurveId.Brainpoolp256r1;
					oid = "1.3.36.3.3.2.8.1.1.7";
					curveName = "Brainpool P-256 R1 curve";
					length = 32;
					return true;

				case TlsSupportedEccCurve.Brainpoolp384r1:
					curveId = NamedCurveId.Brainpoolp384r1;
					oid = "1.3.36.3.3.2.8.1.1.11";
					length = 48;
					curveName = "Brainpool P-384 R1 curve";
					return true;
				case TlsSupportedEccCurve.Brainpoolp512r1:
					curveId = NamedCurveId.Brainpoolp512r1;
					oid = "1.3.36.3.3.2.8.1.1.13";
					length = 64;
					curveName = "Brainpool P-512 R1 curve";
					return true;

				case TlsSupportedEccCurve.Curve25519:
					curveId = NamedCurveId.Curve25519;
					// Curve25519 has a name here in place of a dotted OID, and that is the string
					// passed to the support query.
					oid = "curve25519";
					length = 32;
					curveName = "Curve 25519";
					return true;

				default:
					curveId = NamedCurveId.Invalid;
					oid = null;
					length = 0;
					curveName = null;
					return false;
			}
		}

		/// <summary>
		/// Applies the host name from the server name extension.
		/// </summary>
		/// <param name="contexts">Contexts to apply the server name to.</param>
		/// <param name="extension">Received server name extension.</param>
		public static void ApplyServerNameExtension(TlsContextCollection contexts, ServerNameExtension extension)
		{
			if (extension == null)
			{
				return;
			}
			// When the extension is present, it must carry a host name, or the handshake fails
			// with unrecognized_name.
			if (extension.ServerName == null || extension.ServerName.NameType != ServerNameType.HostName)
			{
				throw new TlsAlertException(AlertDescription.UnrecognizedName);
			}
			// Only the first context receives the name; the collection must have at least one
			// entry.
			contexts[0].ServerName = extension.ServerName;
		}
	}
}
