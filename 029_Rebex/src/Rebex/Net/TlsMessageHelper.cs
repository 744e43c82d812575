using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Certificates.Ocsp;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;
using TlsSignatureScheme = global::Rebex.Networking.Internal.TlsSignatureScheme;

namespace Rebex.Net
{
	/// <summary>
	/// This helper performs data validation and encoding
	/// of TLS messages sent between the client and the server.
	/// </summary>
	internal static class TlsMessageHelper
	{
		/// <summary>
		/// Encodes the body of the renegotiation_info extension
		/// (including the renegotiated_connection field containing
		/// concatenation of the client_verify_data and server_verify_data values)
		/// in the specified buffer.
		/// </summary>
		public static void EncodeRenegotiationInfo(TlsEncodeBuffer enc, byte[] clientVerifyData, byte[] serverVerifyData)
		{
			// Null verify data counts as empty. When both are null, the extension carries a single
			// zero length byte, so its extension length is 1.
			int length = (clientVerifyData != null ? clientVerifyData.Length : 0) +
				(serverVerifyData != null ? serverVerifyData.Length : 0);

			// message type
			enc.Encode16((ushort)TlsExtensionType.RenegotiationInfo);

			// extension length
			enc.Encode16((ushort)(length + 1));

			// extension data
			enc.Encode8((byte)length);
			if (clientVerifyData != null)
				enc.Encode(clientVerifyData);
			if (serverVerifyData != null)
				enc.Encode(serverVerifyData);
		}

		/// <summary>
		/// Encodes the supported signature algorithms list and the hash algorithms corresponding values
		/// in the server and client TLS parameters in the specified buffer.
		/// </summary>
		public static void EncodeSignatureAlgorithms(TlsEncodeBuffer enc, TlsParameters parameters, TlsCipherSuite cipherSuite)
		{
			// message type
			enc.Encode16((ushort)TlsExtensionType.SignatureAlgorithms);

			int lenPos = enc.Position;

			// extension length and list length (we will set this at the end)
			enc.Encode32(0);

			int count = 0;

			// signature and hash algorithms

			Dictionary<SignatureSchemeId, TlsSignatureScheme> usableSignatureAlgorithms = parameters.GetParametersCopy().SupportedSignatureAlgorithms;

			bool allowRsa, allowDss, allowEcdsa;

			// Each flag is true when the suite value shares any bit with the listed suites of that
			// signature type.
			allowRsa = (cipherSuite & (TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
				| TlsCipherSuite.RSA_WITH_RC4_128_MD5
				| TlsCipherSuite.RSA_WITH_RC4_128_SHA
				| TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
				| TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
				| TlsCipherSuite.RSA_WITH_DES_CBC_SHA
				| TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
				| TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
				| TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
				| TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
				| TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
				| TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
				| TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
				| TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
				| TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
				| TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
				| TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
				| TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
				| TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
				| TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
				| TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
				| TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
				| TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
				| TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
				| TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
				| TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
				| TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
				| TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
				| TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
				| TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
				| TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
				| TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
				| TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
				| TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;

			allowDss = (cipherSuite & (TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
				| TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
				| TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
				| TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
				| TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
				| TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
				| TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
				| TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
				| TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
				| TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
				| TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
				| TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384)) != 0;

			allowEcdsa = (cipherSuite & (TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
				| TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
				| TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
				| TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
				| TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
				| TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
				| TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
				| TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
				| TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;

			// The call order fixes the order of the list on the wire: by hash, from MD5 up to
			// SHA-512, with the RSA entry ahead of the ECDSA entry for each hash. DSS contributes
			// only its SHA-512 entry.
			if (allowRsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Rsa_Pkcs1_Md5, enc, usableSignatureAlgorithms);
			}
			if (allowEcdsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Ecdsa_Md5, enc, usableSignatureAlgorithms);
			}
			if (allowRsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Rsa_Pkcs1_Sha1, enc, usableSignatureAlgorithms);
			}
			if (allowEcdsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Ecdsa_Sha1, enc, usableSignatureAlgorithms);
			}
			if (allowRsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Rsa_Pkcs1_Sha256, enc, usableSignatureAlgorithms);
			}
			if (allowEcdsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Ecdsa_Sha256, enc, usableSignatureAlgorithms);
			}
			if (allowRsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Rsa_Pkcs1_Sha384, enc, usableSignatureAlgorithms);
			}
			if (allowEcdsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Ecdsa_Sha384, enc, usableSignatureAlgorithms);
			}
			if (allowDss)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Dsa_Sha512, enc, usableSignatureAlgorithms);
			}
			if (allowEcdsa)
			{
				count += TlsSignatureAlgorithmEncode(SignatureSchemeId.Ecdsa_Sha512, enc, usableSignatureAlgorithms);
			}

			// The throw happens before the lengths are patched, so the buffer is left holding the
			// type and zero placeholders.
			if (count == 0)
			{
				// No suitable algorithm.
				
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, "All usable signature algorithms have been disabled.", null);
			}

			{
				// set the real extension length
				int tmpPos = enc.Position;
				enc.Position = lenPos;
				// Each scheme takes 2 bytes. For example, 3 schemes give a list length of 6 and an
				// extension length of 8, which adds the 2-byte list length field.
				enc.Encode16((ushort)(count * 2 + 2));  // length of extension (bytes)
				enc.Encode16((ushort)(count * 2));      // length of SignatureAndHashAlgorithms (bytes)
				// Restores the write position so later data follows the list and does not
				// overwrite it.
				enc.Position = tmpPos;
			}

			return;
		}

		/// <summary>
		/// Encodes the signature scheme (into 16 bits) corresponding with the given
		/// algorithm and returns 1 if successful and 0 otherwise.
		/// </summary>
		private static int TlsSignatureAlgorithmEncode(SignatureSchemeId scheme, TlsEncodeBuffer enc,
			Dictionary<SignatureSchemeId, TlsSignatureScheme> usableSignatureAlgorithms)
		{
			// Check if the table contains corresponding key
			Optional<TlsSignatureScheme> outScheme = CollectionHelper.GetValueOrNone(usableSignatureAlgorithms, scheme);
			// A scheme missing from the table writes nothing and adds nothing to the count.
			if (outScheme.IsNone)
				return 0;

			TlsSignatureScheme value = outScheme.GetValue();

			// Check if the corresponding value is allowed under TLS 1.2
			if (!value.IsAvailableInTLS12)
				return 0;

			enc.Encode16((ushort)value.Code.GetValue());
			return 1;
		}

		/// <summary>
		/// Encodes the body of the supported elliptic curves extension
		/// followed by the point formats extension in the specified buffer.
		/// </summary>
		/// <returns>False if the list of supported curves would be empty.</returns>
		public static bool EncodeSupportedEllipticCurves(TlsEncodeBuffer enc, TlsProtocol version, TlsParameters parameters)
		{
			int lenPos = enc.Position;

			// message type
			enc.Encode16((ushort)TlsExtensionType.EllipticCurves);

			// lenPos2 marks the length fields, while lenPos marks the start of the whole
			// extension. They are used for the patch and the removal respectively.
			int lenPos2 = enc.Position;

			// extension length and list length (we will set this later)
			enc.Encode32(0);

			int count = 0;

			bool skipNistP521 = parameters.OmitNistP521WithCurve25519;
			bool curve25519Added = false;

			// supported curves
			foreach (TlsNamedCurve curve in new TlsNamedCurve[] { TlsNamedCurve.Curve25519, TlsNamedCurve.NistP256, TlsNamedCurve.NistP384, TlsNamedCurve.NistP521, TlsNamedCurve.BrainpoolP256R1, TlsNamedCurve.BrainpoolP384R1, TlsNamedCurve.BrainpoolP512R1 })
			{
				// NistP521 is skipped only after Curve25519 has actually been written. This
				// depends on Curve25519 coming first in the array below; reordering the array
				// would stop the skip from happening.
				if (skipNistP521 && curve25519Added && curve == TlsNamedCurve.NistP521)
					continue;

				if (parameters.IsCurveEnabled(curve, version))
				{
					if (curve == TlsNamedCurve.Curve25519)
						curve25519Added = true;

					enc.Encode16((ushort)curve);
					count++;
				}
			}

			//set the real extension length
			int tmpPos2 = enc.Position;
			enc.Position = lenPos2;
			enc.Encode16((ushort)(count * 2 + 2)); // length of extension (bytes)
			enc.Encode16((ushort)(count * 2));     // length of supported curves (bytes)
			enc.Position = tmpPos2;

			// The lengths are patched before this check. On an empty list, the buffer is cut back
			// to lenPos, which removes the extension type as well as the patched lengths, so
			// nothing of this extension remains.
			if (count == 0)
			{
				// No suitable curve. Remove encoded extension.
				enc.Length = lenPos;
				return false;
			}

			// point formats extension (uncompressed only)
			enc.Encode16((ushort)TlsExtensionType.EcPointFormats);
			// Point formats body: the extension length is 2, followed by a one-byte list length of
			// 1 and the single format value 0.
			enc.Encode16((ushort)2);
			enc.Encode8((byte)1);
			enc.Encode8((byte)0);

			return true;
		}

		/// <summary>
		/// Encodes a list of requested application protocols for the application_layer_protocol_negotiation (ALPN) extension in the specified buffer.
		/// </summary>
		/// <remarks>
		/// See <a href="http://tools.ietf.org/html/rfc7301">RFC 7301</a> for additional details.
		/// </remarks>
		public static void EncodeApplicationLayerProtocols(TlsEncodeBuffer enc, string[] appProtocols)
		{
			// With null or no protocols, no extension is written at all.
			if (appProtocols != null && appProtocols.Length > 0)
				TlsExtensionEncoder.EncodeApplicationLayerProtocols(enc, appProtocols);
		}

		/// <summary>
		/// Encodes a requested application protocol for the application_layer_protocol_negotiation (ALPN) extension in the specified buffer.
		/// </summary>
		/// <remarks>
		/// See <a href="http://tools.ietf.org/html/rfc7301">RFC 7301</a> for additional details.
		/// </remarks>
		public static void EncodeApplicationLayerProtocol(TlsEncodeBuffer enc, string appProtocol)
		{
			// A null or empty protocol name writes no extension.
			if (appProtocol != null && appProtocol.Length > 0)
				TlsExtensionEncoder.EncodeApplicationLayerProtocol(enc, appProtocol);
		}

		/// <summary>
		/// Encodes the application_layer_protocol_negotiation (ALPN) extension in the specified buffer.
		/// </summary>
		/// <remarks>
		/// See <a href="http://tools.ietf.org/html/rfc7301">RFC 7301</a> for additional details.
		/// </remarks>
		public static void EncodeApplicationLayerProtocolsEmpty(TlsEncodeBuffer enc)
		{
			// Writes the extension even though no protocols are given.
			TlsExtensionEncoder.EncodeEmptyApplicationLayerProtocols(enc);
		}

		/// <summary>
		/// Encodes the body of the extended_master_secret extension into the buffer.
		/// According to RFC 7627 section 5.2.
		/// </summary>
		public static void EncodeExtendedMasterSecret(TlsEncodeBuffer enc)
		{
			// message type
			enc.Encode16((ushort)TlsExtensionType.ExtendedMasterSecret);

			// extension length
			enc.Encode16(0);
		}

		/// <summary>
		/// Pads the Diffie-Hellman value to the full key size when it is shorter
		/// and the group is a well-known one.
		/// </summary>
		public static byte[] PadDiffieHellmanValue(byte[] value, int keySizeBits, DiffieHellmanParameters parameters)
		{
			// Padding happens only when the value is shorter than the key size and the group
			// passes IsWellKnownGroup. Otherwise the same array is returned unchanged.
			if (value.Length * 8 < keySizeBits && IsWellKnownGroup(parameters))
			{
				// Rounds the bit size up to whole bytes. For example, 2048 bits gives 256 bytes
				// and 2047 bits also gives 256 bytes.
				int length = keySizeBits + 7 >> 3;
				value = ByteArrayHelper.PadLeft(value, length);
			}
			return value;
		}

		/// <summary>
		/// Returns true if the prime starts with eight 0xFF bytes and the generator
		/// is stored with the same length as the prime.
		/// </summary>
		private static bool IsWellKnownGroup(DiffieHellmanParameters? parameters)
		{
			bool result = false;
			byte[] p = parameters.Value.P;
			byte[] g = parameters.Value.G;
			// The group must have a prime and generator of equal stored length, longer than 8
			// bytes. Its first 8 bytes must be 0x00 in the generator and 0xFF in the prime. Any
			// mismatch leaves the result false.
			if (p.Length == g.Length && p.Length > 8)
			{
				result = true;
				for (int i = 0; i < 8; i++)
				{
					if (g[i] != 0 || p[i] != 255)
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true if the specified named curve is known to this version of the product.
		/// </summary>
		public static bool GetNamedEllipticCurveAndDomainParameters(TlsNamedCurve suite, out TlsEllipticCurve ecdh, out string namedCurve, out string domainParameters, out int keySizeBits)
		{
			switch (suite)
			{
				case TlsNamedCurve.NistP256:
					ecdh = TlsEllipticCurve.NistP256;
					namedCurve = "1.2.840.10045.3.1.7";
					domainParameters = "NIST P-256 curve";
					keySizeBits = 32;
					return true;

				case TlsNamedCurve.NistP384:
					ecdh = TlsEllipticCurve.NistP384;
					namedCurve = "1.3.132.0.34";
					keySizeBits = 48;
					domainParameters = "NIST P-384 curve";
					return true;

				case TlsNamedCurve.NistP521:
					ecdh = TlsEllipticCurve.NistP521;
					namedCurve = "1.3.132.0.35";
					keySizeBits = 66;
					domainParameters = "NIST P-521 curve";
					return true;

				case TlsNamedCurve.BrainpoolP256R1:
					ecdh = TlsEllipticCurve.BrainpoolP256R1;
					namedCurve = "1.3.36.3.3.2.8.1.1.7";
					domainParameters = "Brainpool P-256 R1 curve";
					keySizeBits = 32;
					return true;

				case TlsNamedCurve.BrainpoolP384R1:
					ecdh = TlsEllipticCurve.BrainpoolP384R1;
					namedCurve = "1.3.36.3.3.2.8.1.1.11";
					keySizeBits = 48;
					domainParameters = "Brainpool P-384 R1 curve";
					return true;

				case TlsNamedCurve.BrainpoolP512R1:
					ecdh = TlsEllipticCurve.BrainpoolP512R1;
					namedCurve = "1.3.36.3.3.2.8.1.1.13";
					keySizeBits = 64;
					domainParameters = "Brainpool P-512 R1 curve";
					return true;

				case TlsNamedCurve.Curve25519:
#pragma warning disable 618
					ecdh = TlsEllipticCurve.Curve25519;
#pragma warning restore 618
					namedCurve = "curve25519";
					keySizeBits = 32;
					domainParameters = "Curve 25519";
					return true;

				// Unknown curves return false, with null strings, None and a size of 0 in the out
				// values.
				default:
					ecdh = TlsEllipticCurve.None;
					namedCurve = null;
					keySizeBits = 0;
					domainParameters = null;
					return false;
			}
		}

		public static bool IsTlsNamedCurveUsable(TlsProtocol protocolVersion, TlsNamedCurve suite)
		{
			string curve;
			TlsEllipticCurve ecdh;
			string domainParameters;
			int keySizeBits;

			if (GetNamedEllipticCurveAndDomainParameters(suite, out ecdh, out curve, out domainParameters, out keySizeBits))
			{
				// The identifier passed on is the curve string from the table below. For
				// Curve25519 this is a name rather than an OID.
				return IsTlsEllipticCurveUsable(protocolVersion, curve);
			}
			return false;
		}

		public static bool IsTlsEllipticCurveUsable(TlsProtocol protocolVersion, string namedCurveId)
		{
			const AsymmetricKeyAlgorithmId algorithmId = AsymmetricKeyAlgorithmId.ECDH;

			// Usability is decided solely by the implementation lookup for ECDH on this curve
			// identifier.
			FipsComplianceCheckResult checkResult = AsymmetricKeyAlgorithm.FindImplementationInfo(algorithmId, namedCurveId, 0);

			switch (checkResult)
			{
				case FipsComplianceCheckResult.Compliant:
					return true;

				case FipsComplianceCheckResult.ReducedFallbackAvailable:
					// A reduced fallback is accepted only in ECC full mode. Under TLS 1.2, the
					// transport configuration must additionally allow reduced ECDH.
					return (protocolVersion != TlsProtocol.TLS12 || TransportConfiguration.AllowReducedEcdhForTls12) && CryptoHelper.IsEccFullMode;

				default:
					return false;
			}
		}

		/// <summary>
		/// Checks that the specified signature algorithm from a certificate is supported by this version of the product.
		/// </summary>
		/// <param name="cert">The certificate, which should contain the public key for which we want to determine the type of elliptic curve.</param>
		public static bool IsSignatureAlgorithmForCertSupported(Certificate cert)
		{
			// Curve25519 is not among these identifiers, so a certificate with it reports false.
			switch (cert.GetPublicKeyOid())
			{
				case "1.2.840.10045.3.1.7": // NistP256
				case "1.3.132.0.34":        // NistP384
				case "1.3.132.0.35":        // NistP521
				case "1.3.36.3.3.2.8.1.1.7":  // Brainpool P-256 R1 curve
				case "1.3.36.3.3.2.8.1.1.11": // Brainpool P-384 R1 curve
				case "1.3.36.3.3.2.8.1.1.13": // Brainpool P-512 R1 curve
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns TLS named elliptic curve from a certificate.
		/// </summary>
		/// <param name="cert">The certificate, which should contain the public key for which we want to determine the type of elliptic curve.</param>
		public static TlsNamedCurve GetTlsNamedEllipticCurveFromCert(Certificate cert)
		{
			switch (cert.GetPublicKeyOid())
			{
				case "1.2.840.10045.3.1.7":
					return TlsNamedCurve.NistP256;
				case "1.3.132.0.34":
					return TlsNamedCurve.NistP384;
				case "1.3.132.0.35":
					return TlsNamedCurve.NistP521;
				case "1.3.36.3.3.2.8.1.1.7":
					return TlsNamedCurve.BrainpoolP256R1;
				case "1.3.36.3.3.2.8.1.1.11":
					return TlsNamedCurve.BrainpoolP384R1;
				case "1.3.36.3.3.2.8.1.1.13":
					return TlsNamedCurve.BrainpoolP512R1;
				default:
					// Unknown identifiers map to 0, which is not one of the curves above.
					return 0;
			}
		}

		/// <summary>
		/// Copies an OCSP response to the first certificate of the chain.
		/// </summary>
		/// <param name="chain">Certificate chain received from the server.</param>
		/// <param name="cachedResponse">Response retrieved from cache for use in stapling verification. Set to null to turn the stapling verification off.</param>
		public static void UpdateOcspResponseFromChain(CertificateChain chain, CachedOcspResponse cachedResponse)
		{
			// A null cached response turns stapling verification off and leaves the chain
			// untouched.
			if (cachedResponse == null)
				return; // Stapling verification is turned off.

			// When verification is on, a missing or unsuccessful response is a fatal error rather
			// than being ignored.
			if (cachedResponse.Response == null || cachedResponse.Response.ResponseStatus != OcspResponseStatus.Successful)
				throw new TlsException(TlsAlertDescription.BadCertificateStatusResponse);

			// Only the first certificate of the chain receives the response.
			chain[0].OcspResponse = cachedResponse.Response;
		}
	}
}
