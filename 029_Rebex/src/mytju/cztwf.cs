/*
 * Maps TLS-related enum values to cipher settings, validity checks and display strings. zagfh
 * turns a version, group and suite into an adrlo settings object through the two private kind
 * lookups. The validators (johjp, biser, iyicu, syvwk, okosi, rpfli, eibnl, rzpsp) return silently
 * on accepted values and otherwise throw bnvaw, built by formatting the fs.gh(56124) template with
 * the rejected value. The name methods return a fixed string per known value and fall back either
 * to fs.gh(11091) or to FormatUnknown, whose style picks the template for the raw number. The
 * class holds no state, so calls need no order.
 */
using System;

namespace mytju
{
	internal static class cztwf
	{
		/// <summary>
		/// Passes style 0, which no branch below matches, so it lands in the final fallback and
		/// produces the same text as style 2.
		/// </summary>
		private static string FormatUnknown(int value)
		{
			return FormatUnknown(value, 0);
		}

		/// <summary>
		/// Chooses a format template by style and inserts the raw number: 1, 3 and 4 each have
		/// their own template, while 2 and every other style share fs.gh(56162). For example,
		/// FormatUnknown(300, 7) and FormatUnknown(300, 2) return identical strings.
		/// </summary>
		private static string FormatUnknown(int value, int style)
		{
			if (style != 1)
			{
				if (style == 2)
				{
					return uepqi.tfaql(fs.gh(56162), new object[]
					{
						value
					});
				}
				if (style == 3)
				{
					return uepqi.tfaql(fs.gh(56171), new object[]
					{
						value
					});
				}
				// Any style other than 1, 2, 3 or 4 reaches here, including the 0 passed by the
				// one-argument overload.
				if (style != 4)
				{
					return uepqi.tfaql(fs.gh(56162), new object[]
					{
						value
					});
				}
				return uepqi.tfaql(fs.gh(56092), new object[]
				{
					value
				});
			}
			else
			{
				return uepqi.tfaql(fs.gh(56185), new object[]
				{
					value
				});
			}
		}

		/// <summary>
		/// Builds an adrlo for a suite by picking the cipher, mode and key size, then adding the
		/// version and group kinds. The key size is passed twice. tvmgt and qnezn get identical
		/// settings: wqehw, the default mode and 16.
		/// </summary>
		public static adrlo zagfh(buroo version, vnjgp group, ppfmf suite)
		{
			lpknr cipher;
			bemsn mode;
			int keySize;
			switch (suite)
			{
			case ppfmf.dxvrq:
				cipher = lpknr.msihv;
				mode = bemsn.beyfb;
				keySize = 32;
				break;
			case ppfmf.wjydg:
				cipher = lpknr.wqehw;
				mode = bemsn.beyfb;
				keySize = 16;
				break;
			case ppfmf.jpzou:
				cipher = lpknr.wqehw;
				mode = bemsn.beyfb;
				keySize = 32;
				break;
			case ppfmf.tvmgt:
				cipher = lpknr.wqehw;
				mode = default(bemsn);
				keySize = 16;
				break;
			case ppfmf.qnezn:
				cipher = lpknr.wqehw;
				mode = default(bemsn);
				keySize = 16;
				break;
			// An unlisted suite does not throw here. It yields default cipher and mode with key
			// size 0, so callers that need a real suite should check it first, for example with
			// rzpsp, which accepts exactly the five cases above.
			default:
				cipher = default(lpknr);
				mode = default(bemsn);
				keySize = 0;
				break;
			}
			khwko versionKind = GetVersionKind(version);
			vwyma groupKind = GetGroupKind(group);
			return new adrlo(cipher, vhuxw.ioall, mode, 0, keySize, keySize, 0, 0, 0, 0, versionKind, groupKind, Rebex.Net.TlsCipherSuiteId.NULL, default(Rebex.Security.Certificates.SignatureHashAlgorithm), false);
		}

		/// <summary>
		/// Only the four listed groups map to hwkeq. tffbk and any unlisted value outside 256–260
		/// map to uwozs.
		/// </summary>
		private static vwyma GetGroupKind(vnjgp group)
		{
			switch (group)
			{
			case vnjgp.ekoiy:
			case vnjgp.kxgyr:
			case vnjgp.wxzfg:
			case vnjgp.gxchr:
				return vwyma.hwkeq;
			case vnjgp.tffbk:
				return vwyma.uwozs;
			default:
				ushort value = (ushort)group;
				// Unnamed raw values 256 through 260 get the numeric kind 8; for example, group
				// value 258 returns (vwyma)8, while 261 returns uwozs.
				if (value >= 256 && value <= 260)
				{
					return (vwyma)8;
				}
				return vwyma.uwozs;
			}
		}

		/// <summary>
		/// Each of the four named versions has its own kind; anything else, including unnamed raw
		/// values, becomes dpyno.
		/// </summary>
		private static khwko GetVersionKind(buroo version)
		{
			switch (version)
			{
			case buroo.eysdr:
				return khwko.louhn;
			case buroo.xqjng:
				return khwko.xoypu;
			case buroo.vjkig:
				return khwko.yunkz;
			case buroo.blefk:
				return khwko.dddag;
			default:
				return khwko.dpyno;
			}
		}

		/// <summary>
		/// Extension method that picks the alert to send for a certificate status. Unlisted
		/// statuses fall back to CertificateUnknown, the same alert as hplwt and hojwv.
		/// </summary>
		public static Rebex.Net.Tls13.AlertProtocol.AlertDescription dvsim(this xuywt status)
		{
			switch (status)
			{
			case xuywt.hplwt:
			case xuywt.hojwv:
				return Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateUnknown;
			case xuywt.bqvcp:
			case xuywt.ixegu:
				return Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnsupportedCertificate;
			case xuywt.lcncb:
				return Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadCertificate;
			case xuywt.roizi:
				return Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateRevoked;
			case xuywt.lfvtn:
				return Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateExpired;
			case xuywt.ujztc:
				return Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnknownCa;
			// dhsbt is the one status with no alert; asking for it throws
			// InvalidOperationException instead of returning a value.
			case xuywt.dhsbt:
				throw new System.InvalidOperationException(fs.gh(56069));
			default:
				return Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateUnknown;
			}
		}

		/// <summary>
		/// Accepts the ten listed groups. This is a wider set than GetGroupKind names individually,
		/// and it does not include the raw 256–260 range that GetGroupKind handles.
		/// </summary>
		public static void johjp(vnjgp group)
		{
			switch (group)
			{
			case vnjgp.ekoiy:
			case vnjgp.kxgyr:
			case vnjgp.wxzfg:
			case vnjgp.gxchr:
			case vnjgp.tffbk:
			case vnjgp.jauwh:
			case vnjgp.nlfae:
			case vnjgp.mryfy:
			case vnjgp.hsuau:
			case vnjgp.anrtp:
				return;
			}
			throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
			{
				group
			}));
		}

		/// <summary>
		/// Accepts every alert listed plus the raw value 0; any other byte value throws bnvaw.
		/// </summary>
		public static void biser(Rebex.Net.Tls13.AlertProtocol.AlertDescription alert)
		{
			switch (alert)
			{
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.Unexpected_Message:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadRecordMac:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.RecordOverflow:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.HandshakeFailure:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadCertificate:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnsupportedCertificate:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateRevoked:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateExpired:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateUnknown:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.IllegalParameter:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnknownCa:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.AccessDenied:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.DecodeError:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.DecryptError:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.ProtocolVersion:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.InsufficientSecurity:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.InternalError:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.InappropriateFallback:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UserCanceled:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.MissingExtension:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnsupportedExtension:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnrecognizedName:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadCertificateStatusResponse:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnknownPskIdentity:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateRequired:
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.NoApplicationProtocol:
				return;
			}
			// Checked by raw byte value rather than by member, so 0 is accepted even though it is
			// not among the cases above; gjyhl gives it its own name the same way.
			if ((byte)alert == 0)
			{
				return;
			}
			throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
			{
				alert
			}));
		}

		internal static bool ovcef(ueczc value)
		{
			return value == ueczc.cbfyt;
		}

		/// <summary>
		/// Accepts only raw byte values 1 and 2; for example, 0 and 3 both throw.
		/// </summary>
		public static void iyicu(vseqv level)
		{
			byte value = (byte)level;
			if (value < 1 || value > 2)
			{
				throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
				{
					level
				}));
			}
		}

		/// <summary>
		/// Throwing wrapper around awgio, so the accepted range is defined in one place.
		/// </summary>
		public static void syvwk(pfglz type)
		{
			if (!awgio(type))
			{
				throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
				{
					type
				}));
			}
		}

		/// <summary>
		/// True only for raw byte values 20 through 23 inclusive.
		/// </summary>
		public static bool awgio(pfglz type)
		{
			byte value = (byte)type;
			return value >= 20 && value <= 23;
		}

		/// <summary>
		/// Returns true for the listed extensions and otherwise checks raw ranges. A value of 46 is
		/// false unless it is one of the named members, because the two ranges skip it.
		/// </summary>
		public static bool ifwok(rofdf extension)
		{
			switch (extension)
			{
			case rofdf.czwxo:
			case rofdf.comks:
			case rofdf.obxvw:
			case rofdf.oqtqq:
			case rofdf.pygzr:
			case rofdf.hwvss:
			case rofdf.limpa:
			case rofdf.rzxdv:
			case rofdf.hweuz:
			case rofdf.sspse:
			case rofdf.fmkck:
			case rofdf.oaaas:
				return true;
			default:
				ushort value = (ushort)extension;
				return (value >= 41 && value <= 45) || (value >= 47 && value <= 51);
			}
		}

		/// <summary>
		/// Accepts the seven listed schemes, raw value 513, and raw values 2052 through 2059; wkcpl
		/// tests 513 the same way before its switch.
		/// </summary>
		public static void okosi(zvngl scheme)
		{
			switch (scheme)
			{
			case zvngl.ovpsw:
			case zvngl.uttel:
			case zvngl.hiwqd:
			case zvngl.xvsgp:
			case zvngl.sedpp:
			case zvngl.pozcg:
			case zvngl.fquvq:
				return;
			}
			ushort value = (ushort)scheme;
			if (value == 513 || (value >= 2052 && value <= 2059))
			{
				return;
			}
			throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
			{
				scheme
			}));
		}

		/// <summary>
		/// Splits raw values into three bands. In 1–15 only 1, 2, 4, 5, 8, 11, 13 and 15 pass, so 3
		/// throws. The next band covers 0 and 16–20, where only vqehh passes. Above 20, jhujb,
		/// eaujx and 111–117 pass. xtafm uses the same banding for names.
		/// </summary>
		public static void rpfli(fopfb id)
		{
			byte value = (byte)id;
			// A value in 1–15 that is not in the list has no else branch, so it drops to the throw
			// below.
			if (value >= 1 && value <= 15)
			{
				if (value == 1 || value == 2 || value == 4 || value == 5 || value == 8 || value == 11 || value == 13 || value == 15)
				{
					return;
				}
			}
			else if (value <= 20)
			{
				if (id == fopfb.vqehh)
				{
					return;
				}
			}
			else if (id == fopfb.jhujb || (value >= 111 && value <= 117) || id == fopfb.eaujx)
			{
				return;
			}
			throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
			{
				id
			}));
		}

		/// <summary>
		/// Accepts raw byte values 0 and 1 only.
		/// </summary>
		internal static void eibnl(eydns value)
		{
			if ((byte)value > 1)
			{
				throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
				{
					value
				}));
			}
		}

		internal static void rzpsp(ppfmf suite)
		{
			switch (suite)
			{
			case ppfmf.wjydg:
			case ppfmf.jpzou:
			case ppfmf.dxvrq:
			case ppfmf.tvmgt:
			case ppfmf.qnezn:
				return;
			}
			throw new bnvaw(uepqi.tfaql(fs.gh(56124), new object[]
			{
				suite
			}));
		}

		/// <summary>
		/// Named lookup with fs.gh(11091) as the fallback for any unlisted value, the same fallback
		/// used by lhytd, xtafm, fuutp, mzmsn, pqnnv, jfxto, dapmj and bbpfd.
		/// </summary>
		internal static string jjlrh(yzaof value)
		{
			if (value == yzaof.wxwsh)
			{
				return fs.gh(56280);
			}
			if (value == yzaof.ewjgn)
			{
				return fs.gh(56256);
			}
			if (value == yzaof.rcprr)
			{
				return fs.gh(56264);
			}
			if (value == yzaof.slfpu)
			{
				return fs.gh(56309);
			}
			return fs.gh(11091);
		}

		internal static string lhytd(eydns value)
		{
			if (value == eydns.pjlgl)
			{
				return fs.gh(56307);
			}
			if (value == eydns.lynrd)
			{
				return fs.gh(56301);
			}
			return fs.gh(11091);
		}

		/// <summary>
		/// Mirrors rpfli's three bands. In the upper band, only jhujb, eaujx and the three switch
		/// members get their own string; any other value in 111–117 falls to fs.gh(11091) even
		/// though rpfli accepts it.
		/// </summary>
		internal static string xtafm(fopfb id)
		{
			byte value = (byte)id;
			if (value >= 1 && value <= 15)
			{
				switch (value)
				{
				case 1:
					return fs.gh(1542);
				case 2:
					return fs.gh(1432);
				case 4:
					return fs.gh(56221);
				case 5:
					return fs.gh(56206);
				case 8:
					return fs.gh(56253);
				case 11:
					return fs.gh(1265);
				case 13:
					return fs.gh(64330);
				case 15:
					return fs.gh(1253);
				}
			}
			else if (value <= 20)
			{
				if (id == fopfb.vqehh)
				{
					return fs.gh(63553);
				}
			}
			else
			{
				if (id == fopfb.jhujb)
				{
					return fs.gh(56233);
				}
				switch (id)
				{
				case fopfb.ekkcd:
					return fs.gh(55879);
				case fopfb.tnbuv:
					return fs.gh(55930);
				case fopfb.yrgtb:
					return fs.gh(55825);
				}
				if (id == fopfb.eaujx)
				{
					return fs.gh(55891);
				}
			}
			return fs.gh(11091);
		}

		internal static string fuutp(trehx value)
		{
			if (value == trehx.qzwbx)
			{
				return fs.gh(55813);
			}
			if (value != trehx.jrzbk)
			{
				return fs.gh(11091);
			}
			return fs.gh(19329);
		}

		/// <summary>
		/// Tries raw values 23–25 and 29–30 first. Values 26–28 break straight to the ibrcv lookup
		/// below, and any other value first tries the five vnjgp members.
		/// </summary>
		public static string iwtgs(vnjgp group)
		{
			switch ((ushort)group)
			{
			case 23:
				return fs.gh(55810);
			case 24:
				return fs.gh(55860);
			case 25:
				return fs.gh(55870);
			case 26:
			case 27:
			case 28:
				break;
			case 29:
				return fs.gh(55840);
			case 30:
				return fs.gh(55855);
			default:
				switch (group)
				{
				case vnjgp.jauwh:
					return fs.gh(56020);
				case vnjgp.nlfae:
					return fs.gh(56030);
				case vnjgp.mryfy:
					return fs.gh(56000);
				case vnjgp.hsuau:
					return fs.gh(56010);
				case vnjgp.anrtp:
					return fs.gh(56060);
				}
				break;
			}
			// The group is reinterpreted as ibrcv to name three more values. Anything still
			// unnamed is shown as a raw number with style 2; for example, raw 27 reaches here and,
			// if it matches none of the three, prints through FormatUnknown(27, 2).
			ibrcv other = (ibrcv)group;
			switch (other)
			{
			case ibrcv.cgnta:
				return fs.gh(56038);
			case ibrcv.zijug:
				return fs.gh(55958);
			case ibrcv.mxwmo:
				return fs.gh(55942);
			default:
				return FormatUnknown((int)((ushort)group), 2);
			}
		}

		/// <summary>
		/// Public name for a suite. An unknown suite shows its raw number, whereas mzmsn below
		/// returns the fs.gh(11091) fallback instead.
		/// </summary>
		public static string xzsmf(ppfmf suite)
		{
			switch (suite)
			{
			case ppfmf.wjydg:
				return fs.gh(57954);
			case ppfmf.jpzou:
				return fs.gh(57881);
			case ppfmf.dxvrq:
				return fs.gh(57904);
			case ppfmf.tvmgt:
				return fs.gh(55990);
			case ppfmf.qnezn:
				return fs.gh(55981);
			default:
				return FormatUnknown((int)((ushort)suite), 2);
			}
		}

		internal static string mzmsn(ppfmf suite)
		{
			switch (suite)
			{
			case ppfmf.wjydg:
				return fs.gh(55622);
			case ppfmf.jpzou:
				return fs.gh(55656);
			case ppfmf.dxvrq:
				return fs.gh(55602);
			case ppfmf.tvmgt:
				return fs.gh(55765);
			case ppfmf.qnezn:
				return fs.gh(55807);
			default:
				return fs.gh(11091);
			}
		}

		/// <summary>
		/// An unknown version is formatted by the default overload, which gives the same text as
		/// style 2.
		/// </summary>
		public static string sdrmn(buroo version)
		{
			switch (version)
			{
			case buroo.eysdr:
				return fs.gh(55683);
			case buroo.xqjng:
				return fs.gh(55691);
			case buroo.vjkig:
				return fs.gh(55731);
			case buroo.blefk:
				return fs.gh(55739);
			default:
				return FormatUnknown((int)((ushort)version));
			}
		}

		/// <summary>
		/// Unlike sdrmn, an unknown version's raw-number text is wrapped again in the fs.gh(55715)
		/// template.
		/// </summary>
		internal static string kvywv(buroo version)
		{
			switch (version)
			{
			case buroo.eysdr:
				return fs.gh(62339);
			case buroo.xqjng:
				return fs.gh(62363);
			case buroo.vjkig:
				return fs.gh(62355);
			case buroo.blefk:
				return fs.gh(62443);
			default:
				return uepqi.tfaql(fs.gh(55715), new object[]
				{
					FormatUnknown((int)((ushort)version))
				});
			}
		}

		/// <summary>
		/// An unknown value is formatted from its byte value with the default style; njoyq below
		/// wraps the same text in the fs.gh(55423) template.
		/// </summary>
		public static string wjoac(gctql value)
		{
			if (value == gctql.xiuuv)
			{
				return fs.gh(55723);
			}
			if (value != gctql.vwlum)
			{
				return FormatUnknown((byte)value);
			}
			return fs.gh(55378);
		}

		internal static string njoyq(gctql value)
		{
			if (value == gctql.xiuuv)
			{
				return fs.gh(55365);
			}
			if (value == gctql.vwlum)
			{
				return fs.gh(55374);
			}
			return uepqi.tfaql(fs.gh(55423), new object[]
			{
				FormatUnknown((byte)value)
			});
		}

		internal static string pqnnv(plobs value)
		{
			if (value == plobs.edjoj)
			{
				return fs.gh(55395);
			}
			if (value == plobs.uwygr)
			{
				return fs.gh(55400);
			}
			if (value == plobs.espyg)
			{
				return fs.gh(55312);
			}
			return fs.gh(11091);
		}

		/// <summary>
		/// Raw 513 is tested before the switch; okosi also accepts it by raw value.
		/// </summary>
		public static string wkcpl(zvngl scheme)
		{
			if ((ushort)scheme == 513)
			{
				return fs.gh(57112);
			}
			switch (scheme)
			{
			case zvngl.ovpsw:
				return fs.gh(57103);
			case zvngl.uttel:
				return fs.gh(55301);
			case zvngl.hiwqd:
				return fs.gh(55504);
			case zvngl.xvsgp:
				return fs.gh(55350);
			case zvngl.sedpp:
				return fs.gh(55503);
			case zvngl.pozcg:
				return fs.gh(55335);
			case zvngl.fquvq:
				return fs.gh(55526);
			case zvngl.godaj:
				return fs.gh(55453);
			case zvngl.qizlo:
				return fs.gh(55433);
			case zvngl.gkafx:
				return fs.gh(55461);
			case zvngl.ktyfb:
				return fs.gh(57169);
			case zvngl.bjmsw:
				return fs.gh(57177);
			case zvngl.oiccz:
				return fs.gh(57159);
			case zvngl.ekrjt:
				return fs.gh(57202);
			case zvngl.pzwfb:
				return fs.gh(57197);
			// Unnamed schemes, including the raw 2052–2059 values that okosi accepts but that are
			// not listed here, print as style 2 raw numbers.
			default:
				return FormatUnknown((int)((ushort)scheme), 2);
			}
		}

		public static string onjic(ktuqv value)
		{
			if (value == ktuqv.mslqe)
			{
				return fs.gh(57138);
			}
			if (value == ktuqv.qswtq)
			{
				return fs.gh(57126);
			}
			if (value == ktuqv.iceif)
			{
				return fs.gh(57135);
			}
			if (value == ktuqv.tjgja)
			{
				return fs.gh(57308);
			}
			// This is the only caller that uses style 4, and the value is cast straight to int
			// rather than through ushort or byte.
			return FormatUnknown((int)value, 4);
		}

		internal static string dhxxr(rofdf extension)
		{
			switch (extension)
			{
			case rofdf.czwxo:
				return fs.gh(57285);
			case rofdf.comks:
				return fs.gh(57288);
			case rofdf.obxvw:
				return fs.gh(57338);
			case rofdf.oqtqq:
				return fs.gh(57320);
			case rofdf.pygzr:
				return fs.gh(57240);
			case rofdf.hwvss:
				return fs.gh(57268);
			case rofdf.limpa:
				return fs.gh(57276);
			case rofdf.rzxdv:
				return fs.gh(57254);
			case rofdf.hweuz:
				return fs.gh(56898);
			case rofdf.sspse:
				return fs.gh(56933);
			case rofdf.fmkck:
				return fs.gh(56851);
			case rofdf.oaaas:
				return fs.gh(56841);
			case rofdf.yooko:
				return fs.gh(56881);
			case rofdf.fdxnj:
				return fs.gh(56890);
			case rofdf.umuyb:
				return fs.gh(56879);
			case rofdf.oevul:
				return fs.gh(57041);
			case rofdf.mgerf:
				return fs.gh(57027);
			case rofdf.hfiir:
				return fs.gh(57034);
			case rofdf.gcein:
				return fs.gh(57062);
			case rofdf.ourvi:
				return fs.gh(56989);
			case rofdf.pwlds:
				return fs.gh(56960);
			}
			// After the named members, the value is reinterpreted as uidbh to name two more values
			// before the style 2 raw fallback.
			uidbh other = (uidbh)extension;
			if (other == uidbh.kjrwz)
			{
				return fs.gh(57010);
			}
			if (other == uidbh.foxql)
			{
				return fs.gh(56993);
			}
			return FormatUnknown((int)((ushort)extension), 2);
		}

		internal static string gjyhl(Rebex.Net.Tls13.AlertProtocol.AlertDescription alert)
		{
			// Raw value 0 is named before the switch, matching biser, which accepts 0 by its raw
			// value.
			if ((byte)alert == 0)
			{
				return fs.gh(213);
			}
			switch (alert)
			{
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.Unexpected_Message:
				return fs.gh(217);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadRecordMac:
				return fs.gh(203);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.RecordOverflow:
				return fs.gh(233);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.HandshakeFailure:
				return fs.gh(181);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadCertificate:
				return fs.gh(1876);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnsupportedCertificate:
				return fs.gh(1883);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateRevoked:
				return fs.gh(1906);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateExpired:
				return fs.gh(1901);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateUnknown:
				return fs.gh(1816);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.IllegalParameter:
				return fs.gh(1803);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnknownCa:
				return fs.gh(1828);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.AccessDenied:
				return fs.gh(1838);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.DecodeError:
				return fs.gh(2003);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.DecryptError:
				return fs.gh(1991);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.ProtocolVersion:
				return fs.gh(2022);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.InsufficientSecurity:
				return fs.gh(1942);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.InternalError:
				return fs.gh(1923);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.InappropriateFallback:
				return fs.gh(56659);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UserCanceled:
				return fs.gh(1969);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.MissingExtension:
				return fs.gh(56649);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnsupportedExtension:
				return fs.gh(56698);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnrecognizedName:
				return fs.gh(56599);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.BadCertificateStatusResponse:
				return fs.gh(56576);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnknownPskIdentity:
				return fs.gh(56613);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.CertificateRequired:
				return fs.gh(56784);
			case Rebex.Net.Tls13.AlertProtocol.AlertDescription.NoApplicationProtocol:
				return fs.gh(56780);
			// Unknown alerts use style 1, the only caller of that style, inside the shared
			// fs.gh(55423) template that njoyq and nfmbp also use.
			default:
				return uepqi.tfaql(fs.gh(55423), new object[]
				{
					FormatUnknown((int)((byte)alert), 1)
				});
			}
		}

		internal static string jfxto(vseqv level)
		{
			if (level == vseqv.rrroi)
			{
				return fs.gh(39);
			}
			if (level != vseqv.rzxle)
			{
				return fs.gh(11091);
			}
			return fs.gh(47);
		}

		internal static string dapmj(zalgu value)
		{
			if (value == zalgu.rfaoz)
			{
				return fs.gh(56826);
			}
			if (value != zalgu.yhbhw)
			{
				return fs.gh(11091);
			}
			return fs.gh(56800);
		}

		internal static string bbpfd(pfglz type)
		{
			switch (type)
			{
			case pfglz.fbdec:
				return fs.gh(63493);
			case pfglz.oefha:
				return fs.gh(63954);
			case pfglz.hadtk:
				return fs.gh(56815);
			case pfglz.ztyxk:
				return fs.gh(56721);
			default:
				return fs.gh(11091);
			}
		}

		/// <summary>
		/// A null group gets its own string; a non-null unlisted group is shown as a style 2 raw
		/// number inside the fs.gh(55423) template.
		/// </summary>
		internal static string nfmbp(Nullable<vnjgp> group)
		{
			if (!group.HasValue)
			{
				return fs.gh(56705);
			}
			switch (group.Value)
			{
			case vnjgp.ekoiy:
				return fs.gh(56753);
			case vnjgp.kxgyr:
				return fs.gh(56749);
			case vnjgp.wxzfg:
				return fs.gh(56409);
			case vnjgp.gxchr:
				return fs.gh(56437);
			case vnjgp.tffbk:
				return fs.gh(56422);
			case vnjgp.jauwh:
				return fs.gh(56341);
			case vnjgp.nlfae:
				return fs.gh(56368);
			case vnjgp.mryfy:
				return fs.gh(56531);
			case vnjgp.hsuau:
				return fs.gh(56574);
			case vnjgp.anrtp:
				return fs.gh(56473);
			default:
				return uepqi.tfaql(fs.gh(55423), new object[]
				{
					FormatUnknown((int)((ushort)group.Value), 2)
				});
			}
		}

		/// <summary>
		/// True only for raw byte values 0 and 1.
		/// </summary>
		public static bool jvfbs(gctql value)
		{
			if ((byte)value <= 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only for raw values 769 through 772 inclusive.
		/// </summary>
		public static bool ymqyx(buroo version)
		{
			ushort value = (ushort)version;
			if (value < 769 || value > 772)
			{
				return false;
			}
			return true;
		}

		public static class zvwzf
		{
			/// <summary>
			/// Raw 0 and the single-bit values 1, 2, 4 and 8 are named first. The remaining checks
			/// compare the whole value against each member, so a combination of bits is named only
			/// if it equals a member exactly.
			/// </summary>
			public static string tbbcz(jrvie flags)
			{
				switch ((long)flags)
				{
				case 0:
					return fs.gh(64692);
				case 1:
					return fs.gh(56484);
				case 2:
					return fs.gh(54101);
				case 4:
					return fs.gh(54086);
				case 8:
					return fs.gh(54135);
				}
				if (flags == jrvie.niimx)
				{
					return fs.gh(54126);
				}
				if (flags == jrvie.fkhkm)
				{
					return fs.gh(54021);
				}
				if (flags == jrvie.jsrei)
				{
					return fs.gh(54076);
				}
				if (flags == jrvie.pylrm)
				{
					return fs.gh(54056);
				}
				if (flags == jrvie.drqbg)
				{
					return fs.gh(54212);
				}
				if (flags == jrvie.xlgbl)
				{
					return fs.gh(54256);
				}
				if (flags == jrvie.xodib)
				{
					return fs.gh(54243);
				}
				if (flags == jrvie.uodeg)
				{
					return fs.gh(54174);
				}
				if (flags == jrvie.nucqg)
				{
					return fs.gh(54153);
				}
				if (flags == jrvie.aunwl)
				{
					return fs.gh(54193);
				}
				if (flags == jrvie.pdvnz)
				{
					return fs.gh(54176);
				}
				// Any other value is cast from long to int and shown with the default style.
				return FormatUnknown((int)(long)flags);
			}

			/// <summary>
			/// Works the same way as tbbcz: zero and single bits 1–8 first, then exact matches
			/// against named members, then the raw-number fallback.
			/// </summary>
			public static string njlwc(yupsw flags)
			{
				switch ((long)flags)
				{
				case 0:
					return fs.gh(64692);
				case 1:
					return fs.gh(54187);
				case 2:
					return fs.gh(53852);
				case 4:
					return fs.gh(53829);
				case 8:
					return fs.gh(53838);
				}
				if (flags == yupsw.wxmnw)
				{
					return fs.gh(53879);
				}
				if (flags == yupsw.wstrs)
				{
					return fs.gh(53880);
				}
				if (flags == yupsw.vjajg)
				{
					return fs.gh(53864);
				}
				if (flags == yupsw.hvflc)
				{
					return fs.gh(53784);
				}
				if (flags == yupsw.bhjam)
				{
					return fs.gh(53768);
				}
				return FormatUnknown((int)(long)flags);
			}
		}
	}
}
