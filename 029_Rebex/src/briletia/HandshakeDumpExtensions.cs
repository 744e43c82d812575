/*
 * Extension methods that write the fields of TLS 1.3 handshake messages and their extensions into
 * a shared judlw writer. Each dumper follows the same order: it opens with writer.vuuax and writes
 * scalar fields with vywcd and byte fields with lccxg. Lists go through dljpq with a formatting
 * lambda, nested items go through oxvbx with a callback, and the method returns writer.xrout().
 * Every message that carries extensions sends each one through DumpExtension. DumpExtension picks
 * a typed dumper by extension type and falls back to a raw dump. Because all calls share one
 * writer, each vuuax or defgf must be matched by an xrout in the same order, or the nesting of
 * later output shifts.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13;

namespace briletia
{
	internal static class HandshakeDumpExtensions
	{
		public static judlw DumpClientHello(this idpfn hello, judlw writer)
		{
			writer.vuuax(hello.pfmxh());
			writer.vywcd(global::fb.fq(35707), okswl.dporq(hello.doasw));
			writer.lccxg(global::fb.fq(35688), hello.rustf, judlw.ngebs.yicpq);
			writer.lccxg(global::fb.fq(35665), hello.iivfe, judlw.ngebs.yicpq);
			// The offered suites are stored as ushort and cast to StandardCipherSuite only so
			// okswl.mddcx can name them. Values outside the enum still pass through the cast
			// unchanged.
			writer.dljpq<ushort>(global::fb.fq(35651), (IEnumerable<ushort>)hello.zmfen, suite => okswl.mddcx((StandardCipherSuite)suite));
			writer.dljpq<byte>(global::fb.fq(35633), (IEnumerable<byte>)hello.uqhgo, method => okswl.ezpgc((likuc)method));
			// The lambda captures the same writer, so each extension's output nests inside this
			// message's block before the closing xrout.
			writer.oxvbx<hbidj>(global::fb.fq(35626), hello.pberh, extension => DumpExtension(extension, writer));
			return writer.xrout();
		}

		public static judlw DumpServerHello(this wcmdk hello, judlw writer)
		{
			writer.vuuax(hello.pfmxh());
			writer.vywcd(global::fb.fq(35707), okswl.dporq(hello.gdrir));
			writer.lccxg(global::fb.fq(35688), hello.wukrg, judlw.ngebs.yicpq);
			writer.lccxg(global::fb.fq(35615), hello.nepzw, judlw.ngebs.yicpq);
			// Unlike the client version, the server hello carries one chosen suite and one chosen
			// method, so they are written as single values with vywcd rather than as lists.
			writer.vywcd(global::fb.fq(35828), okswl.mddcx((StandardCipherSuite)hello.obaiz));
			writer.vywcd(global::fb.fq(35835), okswl.ezpgc((likuc)hello.hnoju));
			writer.oxvbx<hbidj>(global::fb.fq(35626), hello.pberh, extension => DumpExtension(extension, writer));
			return writer.xrout();
		}

		public static judlw DumpCertificate(this ltjlq message, judlw writer)
		{
			writer.vuuax(message.pfmxh());
			writer.lccxg(global::fb.fq(35805), message.zqvgr, judlw.ngebs.yicpq);
			// Each certificate entry opens its own block and dumps its own extensions through
			// DumpCertificateEntry, giving one nested level per entry.
			writer.oxvbx<auspn>(global::fb.fq(35761), (IEnumerable<auspn>)message.walnm, entry => DumpCertificateEntry(entry, writer));
			return writer.xrout();
		}

		public static judlw DumpCertificateEntry(this auspn entry, judlw writer)
		{
			writer.vuuax(global::fb.fq(35744));
			writer.vywcd(global::fb.fq(35731), okswl.jzrya(entry.aldds));
			writer.lccxg(global::fb.fq(35714), entry.vyqdg, judlw.ngebs.yicpq);
			writer.lccxg(global::fb.fq(35940), entry.yxcqd, judlw.ngebs.yicpq);
			writer.oxvbx<hbidj>(global::fb.fq(35626), entry.pberh, extension => DumpExtension(extension, writer));
			return writer.xrout();
		}

		public static judlw DumpEncryptedExtensions(this witdt message, judlw writer)
		{
			writer.vuuax(message.pfmxh());
			writer.oxvbx<hbidj>(global::fb.fq(35626), message.pberh, extension => DumpExtension(extension, writer));
			return writer.xrout();
		}

		public static judlw DumpCertificateRequest(this fcsns message, judlw writer)
		{
			writer.vuuax(message.pfmxh());
			writer.lccxg(global::fb.fq(35805), message.bizrl, judlw.ngebs.yicpq);
			writer.oxvbx<hbidj>(global::fb.fq(35626), message.pberh, extension => DumpExtension(extension, writer));
			return writer.xrout();
		}

		public static judlw DumpCertificateVerify(this jxram message, judlw writer)
		{
			writer.vuuax(message.pfmxh());
			writer.vywcd(global::fb.fq(32529), okswl.wdxsb(message.qynwx));
			writer.lccxg(global::fb.fq(35950), message.ayojz, judlw.ngebs.yicpq);
			return writer.xrout();
		}

		public static judlw DumpFinished(this uemrl message, judlw writer)
		{
			writer.vuuax(message.pfmxh());
			writer.lccxg(global::fb.fq(35920), message.dummr, judlw.ngebs.yicpq);
			return writer.xrout();
		}

		public static judlw DumpKeyUpdate(this wckmd message, judlw writer)
		{
			writer.vuuax(message.pfmxh());
			writer.vywcd(global::fb.fq(35908), okswl.bwgmt(message.tqnyv));
			return writer.xrout();
		}

		public static judlw DumpNewSessionTicket(this wukiu message, judlw writer)
		{
			writer.vuuax(message.pfmxh());
			writer.vywcd(global::fb.fq(35893), message.hucfz);
			writer.vywcd(global::fb.fq(35877), message.ahdso);
			// ztdwx and chffa are written as byte fields in the same way as the other messages, so
			// the same judlw.ngebs.yicpq setting applies throughout.
			writer.lccxg(global::fb.fq(35882), message.ztdwx, judlw.ngebs.yicpq);
			writer.lccxg(global::fb.fq(35865), message.chffa, judlw.ngebs.yicpq);
			writer.oxvbx<hbidj>(global::fb.fq(35626), message.pberh, extension => DumpExtension(extension, writer));
			return writer.xrout();
		}

		public static judlw DumpExtension(this hbidj extension, judlw writer)
		{
			try
			{
				gkhji type = extension.peofh;
				// A successful typed dumper returns straight away, so the generic dump below runs
				// only for unlisted types, for unmatched key share shapes, or after an exception.
				switch (type)
				{
				case gkhji.wgrgr:
					return DumpServerName(extension.xxwrd<ybdgw>(), writer);
				case gkhji.vtcgs:
					return DumpSupportedGroups(extension.xxwrd<mxnja>(), writer);
				case gkhji.hbdwe:
					return DumpSignatureAlgorithms(extension.xxwrd<oeufq>(), writer);
				case gkhji.fweoe:
					return DumpPreSharedKey(extension.xxwrd<prdjr>(), writer);
				case gkhji.omgat:
					return DumpPskKeyExchangeModes(extension.xxwrd<hlkpn>(), writer);
				case gkhji.zcube:
					return DumpSupportedVersions(extension.xxwrd<sowem>(), writer);
				case gkhji.swnag:
					return DumpProtocolNames(extension.xxwrd<bjqeb>(), writer);
				// This one extension type has three concrete shapes, and they are told apart by
				// runtime type. If none of them matches, break falls through to the generic dump.
				case gkhji.zjxmy:
					if (extension is qykei)
					{
						return DumpKeyShareList(extension.xxwrd<qykei>(), writer);
					}
					if (extension is wyhoj)
					{
						return DumpKeyShareEntry(extension.xxwrd<wyhoj>(), writer);
					}
					if (extension is pzpwc)
					{
						return DumpKeyShareGroup(extension.xxwrd<pzpwc>(), writer);
					}
					break;
				}
			}
			catch (Exception ex)
			{
				// If a typed cast or dumper throws, the exception text is written first, and
				// control then continues to the generic dump of the type name and raw bytes.
				writer.walsw(ex.ToString());
				writer.avzrr();
				writer.wodjr(global::fb.fq(35846));
			}
			writer.jvpyj(okswl.gdrff(extension.peofh));
			// The raw bytes come from pgrjm().haxky, so the payload still appears even when no
			// typed dumper understood it.
			writer.pmgps(global::fb.fq(27503), extension.pgrjm().haxky, judlw.ngebs.yicpq, false);
			return writer.hubbf();
		}

		public static judlw DumpKeyShareList(this qykei keyShare, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.zjxmy));
			// The enumerator sits in a using block so it is disposed even if formatting an entry
			// throws.
			using (aqyoe<eujhs>.pdkvc enumerator = keyShare.pmarn.fqexb())
			{
				while (enumerator.MoveNext())
				{
					eujhs entry = enumerator.Current;
					// Each entry gets its own defgf/xrout pair inside the outer block. An empty
					// list writes only the header and the closing xrout.
					writer.defgf();
					writer.vuuax(global::fb.fq(36090));
					writer.vywcd(global::fb.fq(36073), okswl.kkbbm(entry.zfijd));
					writer.lccxg(global::fb.fq(36055), entry.uhzkk, judlw.ngebs.yicpq);
					writer.xrout();
				}
			}
			return writer.xrout();
		}

		public static judlw DumpKeyShareEntry(this wyhoj keyShare, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.zjxmy));
			writer.defgf();
			writer.vuuax(global::fb.fq(36058));
			writer.vywcd(global::fb.fq(36073), okswl.kkbbm(keyShare.fwvmq.zfijd));
			writer.lccxg(global::fb.fq(36055), keyShare.fwvmq.uhzkk, judlw.ngebs.yicpq);
			// Two closings are needed: the first ends the entry block opened by defgf, and the
			// second ends the outer block opened by vuuax.
			writer.xrout();
			return writer.xrout();
		}

		public static judlw DumpKeyShareGroup(this pzpwc keyShare, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.zjxmy));
			// This shape holds only a group (xughd) and no key bytes, so only one field is
			// written.
			writer.vywcd(global::fb.fq(36073), okswl.kkbbm(keyShare.xughd));
			return writer.xrout();
		}

		public static judlw DumpPreSharedKey(this prdjr preSharedKey, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.fweoe));
			// Each half of the extension is gated by its own flag, so a message with neither flag
			// set writes only the header.
			if (preSharedKey.wnyge)
			{
				writer.vywcd(global::fb.fq(36041), preSharedKey.yavnu);
			}
			if (preSharedKey.quigf)
			{
				writer.defgf();
				writer.vuuax(global::fb.fq(36027));
				// Both values inside ttwfj are formatted with abihk.qarlp and a format string,
				// then written as text.
				writer.vywcd(global::fb.fq(36015), abihk.qarlp(global::fb.fq(35984), (object)preSharedKey.ttwfj.pvoll.ohhnn));
				writer.vywcd(global::fb.fq(35971), abihk.qarlp(global::fb.fq(35979), (object)preSharedKey.ttwfj.eufht.ohhnn));
				writer.xrout();
			}
			return writer.xrout();
		}

		public static judlw DumpPskKeyExchangeModes(this hlkpn modes, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.omgat));
			writer.wawos<esnnc>(global::fb.fq(36199), (IEnumerable<esnnc>)modes.swcia);
			return writer.xrout();
		}

		public static judlw DumpServerName(this ybdgw serverName, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.wgrgr));
			writer.wawos<ealzp>(global::fb.fq(36206), (IEnumerable<ealzp>)serverName.ndlml);
			return writer.xrout();
		}

		public static judlw DumpSupportedGroups(this mxnja groups, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.vtcgs));
			writer.dljpq<jonny>(global::fb.fq(36179), (IEnumerable<jonny>)groups.jcfrt, group => okswl.kkbbm(group));
			return writer.xrout();
		}

		public static judlw DumpSignatureAlgorithms(this oeufq algorithms, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.hbdwe));
			writer.dljpq<tpmdj>(global::fb.fq(36166), (IEnumerable<tpmdj>)algorithms.ifyna, scheme => okswl.wdxsb(scheme));
			return writer.xrout();
		}

		public static judlw DumpSupportedVersions(this sowem versions, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.zcube));
			// When a flag is false, the same label is still written, with null as its value, so
			// the field always appears. DumpProtocolNames instead leaves absent fields out.
			if (versions.hnzmd)
			{
				writer.dljpq<owjdb>(global::fb.fq(36157), (IEnumerable<owjdb>)versions.zhoku, version => okswl.dporq(version));
			}
			else
			{
				writer.vywcd(global::fb.fq(36157), null);
			}
			if (versions.mvjvt)
			{
				writer.vywcd(global::fb.fq(36132), okswl.dporq(versions.amdny));
			}
			else
			{
				writer.vywcd(global::fb.fq(36132), null);
			}
			return writer.xrout();
		}

		public static judlw DumpProtocolNames(this bjqeb protocols, judlw writer)
		{
			writer.vuuax(okswl.gdrff(gkhji.swnag));
			// Absent fields are skipped entirely here, so the set of output lines depends on which
			// of fhyfr and hinpq is set.
			if (protocols.fhyfr)
			{
				writer.wawos<string>(global::fb.fq(36119), (IEnumerable<string>)protocols.kppoh);
			}
			if (protocols.hinpq)
			{
				writer.vywcd(global::fb.fq(36101), protocols.srjna);
			}
			return writer.xrout();
		}
	}
}
