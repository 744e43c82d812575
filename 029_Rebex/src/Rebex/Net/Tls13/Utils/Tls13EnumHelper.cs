/*
 * Checks, converts, formats and parses the enum values used by the TLS 1.3 code. It maps a
 * negotiated version, group and cipher suite onto a TlsCipher, and a certificate-check result onto
 * an alert code. Validation comes in two forms: IsDefined returns a bool, while CheckDefined
 * throws Tls13SemanticException carrying the rejected value in hex, and CheckDefined(ContentType)
 * is built on IsDefined. The printers fall back to "Unknown" or to ToHexCode output for unlisted
 * values, and the parsers lower-case their input and return Invalid or an empty Optional instead
 * of throwing. The alias on this line binds the name ExtensionType used in the extension
 * signatures, and the static import lets their case labels name extension members unqualified.
 */
using ExtensionType = global::ollck.ExtensionType;
namespace Rebex.Net.Tls13.Utils
{
    using Rebex.Net.DataFlow;
    using Rebex.Net.Tls13.AlertProtocol;
    using Rebex.Net.Tls13.CryptoServices;
    using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
    using Rebex.Net.Tls13.HandshakeProtocol.Messages;
    using Rebex.Net.Tls13.RecordProtocol;
    using Rebex.Utils.Functional;
    using System;
    using static Rebex.Net.Tls13.HandshakeProtocol.Extensions.ExtensionType;

    /// <summary>
    /// Every member is static and works only from its arguments, with no shared state, so calls
    /// need no particular order.
    /// </summary>
    internal static class Tls13EnumHelper
    {
        /// <summary>
        /// Shorthand for ToHexCode(value, 0); byte size 0 hits the default branch, so the result
        /// has at least four hex digits, e.g. 5 gives "0x0005".
        /// </summary>
        private static string ToHexCode(int value)
        {
            return ToHexCode(value, 0);
        }

        /// <summary>
        /// Writes 0x followed by uppercase hex padded to two digits per byte of byteSize. The X
        /// specifier sets a minimum width only, so larger values are not cut, e.g. 300 with
        /// byteSize 1 gives "0x12C". Any byteSize outside 1 to 4 formats like 2.
        /// </summary>
        private static string ToHexCode(int value, int byteSize)
        {
            switch (byteSize)
            {
                // e.g. 10 gives "0x0A"; ToString(AlertDescription) uses this width for unknown
                // codes.
                case 1: return StringUtil.Format("0x{0:X2}", value);
                case 2: return StringUtil.Format("0x{0:X4}", value);
                case 3: return StringUtil.Format("0x{0:X6}", value);
                // e.g. 10 gives "0x0000000A"; ToString(ChainExportMode) is the caller that uses
                // this width.
                case 4: return StringUtil.Format("0x{0:X8}", value);
                default: return StringUtil.Format("0x{0:X4}", value);
            }
        }

        /// <summary>
        /// Builds a TlsCipher describing a TLS 1.3 connection from the negotiated version,
        /// key-exchange group and cipher suite. The suite sets bulk algorithm, mode and key length,
        /// while version and group go through ToTlsProtocol and ToTlsKeyExchangeAlgorithm. Nothing
        /// here throws on bad input: an unrecognised suite leaves algorithm and mode None with key
        /// length 0, and an unknown version or group becomes None, so a caller wanting an exception
        /// must run CheckDefined first.
        /// </summary>
        public static TlsCipher GetTlsCipher(ProtocolVersion tlsVersion, NamedGroup namedGroup, StandardCipherSuite cipherSuite)
        {
            // These defaults are what an unmatched suite ends up with.
            var bulkAlgorithm = TlsBulkCipherAlgorithm.None;
            var bulkMode = TlsBulkCipherMode.None;
            var keyLength = 0;
            switch (cipherSuite)
            {
                // The mode slot is filled with GCM for ChaCha20-Poly1305 as well; its key is 32
                // bytes.
                case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
                    {
                        bulkAlgorithm = TlsBulkCipherAlgorithm.Chacha20Poly1305;
                        bulkMode = TlsBulkCipherMode.GCM;
                        keyLength = 32;
                        break;
                    }
                // AES-128 uses a 16-byte key.
                case StandardCipherSuite.TLS_AES_128_GCM_SHA256:
                    {
                        bulkAlgorithm = TlsBulkCipherAlgorithm.AES;
                        bulkMode = TlsBulkCipherMode.GCM;
                        keyLength = 16;
                        break;
                    }
                // AES-256 uses a 32-byte key.
                case StandardCipherSuite.TLS_AES_256_GCM_SHA384:
                    {
                        bulkAlgorithm = TlsBulkCipherAlgorithm.AES;
                        bulkMode = TlsBulkCipherMode.GCM;
                        keyLength = 32;
                        break;
                    }
                // The two CCM suites set only algorithm and key length, so bulkMode stays None for
                // them.
                case StandardCipherSuite.TLS_AES_128_CCM_SHA256:
                    {
                        bulkAlgorithm = TlsBulkCipherAlgorithm.AES;
                        keyLength = 16;
                        break;
                    }
                case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
                    {
                        bulkAlgorithm = TlsBulkCipherAlgorithm.AES;
                        keyLength = 16;
                        break;
                    }
            }

            // Both conversions return None for values they do not list rather than throwing.
            var tlsProtocol = ToTlsProtocol(tlsVersion);
            var keyExchangeAlgorithm = ToTlsKeyExchangeAlgorithm(namedGroup);

            // keyLength fills two argument positions; the MAC is None and the remaining numeric
            // positions are all 0.
            return new TlsCipher(bulkAlgorithm, TlsMacAlgorithm.None, bulkMode, 0, keyLength, keyLength, 0, 0, 0, 0,
                tlsProtocol, keyExchangeAlgorithm);
        }

        /// <summary>
        /// The secp curves and x25519 map to ECDHE and the ffdhe finite-field groups to DHE; any
        /// other value, x448 included, falls through to None.
        /// </summary>
        private static TlsKeyExchangeAlgorithm ToTlsKeyExchangeAlgorithm(NamedGroup namedGroup)
        {
            switch (namedGroup)
            {
                case NamedGroup.secp256r1:
                case NamedGroup.secp384r1:
                case NamedGroup.secp521r1:
                case NamedGroup.x25519: return TlsKeyExchangeAlgorithm.ECDHE;
                case NamedGroup.ffdhe2048:
                case NamedGroup.ffdhe3072:
                case NamedGroup.ffdhe4096:
                case NamedGroup.ffdhe6144:
                case NamedGroup.ffdhe8192: return TlsKeyExchangeAlgorithm.DHE;
            }

            return TlsKeyExchangeAlgorithm.None;
        }

        /// <summary>
        /// Translates the TLS 1.3 layer's version enum into TlsProtocol; anything outside the four
        /// listed versions gives None rather than an exception.
        /// </summary>
        private static TlsProtocol ToTlsProtocol(ProtocolVersion tlsVersion)
        {
            switch (tlsVersion)
            {
                case ProtocolVersion.Tls10: return TlsProtocol.TLS10;
                case ProtocolVersion.Tls11: return TlsProtocol.TLS11;
                case ProtocolVersion.Tls12: return TlsProtocol.TLS12;
                case ProtocolVersion.Tls13: return TlsProtocol.TLS13;
            }

            return TlsProtocol.None;
        }

        /// <summary>
        /// Extension method picking the alert code that matches a certificate-check result. Accept
        /// has no matching alert, so calling it with Accept throws InvalidOperationException and
        /// callers must branch on acceptance first. Name mismatch, failed revocation check, unknown
        /// server name and any unlisted value all become CertificateUnknown.
        /// </summary>
        public static AlertDescription ToAlertDescription(this TlsCertificateAcceptance acceptance)
        {
            switch (acceptance)
            {
                // Reaching this case means an alert was requested for an accepted certificate.
                case TlsCertificateAcceptance.Accept:
                    throw new InvalidOperationException("Invalid use of method.");

                case TlsCertificateAcceptance.CommonNameMismatch:
                    return AlertDescription.CertificateUnknown;

                case TlsCertificateAcceptance.RevocationCheckFailed:
                    return AlertDescription.CertificateUnknown;

                // Both the unsupported-signature-algorithm result and plain Unsupported map to
                // UnsupportedCertificate.
                case TlsCertificateAcceptance.UnsupportedSignatureAlgorithm:
                    return AlertDescription.UnsupportedCertificate;

                case TlsCertificateAcceptance.Bad:
                    return AlertDescription.BadCertificate;

                case TlsCertificateAcceptance.Unsupported:
                    return AlertDescription.UnsupportedCertificate;

                case TlsCertificateAcceptance.Revoked:
                    return AlertDescription.CertificateRevoked;

                case TlsCertificateAcceptance.Expired:
                    return AlertDescription.CertificateExpired;
                case TlsCertificateAcceptance.UnknownAuthority: return AlertDescription.UnknownCa;
                case TlsCertificateAcceptance.UnknownServerName: return AlertDescription.CertificateUnknown;
                // Any acceptance value without its own case reports CertificateUnknown.
                default:
                    return AlertDescription.CertificateUnknown;
            }
        }

        /// <summary>
        /// Throws Tls13SemanticException unless value is a known group. The ffdhe and secp checks
        /// compare underlying numbers, so any value lying numerically between ffdhe2048 and
        /// ffdhe8192, or between secp256r1 and secp521r1, passes whether or not a member carries
        /// that number.
        /// </summary>
        public static void CheckDefined(NamedGroup value)
        {
            // && binds tighter than ||, so each lower and upper bound pair is tested as one unit.
            if (value == NamedGroup.x25519 ||
                value == NamedGroup.x448 ||
                value >= NamedGroup.ffdhe2048 && value <= NamedGroup.ffdhe8192 ||
                value >= NamedGroup.secp256r1 && value <= NamedGroup.secp521r1)
            {
                return;
            }

            // The message carries the rejected value in hex.
            throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
        }

        /// <summary>
        /// Parses a group name case-insensitively, e.g. "X25519" yields x25519. Null, empty and
        /// unrecognised names yield NamedGroup.Invalid instead of throwing. Only the ten names
        /// listed are accepted, so the brainpool names printed by ToShortString(NamedGroup) do not
        /// parse back.
        /// </summary>
        public static NamedGroup FromStringToNamedGroup(string namedGroupName)
        {
            if (string.IsNullOrEmpty(namedGroupName))
            {
                return NamedGroup.Invalid;
            }

            // ToLowerInvariant keeps the match independent of the current culture.
            switch (namedGroupName.ToLowerInvariant())
            {
                case "secp256r1": return NamedGroup.secp256r1;
                case "secp384r1": return NamedGroup.secp384r1;
                case "secp521r1": return NamedGroup.secp521r1;
                case "x25519": return NamedGroup.x25519;
                case "x448": return NamedGroup.x448;
                case "ffdhe2048": return NamedGroup.ffdhe2048;
                case "ffdhe3072": return NamedGroup.ffdhe3072;
                case "ffdhe4096": return NamedGroup.ffdhe4096;
                case "ffdhe6144": return NamedGroup.ffdhe6144;
                case "ffdhe8192": return NamedGroup.ffdhe8192;
                default:
                    return NamedGroup.Invalid;
            }
        }

        /// <summary>
        /// Accepts exactly the alert codes listed below and throws Tls13SemanticException for every
        /// other value.
        /// </summary>
        public static void CheckDefined(AlertDescription value)
        {
            switch (value)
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
                    {
                        return;
                    }
                default:
                    {
                        // The message carries the rejected code in hex.
                        throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
                    }
            }
        }

        /// <summary>
        /// Only HostName counts as a defined server-name type; every other value returns false.
        /// </summary>
        internal static bool IsDefined(HandshakeProtocol.Extensions.NameType type)
        {
            switch (type)
            {
                case HandshakeProtocol.Extensions.NameType.HostName: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Warning and Fatal are the only accepted alert levels; anything else throws
        /// Tls13SemanticException.
        /// </summary>
        public static void CheckDefined(AlertLevel value)
        {
            if (value == AlertLevel.Warning || value == AlertLevel.Fatal)
            {
                return;
            }

            throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
        }

        /// <summary>
        /// Throwing counterpart of IsDefined(ContentType), so the accepted set lives in one place.
        /// </summary>
        public static void CheckDefined(ContentType value)
        {
            if (!IsDefined(value))
            {
                throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
            }
        }

        /// <summary>
        /// True only for the four record content types listed; returns false instead of throwing.
        /// </summary>
        public static bool IsDefined(ContentType value)
        {
            switch (value)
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
        /// Reports whether an extension type is recognised. Besides the listed members, the default
        /// branch accepts any number between CertificateAuthorities and KeyShare inclusive, whether
        /// or not a member carries it.
        /// </summary>
        public static bool IsDefined(ExtensionType extensionType)
        {
            switch (extensionType)
            {
                case ServerName:
                case MaxFragmentLength:
                case StatusRequest:
                case SupportedGroups:
                case SignatureAlgorithms:
                case UseSrtp:
                case Heartbeat:
                case ApplicationLayerProtocolNegotiation:
                case SignedCertificateTimestamp:
                case ClientCertificateType:
                case ServerCertificateType:
                case Padding:
                case PreSharedKey:
                case EarlyData:
                case SupportedVersions:
                case Cookie:
                case PskKeyExchangeModes:
                case CertificateAuthorities:
                case OidFilters:
                case PostHandshakeAuth:
                case KeyShare:
                    return true;
                // Range check on underlying values; unlisted numbers below CertificateAuthorities
                // or above KeyShare return false here.
                default: return extensionType >= CertificateAuthorities && extensionType <= KeyShare;
            }
        }

        /// <summary>
        /// Accepts the sixteen signature schemes listed, SHA-1 ones included, and throws
        /// Tls13SemanticException for anything else; break leaves the method normally.
        /// </summary>
        public static void CheckDefined(SignatureScheme value)
        {
            switch (value)
            {
                case SignatureScheme.rsa_pkcs1_sha1:
                case SignatureScheme.ecdsa_sha1:
                case SignatureScheme.rsa_pkcs1_sha256:
                case SignatureScheme.ecdsa_secp256r1_sha256:
                case SignatureScheme.rsa_pkcs1_sha384:
                case SignatureScheme.ecdsa_secp384r1_sha384:
                case SignatureScheme.rsa_pkcs1_sha512:
                case SignatureScheme.ecdsa_secp521r1_sha512:
                case SignatureScheme.rsa_pss_rsae_sha256:
                case SignatureScheme.rsa_pss_rsae_sha384:
                case SignatureScheme.rsa_pss_rsae_sha512:
                case SignatureScheme.ed25519:
                case SignatureScheme.ed448:
                case SignatureScheme.rsa_pss_pss_sha256:
                case SignatureScheme.rsa_pss_pss_sha384:
                case SignatureScheme.rsa_pss_pss_sha512:
                    {
                        break;
                    }
                default:
                    {
                        throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
                    }
            }
        }

        /// <summary>
        /// Accepts the handshake message types together with the internal pseudo message types and
        /// MessageHash, so pseudo values pass this check; any other value throws
        /// Tls13SemanticException.
        /// </summary>
        public static void CheckDefined(HandshakeMessageType value)
        {
            switch (value)
            {
                case HandshakeMessageType.ClientHello:
                case HandshakeMessageType.ServerHello:
                case HandshakeMessageType.NewSessionTicket:
                case HandshakeMessageType.EndOfEarlyData:
                case HandshakeMessageType.EncryptedExtensions:
                case HandshakeMessageType.Certificate:
                case HandshakeMessageType.CertificateRequest:
                case HandshakeMessageType.CertificateVerify:
                case HandshakeMessageType.Finished:
                case HandshakeMessageType.KeyUpdate:
                case HandshakeMessageType.ClientHandshakeStartPseudoMessage:
                case HandshakeMessageType.ClientDisconnectedPseudoMessage:
                case HandshakeMessageType.EmptyPseudoMessage:
                case HandshakeMessageType.ServerHandshakeStartPseudoMessage:
                case HandshakeMessageType.ServerNegotiatedParamsPseudoMessage:
                case HandshakeMessageType.EntryNewStatePseudoMessage:
                case HandshakeMessageType.InitKeyUpdatePseudoMessage:
                case HandshakeMessageType.SendNewSessionTicketPseudoMessage:
                case HandshakeMessageType.MessageHash:
                    {
                        break;
                    }
                default:
                    {
                        throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
                    }
            }
        }

        /// <summary>
        /// Only the two key update request values are accepted; anything else throws
        /// Tls13SemanticException.
        /// </summary>
        internal static void CheckDefined(KeyUpdateRequest value)
        {
            switch (value)
            {
                case KeyUpdateRequest.UpdateNotRequested:
                case KeyUpdateRequest.UpdateRequested:
                    {
                        break;
                    }
                default:
                    {
                        throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
                    }
            }
        }

        /// <summary>
        /// Accepts the same five suites that GetTlsCipher, ToShortString and ToLongString name; any
        /// other suite throws Tls13SemanticException.
        /// </summary>
        internal static void CheckDefined(StandardCipherSuite value)
        {
            switch (value)
            {
                case StandardCipherSuite.TLS_AES_128_GCM_SHA256:
                case StandardCipherSuite.TLS_AES_256_GCM_SHA384:
                case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
                case StandardCipherSuite.TLS_AES_128_CCM_SHA256:
                case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
                    {
                        break;
                    }
                default:
                    {
                        throw new Tls13SemanticException(StringUtil.Format("The value is not defined (0x{0:X}).", value));
                    }
            }
        }

        /// <summary>
        /// Readable name for a data request type; unlisted values give "Unknown" rather than a hex
        /// code.
        /// </summary>
        internal static string ToString(DataRequestType value)
        {
            switch (value)
            {
                case DataRequestType.Invalid: return "Invalid";
                case DataRequestType.Receive: return "Receive";
                case DataRequestType.Send: return "Send";
                case DataRequestType.Other: return "Other";
            }

            return "Unknown";
        }

        /// <summary>
        /// Readable name for a key update request; unlisted values give "Unknown" with no hex code.
        /// </summary>
        internal static string ToString(KeyUpdateRequest requestUpdate)
        {
            switch (requestUpdate)
            {
                case KeyUpdateRequest.UpdateNotRequested:
                    return "UpdateNoRequested";
                case KeyUpdateRequest.UpdateRequested:
                    return "UpdateRequested";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Readable name for a handshake message type. Only three pseudo types have names here; the
        /// server-start, negotiated-params, new-state, key-update and session-ticket pseudo types
        /// accepted by CheckDefined print as "Unknown".
        /// </summary>
        internal static string ToString(HandshakeMessageType msgType)
        {
            switch (msgType)
            {
                case HandshakeMessageType.ClientHello:
                    return "ClientHello";
                case HandshakeMessageType.ServerHello:
                    return "ServerHello";
                case HandshakeMessageType.NewSessionTicket:
                    return "NewSessionTicket";
                case HandshakeMessageType.EndOfEarlyData:
                    return "EndOfEarlyData";
                case HandshakeMessageType.EncryptedExtensions:
                    return "EncryptedExtensions";
                case HandshakeMessageType.Certificate:
                    return "Certificate";
                case HandshakeMessageType.CertificateRequest:
                    return "CertificateRequest";
                case HandshakeMessageType.CertificateVerify:
                    return "CertificateVerify";
                case HandshakeMessageType.Finished:
                    return "Finished";
                case HandshakeMessageType.KeyUpdate:
                    return "KeyUpdate";
                case HandshakeMessageType.MessageHash:
                    return "MessageHash";
                // Pseudo types print with a Pseudo prefix instead of their member names.
                case HandshakeMessageType.ClientHandshakeStartPseudoMessage:
                    return "PseudoClientStartHandshake";
                case HandshakeMessageType.ClientDisconnectedPseudoMessage:
                    return "PseudoClientDisconnect";
                case HandshakeMessageType.EmptyPseudoMessage:
                    return "PseudoEmpty";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Lower-case names for the two listed compression methods, "Unknown" otherwise.
        /// </summary>
        internal static string ToString(LegacyCompressionMethod compressionMethod)
        {
            switch (compressionMethod)
            {
                case LegacyCompressionMethod.NULL: return "null";
                case LegacyCompressionMethod.DEFLATE: return "deflate";
                default:
                    {
                        return "Unknown";
                    }
            }
        }

        /// <summary>
        /// Short name for a key-exchange group; the ten NamedGroup members use the same spelling
        /// that FromStringToNamedGroup accepts.
        /// </summary>
        public static string ToShortString(NamedGroup group)
        {
            switch (group)
            {
                case NamedGroup.secp256r1: return "secp256r1";
                case NamedGroup.secp384r1: return "secp384r1";
                case NamedGroup.secp521r1: return "secp521r1";
                case NamedGroup.x25519: return "x25519";
                case NamedGroup.x448: return "x448";
                case NamedGroup.ffdhe2048: return "ffdhe2048";
                case NamedGroup.ffdhe3072: return "ffdhe3072";
                case NamedGroup.ffdhe4096: return "ffdhe4096";
                case NamedGroup.ffdhe6144: return "ffdhe6144";
                case NamedGroup.ffdhe8192: return "ffdhe8192";
                // These three cases cast TlsEllipticCurveId constants, and C# rejects duplicate
                // case labels, so their numbers differ from every NamedGroup case above.
                case (NamedGroup)TlsEllipticCurveId.BrainpoolP256R1: return "brainpoolp256r1";
                case (NamedGroup)TlsEllipticCurveId.BrainpoolP384R1: return "brainpoolp384r1";
                case (NamedGroup)TlsEllipticCurveId.BrainpoolP512R1: return "brainpoolp512r1";
                default:
                    // Other values print as four-digit hex, e.g. 300 gives "0x012C".
                    return ToHexCode((int)group, 2);
            }
        }

        /// <summary>
        /// Standard suite name for the five known suites.
        /// </summary>
        public static string ToShortString(StandardCipherSuite suite)
        {
            switch (suite)
            {
                case StandardCipherSuite.TLS_AES_128_GCM_SHA256: return "TLS_AES_128_GCM_SHA256";
                case StandardCipherSuite.TLS_AES_256_GCM_SHA384: return "TLS_AES_256_GCM_SHA384";
                case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256: return "TLS_CHACHA20_POLY1305_SHA256";
                case StandardCipherSuite.TLS_AES_128_CCM_SHA256: return "TLS_AES_128_CCM_SHA256";
                case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256: return "TLS_AES_128_CCM_8_SHA256";
                default:
                    // Unknown suites print as at least four hex digits.
                    return ToHexCode((int)suite, 2);
            }
        }

        /// <summary>
        /// Descriptive text for the five known suites; unlike ToShortString, an unknown suite gives
        /// plain "Unknown" with no number.
        /// </summary>
        internal static string ToLongString(StandardCipherSuite suite)
        {
            switch (suite)
            {
                case StandardCipherSuite.TLS_AES_128_GCM_SHA256: return "AES with 128-bit key in GCM mode, SHA-256";
                case StandardCipherSuite.TLS_AES_256_GCM_SHA384: return "AES with 256-bit key in GCM mode, SHA-384";
                case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256: return "ChaCha20-Poly1305, SHA-256";
                case StandardCipherSuite.TLS_AES_128_CCM_SHA256: return "AES with 128-bit key in CCM mode, SHA-256";
                case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256: return "AES with 128-bit key in CCM-8 mode, SHA-256";
            }

            return "Unknown";
        }

        /// <summary>
        /// Underscore form such as "TLS_1.2".
        /// </summary>
        public static string ToShortString(ProtocolVersion version)
        {
            switch (version)
            {
                case ProtocolVersion.Tls10: return "TLS_1.0";
                case ProtocolVersion.Tls11: return "TLS_1.1";
                case ProtocolVersion.Tls12: return "TLS_1.2";
                case ProtocolVersion.Tls13: return "TLS_1.3";
            }

            // The one-argument ToHexCode prints at least four hex digits, e.g. 300 gives "0x012C".
            return ToHexCode((int)version);
        }

        /// <summary>
        /// Spaced form such as "TLS 1.3"; an unknown version prints "TLS " plus its four-digit hex
        /// code, e.g. 300 gives "TLS 0x012C".
        /// </summary>
        internal static string ToLongString(ProtocolVersion version)
        {
            switch (version)
            {
                case ProtocolVersion.Tls10: return "TLS 1.0";
                case ProtocolVersion.Tls11: return "TLS 1.1";
                case ProtocolVersion.Tls12: return "TLS 1.2";
                case ProtocolVersion.Tls13: return "TLS 1.3";
            }

            return StringUtil.Format("TLS {0}", ToHexCode((int)version));
        }

        /// <summary>
        /// Returns the names FromStringToPskKeyExchangeMode accepts, so the two known modes
        /// round-trip.
        /// </summary>
        public static string ToShortString(PskKeyExchangeMode pskMode)
        {
            switch (pskMode)
            {
                case PskKeyExchangeMode.psk_ke: return "psk_ke";
                case PskKeyExchangeMode.psk_dhe_ke: return "psk_dhe_ke";
                default:
                    {
                        // Unknown modes print as four-digit hex, which does not parse back.
                        return ToHexCode((int)pskMode);
                    }
            }
        }

        /// <summary>
        /// Descriptive text for the two known PSK modes.
        /// </summary>
        internal static string ToLongString(PskKeyExchangeMode pskMode)
        {
            switch (pskMode)
            {
                case PskKeyExchangeMode.psk_ke: return "PSK-only";
                case PskKeyExchangeMode.psk_dhe_ke: return "PSK with (EC)DHE";
                default:
                    {
                        // e.g. 7 gives "Unknown 0x0007".
                        return StringUtil.Format("Unknown {0}", ToHexCode((int)pskMode));
                    }
            }
        }

        /// <summary>
        /// OpenPGP_RESERVED prints as "OpenPGP"; unlisted types give "Unknown".
        /// </summary>
        internal static string ToString(HandshakeProtocol.Extensions.CertificateType type)
        {
            switch (type)
            {
                case HandshakeProtocol.Extensions.CertificateType.X509: return "X509";
                case HandshakeProtocol.Extensions.CertificateType.OpenPGP_RESERVED: return "OpenPGP";
                case HandshakeProtocol.Extensions.CertificateType.RawPublicKey: return "RawPublicKey";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Returns the lower-case scheme name, which is exactly what
        /// FromStringToTls13SignatureScheme accepts, so the sixteen named schemes round-trip.
        /// </summary>
        public static string ToString(SignatureScheme algorithm)
        {
            switch (algorithm)
            {
                case SignatureScheme.rsa_pkcs1_sha256: return "rsa_pkcs1_sha256";
                case SignatureScheme.rsa_pkcs1_sha384: return "rsa_pkcs1_sha384";
                case SignatureScheme.rsa_pkcs1_sha512: return "rsa_pkcs1_sha512";
                case SignatureScheme.ecdsa_secp256r1_sha256: return "ecdsa_secp256r1_sha256";
                case SignatureScheme.ecdsa_secp384r1_sha384: return "ecdsa_secp384r1_sha384";
                case SignatureScheme.ecdsa_secp521r1_sha512: return "ecdsa_secp521r1_sha512";
                case SignatureScheme.rsa_pss_rsae_sha256: return "rsa_pss_rsae_sha256";
                case SignatureScheme.rsa_pss_rsae_sha384: return "rsa_pss_rsae_sha384";
                case SignatureScheme.rsa_pss_rsae_sha512: return "rsa_pss_rsae_sha512";
                case SignatureScheme.ed25519: return "ed25519";
                case SignatureScheme.ed448: return "ed448";
                case SignatureScheme.rsa_pss_pss_sha256: return "rsa_pss_pss_sha256";
                case SignatureScheme.rsa_pss_pss_sha384: return "rsa_pss_pss_sha384";
                case SignatureScheme.rsa_pss_pss_sha512: return "rsa_pss_pss_sha512";
                case SignatureScheme.rsa_pkcs1_sha1: return "rsa_pkcs1_sha1";
                case SignatureScheme.ecdsa_sha1: return "ecdsa_sha1";
                default:
                    // Other values print as four-digit hex, which the parser does not accept back.
                    return ToHexCode((int)algorithm, 2);
            }
        }

        /// <summary>
        /// Member name for the four export modes.
        /// </summary>
        public static string ToString(ChainExportMode mode)
        {
            switch (mode)
            {
                case ChainExportMode.WithoutRoot: return "WithoutRoot";
                case ChainExportMode.LeafOnly: return "LeafOnly";
                case ChainExportMode.CurrentChain: return "CurrentChain";
                case ChainExportMode.WithRoot: return "WithRoot";
                default:
                    // byteSize 4 gives eight hex digits, e.g. 9 gives "0x00000009".
                    return ToHexCode((int)mode, 4);
            }
        }

        /// <summary>
        /// Display name for an extension type, spelled like the member names.
        /// </summary>
        internal static string ToString(ExtensionType extensionType)
        {
            switch (extensionType)
            {
                case ServerName: return "ServerName";
                case MaxFragmentLength: return "MaxFragmentLength";
                case StatusRequest: return "StatusRequest";
                case SupportedGroups: return "SupportedGroups";
                case SignatureAlgorithms: return "SignatureAlgorithms";
                case UseSrtp: return "UseSrtp";
                case Heartbeat: return "Heartbeat";
                case ApplicationLayerProtocolNegotiation: return "ApplicationLayerProtocolNegotiation";
                case SignedCertificateTimestamp: return "SignedCertificateTimestamp";
                case ClientCertificateType: return "ClientCertificateType";
                case ServerCertificateType: return "ServerCertificateType";
                case Padding: return "Padding";
                case KeyShare: return "KeyShare";
                case PreSharedKey: return "PreSharedKey";
                case EarlyData: return "EarlyData";
                case SupportedVersions: return "SupportedVersions";
                case Cookie: return "Cookie";
                case PskKeyExchangeModes: return "PskKeyExchangeModes";
                case CertificateAuthorities: return "CertificateAuthorities";
                case OidFilters: return "OidFilters";
                case PostHandshakeAuth: return "PostHandshakeAuth";
                // These two cases cast TlsExtension constants; as duplicate case labels would not
                // compile, their numbers differ from every extension case above.
                case (ExtensionType)TlsExtension.ECPointFormats: return "ECPointFormats";
                case (ExtensionType)TlsExtension.RenegotiationInfo: return "RenegotiationInfo";
                default:
                    // Unnamed types print as four-digit hex, e.g. 300 gives "0x012C".
                    return ToHexCode((int)extensionType, 2);
            }
        }

        /// <summary>
        /// Names alert codes; Unexpected_Message prints without its underscore.
        /// </summary>
        internal static string ToString(AlertDescription alertDescription)
        {
            switch (alertDescription)
            {
                case AlertDescription.CloseNotify:
                    return "CloseNotify";
                case AlertDescription.Unexpected_Message:
                    return "UnexpectedMessage";
                case AlertDescription.BadRecordMac:
                    return "BadRecordMac";
                case AlertDescription.RecordOverflow:
                    return "RecordOverflow";
                case AlertDescription.HandshakeFailure:
                    return "HandshakeFailure";
                case AlertDescription.BadCertificate:
                    return "BadCertificate";
                case AlertDescription.UnsupportedCertificate:
                    return "UnsupportedCertificate";
                case AlertDescription.CertificateRevoked:
                    return "CertificateRevoked";
                case AlertDescription.CertificateExpired:
                    return "CertificateExpired";
                case AlertDescription.CertificateUnknown:
                    return "CertificateUnknown";
                case AlertDescription.IllegalParameter:
                    return "IllegalParameter";
                case AlertDescription.UnknownCa:
                    return "UnknownCa";
                case AlertDescription.AccessDenied:
                    return "AccessDenied";
                case AlertDescription.DecodeError:
                    return "DecodeError";
                case AlertDescription.DecryptError:
                    return "DecryptError";
                case AlertDescription.ProtocolVersion:
                    return "ProtocolVersion";
                case AlertDescription.InsufficientSecurity:
                    return "InsufficientSecurity";
                case AlertDescription.InternalError:
                    return "InternalError";
                case AlertDescription.InappropriateFallback:
                    return "InappropriateFallback";
                case AlertDescription.UserCanceled:
                    return "UserCanceled";
                case AlertDescription.MissingExtension:
                    return "MissingExtension";
                case AlertDescription.UnsupportedExtension:
                    return "UnsupportedExtension";
                case AlertDescription.UnrecognizedName:
                    return "UnrecognizedName";
                case AlertDescription.BadCertificateStatusResponse:
                    return "BadCertificateStatusResponse";
                case AlertDescription.UnknownPskIdentity:
                    return "UnknownPskIdentity";
                case AlertDescription.CertificateRequired:
                    return "CertificateRequired";
                case AlertDescription.NoApplicationProtocol:
                    return "NoApplicationProtocol";
                default:
                    // byteSize 1 gives two hex digits, e.g. 200 gives "Unknown 0xC8".
                    return StringUtil.Format("Unknown {0}", ToHexCode((int)alertDescription, 1));
            }
        }

        /// <summary>
        /// Warning or Fatal, otherwise "Unknown".
        /// </summary>
        internal static string ToString(AlertLevel value)
        {
            switch (value)
            {
                case AlertLevel.Warning:
                    return "Warning";
                case AlertLevel.Fatal:
                    return "Fatal";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Local or Remote, otherwise "Unknown".
        /// </summary>
        internal static string ToString(AlertSource value)
        {
            switch (value)
            {
                case AlertSource.Local:
                    return "Local";
                case AlertSource.Remote:
                    return "Remote";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Names the four record content types accepted by IsDefined(ContentType); others give
        /// "Unknown".
        /// </summary>
        internal static string ToString(ContentType value)
        {
            switch (value)
            {
                case ContentType.ChangeCipherSpec:
                    return "ChangeCipherSpec";
                case ContentType.Alert:
                    return "Alert";
                case ContentType.Handshake:
                    return "Handshake";
                case ContentType.ApplicationData:
                    return "ApplicationData";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Describes the key exchange for a nullable group, naming the curve or prime size. The
        /// brainpool values that ToShortString(NamedGroup) names are not listed here and fall to
        /// the default branch.
        /// </summary>
        internal static string ToLongString(NamedGroup? value)
        {
            if (value == null)
            {
                // The value is not set.
                return "No key exchange";
            }

            // Reading Value cannot throw here because the null case has already returned.
            NamedGroup val = value.Value;
            switch (val)
            {
                case NamedGroup.secp256r1: return "ECDH with secp256r1";
                case NamedGroup.secp384r1: return "ECDH with secp384r1";
                case NamedGroup.secp521r1: return "ECDH with secp521r1";
                case NamedGroup.x25519: return "ECDH with X25519";
                case NamedGroup.x448: return "ECDH with X448";
                case NamedGroup.ffdhe2048: return "Diffie-Hellman with 2048-bit prime";
                case NamedGroup.ffdhe3072: return "Diffie-Hellman with 3072-bit prime";
                case NamedGroup.ffdhe4096: return "Diffie-Hellman with 4096-bit prime";
                case NamedGroup.ffdhe6144: return "Diffie-Hellman with 6144-bit prime";
                case NamedGroup.ffdhe8192: return "Diffie-Hellman with 8192-bit prime";
                default:
                    // e.g. 300 gives "Unknown 0x012C".
                    return StringUtil.Format("Unknown {0}", ToHexCode((int)val, 2));
            }
        }

        /// <summary>
        /// True only for psk_ke and psk_dhe_ke; every other value returns false.
        /// </summary>
        public static bool IsDefined(PskKeyExchangeMode exchangeMode)
        {
            if (exchangeMode == PskKeyExchangeMode.psk_ke ||
                exchangeMode == PskKeyExchangeMode.psk_dhe_ke)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Numeric range check from Tls10 to Tls13 inclusive, so any number between them counts as
        /// defined whether or not a member carries it; values outside return false.
        /// </summary>
        public static bool IsDefined(ProtocolVersion protocolVersion)
        {
            if (protocolVersion >= ProtocolVersion.Tls10 &&
                protocolVersion <= ProtocolVersion.Tls13)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Parses a PSK mode name case-insensitively, e.g. "PSK_DHE_KE" gives psk_dhe_ke. Null,
        /// empty and unknown names give an empty Optional instead of an exception.
        /// </summary>
        public static Optional<PskKeyExchangeMode> FromStringToPskKeyExchangeMode(string rawPskKeyExchangeMode)
        {
            if (string.IsNullOrEmpty(rawPskKeyExchangeMode))
            {
                return Optional<PskKeyExchangeMode>.None;
            }

            switch (rawPskKeyExchangeMode.ToLowerInvariant())
            {
                case "psk_ke":
                    // Returning the enum value directly relies on an implicit conversion to the
                    // Optional return type.
                    return PskKeyExchangeMode.psk_ke;
                case "psk_dhe_ke":
                    return PskKeyExchangeMode.psk_dhe_ke;
                default:
                    return Optional<PskKeyExchangeMode>.None;
            }
        }

        /// <summary>
        /// Parses a signature scheme name case-insensitively, e.g. "ED25519" gives ed25519. Null,
        /// empty or unknown names, including hex strings produced by ToString(SignatureScheme),
        /// give an empty Optional.
        /// </summary>
        public static Optional<SignatureScheme> FromStringToTls13SignatureScheme(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return Optional<SignatureScheme>.None;
            }

            // ToLowerInvariant keeps the match independent of the current culture.
            switch (name.ToLowerInvariant())
            {
                case "rsa_pkcs1_sha256":
                    return SignatureScheme.rsa_pkcs1_sha256;
                case "rsa_pkcs1_sha384":
                    return SignatureScheme.rsa_pkcs1_sha384;
                case "rsa_pkcs1_sha512":
                    return SignatureScheme.rsa_pkcs1_sha512;
                case "ecdsa_secp256r1_sha256":
                    return SignatureScheme.ecdsa_secp256r1_sha256;
                case "ecdsa_secp384r1_sha384":
                    return SignatureScheme.ecdsa_secp384r1_sha384;
                case "ecdsa_secp521r1_sha512":
                    return SignatureScheme.ecdsa_secp521r1_sha512;
                case "rsa_pss_rsae_sha256":
                    return SignatureScheme.rsa_pss_rsae_sha256;
                case "rsa_pss_rsae_sha384":
                    return SignatureScheme.rsa_pss_rsae_sha384;
                case "rsa_pss_rsae_sha512":
                    return SignatureScheme.rsa_pss_rsae_sha512;
                case "ed25519":
                    return SignatureScheme.ed25519;
                case "ed448":
                    return SignatureScheme.ed448;
                case "rsa_pss_pss_sha256":
                    return SignatureScheme.rsa_pss_pss_sha256;
                case "rsa_pss_pss_sha384":
                    return SignatureScheme.rsa_pss_pss_sha384;
                case "rsa_pss_pss_sha512":
                    return SignatureScheme.rsa_pss_pss_sha512;
                case "rsa_pkcs1_sha1":
                    return SignatureScheme.rsa_pkcs1_sha1;
                case "ecdsa_sha1":
                    return SignatureScheme.ecdsa_sha1;
                default:
                    return Optional<SignatureScheme>.None;
            }
        }
    }
}
