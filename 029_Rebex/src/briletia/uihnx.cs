/*
 * Builds a new idpfn by merging a template into an existing one, and offers helpers that add name
 * extensions and wrap raw bytes as an rxucm. vcmqk takes random and session values from the
 * template when present, otherwise from hello. gvznj builds the template from parameters only when
 * the jzxma flag is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using Rebex;
using Rebex.Net;

namespace briletia
{
	internal static class uihnx
	{
		public static idpfn vcmqk(this idpfn hello, rxucm template)
		{
			if (hello == null)
			{
				throw new ArgumentNullException(fb.fq(55976));
			}
			if (template == null)
			{
				throw new ArgumentNullException(fb.fq(55963));
			}
			ekhih<byte> requestedRandom = ebgyg.dymrp<byte>(template.qrbgk);
			ekhih<byte> random = ((!requestedRandom.mtkwa) ? ((ekhih<byte>)template.qrbgk) : hello.rustf);
			ekhih<byte> requestedSession = ebgyg.dymrp<byte>(template.vuohc);
			ekhih<byte> session = (requestedSession.mtkwa ? hello.iivfe : ((ekhih<byte>)template.vuohc));
			ekhih<ushort> templateSuites = template.bhqnb();
			// The suites are taken from hello and combined with the template's through tdznv.
			ekhih<ushort> suites = hello.zmfen.tdznv<ushort>(templateSuites);
			ushort[] suiteArray = suites.nquid();
			hbidj[] templateExtensions = allns.lpxmg(template).ToArray();
			// This changes hello itself before the new extension set is built.
			MergeMissingEntries(templateExtensions, hello);
			ajrej extensions = ajrej.wvdju();
			// Template extensions marked rggrm are skipped; every extension of hello is then added
			// after the template ones.
			foreach (hbidj extension in templateExtensions)
			{
				if (!extension.rggrm)
				{
					extensions.tvcop(extension);
				}
			}
			foreach (hbidj extension in hello.pberh)
			{
				extensions.tvcop(extension);
			}
			return new idpfn(owjdb.jnegt, random, session, suiteArray, hello.uqhgo, extensions, hello.saazt);
		}

		private static void MergeMissingEntries(IEnumerable<hbidj> extensions, idpfn hello)
		{
			if (!extensions.Any())
			{
				return;
			}
			oyrcz<hbidj> current = hello.bptci(gkhji.vtcgs);
			mxnja existing = current.scozr().xxwrd<mxnja>();
			// SingleOrDefault throws InvalidOperationException when the template holds more than
			// one vtcgs extension.
			hbidj added = extensions.SingleOrDefault((hbidj extension) => extension.peofh == gkhji.vtcgs);
			if (added != null)
			{
				// Example: template entries B and C against existing A and B leave C as missing;
				// when nothing is missing hello is not changed.
				jonny[] missing = ((IEnumerable<jonny>)(object)added.xxwrd<mxnja>().jcfrt).Except((IEnumerable<jonny>)(object)existing.jcfrt).ToArray();
				if (missing.Any())
				{
					mxnja merged = new mxnja(nytcb.zowrs<jonny>(existing.jcfrt, (ekhih<jonny>)missing), ccgmz.bkrmb);
					hello.zsbme(merged);
				}
			}
		}

		public static idpfn gvznj(this idpfn hello, ivqfr parameters)
		{
			if (hello == null)
			{
				throw new ArgumentNullException(fb.fq(55976));
			}
			if (parameters == null)
			{
				throw new ArgumentNullException(fb.fq(38134));
			}
			if (!parameters.synkk(lkwtk.jzxma))
			{
				return hello;
			}
			// The template is built with fixed arguments, so only the parameters affect it.
			rxucm template = knzbl.stopb(parameters, true, null, null, false, false, null);
			return hello.vcmqk(template);
		}

		public static void judfa(ivqfr parameters, ajrej extensions)
		{
			AddNames(parameters, extensions);
		}

		private static void AddNames(ivqfr parameters, ajrej extensions)
		{
			string[] names = parameters.zgbcz();
			// No extension is added for a null or empty name list.
			if (names != null && names.Length != 0)
			{
				bjqeb extension = new bjqeb((aqyoe<string>)names, ccgmz.bkrmb);
				extensions.tvcop(extension);
			}
		}

		public static rxucm kjdxr(ekhih<byte> data)
		{
			// Data for which mtkwa holds is refused.
			if (data.mtkwa)
			{
				throw new ArgumentException(fb.fq(39933));
			}
			return new rxucm(data.nquid(), data.gchsk, data.phksg);
		}
	}
}
