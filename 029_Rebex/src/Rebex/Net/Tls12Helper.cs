/*
 * Builds the ClientHello extensions for TLS 1.2 (extended master secret, renegotiation info,
 * signature algorithms, supported curves with point formats, ALPN) and holds the elliptic-curve
 * and Diffie-Hellman helpers used around them. Each writer appends to a shared PacketStream at its
 * current position. The signature and curve writers first reserve length bytes, write the entries,
 * then seek back to fill in the lengths, so callers must not assume the stream position stays at
 * the end while they run. Curve lookups go from a TlsEllipticCurveId to its OID through
 * GetCurveInfo, and then to a platform support check in IsCurveSupportedCommon.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net.Tls13.Compatibility.Handshake;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using TlsSignatureScheme = global::Rebex.Networking.Internal.TlsSignatureScheme;

namespace Rebex.Net
{
    internal static class Tls12Helper
    {
        public static void WriteExtendedMasterSecredEnabled(PacketStream extensions)
        {
            // Writes the extension type followed by a zero body length, so the extension carries
            // no data.
            extensions.Write((ushort)extension_type.extended_master_secret);
            extensions.Write((ushort)0);
        }

        public static void WriteRenegotiationInfo(PacketStream extensions, byte[] clientVerifyData, byte[] serverVerifyData)
        {
            // The body is a one-byte length prefix followed by the client and then the server
            // verify data. A null array counts as zero bytes and is skipped.
            extensions.Write((ushort)renegotiation_info.Id);

            var verifyDataSize = (clientVerifyData?.Length ?? 0) + (serverVerifyData?.Length ?? 0);
            // The extension length is one more than the data size because of the one-byte prefix.
            // For example, 12 client bytes plus 12 server bytes give a prefix of 24 and an
            // extension length of 25. The byte prefix caps the combined data at 255 bytes.
            extensions.Write((ushort)(verifyDataSize + 1));
            extensions.Write((byte)verifyDataSize);
            if (clientVerifyData != null)
                extensions.WriteData(clientVerifyData);
            if (serverVerifyData != null)
                extensions.WriteData(serverVerifyData);
        }


        /// <summary>
        /// Order:
        /// 1. rsa_pkcs1_sha256
        /// 2. ecdsa_secp256r1_sha256
        /// 3. rsa_pkcs1_sha384
        /// 4. ecdsa_secp384r1_sha384
        /// 5. rsa_pkcs1_sha512
        /// 6. ecdsa_secp521r1_sha512
        /// 7. rsa_pkcs1_sha1
        /// 8. ecdsa_sha1
        /// 9. dsa_sha1
        /// 10. ed25519
        /// </summary>
        public static void WriteSignatures(PacketStream extensions, TlsParameters parameters, TlsCipherSuite allowedSuites)
        {
            extensions.Write((ushort)extension_type.signature_algorithms);

            // Four placeholder bytes are reserved here and later overwritten with two ushorts: the
            // extension length and the list length.
            var lengthPosition = extensions.Position;
            extensions.Write(0u);

            var count = 0;

            // The signature schemes the parameters allow, keyed by TLS 1.2 algorithm. An algorithm
            // is written only if it is in this map and its key type is enabled by one of the
            // allowed suites below.
            System.Collections.Generic.Dictionary<Tls12SignatureAlgorithm, TlsSignatureScheme> allowedSignatureAlgs =
                parameters.GetAllowedSignatureAlgorithms().Tls12SignatureAlgorithms;
            // Each flag is true when allowedSuites has at least one bit in common with the listed
            // suites of that key type. The flags decide which algorithm families are even
            // considered.
            bool allowsRsa = (allowedSuites &
                              (TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
                               TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                               TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                               TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                               TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
                               TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
                               TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
                               TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
                               TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
                               TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
                               TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
                               TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
                               TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
                               TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
                               TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                               TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
                               TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256)) !=
                              0;
            bool allowsDsa = (allowedSuites &
                              (TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                               TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
                               TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                               TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
                               TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
                               TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384)) !=
                              0;
            bool allowsEcdsa = (allowedSuites &
                                (TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                 TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                 TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
                                 TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                 TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;

            // RSA and ECDSA entries alternate from SHA-256 up to SHA-512, then the SHA-1 variants,
            // with ed25519 last. Each call adds 1 to count only when it actually writes two bytes.
            if (allowsRsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.rsa_pkcs1_sha256, extensions, allowedSignatureAlgs);
            if (allowsEcdsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.ecdsa_secp256r1_sha256, extensions, allowedSignatureAlgs);
            if (allowsRsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.rsa_pkcs1_sha384, extensions, allowedSignatureAlgs);
            if (allowsEcdsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.ecdsa_secp384r1_sha384, extensions, allowedSignatureAlgs);
            if (allowsRsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.rsa_pkcs1_sha512, extensions, allowedSignatureAlgs);
            if (allowsEcdsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.ecdsa_secp521r1_sha512, extensions, allowedSignatureAlgs);
            if (allowsRsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.rsa_pkcs1_sha1, extensions, allowedSignatureAlgs);
            if (allowsEcdsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.ecdsa_sha1, extensions, allowedSignatureAlgs);
            if (allowsDsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.dsa_sha1, extensions, allowedSignatureAlgs);
            if (allowsEcdsa)
                count += TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm.ed25519, extensions, allowedSignatureAlgs);

            // Saves the end position, rewrites the two placeholder lengths, and returns to the
            // end. With count 5 this gives a list length of 10 and an extension length of 12. With
            // count 0 the extension is still emitted with an empty list.
            var i = extensions.Position;
            extensions.Position = lengthPosition;
            extensions.Write((ushort)(count * 2 + 2));
            extensions.Write((ushort)(count * 2));
            extensions.Position = i;
        }

        /// <summary>
        /// Returns 1 after writing the scheme's two-byte TLS 1.2 code, or 0 when the algorithm is
        /// absent from the map or its scheme is not marked available in TLS 1.2. The return value
        /// feeds the caller's count.
        /// </summary>
        private static int TryWriteSignatureAlgorithm(Tls12SignatureAlgorithm tls12SignatureAlgorithm, PacketStream extensions,
                                                      System.Collections.Generic.Dictionary<Tls12SignatureAlgorithm, TlsSignatureScheme>
                                                          allowedSignatureAlgs)
        {
            Optional<TlsSignatureScheme> outVal = allowedSignatureAlgs.TryGetValue(tls12SignatureAlgorithm);
            if (outVal.IsNone)
            {
                return 0;
            }

            TlsSignatureScheme outScheme = outVal.UnsafeGetValue();

            if (!outScheme.IsAvailableInTLS12)
            {
                return 0;
            }

            extensions.Write((ushort)outScheme.Tls12SignatureScheme.UnsafeGetValue());
            return 1;
        }

        /// <summary>
        /// Returns if curve extension is written.
        /// </summary>
        public static bool WriteCurves(PacketStream extensions, TlsProtocol protocol, TlsParameters parameters)
        {
            // The start is kept so the whole extension, header included, can be removed if no
            // curve qualifies.
            var extStart = extensions.Position;
            extensions.Write((ushort)extension_type.elliptic_curves);

            var lengthPosition = extensions.Position;
            extensions.Write(0u);
            int sizeWritten = 0;

            // The order is the preference order written to the wire. Curve25519 comes first so its
            // flag is already set when NistP521 is reached.
            TlsEllipticCurveId[] curves = new[]
            {
                TlsEllipticCurveId.Curve25519, TlsEllipticCurveId.NistP256, TlsEllipticCurveId.NistP384, TlsEllipticCurveId.NistP521,
                TlsEllipticCurveId.BrainpoolP256R1, TlsEllipticCurveId.BrainpoolP384R1, TlsEllipticCurveId.BrainpoolP512R1
            };

            var defalut = parameters.HasDefaultAllowedCurves;
            var wrotecurve25519 = false;
            foreach (var curve in curves)
            {
                // With the default curve set, NistP521 is left out once Curve25519 has been
                // written. When Curve25519 is not supported, P-521 is still offered.
                if (defalut && wrotecurve25519 && curve == TlsEllipticCurveId.NistP521)
                {
                    continue;
                }
                var isCurveSupported = parameters.IsCurveSupported(curve, protocol);
                if (!isCurveSupported)
                {
                    continue;
                }
                if (curve == TlsEllipticCurveId.Curve25519)
                {
                    wrotecurve25519 = true;
                }
                extensions.Write((ushort)curve);
                sizeWritten++;
            }

            // Same back-patching as the signature list: each curve is two bytes. For example, 6
            // curves give a list length of 12 and an extension length of 14.
            var i = extensions.Position;
            extensions.Position = lengthPosition;
            extensions.Write((ushort)(sizeWritten * 2 + 2));
            extensions.Write((ushort)(sizeWritten * 2));
            extensions.Position = i;

            // Setting Length back to extStart drops the type, lengths and placeholder just
            // written. No point-formats extension follows in that case.
            if (sizeWritten == 0)
            {
                extensions.Length = extStart;
                return false;
            }

            // A point-formats extension is sent only alongside a non-empty curve list. Its body is
            // 2 bytes: a one-byte count of 1 and the single format value 0.
            extensions.Write((ushort)extension_type.ec_point_formats);
            extensions.Write((ushort)2);
            extensions.Write((byte)1);
            extensions.Write((byte)0);
            return true;
        }

        /// <summary>
        /// Null or empty input writes nothing, so the ALPN extension is omitted rather than sent
        /// empty. The next overload applies the same rule to a single protocol string.
        /// </summary>
        public static void WriteAlpnExtension(PacketStream extensions, string[] applicationLayerProtocols)
        {
            if (applicationLayerProtocols == null || applicationLayerProtocols.Length == 0)
                return;

            HandshakeExtensionTools.WriteAppLayerProtocolNegotiationExtension(extensions, applicationLayerProtocols);
        }

        public static void WriteAlpnExtension(PacketStream extensions, string applicationLayerProtocol)
        {
            if (applicationLayerProtocol == null || applicationLayerProtocol.Length == 0)
                return;

            HandshakeExtensionTools.WriteAppLayerProtocolNegotiationExtension(extensions, applicationLayerProtocol);
        }

        /// <summary>
        /// Returns the secret unchanged unless it is shorter than keySize bits and the DH
        /// parameters pass LooksLikeOldSchannel. Only then is it padded to the full key length.
        /// </summary>
        public static byte[] PadSharedSecretKey(byte[] preMasterSecret, int keySize, DiffieHellmanParameters param)
        {
            // Schannel has a bug where it doesn't handle a DHE shared secret with
            // leading zeroes correctly: https://support.microsoft.com/en-us/kb/2992611
            // This service workaround fixes the erroneous behavior.
            if (preMasterSecret.Length * 8 < keySize)
            {
                if (LooksLikeOldSchannel(param))
                {
                    // Rounds bits up to whole bytes. A keySize of 2048 gives 256 octets, and so
                    // does 2047.
                    var requiredOctets = (keySize + 7) >> 3; // RFC 5246, 8.1.2
                    preMasterSecret = ByteArrayHelper.Pad(preMasterSecret, requiredOctets);
                }
            }

            return preMasterSecret;
        }

        /// <summary>
        /// Returns true only when P and G have equal length, that length is more than 8, and the
        /// first 8 bytes of G are all 0x00 while the first 8 of P are all 0xFF. Any mismatch stops
        /// the loop with false.
        /// </summary>
        private static bool LooksLikeOldSchannel(DiffieHellmanParameters? param)
        {
            bool result = false;
            var prime = param.Value.P;
            var secret = param.Value.G;
            if (prime.Length == secret.Length && prime.Length > 8)
            {
                result = true;
                for (var i = 0; i < 8; i++)
                {
                    if (secret[i] != 0 || prime[i] != 0xFF)
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///     Returns if the given curve id is available on Windows machine with the current protocol version.
        /// </summary>
        public static bool IsCurveAvailable(TlsProtocol protocol, TlsEllipticCurveId curveId)
        {
            // An id that GetCurveInfo does not recognise is reported as unavailable without
            // querying the platform.
            if (!GetCurveInfo(curveId, out var curve, out string oid, out _, out _))
            {
                return false;
            }

            return IsCurveSupportedCommon(protocol, curve, oid);
        }

        /// <summary>
        /// Asks the crypto layer whether ECDiffieHellman works for the OID, and trusts a definite
        /// Yes or No. Only an Unknown answer falls back to checking the OS.
        /// </summary>
        public static bool IsCurveSupportedCommon(TlsProtocol protocol, TlsEllipticCurve curve, string oid)
        {

            var state = AsymmetricKeyAlgorithm.GetSupportState(AsymmetricKeyAlgorithmId.ECDiffieHellman, oid);
            switch (state)
            {
                case ThreeState.Yes:
                    return true;
                case ThreeState.No:
                    return false;
                case ThreeState.Unknown:
                    // With an Unknown support state, every platform other than Win32NT reports the
                    // curve as unsupported.
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    {
                        return false;
                    }

                    var version = Environment.OSVersion.Version;

                    // It is considered that all curves are implemented within Windows 7 and more modern.
                    if (version.Major > 6)
                        return true;
                    if (version.Major == 6 && version.Minor >= 1)
                        return true;

                    // On Windows older than 6.1 the curve counts as supported for every protocol
                    // except TLS 1.2. For example, version 6.0 gives false for TLS12 and true for
                    // TLS11.
                    return protocol != TlsProtocol.TLS12;
            }

            // Reached only for a ThreeState value outside the three handled cases.
            return false;
        }

        /// <summary>
        /// Maps the certificate's curve OID to a TLS curve id. A null OID or any OID not listed
        /// yields 0.
        /// </summary>
        public static TlsEllipticCurveId GetCurveId(Certificate certificate)
        {
            switch (certificate.GetCurveOid())
            {
                case "1.2.840.10045.3.1.7":  // secp256r1 curve
                    return TlsEllipticCurveId.NistP256;
                case "1.3.132.0.34":         // secp384r1 curve
                    return TlsEllipticCurveId.NistP384;
                case "1.3.132.0.35":         // secp521r1 curve
                    return TlsEllipticCurveId.NistP521;
                case "1.3.36.3.3.2.8.1.1.7":  // brainpool256r1 curve
                    return TlsEllipticCurveId.BrainpoolP256R1;
                case "1.3.36.3.3.2.8.1.1.11": // brainpool384r1 curve
                    return TlsEllipticCurveId.BrainpoolP384R1;
                case "1.3.36.3.3.2.8.1.1.13": // brainpool512r1 curve
                    return TlsEllipticCurveId.BrainpoolP512R1;
                case null:
                    return 0;
            }

            return 0;
        }

        /// <summary>
        /// Returns true and fills all four outputs for the seven known curves. For any other id it
        /// returns false with None, null, null and 0, so every out parameter is always assigned.
        /// </summary>
        public static bool GetCurveInfo(TlsEllipticCurveId id, out TlsEllipticCurve curve, out string oid, out string curveName, out int sharedSecretSize)
        {
            switch (id)
            {
                case TlsEllipticCurveId.NistP256:
                    curve = TlsEllipticCurve.NistP256;
                    oid = "1.2.840.10045.3.1.7";
                    curveName = "NIST P-256 curve";
                    sharedSecretSize = 32;
                    return true;
                case TlsEllipticCurveId.NistP384:
                    curve = TlsEllipticCurve.NistP384;
                    oid = "1.3.132.0.34";
                    sharedSecretSize = 48;
                    curveName = "NIST P-384 curve";
                    return true;
                case TlsEllipticCurveId.NistP521:
                    curve = TlsEllipticCurve.NistP521;
                    oid = "1.3.132.0.35";
                    // 521 bits round up to 66 bytes, because (521 + 7) / 8 = 66.
                    sharedSecretSize = (521 + 7) / 8;
                    curveName = "NIST P-521 curve";
                    return true;
                case TlsEllipticCurveId.BrainpoolP256R1:
                    curve = TlsEllipticCurve.BrainpoolP256R1;
                    oid = "1.3.36.3.3.2.8.1.1.7";
                    curveName = "Brainpool P-256 R1 curve";
                    sharedSecretSize = 32;
                    return true;
                case TlsEllipticCurveId.BrainpoolP384R1:
                    curve = TlsEllipticCurve.BrainpoolP384R1;
                    oid = "1.3.36.3.3.2.8.1.1.11";
                    sharedSecretSize = 48;
                    curveName = "Brainpool P-384 R1 curve";
                    return true;
                case TlsEllipticCurveId.BrainpoolP512R1:
                    curve = TlsEllipticCurve.BrainpoolP512R1;
                    oid = "1.3.36.3.3.2.8.1.1.13";
                    sharedSecretSize = 64;
                    curveName = "Brainpool P-512 R1 curve";
                    return true;
                case TlsEllipticCurveId.Curve25519:
                    curve = TlsEllipticCurve.Curve25519;
                    // Curve25519 has no dotted OID here, so this string is the key passed on to
                    // the support check in IsCurveSupportedCommon.
                    oid = "curve25519";
                    sharedSecretSize = 32;
                    curveName = "Curve 25519";
                    return true;
                default:
                    curve = TlsEllipticCurve.None;
                    oid = null;
                    sharedSecretSize = 0;
                    curveName = null;
                    return false;
            }
        }
    }
}
