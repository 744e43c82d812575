/*
 * Builds and adjusts TLS client hellos. drbnq folds a TLS 1.2 hello (cvqyp) into a TLS 1.3 hello
 * (hrezy): it takes random and session id from the 1.2 side when present, merges cipher suites,
 * adds the 1.2 supported groups the 1.3 hello lacks, and combines extensions. uksmx builds the 1.2
 * hello from TlsParameters and runs that merge. The other members add a protocol-list extension
 * and wrap raw bytes as a cvqyp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace mwgvd
{
	internal static class ksziu
	{
		public static hrezy drbnq(this hrezy @this, cvqyp tlsClientHello)
		{
			if (@this == null)
			{
				throw new ArgumentNullException("tls13ClientHello");
			}
			if (tlsClientHello == null)
			{
				throw new ArgumentNullException("tls12ClientHello");
			}
			// Random and session id each come from the TLS 1.2 hello unless its itsoq check is
			// set, in which case the TLS 1.3 hello's own value is kept.
			ddddk<byte> random = aubso.nrjss<byte>(tlsClientHello.sothk).itsoq ? @this.xetis : (ddddk<byte>)tlsClientHello.sothk;
			ddddk<byte> sessionId = aubso.nrjss<byte>(tlsClientHello.atqcl).itsoq ? @this.tpjwc : (ddddk<byte>)tlsClientHello.atqcl;
			ddddk<ushort> cipherSuites = tlsClientHello.jjoeq();
			// The 1.2 hello's suites are merged through yorba with the 1.3 suites in aljjd, and
			// the merged result is copied to an array for the new hello.
			ddddk<ushort> mergedCipherSuites = cipherSuites.yorba(@this.aljjd);
			ushort[] array = mergedCipherSuites.icwht();
			xlkda[] tls12Extensions = rzast.ewcyo(tlsClientHello).ToArray<xlkda>();
			// Must run before the loop over @this.mshpc below, so any group list set on the TLS
			// 1.3 hello through qnceu is in place when its extensions are read.
			ksziu.MergeSupportedGroups(tls12Extensions, @this);
			bhmnv extensions = bhmnv.rygld();
			// 1.2 extensions whose jnmlc flag is set are dropped; the rest go first, followed by
			// every extension of the TLS 1.3 hello.
			foreach (xlkda extension in tls12Extensions)
			{
				if (!extension.jnmlc)
				{
					extensions.pyxli(extension);
				}
			}
			foreach (xlkda extension in @this.mshpc)
			{
				extensions.pyxli(extension);
			}
			// The result carries foyvc, the internal value abeic maps TLS12 to, plus the 1.3
			// hello's qjvsf and sdaes.
			return new hrezy(nrwbe.foyvc, random, sessionId, array, @this.qjvsf, extensions, @this.sdaes);
		}

		private static void MergeSupportedGroups(IEnumerable<xlkda> tls12Extensions, hrezy tls13ClientHello)
		{
			if (!tls12Extensions.Any<xlkda>())
			{
				return;
			}
			lpdug<xlkda> groupExtensions = tls13ClientHello.lfjty(laysc.iapgg);
			dhlul supportedGroups = groupExtensions.vmflc().dpkcu<dhlul>();
			// SingleOrDefault throws if the 1.2 hello carries more than one supported-groups
			// extension.
			xlkda tls12Groups = tls12Extensions.SingleOrDefault((xlkda p) => p.oblbq == laysc.iapgg);
			if (tls12Groups == null)
			{
				return;
			}
			// Keeps only the 1.2 groups the 1.3 list lacks: with 1.3 groups {A, B} and 1.2 groups
			// {B, C}, array is {C}; nothing changes when array is empty.
			umrrl[] array = tls12Groups.dpkcu<dhlul>().aiujl.Except(supportedGroups.aiujl).ToArray<umrrl>();
			if (!array.Any<umrrl>())
			{
				return;
			}
			// The new list is built by wzrri from the 1.3 groups and the extra ones, then stored
			// back on the 1.3 hello.
			dhlul mergedGroups = new dhlul(lnioj.wzrri<umrrl>(supportedGroups.aiujl, array), (zqpcq)1);
			tls13ClientHello.qnceu(mergedGroups);
		}

		public static hrezy uksmx(this hrezy @this, Rebex.Net.TlsParameters parameters)
		{
			if (@this == null)
			{
				throw new ArgumentNullException("tls13ClientHello");
			}
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			// The hello is returned unchanged only when the enabled versions share no bit with
			// TlsVersion.Any; otherwise a 1.2 hello is built from the same parameters and merged
			// in.
			if (!parameters.vmxhl(global::Rebex.Net.TlsVersion.Any))
			{
				return @this;
			}
			cvqyp tlsClientHello = vrwar.rsjtk(parameters, true, null, null, false, false, null);
			return @this.drbnq(tlsClientHello);
		}

		public static void oyeni(Rebex.Net.TlsParameters parameters, bhmnv extensions)
		{
			ksziu.AddApplicationLayerProtocols(parameters, extensions);
		}

		private static void AddApplicationLayerProtocols(Rebex.Net.TlsParameters parameters, bhmnv extensions)
		{
			string[] applicationLayerProtocols = parameters.GetApplicationLayerProtocols();
			// A null or empty protocol list adds no extension.
			if (applicationLayerProtocols == null || applicationLayerProtocols.Length == 0)
			{
				return;
			}
			hestt protocolsExtension = new hestt(applicationLayerProtocols, (zqpcq)1);
			extensions.pyxli(protocolsExtension);
		}

		public static cvqyp ddkxd(ddddk<byte> rawData)
		{
			// Raw data whose itsoq flag is set is rejected before its bytes are copied into the
			// new cvqyp.
			if (rawData.itsoq)
			{
				throw new ArgumentException("rawData");
			}
			return new cvqyp(rawData.icwht(), rawData.bcmkh, rawData.iojei);
		}

		[njxxq]
		private static ddddk<ushort> renegotiationCipherSuites = new ddddk<ushort>(new ushort[]
		{
			255
		});
	}
}
