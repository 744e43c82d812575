/*
 * Builds the bodies of several TLS hello extensions into an ngmaz packet and supplies the curve
 * and Diffie-Hellman helpers the handshake relies on. Variable-length extensions are written the
 * same way: remember the xtysi position, reserve four zero bytes for the two lengths, append
 * entries while counting them, then seek back, write both two-byte lengths and restore the
 * position. iomob is the table from a bkcrl value to its TLS curve family, OID and name. qqzmc
 * maps a certificate's curve OID back to bkcrl, and hscuf combines iomob with npugq to decide
 * whether ECDH on a curve is available. mefkn widens a Diffie-Hellman shared value to the prime's
 * byte length when the parameters pass themPrivateOrZero.
 */
using System;
using System.Collections.Generic;

using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace aymjo
{
    /// <summary>
    /// Various utility methods for TLS protocol which are not directly related to TlsProtocol class. 
    /// </summary>
    internal static class eyvdg
    {
        /// <summary>
        /// Writes a complete extension with type 23 and a zero length, so it has no body; the four
        /// bytes written are always the same.
        /// </summary>
        public static void mwmgo(ngmaz packet)
        {
            packet.xdetw((ushort)23);
            packet.xdetw((ushort)0);
        }

        /// <summary>
        /// Writes extension 65281, whose body is a one-byte length followed by sessionId and then
        /// cookie; a null array counts as empty. Example: a 12-byte sessionId and a 12-byte cookie
        /// give extLen 24, an outer length of 25 and an inner length byte of 24; both null give
        /// outer length 1 and a single zero byte.
        /// </summary>
        public static void cvzzs(ngmaz packet, byte[] sessionId, byte[] cookie)
        {
            int extLen = (sessionId != null ? sessionId.Length : 0) + (cookie != null ? cookie.Length : 0);
            packet.xdetw((ushort)65281);
            // The extra 1 covers the one-byte inner length written next.
            packet.xdetw((ushort)(extLen + 1));

            // The byte cast keeps only the low 8 bits of extLen, so this length matches the data
            // only while both arrays together hold at most 255 bytes.
            packet.csrcd((byte)(extLen));

            if (sessionId != null)
                packet.ddqyj(sessionId);
            if (cookie != null)
                packet.ddqyj(cookie);
        }

        /// <summary>
        /// Writes extension 13, listing only schemes whose signature family fits the chosen cipher
        /// suite. The order of the calls below fixes the order on the wire: RSA and ECDSA lookups
        /// alternate, and the single DSA lookup, plmqv, comes just before the last ECDSA one,
        /// tnbet.
        /// </summary>
        public static void cbrqp(ngmaz packet, TlsParameters parameters, TlsCipherSuite chosenCipherSuite)
        {
            packet.xdetw((ushort)13); // signature_algorithms extension type
            // startIndex points just after the type; the two length fields are written here once
            // the entry count is known.
            int startIndex = packet.xtysi;

            // placeholder for extension and data sizes
            packet.dyshc(0u);
            // size counts entries, not bytes; each entry is two bytes.
            int size = 0;

            // A cmmhp key missing from this dictionary is skipped by the helper rather than
            // treated as an error.
            var tlsSignatureSchemes = parameters.lphaa().ddbgn;
            // Bitwise AND against a mask: true when chosenCipherSuite shares any bit with these
            // RSA suites. If it carries bits of several groups, entries for each matching group
            // are written.
            bool isRSACipher = (chosenCipherSuite & (TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_SHA
                | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA
                | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
                | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
                | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
                | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
                | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
                | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
                | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
                | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
                | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;

            bool isDSACipher = (chosenCipherSuite & (TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
                | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
                | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
                | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
                | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384)) != 0;

            bool isECDSACipher = (chosenCipherSuite & (TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
                | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
                | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
                | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;

            // If none of the three flags is set or no lookup succeeds, size stays 0 and the
            // extension is still emitted with an empty list, lengths 2 and 0.
            if (isRSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.jroyd, packet, tlsSignatureSchemes);
            }
            if (isECDSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.wwcui, packet, tlsSignatureSchemes);
            }

            if (isRSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.edxoz, packet, tlsSignatureSchemes);
            }
            if (isECDSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.dtpuh, packet, tlsSignatureSchemes);
            }

            if (isRSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.yxorz, packet, tlsSignatureSchemes);
            }
            if (isECDSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.iybub, packet, tlsSignatureSchemes);
            }

            if (isRSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.euqgy, packet, tlsSignatureSchemes);
            }
            if (isECDSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.nrnfx, packet, tlsSignatureSchemes);
            }
            if (isDSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.plmqv, packet, tlsSignatureSchemes);
            }
            if (isECDSACipher)
            {
                size += PutTLS12SignatureSchemesRSA(cmmhp.tnbet, packet, tlsSignatureSchemes);
            }

            // Example: 4 entries give an extension length of 10 (8 bytes of list plus its 2-byte
            // length) and a list length of 8; restoring xtysi lets later writes append after the
            // list.
            int currentIndex = packet.xtysi;
            packet.xtysi = startIndex;
            packet.xdetw((ushort)(size * 2 + 2)); // extension size
            packet.xdetw((ushort)(size * 2)); // data size
            packet.xtysi = currentIndex;
        }

        /// <summary>
        /// Appends the two-byte code of the scheme stored under hash and returns 1, or writes
        /// nothing and returns 0 when the key is absent or the scheme is not available in TLS 1.2.
        /// The caller adds the result to its entry count, so the return value must match what was
        /// written.
        /// </summary>
        private static int PutTLS12SignatureSchemesRSA(cmmhp hash, ngmaz packet, 
            Dictionary<cmmhp, TlsSignatureScheme> tlsSignatureSchemes)
        {
            if (!tlsSignatureSchemes.TryGetValue(hash, out var scheme))
            {
                return 0;
            }
            if (!scheme.IsAvailableInTLS12)
            {
                return 0;
            }

            // The ushort cast keeps only the low 16 bits of the code from nizwb.fnnqs().
            packet.xdetw((ushort)scheme.nizwb.fnnqs());

            return 1;
        }

        /// <summary>
        /// Writes extension 10 listing the curves allowed by the parameters and, only when at least
        /// one was listed, appends extension 11 right after it. Returns false when no curve passed
        /// the filters, after resetting etvto to the position captured before type 10 was written.
        /// </summary>
        public static bool jcumo(ngmaz packet, TlsProtocol protocol, TlsParameters parameters)
        {
            // dataStart is taken before the type so an empty result can be rolled back to this
            // point.
            int dataStart = packet.xtysi;

            packet.xdetw((ushort)10);
            int extSizeTmp = dataStart;

            int startIndex = packet.xtysi;
            packet.dyshc(0u);
            int size = 0;

            // The advertising order is fixed here; mruxi comes first, so hasP256 is already
            // decided when yqtfj is reached.
            var curvesToAdvertise = new bkcrl[] { bkcrl.mruxi, bkcrl.zxozc /* nistp256 */ , bkcrl.jxfnq, bkcrl.yqtfj, bkcrl.gqyth, bkcrl.umuks, bkcrl.npnmp };
            // With ckiov set, yqtfj is dropped once mruxi has been accepted; if riqca rejected
            // mruxi, yqtfj is still offered as long as riqca allows it.
            bool useOnlyGoodCurves = parameters.ckiov;
            bool hasP256 = false;

            foreach (var curve in curvesToAdvertise)
            {
                if (useOnlyGoodCurves && hasP256 && curve == bkcrl.yqtfj)
                {
                    continue; // skip p521
                }

                // reject the curves not allowed by the parameters
                if (!parameters.riqca(curve, protocol)) continue;

                if (curve == bkcrl.mruxi) hasP256 = true;
                // The bkcrl numeric value itself is the two-byte code written to the list.
                packet.xdetw((ushort)(int)curve);
                size++;
            }

            // Same length writing as in cbrqp: for example 3 curves give an extension length of 8
            // and a list length of 6.
            int currentIndex = packet.xtysi;
            packet.xtysi = startIndex;
            packet.xdetw((ushort)(size * 2 + 2)); // extension size
            packet.xdetw((ushort)(size * 2)); // data size
            packet.xtysi = currentIndex;

            if (size == 0)
            {
                packet.etvto = extSizeTmp; // revert extension size
                // we have not advertised anything, return to the caller so he does not send the extension
                return false;
            }

            // Extension 11 body: total length 2, a one-byte count of 1 and the single format byte
            // 0, so these 6 bytes never vary.
            packet.xdetw((ushort)11);
            packet.xdetw((ushort)2); // ext + data size
            packet.csrcd((byte)1); // format count
            packet.csrcd((byte)0); // uncompressed point format

            return true;
        }

        /// <summary>
        /// Writes nothing when hostNames is null or empty; otherwise rtbfv.vrcob writes the names.
        /// </summary>
        public static void cleaz(ngmaz packet, string[] hostNames)
        {
            if (hostNames != null && hostNames.Length > 0)
            {
                rtbfv.vrcob(packet, hostNames);
            }
        }

        /// <summary>
        /// Writes nothing for a null or empty string; otherwise rtbfv.whpfh writes the protocol
        /// name.
        /// </summary>
        public static void qjoqj(ngmaz packet, string applicationProtocol)
        {
            if (applicationProtocol != null && applicationProtocol.Length > 0)
            {
                rtbfv.whpfh(packet, applicationProtocol);
            }
        }

        /// <summary>
        /// Returns dhShared unchanged unless its bit count (bytes × 8) is below prime and
        /// themPrivateOrZero accepts dhParams; then zkque.zjlmo resizes it to prime's whole-byte
        /// length. Example: prime 2048 and a 255-byte value give 2040 &lt; 2048, so newLength is
        /// 256. A null dhShared throws NullReferenceException before any check.
        /// </summary>
        public static byte[] mefkn(byte[] dhShared, int prime, Rebex.Security.Cryptography.DiffieHellmanParameters dhParams)
        {
            int length = dhShared.Length * 8;
            if (length < prime)
            {
                if (themPrivateOrZero(dhParams))
                {
                    // Adding 7 before the shift rounds up to whole bytes, e.g. 1025 bits become
                    // 129 bytes.
                    int newLength = (prime + 7) >> 3;
                    dhShared = zkque.zjlmo(dhShared, newLength);
                }
            }
            return dhShared;
        }

        /// <summary>
        /// Checks whether the prime and the generator have the same length,
        /// the prime starts with 64 one bits and the generator with 64 zero bits.
        /// </summary>
        private static bool themPrivateOrZero(Rebex.Security.Cryptography.DiffieHellmanParameters? dhParams)
        {
            var value = dhParams.Value;
            // Arrays of unequal length, or of 8 bytes or fewer, give false without inspecting any
            // bytes.
            if (value.P.Length == value.G.Length && value.P.Length > 8)
            {
                bool result = true;
                for (int i = 0; i < 8; i++)
                {
                    // A G byte other than 0x00 or a P byte other than 0xFF among the first 8 ends
                    // the scan with false.
                    if (value.G[i] != 0 || value.P[i] != 255)
                    {
                        result = false;
                        if (!result)
                        {
                            break;
                        }
                    }
                }
                return result;
            }
            return false;
        }

        public static bool hscuf(TlsProtocol protocol, bkcrl curve)
        {
            // For any curve iomob does not list, the && stops before npugq and the result is
            // false; the name and offset outputs are discarded.
            bool result = iomob(curve, out TlsEllipticCurve tlsCurveFamily, out string curveOid, out string curveName, out int offset) && npugq(protocol, tlsCurveFamily, curveOid);
            return result;
        }

        public static bool npugq(TlsProtocol protocol, TlsEllipticCurve curve, string curveOid)
        {
            // The ECDH support level reported for curveOid decides the result below.
            var curveSupport = AsymmetricKeyAlgorithm.abthx(AsymmetricKeyAlgorithmId.ECDH, curveOid, 0);

            switch (curveSupport)
            {
                case slpna.vqnlm:
                    return true;

                case slpna.qnaql:
                    return false;

                // For yyyjf the answer depends on the OS: only Win32NT platforms qualify; version
                // 6.1 or later always does, while 6.0 and below qualify for every protocol except
                // TLS12. Example: 6.0 with TLS11 gives true, with TLS12 false.
                case slpna.yyyjf:
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    {
                        return false;
                    }
                    var osVersion = Environment.OSVersion.Version;
                    if (osVersion.Major > 6)
                    {
                        return true;
                    }
                    if (osVersion.Major == 6 && osVersion.Minor >= 1)
                    {
                        return true;
                    }
                    return protocol != TlsProtocol.TLS12;

                // Any other support value counts as unavailable.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps the curve OID from cert.imvrw() to bkcrl using the same OIDs iomob assigns, so the
        /// two agree for these six curves; mruxi has no OID entry here and is never returned.
        /// </summary>
        public static bkcrl qqzmc(Certificate cert)
        {
            switch (cert.imvrw())
            {
                case "1.2.840.10045.3.1.7":
                    return bkcrl.zxozc;
                case "1.3.132.0.34":
                    return bkcrl.jxfnq;
                case "1.3.132.0.35":
                    return bkcrl.yqtfj;
                case "1.3.36.3.3.2.8.1.1.7":
                    return bkcrl.gqyth;
                case "1.3.36.3.3.2.8.1.1.11":
                    return bkcrl.umuks;
                case "1.3.36.3.3.2.8.1.1.13":
                    return bkcrl.npnmp;
                default:
                    // Any OID not listed yields bkcrl value 0.
                    return 0;
            }
        }

        /// <summary>
        /// Table from bkcrl to TLS curve family, OID string, display name and offset, returning
        /// false for any curve not listed. offset is the curve size rounded up to whole bytes, e.g.
        /// 521 bits give 66 for P-521 and 255 bits give 32 for Curve25519.
        /// </summary>
        public static bool iomob(bkcrl curve, out TlsEllipticCurve tlsCurveFamily, out string curveOid, out string curveName, out int offset)
        {
            switch (curve)
            {
                case bkcrl.zxozc:
                    tlsCurveFamily = TlsEllipticCurve.NistP256;
                    curveOid = "1.2.840.10045.3.1.7";
                    curveName = "NIST P-256 curve";
                    offset = 32;
                    return true;
                case bkcrl.jxfnq:
                    tlsCurveFamily = TlsEllipticCurve.NistP384;
                    curveOid = "1.3.132.0.34";
                    curveName = "NIST P-384 curve";
                    offset = 48;
                    return true;
                case bkcrl.yqtfj:
                    tlsCurveFamily = TlsEllipticCurve.NistP521;
                    curveOid = "1.3.132.0.35";
                    curveName = "NIST P-521 curve";
                    offset = 66;
                    return true;
                case bkcrl.gqyth:
                    tlsCurveFamily = TlsEllipticCurve.BrainpoolP256R1;
                    curveOid = "1.3.36.3.3.2.8.1.1.7";
                    curveName = "Brainpool P-256 R1 curve";
                    offset = 32;
                    return true;
                case bkcrl.umuks:
                    tlsCurveFamily = TlsEllipticCurve.BrainpoolP384R1;
                    curveOid = "1.3.36.3.3.2.8.1.1.11";
                    curveName = "Brainpool P-384 R1 curve";
                    offset = 48;
                    return true;
                case bkcrl.npnmp:
                    tlsCurveFamily = TlsEllipticCurve.BrainpoolP512R1;
                    curveOid = "1.3.36.3.3.2.8.1.1.13";
                    curveName = "Brainpool P-512 R1 curve";
                    offset = 64;
                    return true;
                case bkcrl.mruxi:
                    tlsCurveFamily = TlsEllipticCurve.Curve25519;
                    // This curve has no dotted OID; the string curve25519 is what hscuf passes to
                    // npugq as its OID.
                    curveOid = "curve25519";
                    curveName = "Curve 25519";
                    offset = 32;
                    return true;
                default:
                    // Out parameters must be assigned on every path, so unlisted curves get None,
                    // null and 0.
                    tlsCurveFamily = TlsEllipticCurve.None;
                    curveOid = null;
                    curveName = null;
                    offset = 0;
                    return false;
            }
        }
    }
}
