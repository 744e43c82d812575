/*
 * Builds the byte blocks of a handshake-style message. Each block is a 16-bit type code and a
 * 16-bit length, written through an eduit writer. Where the length is only known after the entries
 * are written, the writer's tnuso position is saved, a zero placeholder is written, and the
 * position is later set back to fill in the real lengths. The rest maps between rjzoy curve
 * values, their names, hash names and key sizes, and checks whether a curve can be used on this
 * platform.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
namespace briletia
{
	internal static class pdpcj
	{
		/// <summary>
		/// Writes type 23 with a zero length, so the block has no body.
		/// </summary>
		public static void gebhl(eduit reader)
		{
			reader.xkmyn((ushort)23);
			reader.xkmyn((ushort)0);
		}

		/// <summary>
		/// The body is one count byte, then data, then trailingData; either array may be null. For
		/// example, 12 and 12 bytes give count 24 and block length 25.
		/// </summary>
		public static void hwkvy(eduit writer, byte[] data, byte[] trailingData)
		{
			int paddingLength = 0;
			if (data != null)
			{
				paddingLength += data.Length;
			}
			if (trailingData != null)
			{
				paddingLength += trailingData.Length;
			}
			writer.xkmyn((ushort)65281);
			writer.xkmyn((ushort)(paddingLength + 1));
			writer.pgqqw((byte)paddingLength);
			if (data != null)
			{
				writer.vzjli(data);
			}
			if (trailingData != null)
			{
				writer.vzjli(trailingData);
			}
		}

		/// <summary>
		/// Lists up to ten ids, each as a ushort, after a 4-byte placeholder. The order is fixed
		/// and alternates between the flags group and the index group, so the output order does not
		/// depend on the dictionary.
		/// </summary>
		public static void hwhuy(eduit writer, ivqfr security, fvzbg knownExtensions)
		{
			writer.xkmyn((ushort)13);
			// Offset of the placeholder, which is overwritten once count is known.
			int id = writer.tnuso;
			writer.mdutj(0u);
			int count = 0;
			Dictionary<plcxi, cvdec> extensions = security.gbavz().earzu;
			// Each flag is true when knownExtensions shares at least one bit with its mask; it
			// decides which ids below are considered.
			bool supportsFlags = 0 != (knownExtensions & (fvzbg.crvia | fvzbg.kyhcc | fvzbg.ilceu | fvzbg.kvhgf | fvzbg.okohy | fvzbg.daabb | fvzbg.wwwkv | fvzbg.pcqir | fvzbg.nkypv | fvzbg.eptfb | fvzbg.rzmwq | fvzbg.nenfx | fvzbg.jrrjj | fvzbg.sfqic | fvzbg.owfey | fvzbg.dvrsn | fvzbg.mtduq | fvzbg.sbghe | fvzbg.wdrez | fvzbg.tcbgo | fvzbg.jsmkn | fvzbg.oywyh | fvzbg.bohjh | fvzbg.hvxdm | fvzbg.ltugf | fvzbg.maelm | fvzbg.pqgxo | fvzbg.nhtlw | fvzbg.iufvf | fvzbg.nbeci | fvzbg.dangf | fvzbg.xczbq | fvzbg.trtuu | fvzbg.ixgci));
			bool supportsLevel = 0 != (knownExtensions & (fvzbg.pnfpf | fvzbg.nzpay | fvzbg.pjewt | fvzbg.rmmud | fvzbg.kgomn | fvzbg.zacuc | fvzbg.lapgm | fvzbg.wikol | fvzbg.faqoq | fvzbg.ozdlm | fvzbg.wouct | fvzbg.uxhpt));
			bool supportsIndex = 0 != (knownExtensions & (fvzbg.mdeud | fvzbg.uqrla | fvzbg.rlorm | fvzbg.vlecr | fvzbg.ebjgz | fvzbg.sikwr | fvzbg.txrgc | fvzbg.pwbcp | fvzbg.dnkkh));
			if (supportsFlags)
			{
				count += WriteIfEnabled(plcxi.qvnke, writer, extensions);
			}
			if (supportsIndex)
			{
				count += WriteIfEnabled(plcxi.pzydo, writer, extensions);
			}
			if (supportsFlags)
			{
				count += WriteIfEnabled(plcxi.yczwi, writer, extensions);
			}
			if (supportsIndex)
			{
				count += WriteIfEnabled(plcxi.ubqwc, writer, extensions);
			}
			if (supportsFlags)
			{
				count += WriteIfEnabled(plcxi.yvjsq, writer, extensions);
			}
			if (supportsIndex)
			{
				count += WriteIfEnabled(plcxi.shaqs, writer, extensions);
			}
			if (supportsFlags)
			{
				count += WriteIfEnabled(plcxi.ofidh, writer, extensions);
			}
			if (supportsIndex)
			{
				count += WriteIfEnabled(plcxi.qxfbb, writer, extensions);
			}
			if (supportsLevel)
			{
				count += WriteIfEnabled(plcxi.vjrxj, writer, extensions);
			}
			if (supportsIndex)
			{
				count += WriteIfEnabled(plcxi.lzvpk, writer, extensions);
			}
			// Overwrites the placeholder with the block length and the inner list length, then
			// returns to the end. With 3 ids this writes 8 and 6.
			int position = writer.tnuso;
			writer.tnuso = id;
			writer.xkmyn((ushort)(2 + count * 2));
			writer.xkmyn((ushort)(count * 2));
			writer.tnuso = position;
		}

		/// <summary>
		/// Returns how many ids it wrote, 0 or 1. It writes nothing when the lookup sets aiuai or
		/// the entry's ossyn is false.
		/// </summary>
		private static int WriteIfEnabled(plcxi id, eduit writer, Dictionary<plcxi, cvdec> extensions)
		{
			oyrcz<cvdec> entry = bsrgn.vuhqq<plcxi, cvdec>((IDictionary<plcxi, cvdec>)extensions, id);
			if (entry.aiuai)
			{
				return 0;
			}
			cvdec item = entry.scozr();
			if (!item.ossyn)
			{
				return 0;
			}
			writer.xkmyn((ushort)item.rzkbe.scozr());
			return 1;
		}

		/// <summary>
		/// Returns false and discards the block when no curve qualifies. Otherwise it also appends
		/// a second fixed block of type 11.
		/// </summary>
		public static bool mzthu(eduit writer, tathe authorization, ivqfr security)
		{
			// Offset before the type code, used to drop the whole block when it ends up empty.
			int id = writer.tnuso;
			writer.xkmyn((ushort)10);
			int position = writer.tnuso;
			writer.mdutj(0u);
			int count = 0;
			rjzoy[] curves = new rjzoy[7]
			{
				rjzoy.xcxhr,
				rjzoy.qffup,
				rjzoy.ryldg,
				rjzoy.rengl,
				rjzoy.tbwep,
				rjzoy.xjbdq,
				rjzoy.ogoyx
			};
			// When kfjan is set and xcxhr was accepted, rengl is left out. This works because
			// xcxhr comes first in the array, so firstAdded is set before rengl is reached.
			bool skipWhenFirstAdded = security.kfjan;
			bool firstAdded = false;
			foreach (rjzoy curve in curves)
			{
				if (skipWhenFirstAdded && firstAdded && curve == rjzoy.rengl)
				{
					continue;
				}
				if (security.qvrkt(curve, authorization))
				{
					if (curve == rjzoy.xcxhr)
					{
						firstAdded = true;
					}
					writer.xkmyn((ushort)curve);
					count++;
				}
			}
			int position2 = writer.tnuso;
			writer.tnuso = position;
			writer.xkmyn((ushort)(2 + count * 2));
			writer.xkmyn((ushort)(count * 2));
			writer.tnuso = position2;
			if (count == 0)
			{
				// Gives hdvsz the offset from before the type code, so the empty list is not kept.
				writer.hdvsz = id;
				return false;
			}
			// Fixed block: length 2, a one-byte count of 1, then the single value 0.
			writer.xkmyn((ushort)11);
			writer.xkmyn((ushort)2);
			writer.pgqqw((byte)1);
			writer.pgqqw((byte)0);
			return true;
		}

		/// <summary>
		/// Null or empty input writes nothing at all.
		/// </summary>
		public static void luuzo(eduit writer, string[] values)
		{
			if (values != null && values.Length != 0)
			{
				vfnct.ncqgm(writer, (ekhih<string>)values);
			}
		}

		public static void lqxwf(eduit writer, string value)
		{
			if (value != null && value.Length > 0)
			{
				vfnct.ipstc(writer, value);
			}
		}

		/// <summary>
		/// Resizes value to the byte length of bitLength only when it is shorter than bitLength
		/// bits and the parameters pass HasStandardPrefix. In every other case the same array is
		/// returned. For example, bitLength 521 gives (521+7)&gt;&gt;3 = 66 bytes.
		/// </summary>
		public static byte[] kqjft(byte[] value, int bitLength, bcpzj parameters)
		{
			int length = value.Length * 8;
			if (length < bitLength)
			{
				if (HasStandardPrefix(parameters))
				{
					int byteLength = bitLength + 7 >> 3;
					return ncsej.zuftt(value, byteLength);
				}
				return value;
			}
			return value;
		}

		/// <summary>
		/// True only when jqfya and epoqf have the same length and are longer than 8 bytes. Their
		/// first 8 bytes must also be all 0xFF in jqfya and all zero in epoqf.
		/// </summary>
		private static bool HasStandardPrefix(bcpzj? parameters)
		{
			bool result = false;
			byte[] ones = parameters.Value.jqfya;
			byte[] zeros = parameters.Value.epoqf;
			if (ones.Length != zeros.Length || ones.Length <= 8)
			{
				return result;
			}
			result = true;
			for (int i = 0; i < 8; i++)
			{
				if (zeros[i] != 0 || ones[i] != byte.MaxValue)
				{
					result = false;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// False for any curve sfjua does not know. Otherwise support is decided by rloer using
		/// that curve's name.
		/// </summary>
		public static bool lkvog(tathe auth, rjzoy previous)
		{
			lirjy algorithm;
			string name;
			string hashName;
			int keySize;
			return sfjua(previous, out algorithm, out name, out hashName, out keySize) && rloer(auth, algorithm, name);
		}

		/// <summary>
		/// micsg result 1 means supported. Result 2 is accepted only on Win32NT: always from
		/// version 6.1 up, and below that unless auth is eepuf. Any other result, or any other
		/// platform, gives false.
		/// </summary>
		public static bool rloer(tathe auth, lirjy algorithm, string algid)
		{
			switch (hkvvq.micsg((AsymmetricKeyAlgorithmId)6, algid, 0))
			{
			case (rbhuq)1:
				return true;
			case (rbhuq)2:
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
				return (auth != tathe.eepuf) ? true : false;
			}
			default:
				return false;
			}
		}

		/// <summary>
		/// Reverses sfjua for six curves by comparing the same name ids. The name for xcxhr is not
		/// checked, so it and any unknown name return default(rjzoy).
		/// </summary>
		public static rjzoy wabfv(wtlvl source)
		{
			string name = source.kcwhp();
			if (name == global::fb.fq(29647))
			{
				return rjzoy.qffup;
			}
			if (name == global::fb.fq(29627))
			{
				return rjzoy.ryldg;
			}
			if (name == global::fb.fq(29614))
			{
				return rjzoy.rengl;
			}
			if (name == global::fb.fq(43993))
			{
				return rjzoy.tbwep;
			}
			if (name == global::fb.fq(43956))
			{
				return rjzoy.xjbdq;
			}
			if (name == global::fb.fq(43938))
			{
				return rjzoy.ogoyx;
			}
			return default(rjzoy);
		}

		/// <summary>
		/// keySize is in bytes. For example, rengl gives 66, which kqjft gets from a 521-bit
		/// length. Unknown curves return false with null names and zero size.
		/// </summary>
		public static bool sfjua(rjzoy curve, out lirjy algorithm, out string name, out string hashName, out int keySize)
		{
			switch (curve)
			{
			case rjzoy.qffup:
				algorithm = (lirjy)1;
				name = global::fb.fq(29647);
				hashName = global::fb.fq(43928);
				keySize = 32;
				return true;
			case rjzoy.ryldg:
				algorithm = lirjy.ahxrl;
				name = global::fb.fq(29627);
				keySize = 48;
				hashName = global::fb.fq(43915);
				return true;
			case rjzoy.rengl:
				algorithm = lirjy.uspat;
				name = global::fb.fq(29614);
				keySize = 66;
				hashName = global::fb.fq(44154);
				return true;
			case rjzoy.tbwep:
				algorithm = lirjy.elqne;
				name = global::fb.fq(43993);
				hashName = global::fb.fq(44117);
				keySize = 32;
				return true;
			case rjzoy.xjbdq:
				algorithm = lirjy.utmvi;
				name = global::fb.fq(43956);
				keySize = 48;
				hashName = global::fb.fq(44108);
				return true;
			case rjzoy.ogoyx:
				algorithm = lirjy.jgpsw;
				name = global::fb.fq(43938);
				keySize = 64;
				hashName = global::fb.fq(44071);
				return true;
			case rjzoy.xcxhr:
				algorithm = lirjy.zaooe;
				name = global::fb.fq(44062);
				keySize = 32;
				hashName = global::fb.fq(44035);
				return true;
			default:
				algorithm = lirjy.ishhr;
				name = null;
				keySize = 0;
				hashName = null;
				return false;
			}
		}
	}
}
