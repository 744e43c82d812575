/*
 * Extension methods that render TLS 1.3 handshake messages, certificate entries and extensions as
 * labeled fields on a yfrbi writer, using the field names of the TLS 1.3 structures. Each method
 * opens an entry with wujss, adds scalars with seonh, byte fields with lmmkg and lists with bkdgp,
 * rwcta or khdve, then closes the entry with vxqks and returns its result, so every open must be
 * paired with a close. Message renderers pass each extension to hgsfw, which picks a typed
 * renderer by extension code and otherwise writes the raw extension bytes.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13;

namespace aymjo
{
	internal static class ccugp
	{
		public static yfrbi awymx(this qwkbl message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.seonh("legacy_version", vrrsq.xygnp(message.qdhln));
			writer.lmmkg("random", message.qcosp, yfrbi.ryoki.yawfk);
			writer.lmmkg("legacy_session_id", message.snfff, yfrbi.ryoki.yawfk);
			// Cipher suites are held as raw ushort codes and cast to StandardCipherSuite only for
			// naming, so a code with no enum member still reaches vrrsq.ultof.
			writer.bkdgp<ushort>("cipher_suites", message.tqzlv, suite => vrrsq.ultof((StandardCipherSuite)suite));
			writer.bkdgp<byte>("legacy_compression_methods", message.fvrbz, method => vrrsq.whvro((kfyfo)method));
			// Each extension is written through hgsfw into this same writer, so an extension that
			// fails typed rendering is written as raw bytes and the rest of the message continues.
			writer.khdve<ohzsi>("extensions", message.rspba, extension => hgsfw(extension, writer));
			return writer.vxqks();
		}

		public static yfrbi mlppa(this tbvdl message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.seonh("legacy_version", vrrsq.xygnp(message.tbvit));
			writer.lmmkg("random", message.wvagd, yfrbi.ryoki.yawfk);
			// Unlike the list-based layout above, a single cipher suite and compression method are
			// written as scalars.
			writer.lmmkg("legacy_session_id_echo", message.azqhp, yfrbi.ryoki.yawfk);
			writer.seonh("cipher_suite", vrrsq.ultof((StandardCipherSuite)message.epkcj));
			writer.seonh("legacy_compression_method", vrrsq.whvro((kfyfo)message.buhym));
			writer.khdve<ohzsi>("extensions", message.rspba, extension => hgsfw(extension, writer));
			return writer.vxqks();
		}

		public static yfrbi awivj(this wrbgn message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.lmmkg("certificate_request_context", message.ouxnd, yfrbi.ryoki.yawfk);
			// Cast converts each yrlxn element to qfuoa while the list is enumerated, so an
			// element of another type throws InvalidCastException.
			writer.khdve<qfuoa>("certificate_list", message.yrlxn.Cast<qfuoa>(), entry => pyfzo(entry, writer));
			return writer.vxqks();
		}

		/// <summary>
		/// Certificate entries use a fixed label instead of bynvz() and carry their own extension
		/// list.
		/// </summary>
		public static yfrbi pyfzo(this qfuoa entry, yfrbi writer)
		{
			writer.wujss("CertificateEntry");
			writer.seonh("certificate_type", vrrsq.swzoz(entry.kxezt));
			writer.lmmkg("ASN1_subjectPublicKeyInfo", entry.vwqgw, yfrbi.ryoki.yawfk);
			writer.lmmkg("cert_data", entry.nqarv, yfrbi.ryoki.yawfk);
			writer.khdve<ohzsi>("extensions", entry.rspba, extension => hgsfw(extension, writer));
			return writer.vxqks();
		}

		public static yfrbi bbatf(this ioyse message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.khdve<ohzsi>("extensions", message.rspba, extension => hgsfw(extension, writer));
			return writer.vxqks();
		}

		public static yfrbi emqzd(this hmung message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.lmmkg("certificate_request_context", message.ojbvm, yfrbi.ryoki.yawfk);
			writer.khdve<ohzsi>("extensions", message.rspba, extension => hgsfw(extension, writer));
			return writer.vxqks();
		}

		public static yfrbi kxoxz(this mjfjd message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.seonh("algorithm", vrrsq.vnlge(message.kuqeq));
			writer.lmmkg("signature", message.jxduc, yfrbi.ryoki.yawfk);
			return writer.vxqks();
		}

		public static yfrbi kdmzy(this ooict message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.lmmkg("verify_data", message.getim, yfrbi.ryoki.yawfk);
			return writer.vxqks();
		}

		public static yfrbi ltlmm(this mrldr message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.seonh("request_update", vrrsq.mhgol(message.kluke));
			return writer.vxqks();
		}

		public static yfrbi otvvr(this rtmir message, yfrbi writer)
		{
			writer.wujss(message.bynvz());
			writer.seonh("ticket_lifetime", message.ocvwd);
			writer.seonh("ticket_age_add", message.clmov);
			writer.lmmkg("ticket_nonce", message.fulkb, yfrbi.ryoki.yawfk);
			writer.lmmkg("ticket", message.xjdew, yfrbi.ryoki.yawfk);
			writer.khdve<ohzsi>("extensions", message.rspba, extension => hgsfw(extension, writer));
			return writer.vxqks();
		}

		/// <summary>
		/// The extension is converted with nsvtb to the type that matches its code wkfpx, and a
		/// matched renderer returns at once. Codes with no case, a key-share object matching none
		/// of the three types, and any exception during conversion or rendering all end in the
		/// generic path below.
		/// </summary>
		public static yfrbi hgsfw(this ohzsi extension, yfrbi writer)
		{
			try
			{
				switch (extension.wkfpx)
				{
				case xblaa.ipspp:
					return kprtw(extension.nsvtb<hgmmz>(), writer);
				case xblaa.uuubu:
					return hzzha(extension.nsvtb<mmkjj>(), writer);
				case xblaa.jlsuj:
					return vaaqr(extension.nsvtb<mtues>(), writer);
				case xblaa.krfnc:
					return vrfdm(extension.nsvtb<ituzj>(), writer);
				case xblaa.nveex:
					return mqlne(extension.nsvtb<dghqh>(), writer);
				case xblaa.qsnre:
					return lxtxs(extension.nsvtb<lefaq>(), writer);
				case xblaa.skbhu:
					return txngd(extension.nsvtb<xwzbt>(), writer);
				// This one code has three shapes, told apart by runtime type: a list of client
				// shares, a single server share, and a group alone.
				case xblaa.nxfin:
					if (extension is fomhd)
					{
						return dboei(extension.nsvtb<fomhd>(), writer);
					}
					if (extension is udpgo)
					{
						return fkaog(extension.nsvtb<udpgo>(), writer);
					}
					if (extension is mgqsn)
					{
						return attzs(extension.nsvtb<mgqsn>(), writer);
					}
					break;
				}
			}
			catch (Exception ex)
			{
				// On failure the exception text and a failure message are written before the raw
				// bytes.
				writer.aneod(ex.ToString());
				writer.vbsoy();
				writer.gnpml("Failed to parse extension: ");
			}
			writer.guwhy(vrrsq.pelsm(extension.wkfpx));
			writer.yvykn("data", extension.rnnpq().fsgsp, yfrbi.ryoki.yawfk, false);
			return writer.oiymh();
		}

		public static yfrbi dboei(this fomhd extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.nxfin));
			// The enumerator is disposed in finally even if writing a share throws; each share
			// gets its own nested entry, closed by the inner vxqks.
			odbhi<bdqyp>.rutmd rutmd = extension.wownx.gtzmx();
			try
			{
				while (rutmd.MoveNext())
				{
					bdqyp current = rutmd.Current;
					writer.dnnlk();
					writer.wujss("client_share");
					writer.seonh("group", vrrsq.kyszh(current.urbto));
					writer.lmmkg("key_exchange", current.iscnu, yfrbi.ryoki.yawfk);
					writer.vxqks();
				}
			}
			finally
			{
				rutmd.Dispose();
			}
			return writer.vxqks();
		}

		public static yfrbi fkaog(this udpgo extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.nxfin));
			// The two vxqks calls close the nested share entry and then the extension entry.
			writer.dnnlk();
			writer.wujss("server_share");
			writer.seonh("group", vrrsq.kyszh(extension.mldob.urbto));
			writer.lmmkg("key_exchange", extension.mldob.iscnu, yfrbi.ryoki.yawfk);
			writer.vxqks();
			return writer.vxqks();
		}

		public static yfrbi attzs(this mgqsn extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.nxfin));
			writer.seonh("group", vrrsq.kyszh(extension.afvvh));
			return writer.vxqks();
		}

		public static yfrbi vrfdm(this ituzj extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.krfnc));
			// selected_identity is written only when uifdb is set and the offered list only when
			// rvhsj is set, so either, both or neither may appear.
			if (extension.uifdb)
			{
				writer.seonh("selected_identity", extension.ccwdv);
			}
			if (extension.rvhsj)
			{
				writer.dnnlk();
				writer.wujss("OfferedPsks");
				// Identities and binders are not listed one by one; each list is shown as one
				// string built by yvbhm.qjjot from its sfddh value.
				writer.seonh("identities", yvbhm.qjjot("PskIdentity[{0}]", extension.uswfy.rtslj.sfddh));
				writer.seonh("binders", yvbhm.qjjot("PskBinderEntry[{0}]", extension.uswfy.komqd.sfddh));
				writer.vxqks();
			}
			return writer.vxqks();
		}

		public static yfrbi mqlne(this dghqh extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.nveex));
			writer.rwcta<bhcpp>("ke_modes", extension.vfeuk);
			return writer.vxqks();
		}

		public static yfrbi kprtw(this hgmmz extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.ipspp));
			writer.rwcta<srtis>("host_names", extension.cokfy);
			return writer.vxqks();
		}

		public static yfrbi hzzha(this mmkjj extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.uuubu));
			writer.bkdgp<qkbtv>("named_groups", extension.joxiy, group => vrrsq.kyszh(group));
			return writer.vxqks();
		}

		public static yfrbi vaaqr(this mtues extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.jlsuj));
			writer.bkdgp<hrpzp>("signature_algorithms", extension.plpug, algorithm => vrrsq.vnlge(algorithm));
			return writer.vxqks();
		}

		public static yfrbi lxtxs(this lefaq extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.qsnre));
			// Absent parts are written as explicit nulls, so both versions and selected_version
			// always appear.
			if (extension.ectgs)
			{
				writer.bkdgp<hfgcr>("versions", extension.aooat, version => vrrsq.xygnp(version));
			}
			else
			{
				writer.seonh("versions", null);
			}
			if (extension.xeslx)
			{
				writer.seonh("selected_version", vrrsq.xygnp(extension.ysleb));
			}
			else
			{
				writer.seonh("selected_version", null);
			}
			return writer.vxqks();
		}

		public static yfrbi txngd(this xwzbt extension, yfrbi writer)
		{
			writer.wujss(vrrsq.pelsm(xblaa.skbhu));
			// Only parts whose flag is set are written; with neither flag the entry is empty.
			if (extension.bqzgn)
			{
				writer.rwcta<string>("ProtocolNames", extension.rekfa);
			}
			if (extension.nsjnv)
			{
				writer.seonh("SelectedProtocol", extension.nsewf);
			}
			return writer.vxqks();
		}
	}
}
