/*
 * Static helpers for the TLS 1.3 layer that check, name and parse protocol enum values, plus one
 * method, cdrqb, that builds a thhxc from a version, group and cipher suite. The checks throw
 * Tls13SemanticException with one shared format string, gp.he(59509), when a value falls outside
 * an accepted set. The name lookups turn values into strings through gp.he; for unknown values
 * they either format the number through FormatCode or return gp.he(160). The parsers lowercase a
 * name and map it back to a value, and several use the same gp.he indexes as the matching lookup,
 * so those names parse back. All methods are static and share no state, so they can be called in
 * any order.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Security;
using Rebex.Security.Certificates;
using przdo;
using Qesniu;

namespace przdo;

internal static class xhsyu
{
	/// <summary>
	/// Format 0 reaches the default branch of FormatCode, which uses the same format string as case
	/// 2, so this gives the same text as FormatCode(value, 2).
	/// </summary>
	private static string FormatUnknown(int value)
	{
		return FormatCode(value, 0);
	}

	/// <summary>
	/// Picks one of four format strings by the selector and inserts the number with roihn.ihwnc.
	/// Any selector other than 1, 3 or 4, including 0, uses the string of case 2.
	/// </summary>
	private static string FormatCode(int value, int format)
	{
		switch (format)
		{
		case 1:
			return roihn.ihwnc(gp.he(59442), (object)value);
		case 2:
			return roihn.ihwnc(gp.he(59403), (object)value);
		case 3:
			return roihn.ihwnc(gp.he(59420), (object)value);
		case 4:
			return roihn.ihwnc(gp.he(59413), (object)value);
		default:
			return roihn.ihwnc(gp.he(59403), (object)value);
		}
	}

	public static thhxc cdrqb(yyybm version, ealom group, Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
	{
		qlqyr cipher = default(qlqyr);
		hcyal aeadMode = default(hcyal);
		// Stays 0 for a suite not listed below, and cipher and aeadMode then keep their defaults.
		// The suite is not checked here; fpuog accepts the same five suites.
		int bytesKeyLength = 0;
		switch (cipherSuite)
		{
		// The key is 32 bytes for ChaCha20 and AES-256 and 16 bytes for the AES-128 variants.
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
			cipher = qlqyr.svghu;
			aeadMode = hcyal.uwpjn;
			bytesKeyLength = 32;
			break;
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_GCM_SHA256:
			cipher = qlqyr.ccxoj;
			aeadMode = hcyal.uwpjn;
			bytesKeyLength = 16;
			break;
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_256_GCM_SHA384:
			cipher = qlqyr.ccxoj;
			aeadMode = hcyal.uwpjn;
			bytesKeyLength = 32;
			break;
		// The two CCM suites set no aeadMode, so it keeps default(hcyal) rather than the value
		// that GCM and ChaCha20 use.
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_SHA256:
			cipher = qlqyr.ccxoj;
			bytesKeyLength = 16;
			break;
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
			cipher = qlqyr.ccxoj;
			bytesKeyLength = 16;
			break;
		}
		gmdab versionKind = GetVersionKind(version);
		hwufu keyExchangeKind = GetKeyExchangeKind(group);
		// Both key-length arguments get the same number. kojua.xkxop, the zeros,
		// TlsCipherSuiteId.NULL, the default signature-hash algorithm and false are the same for
		// every suite.
		return new thhxc(cipher, kojua.xkxop, aeadMode, 0, bytesKeyLength, bytesKeyLength, 0, 0, 0, 0, versionKind, keyExchangeKind, Rebex.Net.TlsCipherSuiteId.NULL, default(SignatureHashAlgorithm), false);
	}

	/// <summary>
	/// Seven groups map to ptzfh and five to jusfo. Anything else gets mllug, including kzjvq,
	/// which onhna accepts.
	/// </summary>
	private static hwufu GetKeyExchangeKind(ealom group)
	{
		return group switch
		{
			ealom.zqvbp or ealom.rhftq or ealom.aqytu or ealom.urhje or ealom.yjrgw or ealom.cpbbq or ealom.wcybf => hwufu.ptzfh, 
			ealom.ourof or ealom.afvln or ealom.iirey or ealom.wsojk or ealom.vogbz => hwufu.jusfo, 
			_ => hwufu.mllug, 
		};
	}

	/// <summary>
	/// Four versions get their own kind; any other value, including an unknown number, maps to
	/// crymm.
	/// </summary>
	private static gmdab GetVersionKind(yyybm version)
	{
		return version switch
		{
			yyybm.rvojc => gmdab.zdati, 
			yyybm.ocblc => gmdab.vzybz, 
			yyybm.kjvkh => gmdab.ypjjo, 
			yyybm.jlqjb => gmdab.tkkxh, 
			_ => gmdab.crymm, 
		};
	}

	/// <summary>
	/// Maps a waaeh status to the alert to send, handling negative codes by number before the named
	/// cases. For example, -3 gives UnsupportedCertificate, while -1, -2, -4 and -5 give
	/// CertificateUnknown. Codes below -5 and positive codes go through the switch, where unlisted
	/// values also fall back to CertificateUnknown.
	/// </summary>
	public static AlertDescription efxcf(this waaeh status)
	{
		int code = (int)status;
		// Zero has no alert, so this throws instead of returning a value.
		if (code == 0)
		{
			throw new InvalidOperationException(gp.he(59502));
		}
		if (code == -3)
		{
			return AlertDescription.UnsupportedCertificate;
		}
		if (code >= -5 && code < 0)
		{
			return AlertDescription.CertificateUnknown;
		}
		switch (status)
		{
		case waaeh.gftrt:
			return AlertDescription.BadCertificate;
		case waaeh.btxhe:
			return AlertDescription.UnsupportedCertificate;
		case waaeh.tcxfb:
			return AlertDescription.CertificateRevoked;
		case waaeh.zkero:
			return AlertDescription.CertificateExpired;
		case waaeh.uvcmu:
			return AlertDescription.UnknownCa;
		case waaeh.nhdew:
			return AlertDescription.BadCertificateStatusResponse;
		default:
			return AlertDescription.CertificateUnknown;
		}
	}

	/// <summary>
	/// Throws Tls13SemanticException unless the group is one of the 13 listed values. It returns
	/// nothing on success, so callers use it only as a guard.
	/// </summary>
	public static void onhna(ealom group)
	{
		switch (group)
		{
		case ealom.zqvbp:
		case ealom.rhftq:
		case ealom.aqytu:
		case ealom.urhje:
		case ealom.kzjvq:
		case ealom.yjrgw:
		case ealom.cpbbq:
		case ealom.wcybf:
		case ealom.ourof:
		case ealom.afvln:
		case ealom.iirey:
		case ealom.wsojk:
		case ealom.vogbz:
			return;
		default:
			throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)group));
		}
	}

	/// <summary>
	/// Parses a group name without regard to case; null, empty or unmatched input returns
	/// ealom.fpmnd instead of throwing. It switches on length and then on one character, so each
	/// input is compared with at most two stored names. A string of a known length with any other
	/// character at that position fails at once.
	/// </summary>
	public static ealom fzkag(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return ealom.fpmnd;
		}
		// Lowercasing happens before the comparison, so a stored name can match only if it is
		// lowercase itself.
		string text = name.ToLowerInvariant();
		switch (text.Length)
		{
		case 9:
			switch (text[5])
			{
			case '2':
				if (text == gp.he(63611))
				{
					return ealom.aqytu;
				}
				if (text == gp.he(63872))
				{
					return ealom.ourof;
				}
				break;
			case '3':
				if (text == gp.he(63898))
				{
					return ealom.afvln;
				}
				break;
			case '4':
				if (text == gp.he(63980))
				{
					return ealom.iirey;
				}
				break;
			case '5':
				if (text == gp.he(63599))
				{
					return ealom.zqvbp;
				}
				break;
			case '6':
				if (text == gp.he(63974))
				{
					return ealom.wsojk;
				}
				break;
			case '8':
				if (text == gp.he(63585))
				{
					return ealom.rhftq;
				}
				if (text == gp.he(63992))
				{
					return ealom.vogbz;
				}
				break;
			}
			break;
		// Lengths 20 and 15 give two spellings each for yjrgw, cpbbq and wcybf. The length-15
		// names use the gp.he indexes that xcryy returns for the ttpmd values odpbc, zvblv and
		// xuyij, so those names parse to yjrgw, cpbbq and wcybf.
		case 20:
			switch (text[10])
			{
			case '2':
				if (text == gp.he(59473))
				{
					return ealom.yjrgw;
				}
				break;
			case '3':
				if (text == gp.he(59838))
				{
					return ealom.cpbbq;
				}
				break;
			case '5':
				if (text == gp.he(59787))
				{
					return ealom.wcybf;
				}
				break;
			}
			break;
		case 15:
			switch (text[10])
			{
			case '2':
				if (text == gp.he(59792))
				{
					return ealom.yjrgw;
				}
				break;
			case '3':
				if (text == gp.he(59872))
				{
					return ealom.cpbbq;
				}
				break;
			case '5':
				if (text == gp.he(59888))
				{
					return ealom.wcybf;
				}
				break;
			}
			break;
		case 6:
			if (text == gp.he(63884))
			{
				return ealom.urhje;
			}
			break;
		case 4:
			if (text == gp.he(63883))
			{
				return ealom.kzjvq;
			}
			break;
		}
		return ealom.fpmnd;
	}

	/// <summary>
	/// Accepts 0 and the 26 named alerts listed, and throws for any other value with the same
	/// message format as the other checks here.
	/// </summary>
	public static void vtauv(AlertDescription alert)
	{
		switch (alert)
		{
		case 0:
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
			return;
		default:
			throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)alert));
		}
	}

	internal static bool qutwo(obdcu value)
	{
		return value == obdcu.zdwki;
	}

	/// <summary>
	/// Only uilak and dtkry pass; any other value throws.
	/// </summary>
	public static void vyitb(mmugo value)
	{
		if (value == mmugo.uilak || value == mmugo.dtkry)
		{
			return;
		}
		throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)value));
	}

	/// <summary>
	/// Throws for any content type that rhmtf rejects.
	/// </summary>
	public static void bbdzc(emyfj contentType)
	{
		if (!rhmtf(contentType))
		{
			throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)contentType));
		}
	}

	/// <summary>
	/// Casting (contentType - 20) to uint turns values below 20 into large numbers, so one
	/// comparison accepts just 20 through 23. For example, 23 gives 3 and passes, while 19 wraps to
	/// a large value and fails.
	/// </summary>
	public static bool rhmtf(emyfj contentType)
	{
		if ((uint)(contentType - 20) <= 3u)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true for the 12 named extensions or for raw values 41–45 and 47–51. The value 46
	/// passes only if it equals one of the named members. Unlike the other checks, this returns
	/// false instead of throwing.
	/// </summary>
	public static bool bqdkn(rwvrz extension)
	{
		switch (extension)
		{
		case rwvrz.wumht:
		case rwvrz.kiftv:
		case rwvrz.ntliw:
		case rwvrz.plypm:
		case rwvrz.wmgwg:
		case rwvrz.wkpzj:
		case rwvrz.uzwvc:
		case rwvrz.nelfp:
		case rwvrz.qxkty:
		case rwvrz.bklxu:
		case rwvrz.xzwxm:
		case rwvrz.htosr:
			return true;
		}
		int value = (int)extension;
		return (value >= 41 && value <= 45) || (value >= 47 && value <= 51);
	}

	/// <summary>
	/// Accepts 15 named schemes plus the raw values 513 and 2074–2076, all of which hpgth can
	/// produce from names. werxa also names mnujc, nrskh and kwyyu, but they are rejected here
	/// unless their values fall in those ranges.
	/// </summary>
	public static void kteda(xdidz scheme)
	{
		switch (scheme)
		{
		case xdidz.iimbo:
		case xdidz.cpvux:
		case xdidz.qlfeh:
		case xdidz.sriuo:
		case xdidz.zvzsm:
		case xdidz.mflin:
		case xdidz.cvwkv:
		case xdidz.aafwc:
		case xdidz.bynjw:
		case xdidz.ggfcd:
		case xdidz.xbozv:
		case xdidz.wbdxa:
		case xdidz.qsfot:
		case xdidz.bkjmq:
		case xdidz.spnis:
			return;
		}
		int value = (int)scheme;
		if (value == 513 || (value >= 2074 && value <= 2076))
		{
			return;
		}
		throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)scheme));
	}

	/// <summary>
	/// Accepts 11 named values and the raw range 111–118. fljnr also names gyvog, kudat and sytas,
	/// but they fail here unless they lie in that range.
	/// </summary>
	public static void ascmq(nqscu value)
	{
		switch (value)
		{
		case nqscu.gwnsm:
		case nqscu.kffmu:
		case nqscu.oiwqj:
		case nqscu.rrqhb:
		case nqscu.nvfoi:
		case nqscu.xdixu:
		case nqscu.vcyvh:
		case nqscu.nyhrh:
		case nqscu.ymhnf:
		case nqscu.fiyao:
		case nqscu.pwijh:
			return;
		}
		if ((int)value >= 111 && (int)value <= 118)
		{
			return;
		}
		throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)value));
	}

	/// <summary>
	/// Relies on numeric order: any value not above bwtxd passes, including values below the lowest
	/// named member.
	/// </summary>
	internal static void pwvnt(feqqf value)
	{
		if (value > feqqf.bwtxd)
		{
			throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)value));
		}
	}

	internal static void fpuog(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
	{
		switch (cipherSuite)
		{
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_GCM_SHA256:
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_256_GCM_SHA384:
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_SHA256:
		case Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
			return;
		default:
			throw new Tls13SemanticException(roihn.ihwnc(gp.he(59509), (object)cipherSuite));
		}
	}

	/// <summary>
	/// Several internal lookups, such as this one, return gp.he(160) for an unknown value instead
	/// of a formatted number.
	/// </summary>
	internal static string zvlxs(ekdns value)
	{
		return value switch
		{
			ekdns.ujcii => gp.he(59840), 
			ekdns.fqwal => gp.he(59864), 
			ekdns.avkgp => gp.he(59856), 
			ekdns.cwfuy => gp.he(59693), 
			_ => gp.he(160), 
		};
	}

	internal static string zwvuz(feqqf value)
	{
		switch (value)
		{
		case feqqf.cegor:
			return gp.he(59691);
		case feqqf.bwtxd:
			return gp.he(59701);
		default:
			return gp.he(160);
		}
	}

	internal static string fljnr(nqscu value)
	{
		switch (value)
		{
		case nqscu.gyvog:
			return gp.he(59743);
		case nqscu.kudat:
			return gp.he(61090);
		case nqscu.sytas:
			return gp.he(61065);
		case nqscu.fiyao:
			return gp.he(59761);
		case nqscu.pwijh:
			return gp.he(59723);
		case nqscu.ymhnf:
			return gp.he(51355);
		case nqscu.gwnsm:
			return gp.he(53667);
		case nqscu.kffmu:
			return gp.he(54821);
		case nqscu.oiwqj:
			return gp.he(59653);
		case nqscu.rrqhb:
			return gp.he(59670);
		case nqscu.nvfoi:
			return gp.he(59749);
		case nqscu.xdixu:
			return gp.he(55268);
		case nqscu.vcyvh:
			return gp.he(55149);
		case nqscu.nyhrh:
			return gp.he(55288);
		default:
			return gp.he(160);
		}
	}

	internal static string xmnqz(tdnat value)
	{
		switch (value)
		{
		case tdnat.ofqkh:
			return gp.he(61085);
		case tdnat.fllaj:
			return gp.he(27590);
		default:
			return gp.he(160);
		}
	}

	/// <summary>
	/// Gives a display name for a group. The ten groups other than yjrgw, cpbbq and wcybf use the
	/// same gp.he indexes that fzkag matches. Values not named in ealom are read as ttpmd so that
	/// three more values get names; the rest are shown as a 16-bit number in format 2.
	/// </summary>
	public static string xcryy(ealom group)
	{
		switch (group)
		{
		case ealom.zqvbp:
			return gp.he(63599);
		case ealom.rhftq:
			return gp.he(63585);
		case ealom.aqytu:
			return gp.he(63611);
		case ealom.urhje:
			return gp.he(63884);
		case ealom.kzjvq:
			return gp.he(63883);
		case ealom.yjrgw:
			return gp.he(61082);
		case ealom.cpbbq:
			return gp.he(61162);
		case ealom.wcybf:
			return gp.he(61178);
		case ealom.ourof:
			return gp.he(63872);
		case ealom.afvln:
			return gp.he(63898);
		case ealom.iirey:
			return gp.he(63980);
		case ealom.wsojk:
			return gp.he(63974);
		case ealom.vogbz:
			return gp.he(63992);
		default:
		{
			// The cast only reinterprets the number. A value equal to a named ealom member never
			// gets here, because the outer switch returns first.
			ttpmd legacyGroup = (ttpmd)group;
			switch (legacyGroup)
			{
			case ttpmd.odpbc:
				return gp.he(59792);
			case ttpmd.zvblv:
				return gp.he(59872);
			case ttpmd.xuyij:
				return gp.he(59888);
			default:
				return FormatCode((ushort)group, 2);
			}
		}
		}
	}

	/// <summary>
	/// Unknown suites give their number in format 2, whereas saxjv returns gp.he(160) for them.
	/// </summary>
	public static string vrfvv(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
	{
		return cipherSuite switch
		{
			Rebex.Net.Tls13.StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 => gp.he(61760), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_GCM_SHA256 => gp.he(61714), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_SHA256 => gp.he(61130), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_8_SHA256 => gp.he(61137), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_256_GCM_SHA384 => gp.he(61817), 
			_ => FormatCode((ushort)cipherSuite, 2), 
		};
	}

	internal static string saxjv(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
	{
		return cipherSuite switch
		{
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_GCM_SHA256 => gp.he(60986), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_256_GCM_SHA384 => gp.he(61036), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 => gp.he(60998), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_SHA256 => gp.he(61353), 
			Rebex.Net.Tls13.StandardCipherSuite.TLS_AES_128_CCM_8_SHA256 => gp.he(61315), 
			_ => gp.he(160), 
		};
	}

	/// <summary>
	/// Unknown versions go through FormatUnknown, which yields the same text as format 2.
	/// </summary>
	public static string aqysx(yyybm version)
	{
		return version switch
		{
			yyybm.rvojc => gp.he(61431), 
			yyybm.ocblc => gp.he(61391), 
			yyybm.kjvkh => gp.he(61383), 
			yyybm.jlqjb => gp.he(61407), 
			_ => FormatUnknown((ushort)version), 
		};
	}

	/// <summary>
	/// An unknown version's number is formatted first and then wrapped in a second format string.
	/// </summary>
	internal static string zfpnu(yyybm version)
	{
		return version switch
		{
			yyybm.rvojc => gp.he(49866), 
			yyybm.ocblc => gp.he(49906), 
			yyybm.kjvkh => gp.he(49914), 
			yyybm.jlqjb => gp.he(49890), 
			_ => roihn.ihwnc(gp.he(61399), FormatUnknown((ushort)version)), 
		};
	}

	/// <summary>
	/// Uses the same two strings that ebioo compares against, so these names parse back to the same
	/// mode if the strings are lowercase.
	/// </summary>
	public static string gfdyg(PskKeyExchangeMode mode)
	{
		switch (mode)
		{
		case PskKeyExchangeMode.psk_ke:
			return gp.he(64944);
		case PskKeyExchangeMode.psk_dhe_ke:
			return gp.he(64911);
		default:
			return FormatUnknown((byte)mode);
		}
	}

	internal static string tailv(PskKeyExchangeMode mode)
	{
		switch (mode)
		{
		case PskKeyExchangeMode.psk_ke:
			return gp.he(61231);
		case PskKeyExchangeMode.psk_dhe_ke:
			return gp.he(61216);
		default:
			return roihn.ihwnc(gp.he(61233), FormatUnknown((byte)mode));
		}
	}

	internal static string ayxak(ecunz value)
	{
		switch (value)
		{
		case ecunz.giwdj:
			return gp.he(61189);
		case ecunz.kiwgf:
			return gp.he(61186);
		case ecunz.tpskr:
			return gp.he(61210);
		default:
			return gp.he(160);
		}
	}

	/// <summary>
	/// 513 is tested before the switch, so it always gets gp.he(62164), even if a named member
	/// shares that value. hpgth maps that string back to 513.
	/// </summary>
	public static string werxa(xdidz scheme)
	{
		if ((int)scheme == 513)
		{
			return gp.he(62164);
		}
		switch (scheme)
		{
		case xdidz.iimbo:
			return gp.he(62009);
		case xdidz.cpvux:
			return gp.he(64807);
		case xdidz.sriuo:
			return gp.he(64816);
		case xdidz.qlfeh:
			return gp.he(64786);
		case xdidz.zvzsm:
			return gp.he(64889);
		case xdidz.mflin:
			return gp.he(64769);
		case xdidz.cvwkv:
			return gp.he(64832);
		case xdidz.aafwc:
			return gp.he(62127);
		case xdidz.bynjw:
			return gp.he(62139);
		case xdidz.ggfcd:
			return gp.he(62087);
		case xdidz.xbozv:
			return gp.he(61995);
		case xdidz.wbdxa:
			return gp.he(61987);
		case xdidz.qsfot:
			return gp.he(62099);
		case xdidz.bkjmq:
			return gp.he(62206);
		case xdidz.spnis:
			return gp.he(62153);
		case xdidz.mnujc:
			return gp.he(61957);
		case xdidz.nrskh:
			return gp.he(62055);
		case xdidz.kwyyu:
			return gp.he(62017);
		default:
			return FormatCode((ushort)scheme, 2);
		}
	}

	/// <summary>
	/// Unknown values use format 4 and are passed as int rather than cast to a 16-bit number as in
	/// the other lookups.
	/// </summary>
	public static string yixev(blxme value)
	{
		return value switch
		{
			blxme.kczvg => gp.he(61295), 
			blxme.ddwym => gp.he(61283), 
			blxme.iewhr => gp.he(61300), 
			blxme.beufy => gp.he(61257), 
			_ => FormatCode((int)value, 4), 
		};
	}

	/// <summary>
	/// Unnamed values are read as ixrec to name two more extensions; anything else is shown as a
	/// 16-bit number.
	/// </summary>
	internal static string beqbu(rwvrz extension)
	{
		switch (extension)
		{
		case rwvrz.wumht:
			return gp.he(61250);
		case rwvrz.kiftv:
			return gp.he(61269);
		case rwvrz.ntliw:
			return gp.he(60583);
		case rwvrz.plypm:
			return gp.he(60597);
		case rwvrz.jtqal:
			return gp.he(60835);
		case rwvrz.yivkl:
			return gp.he(60810);
		case rwvrz.uulqt:
			return gp.he(60829);
		case rwvrz.wmgwg:
			return gp.he(60549);
		case rwvrz.wkpzj:
			return gp.he(60561);
		case rwvrz.uzwvc:
			return gp.he(60649);
		case rwvrz.nelfp:
			return gp.he(60643);
		case rwvrz.qxkty:
			return gp.he(60639);
		case rwvrz.bklxu:
			return gp.he(60450);
		case rwvrz.xzwxm:
			return gp.he(60424);
		case rwvrz.htosr:
			return gp.he(60438);
		case rwvrz.ewrwm:
			return gp.he(60526);
		case rwvrz.dygqq:
			return gp.he(60519);
		case rwvrz.draln:
			return gp.he(60532);
		case rwvrz.wxgbz:
			return gp.he(60494);
		case rwvrz.gumki:
			return gp.he(60504);
		case rwvrz.mojdn:
			return gp.he(60503);
		default:
		{
			ixrec otherExtension = (ixrec)extension;
			if (otherExtension == ixrec.wgcey)
			{
				return gp.he(60911);
			}
			if (otherExtension == ixrec.ysyjl)
			{
				return gp.he(60926);
			}
			return FormatCode((ushort)extension, 2);
		}
		}
	}

	/// <summary>
	/// Unknown alerts are cast to byte, formatted with format 1 and wrapped in the gp.he(61233)
	/// string that tailv and qavra also use.
	/// </summary>
	internal static string pcwec(AlertDescription alert)
	{
		switch (alert)
		{
		case 0:
			return gp.he(56660);
		case AlertDescription.Unexpected_Message:
			return gp.he(53928);
		case AlertDescription.BadRecordMac:
			return gp.he(53946);
		case AlertDescription.RecordOverflow:
			return gp.he(53912);
		case AlertDescription.HandshakeFailure:
			return gp.he(54004);
		case AlertDescription.BadCertificate:
			return gp.he(53979);
		case AlertDescription.UnsupportedCertificate:
			return gp.he(53802);
		case AlertDescription.CertificateRevoked:
			return gp.he(53809);
		case AlertDescription.CertificateExpired:
			return gp.he(53788);
		case AlertDescription.CertificateUnknown:
			return gp.he(53871);
		case AlertDescription.IllegalParameter:
			return gp.he(53882);
		case AlertDescription.UnknownCa:
			return gp.he(53835);
		case AlertDescription.AccessDenied:
			return gp.he(53853);
		case AlertDescription.DecodeError:
			return gp.he(53842);
		case AlertDescription.DecryptError:
			return gp.he(54182);
		case AlertDescription.ProtocolVersion:
			return gp.he(54149);
		case AlertDescription.InsufficientSecurity:
			return gp.he(54165);
		case AlertDescription.InternalError:
			return gp.he(54242);
		case AlertDescription.InappropriateFallback:
			return gp.he(60872);
		case AlertDescription.UserCanceled:
			return gp.he(54256);
		case AlertDescription.MissingExtension:
			return gp.he(60886);
		case AlertDescription.UnsupportedExtension:
			return gp.he(60711);
		case AlertDescription.UnrecognizedName:
			return gp.he(60684);
		case AlertDescription.BadCertificateStatusResponse:
			return gp.he(60701);
		case AlertDescription.UnknownPskIdentity:
			return gp.he(60770);
		case AlertDescription.CertificateRequired:
			return gp.he(60749);
		case AlertDescription.NoApplicationProtocol:
			return gp.he(60761);
		default:
			return roihn.ihwnc(gp.he(61233), FormatCode((byte)alert, 1));
		}
	}

	internal static string mbfeo(mmugo value)
	{
		switch (value)
		{
		case mmugo.uilak:
			return gp.he(56646);
		case mmugo.dtkry:
			return gp.he(56670);
		default:
			return gp.he(160);
		}
	}

	internal static string fjecm(hkccv value)
	{
		switch (value)
		{
		case hkccv.ygwlo:
			return gp.he(58023);
		case hkccv.akuzs:
			return gp.he(58045);
		default:
			return gp.he(160);
		}
	}

	internal static string lkxoh(emyfj contentType)
	{
		switch (contentType)
		{
		case emyfj.rfgof:
			return gp.he(54556);
		case emyfj.utino:
			return gp.he(51972);
		case emyfj.ungto:
			return gp.he(58036);
		case emyfj.voxtq:
			return gp.he(57998);
		default:
			return gp.he(160);
		}
	}

	/// <summary>
	/// A null group gets its own string. Unknown groups are formatted with format 2 and wrapped in
	/// the same way as unknown alerts; group.Value is safe because HasValue was checked first.
	/// </summary>
	internal static string qavra(ealom? group)
	{
		if (!group.HasValue)
		{
			return gp.he(58014);
		}
		switch (group.GetValueOrDefault())
		{
		case ealom.zqvbp:
			return gp.he(58094);
		case ealom.rhftq:
			return gp.he(58106);
		case ealom.aqytu:
			return gp.he(58054);
		case ealom.urhje:
			return gp.he(58066);
		case ealom.kzjvq:
			return gp.he(57891);
		case ealom.ourof:
			return gp.he(57906);
		case ealom.afvln:
			return gp.he(57965);
		case ealom.iirey:
			return gp.he(57928);
		case ealom.yjrgw:
			return gp.he(58337);
		case ealom.cpbbq:
			return gp.he(58315);
		case ealom.wcybf:
			return gp.he(58157);
		case ealom.wsojk:
			return gp.he(58283);
		case ealom.vogbz:
			return gp.he(58246);
		default:
			return roihn.ihwnc(gp.he(61233), FormatCode((ushort)group.Value, 2));
		}
	}

	/// <summary>
	/// Relies on numeric order: any value at or below psk_dhe_ke counts as known, not just the two
	/// named modes.
	/// </summary>
	public static bool yjgrp(PskKeyExchangeMode mode)
	{
		if (mode <= PskKeyExchangeMode.psk_dhe_ke)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses the same unsigned-wrap check as rhmtf and accepts just 769–772. For example, 772 gives
	/// 3 and passes, while 768 wraps to a large value and fails.
	/// </summary>
	public static bool jelxw(yyybm version)
	{
		if ((uint)(version - 769) <= 3u)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Parses the two names that gfdyg produces without regard to case; null, empty or unknown
	/// input returns snfsr instead of throwing.
	/// </summary>
	public static krgyz<PskKeyExchangeMode> ebioo(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return krgyz<PskKeyExchangeMode>.snfsr;
		}
		string text = name.ToLowerInvariant();
		if (!(text == gp.he(64944)))
		{
			if (text == gp.he(64911))
			{
				return (krgyz<PskKeyExchangeMode>)PskKeyExchangeMode.psk_dhe_ke;
			}
			return krgyz<PskKeyExchangeMode>.snfsr;
		}
		return (krgyz<PskKeyExchangeMode>)PskKeyExchangeMode.psk_ke;
	}

	/// <summary>
	/// Parses a scheme name the way fzkag parses groups: by length, then by one character, then by
	/// exact match. The strings are the ones werxa returns for the 15 schemes kteda names and for
	/// 513, so those names parse back if the strings are lowercase. Unmatched input returns snfsr.
	/// </summary>
	public static krgyz<xdidz> hpgth(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return krgyz<xdidz>.snfsr;
		}
		string text = name.ToLowerInvariant();
		switch (text.Length)
		{
		case 16:
			switch (text[13])
			{
			case '2':
				if (text == gp.he(64807))
				{
					return (krgyz<xdidz>)xdidz.cpvux;
				}
				break;
			case '3':
				if (text == gp.he(64816))
				{
					return (krgyz<xdidz>)xdidz.sriuo;
				}
				break;
			case '5':
				if (text == gp.he(64769))
				{
					return (krgyz<xdidz>)xdidz.mflin;
				}
				break;
			}
			break;
		case 22:
			switch (text[10])
			{
			case '2':
				if (text == gp.he(64786))
				{
					return (krgyz<xdidz>)xdidz.qlfeh;
				}
				break;
			case '3':
				if (text == gp.he(64889))
				{
					return (krgyz<xdidz>)xdidz.zvzsm;
				}
				break;
			case '5':
				if (text == gp.he(64832))
				{
					return (krgyz<xdidz>)xdidz.cvwkv;
				}
				break;
			}
			break;
		case 19:
			switch (text[16])
			{
			case '2':
				if (text == gp.he(62127))
				{
					return (krgyz<xdidz>)xdidz.aafwc;
				}
				break;
			case '3':
				if (text == gp.he(62139))
				{
					return (krgyz<xdidz>)xdidz.bynjw;
				}
				break;
			case '5':
				if (text == gp.he(62087))
				{
					return (krgyz<xdidz>)xdidz.ggfcd;
				}
				break;
			}
			break;
		case 18:
			switch (text[15])
			{
			case '2':
				if (text == gp.he(62099))
				{
					return (krgyz<xdidz>)xdidz.qsfot;
				}
				break;
			case '3':
				if (text == gp.he(62206))
				{
					return (krgyz<xdidz>)xdidz.bkjmq;
				}
				break;
			case '5':
				if (text == gp.he(62153))
				{
					return (krgyz<xdidz>)xdidz.spnis;
				}
				break;
			}
			break;
		// Three length-33 names map to the raw values 2074–2076, which kteda accepts by number.
		case 33:
			switch (text[16])
			{
			case '2':
				if (text == gp.he(58167))
				{
					return (krgyz<xdidz>)(xdidz)2074;
				}
				break;
			case '3':
				if (text == gp.he(58129))
				{
					return (krgyz<xdidz>)(xdidz)2075;
				}
				break;
			case '5':
				if (text == gp.he(58227))
				{
					return (krgyz<xdidz>)(xdidz)2076;
				}
				break;
			}
			break;
		case 7:
			if (text == gp.he(61995))
			{
				return (krgyz<xdidz>)xdidz.xbozv;
			}
			break;
		case 5:
			if (text == gp.he(61987))
			{
				return (krgyz<xdidz>)xdidz.wbdxa;
			}
			break;
		// This length-14 name maps to raw 513, the value that werxa checks before its switch.
		case 14:
			if (text == gp.he(62164))
			{
				return (krgyz<xdidz>)(xdidz)513;
			}
			break;
		case 10:
			if (text == gp.he(62009))
			{
				return (krgyz<xdidz>)xdidz.iimbo;
			}
			break;
		}
		return krgyz<xdidz>.snfsr;
	}
}
