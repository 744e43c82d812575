/*
 * Writes length-prefixed extension blocks into a utxcc writer and resolves the group settings
 * behind them. Each block starts with a 16-bit type code. nzfbi and dhxzq reserve four bytes at
 * the length position, write their entries, then seek back with miihv to fill in an outer and an
 * inner length before restoring the end position. yssjg and nfklr share the same ez.fo name
 * indices, so a name from one maps back to the group in the other. vyvdu and ysmxg decide, per key
 * or curve name, whether data is resized and whether a curve is usable.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace jopgh
{
	internal static class kcuji
	{
		public static void mxkxz(utxcc writer)
		{
			writer.pntwi(23);
			writer.pntwi(0);
		}

		public static void iwomi(utxcc writer, byte[] clientData, byte[] serverData)
		{
			// Sums both arrays, with null counting as zero; for example 12 client bytes and 12
			// server bytes give an inner length of 24.
			int length = 0;
			if (clientData != null)
			{
				length = clientData.Length;
			}
			if (serverData != null)
			{
				length += serverData.Length;
			}
			writer.pntwi((ushort)65281);
			// The outer length adds one for the single inner length byte, so the example above
			// writes 25, and two null arrays write 1 then 0.
			writer.pntwi((ushort)(length + 1));
			writer.nmmbb((byte)length);
			if (clientData != null)
			{
				writer.tcsxn(clientData);
			}
			if (serverData != null)
			{
				writer.tcsxn(serverData);
			}
		}

		public static void nzfbi(utxcc writer, hxjky settings, jpfiq suites)
		{
			writer.pntwi((ushort)13);
			// Remembers where the four reserved length bytes start so they can be overwritten once
			// the number of entries is known.
			int lengthPosition = writer.miihv;
			writer.wnood(0u);
			int count = 0;
			Dictionary<talmk, ngluk> schemes = settings.msacb().jlklb;
			// Each flag is set when the suites include any member of its set; the three flags pick
			// which schemes are offered.
			bool first = (suites & (jpfiq.unnhe | jpfiq.hsrph | jpfiq.fmbeg | jpfiq.uvbdw | jpfiq.wbqvq | jpfiq.euqxe | jpfiq.utdvs | jpfiq.spuiz | jpfiq.vkqev | jpfiq.msfmq | jpfiq.grijt | jpfiq.zektr | jpfiq.bosrr | jpfiq.owsou | jpfiq.llrhj | jpfiq.hyazf | jpfiq.okuwc | jpfiq.izgzz | jpfiq.gvjgp | jpfiq.qrknd | jpfiq.oueqd | jpfiq.hvdof | jpfiq.jrfil | jpfiq.cjspy | jpfiq.azitk | jpfiq.mdssf | jpfiq.tevph | jpfiq.bzyvh | jpfiq.ansjo | jpfiq.ilgsg | jpfiq.ihrwc | jpfiq.uozom | jpfiq.zxgng | jpfiq.ipqvl)) != 0;
			bool second = (suites & (jpfiq.ojsjm | jpfiq.ittvp | jpfiq.bsfyk | jpfiq.jyktf | jpfiq.bnooc | jpfiq.tqzot | jpfiq.qsxcs | jpfiq.hchrq | jpfiq.pgtqv | jpfiq.dyqio | jpfiq.prfew | jpfiq.mwjvk)) != 0;
			bool third = (suites & (jpfiq.wryui | jpfiq.sakrt | jpfiq.zuxqk | jpfiq.pqhfc | jpfiq.cwnuo | jpfiq.vsabi | jpfiq.cunaw | jpfiq.vvnzu | jpfiq.dcupc)) != 0;
			// Schemes for the first and third flags alternate in a fixed order, and that order is
			// the order of the entries in the output.
			if (first)
			{
				count += WriteScheme(talmk.kxfwc, writer, schemes);
			}
			if (third)
			{
				count += WriteScheme(talmk.slmkg, writer, schemes);
			}
			if (first)
			{
				count += WriteScheme(talmk.zwiis, writer, schemes);
			}
			if (third)
			{
				count += WriteScheme(talmk.cgsox, writer, schemes);
			}
			if (first)
			{
				count += WriteScheme(talmk.iserq, writer, schemes);
			}
			if (third)
			{
				count += WriteScheme(talmk.ekeam, writer, schemes);
			}
			if (first)
			{
				count += WriteScheme(talmk.plgfu, writer, schemes);
			}
			if (third)
			{
				count += WriteScheme(talmk.hzpgg, writer, schemes);
			}
			if (second)
			{
				count += WriteScheme(talmk.gmrmo, writer, schemes);
			}
			if (third)
			{
				count += WriteScheme(talmk.lbycb, writer, schemes);
			}
			int endPosition = writer.miihv;
			writer.miihv = lengthPosition;
			// Each entry is two bytes; with three schemes written the outer length is 8 and the
			// inner length is 6.
			writer.pntwi((ushort)(count * 2 + 2));
			writer.pntwi((ushort)(count * 2));
			writer.miihv = endPosition;
		}

		/// <summary>
		/// Writes one 16-bit entry for the scheme and returns 1, or writes nothing and returns 0
		/// when the lookup reports qkkbt or the entry's ztlla is false.
		/// </summary>
		private static int WriteScheme(talmk scheme, utxcc writer, Dictionary<talmk, ngluk> schemes)
		{
			dzpkv<ngluk> enumerator = seriv.pxznz(schemes, scheme);
			if (enumerator.qkkbt)
			{
				return 0;
			}
			ngluk entry = enumerator.dtsmm();
			if (!entry.ztlla)
			{
				return 0;
			}
			writer.pntwi((ushort)entry.iwrvs.dtsmm());
			return 1;
		}

		public static bool dhxzq(utxcc writer, ocwxw protocol, hxjky settings)
		{
			int startPosition = writer.miihv;
			writer.pntwi(10);
			int lengthPosition = writer.miihv;
			writer.wnood(0u);
			int count = 0;
			// Groups are tried in this order, and fbban must come first because the check on upomy
			// depends on whether fbban has already been written.
			wkjtj[] groups = new wkjtj[7]
			{
				wkjtj.fbban,
				wkjtj.syeen,
				wkjtj.abfwa,
				wkjtj.upomy,
				wkjtj.tfgwk,
				wkjtj.ujiwp,
				wkjtj.tnjgo
			};
			bool skipLarge = settings.gtzzc;
			bool firstWritten = false;
			foreach (wkjtj group in groups)
			{
				// With gtzzc set, upomy is left out only after fbban was written; any group that
				// ybrde rejects for this protocol is left out too.
				if ((skipLarge && firstWritten && group == wkjtj.upomy) || !settings.ybrde(group, protocol))
				{
					continue;
				}
				if (group == wkjtj.fbban)
				{
					firstWritten = true;
				}
				writer.pntwi((ushort)group);
				count++;
			}
			int endPosition = writer.miihv;
			writer.miihv = lengthPosition;
			writer.pntwi((ushort)(count * 2 + 2));
			writer.pntwi((ushort)(count * 2));
			writer.miihv = endPosition;
			// When no group was written, djmeb is set back to the position before the type code,
			// and the call writes no second block and returns false.
			if (count == 0)
			{
				writer.djmeb = startPosition;
				return false;
			}
			// A second block follows: type 11, length 2, then the bytes 1 and 0.
			writer.pntwi(11);
			writer.pntwi(2);
			writer.nmmbb(1);
			writer.nmmbb(0);
			return true;
		}

		public static void veufz(utxcc writer, string[] names)
		{
			// Null or empty input writes nothing.
			if (names != null && names.Length != 0)
			{
				ndxwb.hkkmm(writer, names);
			}
		}

		public static void ydqeo(utxcc writer, string name)
		{
			if (name != null && name.Length > 0)
			{
				ndxwb.ooaow(writer, name);
			}
		}

		/// <summary>
		/// Returns data unchanged unless it holds fewer bits than bitLength and the key passes
		/// HasMaskedPrefix; for bitLength 521 and 65 bytes (520 bits) it is passed to dmexx.ezxyx
		/// with 66 bytes.
		/// </summary>
		public static byte[] vyvdu(byte[] data, int bitLength, gklpr key)
		{
			int availableBits = data.Length * 8;
			int requiredBits = bitLength;
			if (availableBits < requiredBits)
			{
				bool masked = HasMaskedPrefix(key);
				if (masked)
				{
					int byteLength = (bitLength + 7) >> 3;
					data = dmexx.ezxyx(data, byteLength);
				}
			}
			return data;
		}

		/// <summary>
		/// Reads key.Value, so a null key throws; the result is true only when both arrays have
		/// equal length above 8 and their first 8 bytes are zero in shbtt and 0xFF in ajrob.
		/// </summary>
		private static bool HasMaskedPrefix(gklpr? key)
		{
			bool result = false;
			byte[] mask = key.Value.ajrob;
			byte[] values = key.Value.shbtt;
			if (mask.Length != values.Length || mask.Length <= 8)
			{
				return result;
			}
			result = true;
			for (int i = 0; i < 8; i++)
			{
				if (values[i] != 0 || mask[i] != byte.MaxValue)
				{
					result = false;
					break;
				}
			}
			return result;
		}

		public static bool klleo(ocwxw protocol, wkjtj group)
		{
			ygquo curve;
			string curveName;
			string oid;
			int size;
			// A group is supported only if yssjg knows it and ysmxg accepts its curve name for the
			// protocol.
			return yssjg(group, out curve, out curveName, out oid, out size) && ysmxg(protocol, curve, curveName);
		}

		public static bool ysmxg(ocwxw protocol, ygquo curve, string curveName)
		{
			switch (chxel.dzivv((AsymmetricKeyAlgorithmId)6, curveName, 0))
			{
			case oodbs.Yes:
				return true;
			// On a Maybe answer, only Win32NT platforms qualify: version 6.1 or later passes, and
			// older versions pass unless the protocol is ypqes.
			case oodbs.Maybe:
			{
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
				return !(protocol == ocwxw.ypqes);
			}
			default:
				return false;
			}
		}

		/// <summary>
		/// Maps a name back to the group whose name index matches in yssjg; fbban and unmatched
		/// names fall back to default(wkjtj).
		/// </summary>
		public static wkjtj nfklr(tmzak p0)
		{
			string name = p0.daega();
			if (name == ez.fo(55509))
			{
				return wkjtj.syeen;
			}
			if (name == ez.fo(55521))
			{
				return wkjtj.abfwa;
			}
			if (name == ez.fo(55540))
			{
				return wkjtj.upomy;
			}
			if (name == ez.fo(68))
			{
				return wkjtj.tfgwk;
			}
			if (name == ez.fo(83))
			{
				return wkjtj.ujiwp;
			}
			if (name == ez.fo(121))
			{
				return wkjtj.tnjgo;
			}
			return default(wkjtj);
		}

		/// <summary>
		/// Known groups fill all four outputs and return true; any other group gets tmjjp, null
		/// name and oid, size 0, and false.
		/// </summary>
		public static bool yssjg(wkjtj group, out ygquo curve, out string curveName, out string oid, out int size)
		{
			switch (group)
			{
			case wkjtj.syeen:
				curve = (ygquo)1;
				curveName = ez.fo(55509);
				oid = ez.fo(135);
				size = 32;
				return true;
			case wkjtj.abfwa:
				curve = ygquo.efmyu;
				curveName = ez.fo(55521);
				size = 48;
				oid = ez.fo(150);
				return true;
			case wkjtj.upomy:
				curve = ygquo.yirwo;
				curveName = ez.fo(55540);
				size = 66;
				oid = ez.fo(161);
				return true;
			case wkjtj.tfgwk:
				curve = ygquo.yoyzj;
				curveName = ez.fo(68);
				oid = ez.fo(176);
				size = 32;
				return true;
			case wkjtj.ujiwp:
				curve = ygquo.tyqgh;
				curveName = ez.fo(83);
				size = 48;
				oid = ez.fo(219);
				return true;
			case wkjtj.tnjgo:
				curve = ygquo.yzkrn;
				curveName = ez.fo(121);
				size = 64;
				oid = ez.fo(226);
				return true;
			case wkjtj.fbban:
				curve = ygquo.dzpek;
				curveName = ez.fo(1797);
				size = 32;
				oid = ez.fo(1822);
				return true;
			default:
				curve = ygquo.tmjjp;
				curveName = null;
				break;
			}
			size = 0;
			oid = null;
			return false;
		}
	}
}
