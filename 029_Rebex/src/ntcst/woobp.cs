/*
 * Builds parts of TLS handshake messages and answers questions about elliptic curves. The writer
 * methods append extension data to an nbuvr buffer. The list writers reserve a length field with a
 * uint placeholder, write the entries, move btcwq back to fill in two ushort lengths, then restore
 * the position. The curve helpers map curve values to OIDs, descriptions and byte sizes and decide
 * whether the platform supports a curve. Other helpers pad a value to its group's byte length and
 * attach a status response to the first certificate.
 */
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;

namespace ntcst
{
	internal static class woobp
	{
		/// <summary>
		/// Appends an extension made of only its identifier and a zero body length.
		/// </summary>
		public static void aiysi(nbuvr writer)
		{
			writer.lxuyy(23);
			writer.lxuyy(0);
		}

		/// <summary>
		/// Writes the identifier, a ushort body length, a one-byte length, then the client and
		/// server data in that order. A null array counts as 0 and is skipped. For example, 12-byte
		/// client and server data give body length 25 and inner length 24, and two nulls give 1 and
		/// 0.
		/// </summary>
		public static void ixbom(nbuvr writer, byte[] clientVerifyData, byte[] serverVerifyData)
		{
			int length = ((clientVerifyData != null) ? clientVerifyData.Length : 0) + ((serverVerifyData != null) ? serverVerifyData.Length : 0);
			writer.lxuyy(65281);
			writer.lxuyy((ushort)(length + 1));
			writer.pxetb((byte)length);
			if (clientVerifyData != null)
			{
				writer.xaoij(clientVerifyData);
			}
			if (serverVerifyData != null)
			{
				writer.xaoij(serverVerifyData);
			}
		}

		/// <summary>
		/// Offers only the algorithms whose key type (RSA, DSS or ECDSA) appears among the given
		/// cipher suites and which WriteSignatureAlgorithm finds enabled in parameters.
		/// </summary>
		public static void yvoca(nbuvr writer, Rebex.Net.TlsParameters parameters, Rebex.Net.TlsCipherSuite cipherSuites)
		{
			writer.lxuyy(13);
			int lengthPosition = writer.btcwq;
			writer.ntwir(0U);
			int count = 0;
			Dictionary<Rebex.Net.Tls12SignatureAlgorithm, iftah> algorithms = parameters.GetAllowedSignatureAlgorithms().typib;
			bool hasRsa = (cipherSuites & (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;
			bool hasDss = (cipherSuites & (Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384)) != 0;
			bool hasEcdsa = (cipherSuites & (Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256)) != 0;
			// In order of preference, RSA and ECDSA alternate by hash from SHA-256 to SHA-512,
			// then the SHA-1 variants, then dsa_sha1. ed25519 comes last and is offered whenever
			// any ECDSA suite is present.
			if (hasRsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha256, writer, algorithms);
			}
			if (hasEcdsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp256r1_sha256, writer, algorithms);
			}
			if (hasRsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha384, writer, algorithms);
			}
			if (hasEcdsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp384r1_sha384, writer, algorithms);
			}
			if (hasRsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha512, writer, algorithms);
			}
			if (hasEcdsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp521r1_sha512, writer, algorithms);
			}
			if (hasRsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha1, writer, algorithms);
			}
			if (hasEcdsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.ecdsa_sha1, writer, algorithms);
			}
			if (hasDss)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.dsa_sha1, writer, algorithms);
			}
			if (hasEcdsa)
			{
				count += woobp.WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm.ed25519, writer, algorithms);
			}
			// Throws when nothing was written, so an empty list is never produced.
			if (count == 0)
			{
				throw new Rebex.Net.TlsException(tuvcu.lpiui, diueo.fszhu, "All usable signature algorithms have been disabled.", null);
			}
			// Fills in the placeholder. For example, 3 written algorithms give an outer length of
			// 8 (the list plus its own 2-byte length field) and an inner list length of 6.
			int endPosition = writer.btcwq;
			writer.btcwq = lengthPosition;
			writer.lxuyy((ushort)(count * 2 + 2));
			writer.lxuyy((ushort)(count * 2));
			writer.btcwq = endPosition;
		}

		/// <summary>
		/// Returns 0 when the lookup result has gnamd set or the entry's lhaqh flag is clear.
		/// Otherwise it writes the entry's gtngg value as a ushort and returns 1, and yvoca adds
		/// these up as its count.
		/// </summary>
		private static int WriteSignatureAlgorithm(Rebex.Net.Tls12SignatureAlgorithm algorithm, nbuvr writer, Dictionary<Rebex.Net.Tls12SignatureAlgorithm, iftah> algorithms)
		{
			bzxfe<iftah> entry = rrkrw.pbcta<Rebex.Net.Tls12SignatureAlgorithm, iftah>(algorithms, algorithm);
			if (entry.gnamd)
			{
				return 0;
			}
			iftah value = entry.rqbub();
			if (!value.lhaqh)
			{
				return 0;
			}
			writer.lxuyy((ushort)value.gtngg.rqbub());
			return 1;
		}

		/// <summary>
		/// Writes the supported curve list and, if any curve was written, a second extension after
		/// it. Returns whether the list was kept.
		/// </summary>
		public static bool odqyc(nbuvr writer, njazk mode, Rebex.Net.TlsParameters parameters)
		{
			int startPosition = writer.btcwq;
			writer.lxuyy(10);
			int lengthPosition = writer.btcwq;
			writer.ntwir(0U);
			int count = 0;
			sbeok[] curves = new sbeok[] { sbeok.gqtmd, sbeok.uffwn, sbeok.bfbrv, sbeok.lsyre, sbeok.aozns, sbeok.jfeve, sbeok.pgyyi };
			bool hasDefaultAllowedCurves = parameters.HasDefaultAllowedCurves;
			bool hasCurve25519 = false;
			for (int i = 0; i < curves.Length; i++)
			{
				sbeok curve = curves[i];
				// When the default curve set is allowed and the Curve 25519 entry has been
				// written, lsyre is skipped. gqtmd is first in the array, so it is always checked
				// before lsyre. With a customised curve set, every supported curve is offered.
				if (!hasDefaultAllowedCurves || !hasCurve25519 || curve != sbeok.lsyre)
				{
					if (parameters.IsCurveSupported(curve, mode))
					{
						if (curve == sbeok.gqtmd)
						{
							hasCurve25519 = true;
						}
						writer.lxuyy((ushort)curve);
						count++;
					}
				}
			}
			// The lengths are filled in before the empty check. For example, 4 curves give 10 and
			// 8.
			int endPosition = writer.btcwq;
			writer.btcwq = lengthPosition;
			writer.lxuyy((ushort)(count * 2 + 2));
			writer.lxuyy((ushort)(count * 2));
			writer.btcwq = endPosition;
			// With no usable curve, dybsg is set back to the position before this extension began,
			// false is returned, and the second extension is not written.
			if (count == 0)
			{
				writer.dybsg = startPosition;
				return false;
			}
			// Second extension: the identifier, body length 2, a one-byte list length of 1 and the
			// single value 0.
			writer.lxuyy(11);
			writer.lxuyy(2);
			writer.pxetb(1);
			writer.pxetb(0);
			return true;
		}

		/// <summary>
		/// Writes nothing for a null or empty protocol list; otherwise jsiiq writes it.
		/// </summary>
		public static void txqqp(nbuvr writer, string[] protocols)
		{
			if (protocols != null && protocols.Length != 0)
			{
				jsiiq.ynvvt(writer, (fdobv<string>)protocols);
			}
		}

		/// <summary>
		/// Writes nothing for a null or empty name.
		/// </summary>
		public static void fudhq(nbuvr writer, string serverName)
		{
			if (serverName != null && serverName.Length > 0)
			{
				jsiiq.efoqw(writer, serverName);
			}
		}

		public static void ggdyf(nbuvr writer)
		{
			jsiiq.tizfg(writer);
		}

		/// <summary>
		/// Returns data unchanged unless it holds fewer bits than bitLength and the group passes
		/// IsStandardGroup. In that case the data goes to dwqyv.trlqr with the byte length rounded
		/// up. For example, a 255-byte value (2040 bits) with bitLength 2048 is passed on with 256,
		/// and bitLength 2047 also gives 256.
		/// </summary>
		public static byte[] rmowt(byte[] data, int bitLength, pnrnm group)
		{
			if (data.Length * 8 < bitLength)
			{
				if (woobp.IsStandardGroup(new pnrnm?(group)))
				{
					int byteLength = bitLength + 7 >> 3;
					data = dwqyv.trlqr(data, byteLength);
				}
			}
			return data;
		}

		/// <summary>
		/// True only when ynqnk and cuyxi have the same length and are longer than 8 bytes, and the
		/// first eight bytes are all 255 in ynqnk and all 0 in cuyxi. The first mismatch ends the
		/// loop.
		/// </summary>
		private static bool IsStandardGroup(pnrnm? group)
		{
			bool result = false;
			byte[] prime = group.Value.ynqnk;
			byte[] other = group.Value.cuyxi;
			if (prime.Length == other.Length && prime.Length > 8)
			{
				result = true;
				for (int i = 0; i < 8; i++)
				{
					if (other[i] != 0 || prime[i] != 255)
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// False for any curve tydsb does not know. Otherwise chzxf checks the curve's OID string,
		/// which for gqtmd is the name "curve25519".
		/// </summary>
		public static bool cnwrn(njazk mode, sbeok curve)
		{
			jafdj curveId;
			string oid;
			string description;
			int keySize;
			return woobp.tydsb(curve, out curveId, out oid, out description, out keySize) && woobp.chzxf(mode, oid);
		}

		/// <summary>
		/// A support state of has gives true, and any state other than maybe gives false. For
		/// maybe, the result is false off Win32NT and true on Win32NT from version 6.1 upward. On
		/// older Win32NT, for example 6.0, every mode except njazk.bmoxo is accepted.
		/// </summary>
		public static bool chzxf(njazk mode, string curveOid)
		{
			vtamx supportState = AsymmetricKeyAlgorithm.GetSupportState((AsymmetricKeyAlgorithmId)6, curveOid, 0);
			if (supportState == vtamx.has)
			{
				return true;
			}
			if (supportState != vtamx.maybe)
			{
				return false;
			}
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				return false;
			}
			Version version = Environment.OSVersion.Version;
			if (version.Major > 6)
			{
				return true;
			}
			if (version.Major == 6 && version.Minor >= 1)
			{
				return true;
			}
			return mode != njazk.bmoxo;
		}

		/// <summary>
		/// True only for the six OIDs that tydsb lists for named curves; the "curve25519" name is
		/// not among them.
		/// </summary>
		public static bool inuto(cosor oid)
		{
			string text = oid.owovt();
			return text == "1.2.840.10045.3.1.7" || text == "1.3.132.0.34" || text == "1.3.132.0.35" || text == "1.3.36.3.3.2.8.1.1.7" || text == "1.3.36.3.3.2.8.1.1.11" || text == "1.3.36.3.3.2.8.1.1.13";
		}

		/// <summary>
		/// Reverse of tydsb for those six OIDs. A null or unknown string gives default(sbeok).
		/// </summary>
		public static sbeok xpdvl(cosor oid)
		{
			string text = oid.owovt();
			if (text == null)
			{
				return default(sbeok);
			}
			if (text == "1.2.840.10045.3.1.7")
			{
				return sbeok.uffwn;
			}
			if (text == "1.3.132.0.34")
			{
				return sbeok.bfbrv;
			}
			if (text == "1.3.132.0.35")
			{
				return sbeok.lsyre;
			}
			if (text == "1.3.36.3.3.2.8.1.1.7")
			{
				return sbeok.aozns;
			}
			if (text == "1.3.36.3.3.2.8.1.1.11")
			{
				return sbeok.jfeve;
			}
			if (!(text == "1.3.36.3.3.2.8.1.1.13"))
			{
				return default(sbeok);
			}
			return sbeok.pgyyi;
		}

		/// <summary>
		/// keySize is the byte length rounded up from the bit size in the description. For example,
		/// P-521 gives (521 + 7) / 8 = 66, and Brainpool 512 gives 64. An unknown curve returns
		/// false with jafdj.tullf, a null OID and description, and keySize 0.
		/// </summary>
		public static bool tydsb(sbeok curve, out jafdj curveId, out string oid, out string description, out int keySize)
		{
			switch (curve)
			{
			case sbeok.uffwn:
				curveId = jafdj.waoel;
				oid = "1.2.840.10045.3.1.7";
				description = "NIST P-256 curve";
				keySize = 32;
				return true;
			case sbeok.bfbrv:
				curveId = jafdj.emklb;
				oid = "1.3.132.0.34";
				keySize = 48;
				description = "NIST P-384 curve";
				return true;
			case sbeok.lsyre:
				curveId = jafdj.zbdyt;
				oid = "1.3.132.0.35";
				keySize = 66;
				description = "NIST P-521 curve";
				return true;
			case sbeok.aozns:
				curveId = jafdj.udgil;
				oid = "1.3.36.3.3.2.8.1.1.7";
				description = "Brainpool P-256 R1 curve";
				keySize = 32;
				return true;
			case sbeok.jfeve:
				curveId = jafdj.zpqry;
				oid = "1.3.36.3.3.2.8.1.1.11";
				keySize = 48;
				description = "Brainpool P-384 R1 curve";
				return true;
			case sbeok.pgyyi:
				curveId = jafdj.tqpvo;
				oid = "1.3.36.3.3.2.8.1.1.13";
				keySize = 64;
				description = "Brainpool P-512 R1 curve";
				return true;
			case sbeok.gqtmd:
				curveId = jafdj.lvhby;
				oid = "curve25519";
				keySize = 32;
				description = "Curve 25519";
				return true;
			default:
				curveId = jafdj.tullf;
				oid = null;
				keySize = 0;
				description = null;
				return false;
			}
		}

		/// <summary>
		/// Does nothing when no response is given. A response whose sdywd is missing or has a
		/// nonzero suucp throws a TlsException with diueo.wjfpv. Otherwise sdywd is stored on
		/// element 0, so certificates must not be empty.
		/// </summary>
		public static void fazmy(rdvpu certificates, exzrg statusResponse)
		{
			if (statusResponse == null)
			{
				return;
			}
			if (statusResponse.sdywd == null || statusResponse.sdywd.suucp != 0)
			{
				throw new Rebex.Net.TlsException(diueo.wjfpv);
			}
			certificates[0].jnwor = statusResponse.sdywd;
		}
	}
}
