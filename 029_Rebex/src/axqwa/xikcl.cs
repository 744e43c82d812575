/*
 * Writes TLS ClientHello extensions into an ahifc stream and provides helpers for elliptic curves,
 * Diffie-Hellman key padding and certificate status. Writers whose length depends on content save
 * the position vwhko, write a placeholder, append entries, then seek back to fill in the lengths
 * and return to the end. Curve helpers convert between qzwrk codes, certificate OIDs and
 * TlsEllipticCurve values, and ask the crypto layer or the OS version whether ECDH on a curve
 * works. gmsgd attaches a received certificate status to the leaf certificate.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace axqwa
{
	static class xikcl
	{
		/// <summary>
		/// Extension type 23 with a zero length field, so it has no body.
		/// </summary>
		public static void itjjz(ahifc stream)
		{
			stream.tghzn(23);
			stream.tghzn(0);
		}

		/// <summary>
		/// The body is a one-byte length followed by the client and then the server verify data,
		/// and a null array counts as empty. For example, 12 + 12 bytes gives length 24 and an
		/// extension length of 25; with both null it writes length 1 and a single zero byte.
		/// </summary>
		public static void benuv(ahifc stream, byte[] clientVerifyData, byte[] serverVerifyData)
		{
			int length = (clientVerifyData?.Length ?? 0) + (serverVerifyData?.Length ?? 0);
			stream.tghzn(65281);
			stream.tghzn((ushort)(length + 1));
			stream.bnrub((byte)length);
			if (clientVerifyData != null) stream.pqdid(clientVerifyData);
			if (serverVerifyData != null) stream.pqdid(serverVerifyData);
		}

		public static void ejbim(ahifc stream, TlsParameters parameters, TlsCipherSuite cipherSuites)
		{
			// - Signature Algorithms extension (https://tools.ietf.org/html/rfc5246#section-7.4.1.4.1)

			stream.tghzn(13);
			// The placeholder here is later overwritten by two 16-bit lengths, which are known
			// only after the schemes are filtered.
			int lengthPosition = stream.vwhko;
			stream.pskxx(0);

			int count = 0;
			// Maps each btwbo algorithm to the configured TlsSignatureScheme; an algorithm missing
			// here is never written.
			var schemes = parameters.jwqer().wlfun;

			// True if the flag set contains any listed RSA-authenticated suite. The
			// non-short-circuit | still evaluates every HasFlag.
			bool rsaSuites =
				cipherSuites.HasFlag(TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_RC4_128_MD5)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_RC4_128_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_DES_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

			bool dssSuites =
				cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384);

			bool ecdsaSuites =
				cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384)
				| cipherSuites.HasFlag(TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);

			// -> order and presence of signature methods should match previously picked cipher suite

			if (rsaSuites)
				count += WriteSignatureScheme(btwbo.nynux, stream, schemes);

			// Entries alternate between RSA and ECDSA groups, with DSS just before the last ECDSA
			// entry, and a group whose suites are absent adds nothing.
			if (ecdsaSuites)
				count += WriteSignatureScheme(btwbo.jfeyj, stream, schemes);

			if (rsaSuites)
				count += WriteSignatureScheme(btwbo.kwakz, stream, schemes);

			if (ecdsaSuites)
				count += WriteSignatureScheme(btwbo.zyamc, stream, schemes);

			if (rsaSuites)
				count += WriteSignatureScheme(btwbo.ehdkl, stream, schemes);

			if (ecdsaSuites)
				count += WriteSignatureScheme(btwbo.adsyj, stream, schemes);

			if (rsaSuites)
				count += WriteSignatureScheme(btwbo.nlmuz, stream, schemes);

			if (ecdsaSuites)
				count += WriteSignatureScheme(btwbo.ixsfa, stream, schemes);

			if (dssSuites)
				count += WriteSignatureScheme(btwbo.piexv, stream, schemes);

			if (ecdsaSuites)
				count += WriteSignatureScheme(btwbo.iwrkb, stream, schemes);

			// Throws before the lengths are patched, so the extension is left with its
			// placeholder.
			if (count == 0)
			{
				throw new TlsException(byvqi.rttqu, hlvnv.olnoe, "All usable signature algorithms have been disabled.", null);
			}

			int endPosition = stream.vwhko;
			stream.vwhko = lengthPosition;
			// Each scheme takes 2 bytes; for example, 5 schemes give an extension length of 12 and
			// a list length of 10.
			stream.tghzn((ushort)((count * 2) + 2));
			stream.tghzn((ushort)(count * 2));
			stream.vwhko = endPosition;
		}

		private static int WriteSignatureScheme(btwbo algorithm, ahifc stream, Dictionary<btwbo, TlsSignatureScheme> schemes)
		{
			// Writes nothing and returns 0 when found.cngzg is set or the scheme is not usable in
			// TLS 1.2; otherwise it writes the 16-bit code from symcm and returns 1.
			var found = dhvfb.lwyex<btwbo, TlsSignatureScheme>(schemes, algorithm);
			if (found.cngzg)
			{
				return 0;
			}
			var scheme = found.sezgt();

			if (!scheme.IsAvailableInTLS12)
			{
				return 0;
			}

			stream.tghzn((ushort)scheme.symcm.sezgt());

			return 1;
		}

		public static bool pdkyh(ahifc stream, TlsProtocol protocol, TlsParameters parameters)
		{
			// Used to roll the stream back when no curve qualifies.
			int startPosition = stream.vwhko;

			// extension type
			stream.tghzn(10);

			// length for type
			int lengthPosition = stream.vwhko;
			stream.pskxx(0);

			int count = 0;
			// Written in this order. fpxkk comes first so that its acceptance is known before
			// msekw is reached.
			var curves = new qzwrk[]
			{
				qzwrk.fpxkk,
				qzwrk.hbhna,
				qzwrk.jcwtz,
				qzwrk.msekw,
				qzwrk.vcgbj,
				qzwrk.xkeqf,
				qzwrk.sneom
			};

			// When kxszv is set and fpxkk was written, msekw (NIST P-521 in uybnm) is left out.
			bool skipP521WithCurve25519 = parameters.kxszv;
			bool curve25519 = false;

			foreach (var curve in curves)
			{
				if (skipP521WithCurve25519 && curve25519 && curve == qzwrk.msekw)
				{
					continue;
				}

				// drehs decides, per curve and protocol, whether the curve is offered.
				if (parameters.drehs(curve, protocol))
				{
					if (curve == qzwrk.fpxkk)
					{
						curve25519 = true;
					}

					stream.tghzn((ushort)curve);
					count++;
				}
			}

			int endPosition = stream.vwhko;
			stream.vwhko = lengthPosition;

			// length for data
			stream.tghzn((ushort)((count * 2) + 2));

			// length for array
			stream.tghzn((ushort)(count * 2));

			stream.vwhko = endPosition;

			// The lengths have already been patched, but ggrza is reset to the start. No
			// ec_point_formats follows, and false tells the caller nothing was added.
			if (count == 0)
			{
				stream.ggrza = startPosition;
				return false;
			}

			// ec_point_formats -> uncompressed only
			stream.tghzn((ushort)11);
			// Body: total length 2, list length 1, format byte 0.
			stream.tghzn(0x0002);
			stream.bnrub(0x01);
			stream.bnrub(0x00);

			return true;
		}

		/// <summary>
		/// Null or empty input writes nothing; otherwise vdxqz.llfqm writes the list.
		/// </summary>
		public static void raunt(ahifc stream, string[] protocols)
		{
			// application protocols supported, if any
			if (protocols != null && protocols.Length > 0)
				vdxqz.llfqm(stream, (cvgth<string>)protocols);
		}

		/// <summary>
		/// A null or empty name writes no SNI extension.
		/// </summary>
		public static void eckqq(ahifc stream, string serverName)
		{
			// server_name for SNI
			if (serverName != null && serverName.Length > 0)
				vdxqz.pgyvl(stream, serverName);
		}

		public static void kkcgv(ahifc stream)
		{
			vdxqz.oouim(stream);
		}

		public static byte[] iawsp(byte[] publicKey, int keySizeInBits, DiffieHellmanParameters parameters)
		{
			// Padding applies only when the key has fewer bits than the group and the parameters
			// pass HasWellKnownPrimeForm. For example, a 255-byte key with 2048 bits gives length
			// (2048+7)>>3 = 256 for vetxa.numha.
			if (publicKey.Length * 8 < keySizeInBits && HasWellKnownPrimeForm(parameters))
			{
				// padding required
				int length = (keySizeInBits + 7) >> 3;
				publicKey = vetxa.numha(publicKey, length);
			}
			return publicKey;
		}

		/// <summary>
		/// True only when P and G have equal length greater than 8, the first 8 bytes of P are all
		/// 0xFF, and those of G are all zero, as with a small generator encoded with leading zeros
		/// to P's length.
		/// </summary>
		private static bool HasWellKnownPrimeForm(DiffieHellmanParameters? parameters)
		{
			bool result = false;
			byte[] prime = parameters.Value.P;
			byte[] generator = parameters.Value.G;
			if (prime.Length == generator.Length && prime.Length > 8)
			{
				result = true;

				// check first 8 bytes of P, should be 0xFF
				for (int i = 0; i < 8; i++)
				{
					if (generator[i] != 0 || prime[i] != 0xFF)
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}

		public static bool dntmd(TlsProtocol protocol, qzwrk curve)
		{
			if (!uybnm(curve, out _, out string curveOid, out _, out _))
			{
				return false;
			}

			return oamsp(protocol, curveOid);
		}

		public static bool oamsp(TlsProtocol protocol, string curveOid)
		{
			// Supported returns true at once, and any definite answer other than Unknown returns
			// false.
			var support = AsymmetricKeyAlgorithm.uvxmn(AsymmetricKeyAlgorithmId.ECDH, curveOid, 0);

			if (support == zkgmv.Supported)
			{
				return true;
			}

			if (support != zkgmv.Unknown)
			{
				return false;
			}

			// Unknown is resolved only on Windows NT: version 6.1 or above returns true, and older
			// versions reject only TLS12. For example, 6.0 with TLS12 gives false.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				return false;
			}

			// not sure, check system version

			var version = Environment.OSVersion.Version;

			if (version.Major > 6)
			{
				return true;
			}

			if (version.Major == 6 && version.Minor >= 1)
			{
				return true;
			}

			return protocol != TlsProtocol.TLS12;
		}

		public static bool ncqml(Certificate certificate)
		{
			// The same six OIDs that rbnpn and uybnm map. Curve25519 is not among them.
			string curveOid = certificate.pyhab();

			if (curveOid == "1.2.840.10045.3.1.7"
				|| curveOid == "1.3.132.0.34"
				|| curveOid == "1.3.132.0.35"
				|| curveOid == "1.3.36.3.3.2.8.1.1.7"
				|| curveOid == "1.3.36.3.3.2.8.1.1.11"
				|| curveOid == "1.3.36.3.3.2.8.1.1.13")

				return true;

			return false;
		}

		public static qzwrk rbnpn(Certificate certificate)
		{
			string curveOid = certificate.pyhab();

			switch (curveOid)
			{
				case "1.2.840.10045.3.1.7": return qzwrk.hbhna;
				case "1.3.132.0.34": return qzwrk.jcwtz;
				case "1.3.132.0.35": return qzwrk.msekw;
				case "1.3.36.3.3.2.8.1.1.7": return qzwrk.vcgbj;
				case "1.3.36.3.3.2.8.1.1.11": return qzwrk.xkeqf;
				case "1.3.36.3.3.2.8.1.1.13": return qzwrk.sneom;
				// Any other OID, null included, gives the zero value of qzwrk.
				default: return 0;
			}
		}

		/// <summary>
		/// keySize is in bytes; for example, 66 for P-521 is 521 bits rounded up. Unknown codes
		/// return false with None, null and 0, which dntmd treats as unsupported.
		/// </summary>
		public static bool uybnm(qzwrk curve, out TlsEllipticCurve ellipticCurve, out string curveOid, out string description, out int keySize)
		{
			switch (curve)
			{
				case qzwrk.hbhna:
					ellipticCurve = TlsEllipticCurve.NistP256;
					curveOid = "1.2.840.10045.3.1.7";
					description = "NIST P-256 curve";
					keySize = 32;
					return true;

				case qzwrk.jcwtz:
					ellipticCurve = TlsEllipticCurve.NistP384;
					curveOid = "1.3.132.0.34";
					keySize = 48;
					description = "NIST P-384 curve";
					return true;

				case qzwrk.msekw:
					ellipticCurve = TlsEllipticCurve.NistP521;
					curveOid = "1.3.132.0.35";
					keySize = 66;
					description = "NIST P-521 curve";
					return true;

				case qzwrk.vcgbj:
					ellipticCurve = TlsEllipticCurve.BrainpoolP256R1;
					curveOid = "1.3.36.3.3.2.8.1.1.7";
					description = "Brainpool P-256 R1 curve";
					keySize = 32;
					return true;

				case qzwrk.xkeqf:
					ellipticCurve = TlsEllipticCurve.BrainpoolP384R1;
					curveOid = "1.3.36.3.3.2.8.1.1.11";
					keySize = 48;
					description = "Brainpool P-384 R1 curve";
					return true;

				case qzwrk.sneom:
					ellipticCurve = TlsEllipticCurve.BrainpoolP512R1;
					curveOid = "1.3.36.3.3.2.8.1.1.13";
					keySize = 64;
					description = "Brainpool P-512 R1 curve";
					return true;

				case qzwrk.fpxkk:
					ellipticCurve = TlsEllipticCurve.Curve25519;
					// A name rather than a dotted OID; dntmd passes it unchanged to oamsp.
					curveOid = "curve25519";
					keySize = 32;
					description = "Curve 25519";
					return true;

				default:
					ellipticCurve = TlsEllipticCurve.None;
					curveOid = null;
					keySize = 0;
					description = null;
					return false;
			}
		}

		public static void gmsgd(CertificateChain chain, igzxf statusMessage)
		{
			// With no status message the chain is left untouched.
			if (statusMessage == null)
			{
				return;
			}

			// {Malformed|Internal}Error
			if (statusMessage.fsmcf == null || statusMessage.fsmcf.rhqnp != 0)
			{
				// A missing response, or a nonzero rhqnp, aborts with hlvnv.vfolf before chain[0]
				// is changed.
				throw new TlsException(hlvnv.vfolf);
			}

			// place OCSP response to the end leaf Certificate (chain[0])
			chain[0].nkmft = statusMessage.fsmcf;
		}
	}
}
