/*
 * Connects the TLS 1.3 handshake machinery to the older TLS parameters and socket layer. It
 * converts connection ends and version flags, merges a TLS 1.2 ClientHello into a TLS 1.3 one,
 * writes hello extensions, and routes certificate choices to TlsParameters callbacks. wivrv's
 * filters pass hello messages into an oyccy state. Once that state reports a version, phcyn builds
 * a result carrying Tls13DowngradeRequiredException, marks the state completed and clears its
 * stored messages. xwtrp replays bytes that were already read before it reads from the real
 * channel, and vfxol and edktk model and parse two-byte alerts.
 */
using System;
namespace ntcst
{
	/// <summary>
	/// Bundles four collaborators. The constructor rejects a null for any of them and the setters
	/// are private, so every property is non-null and fixed after construction.
	/// </summary>
	internal class hhzul
	{
		private kbhjd lowerChannel;
		private iohti tlsSocket;
		private abelj legacySocket;
		private itbke nodesFactory;
		public kbhjd nyfip
		{
			get
			{
				return lowerChannel;
			}
			private set
			{
				lowerChannel = value;
			}
		}
		public iohti mtssn
		{
			get
			{
				return tlsSocket;
			}
			private set
			{
				tlsSocket = value;
			}
		}
		public abelj fefhc
		{
			get
			{
				return legacySocket;
			}
			private set
			{
				legacySocket = value;
			}
		}
		public itbke ckyew
		{
			get
			{
				return nodesFactory;
			}
			private set
			{
				nodesFactory = value;
			}
		}
		public hhzul(kbhjd lowerLayerChannel, iohti socket, abelj oldTlsSocket, itbke entryNodesFactory)
		{
			if (lowerLayerChannel == null)
			{
				throw new ArgumentNullException("lowerLayerChannel");
			}
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (oldTlsSocket == null)
			{
				throw new ArgumentNullException("oldTlsSocket");
			}
			if (entryNodesFactory == null)
			{
				throw new ArgumentNullException("entryNodesFactory");
			}
			nyfip = lowerLayerChannel;
			mtssn = socket;
			fefhc = oldTlsSocket;
			ckyew = entryNodesFactory;
		}
	}
	internal static class ubqzz
	{
		/// <summary>
		/// Maps each public connection end one-to-one onto ekpnb. Any other value, such as an
		/// integer cast to the enum, throws with the value's text.
		/// </summary>
		public static ekpnb irlgw(this Rebex.Net.TlsConnectionEnd tlsConnectionEnd)
		{
			switch (tlsConnectionEnd)
			{
			case Rebex.Net.TlsConnectionEnd.None:
				return ekpnb.dwyrs;
			case Rebex.Net.TlsConnectionEnd.Server:
				return ekpnb.wybcq;
			case Rebex.Net.TlsConnectionEnd.Client:
				return ekpnb.ttgju;
			default:
				throw new ArgumentOutOfRangeException("tlsConnectionEnd", tlsConnectionEnd.ToString());
			}
		}
	}
	internal static class slxep
	{
		/// <summary>
		/// Builds the ordered list of wire versions. Versions in the preferred order come first,
		/// then any remaining enabled flags in the fixed order zogtj, onzry, nfxhy, rqkii. For
		/// example, enabled zogtj|rqkii with preferred [rqkii] gives rqkii's version, then zogtj's.
		/// </summary>
		public static vwwcz<uufwg> pgzdu(this Rebex.Net.TlsParameters parameters)
		{
			yihfx versions = parameters.GetVersion();
			mdjsy<uufwg, pkwvb<uufwg>> versionList = default(mdjsy<uufwg, pkwvb<uufwg>>);
			uufwg firstVersion = uufwg.xsfzx;
			yihfx[] preferredTlsOrderInSupportedVersionsExtension = parameters.PreferredTlsOrderInSupportedVersionsExtension;
			if (preferredTlsOrderInSupportedVersionsExtension != null && preferredTlsOrderInSupportedVersionsExtension.Length != 0)
			{
				yihfx[] array = preferredTlsOrderInSupportedVersionsExtension;
				foreach (yihfx version in array)
				{
					// Skips nywiz and any preferred flag that is not fully enabled. Clearing the
					// bit stops the fixed-order pass below from adding the same version a second
					// time.
					if (version != yihfx.nywiz && (versions & version) == version)
					{
						versions = (yihfx)((int)versions & ~(int)version);
						AddVersion(ref firstVersion, ref versionList, version);
					}
				}
			}
			if ((int)versions != 0)
			{
				if ((versions & yihfx.zogtj) != 0)
				{
					AddVersion(ref firstVersion, ref versionList, yihfx.zogtj);
				}
				if ((versions & yihfx.onzry) != 0)
				{
					AddVersion(ref firstVersion, ref versionList, yihfx.onzry);
				}
				if ((versions & yihfx.nfxhy) != 0)
				{
					AddVersion(ref firstVersion, ref versionList, yihfx.nfxhy);
				}
				if ((versions & yihfx.rqkii) != 0)
				{
					AddVersion(ref firstVersion, ref versionList, yihfx.rqkii);
				}
				// No list was created and firstVersion is still unset, so nothing was added and an
				// empty result is returned.
				if (versionList.moohr && (ushort)firstVersion == 0)
				{
					return omafv.avulv<uufwg>();
				}
			}
			vwwcz<uufwg> result = CreateResult(ref versionList, firstVersion);
			if (vkepd.wxros && !versionList.moohr)
			{
				versionList.sgorg();
			}
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static vwwcz<uufwg> CreateResult(ref mdjsy<uufwg, pkwvb<uufwg>> versionList, uufwg firstVersion)
		{
			if (versionList.moohr && (ushort)firstVersion == 0)
			{
				return omafv.avulv<uufwg>();
			}
			if (!versionList.moohr)
			{
				return (vwwcz<uufwg>)versionList.skpbu();
			}
			return (vwwcz<uufwg>)firstVersion;
		}
		/// <summary>
		/// The first version is kept alone in firstVersion, whose ushort value of zero means unset.
		/// A list is only created when a second version arrives, and firstVersion is copied into it
		/// first so the order stays the same.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static void AddVersion(ref uufwg firstVersion, ref mdjsy<uufwg, pkwvb<uufwg>> versionList, yihfx version)
		{
			if ((ushort)firstVersion == 0)
			{
				firstVersion = abasa.pngfo(version);
				return;
			}
			if (versionList.moohr)
			{
				versionList = evglb.fkiie<uufwg>(8);
				versionList.shpnc(firstVersion);
			}
			versionList.shpnc(abasa.pngfo(version));
		}
	}
	internal static class abasa
	{
		/// <summary>
		/// Only the five single flags listed are accepted; a combined or unknown flag throws
		/// through czsdh.cvlcl.
		/// </summary>
		public static uufwg pngfo(this yihfx tlsVersion)
		{
			switch (tlsVersion)
			{
			case yihfx.afjiu:
				return uufwg.xsfzx;
			case yihfx.rqkii:
				return uufwg.iftcf;
			case yihfx.nfxhy:
				return uufwg.tseje;
			case yihfx.onzry:
				return uufwg.lfqta;
			case yihfx.zogtj:
				return uufwg.eexha;
			default:
				throw czsdh.cvlcl("tlsVersion", tlsVersion, "Argument is out of range of valid values.");
			}
		}
	}
	internal static class diiue
	{
		/// <summary>
		/// Random and session id come from the TLS 1.2 hello unless they are empty there, in which
		/// case the TLS 1.3 values are used. Cipher suites are the TLS 1.3 list combined with the
		/// legacy list by lzlll. Extensions are the legacy ones not flagged ysdxi, followed by
		/// every extension of the TLS 1.3 hello.
		/// </summary>
		public static jogby wcrcm(this jogby tls13ClientHello, fwune tls12ClientHello)
		{
			if (tls13ClientHello == null)
			{
				throw new ArgumentNullException("tls13ClientHello");
			}
			if (tls12ClientHello == null)
			{
				throw new ArgumentNullException("tls12ClientHello");
			}
			fdobv<byte> random = (wnmze.igrpi(tls12ClientHello.dalrv).hyocr ? tls13ClientHello.iyhkn : tls12ClientHello.dalrv);
			fdobv<byte> sessionId = (wnmze.igrpi(tls12ClientHello.jwkri).hyocr ? tls13ClientHello.fxjih : tls12ClientHello.jwkri);
			fdobv<ushort> legacyCipherSuites = tls12ClientHello.sepdu();
			fdobv<ushort> cipherSuites = tls13ClientHello.ttipp;
			cipherSuites = cipherSuites.lzlll(legacyCipherSuites);
			ushort[] array = cipherSuites.yacca();
			kmyhz[] legacyExtensions = System.Linq.Enumerable.ToArray(lmdex.fpwty(tls12ClientHello));
			// Must run before the loops below, because it may replace the TLS 1.3 hello's nenfs
			// extension with a merged one that the second loop then copies.
			MergeExtensionEntries(legacyExtensions, tls13ClientHello);
			jkqvk extensions = jkqvk.adpld();
			foreach (kmyhz extension in legacyExtensions)
			{
				if (!extension.ysdxi)
				{
					extensions.oskrt(extension);
				}
			}
			foreach (kmyhz item in tls13ClientHello.gjcoq)
			{
				extensions.oskrt(item);
			}
			return new jogby((uufwg)771, random, sessionId, array, tls13ClientHello.yinmk, (aybiv)extensions, tls13ClientHello.hnrav);
		}
		/// <summary>
		/// Adds the legacy nenfs entries that the TLS 1.3 hello lacks after its own entries, then
		/// stores the result with lsqie. Example: current [A,B] and legacy [B,C] give [A,B,C].
		/// SingleOrDefault throws if the legacy list holds two nenfs extensions.
		/// </summary>
		private static void MergeExtensionEntries(System.Collections.Generic.IEnumerable<kmyhz> legacyExtensions, jogby clientHello)
		{
			if (!System.Linq.Enumerable.Any(legacyExtensions))
			{
				return;
			}
			bzxfe<kmyhz> existing = clientHello.epyfi(jgqsg.nenfs);
			amxey current = existing.rqbub().vplqh<amxey>();
			kmyhz legacy = System.Linq.Enumerable.SingleOrDefault(legacyExtensions, (kmyhz extension) => extension.ppbkp == jgqsg.nenfs);
			if (legacy == null)
			{
				return;
			}
			wirxj[] array = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(legacy.vplqh<amxey>().lshvh, current.lshvh));
			if (System.Linq.Enumerable.Any(array))
			{
				amxey merged = new amxey(ehfpm.lhcdi(current.lshvh, array), wtfjb.kfewf);
				clientHello.lsqie(merged);
			}
		}
		public static void smnfi(Rebex.Net.TlsParameters parameters, jkqvk extensions)
		{
			AddApplicationLayerProtocols(parameters, extensions);
		}
		/// <summary>
		/// A null or empty protocol list adds no extension at all.
		/// </summary>
		private static void AddApplicationLayerProtocols(Rebex.Net.TlsParameters parameters, jkqvk extensions)
		{
			string[] applicationLayerProtocols = parameters.GetApplicationLayerProtocols();
			if (applicationLayerProtocols != null && applicationLayerProtocols.Length != 0)
			{
				ilmtk item = new ilmtk(applicationLayerProtocols, wtfjb.kfewf);
				extensions.oskrt(item);
			}
		}
		/// <summary>
		/// Empty data throws. Otherwise the bytes are copied to an array and passed to fwune
		/// together with the segment's dmmdj and giwle values.
		/// </summary>
		public static fwune mdnpu(fdobv<byte> rawData)
		{
			if (rawData.hyocr)
			{
				throw new ArgumentException("rawData");
			}
			return new fwune(rawData.yacca(), rawData.dmmdj, rawData.giwle);
		}
	}
	internal static class jsiiq
	{
		/// <summary>
		/// The list form is tagged wtfjb.kfewf, the same tag used for ClientHello extensions in
		/// this file; the single-protocol form below uses wtfjb.lqwfa.
		/// </summary>
		public static void ynvvt(nbuvr packetStream, fdobv<string> protocols)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			new ilmtk(protocols, wtfjb.kfewf).ubwce(packetStream);
		}
		public static void efoqw(nbuvr packetStream, string protocol)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			new ilmtk(protocol, wtfjb.lqwfa).ubwce(packetStream);
		}
		public static void abfjj(nbuvr packetStream, int value)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			// The cast keeps only the low 16 bits, so 65537 is written as 1.
			new hhnln((ushort)value, wtfjb.kfewf).ubwce(packetStream);
		}
		public static void tizfg(nbuvr extensions)
		{
			if (extensions == null)
			{
				throw new ArgumentNullException("extensions");
			}
			lvpmb.xyaej.ubwce(extensions);
		}
	}
	/// <summary>
	/// Routes certificate decisions to the TlsParameters handlers, passing the legacy socket as
	/// context.
	/// </summary>
	internal class sltsj : bwncu
	{
		private readonly abelj socket;
		private readonly Rebex.Net.TlsParameters parameters;
		public sltsj(abelj socket, Rebex.Net.TlsParameters parameters)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			this.socket = socket;
			this.parameters = parameters;
		}
		/// <summary>
		/// A chain whose dyybz is null counts as no certificate and yields the empty result.
		/// </summary>
		public override bzxfe<rdvpu> iyoqg(fdobv<mwefz> authorities)
		{
			rdvpu chain = parameters.CertificateRequestHandler.vzfnk(socket, authorities.xexfe());
			if (chain != null && chain.dyybz != null)
			{
				return chain;
			}
			return bzxfe<rdvpu>.zgvqo;
		}
		public override fdobv<cnfhx> olorw(rdvpu chain)
		{
			return caqor(chain, parameters.ChainExportMode);
		}
		/// <summary>
		/// Runs CheckServerCertificates on all chains. It then keeps chains whose schemes from
		/// oxidt overlap keySchemes and tries three passes of falling strictness: every link
		/// acceptable, then the first link acceptable, then a first-link scheme that is non-zero
		/// and not rejected by khcnd. The first match in input order wins.
		/// </summary>
		public override bzxfe<rdvpu> hwzyk(fdobv<rdvpu> chains, fdobv<pjtwd> keySchemes, fdobv<pjtwd> signatureSchemes)
		{
			parameters.CheckServerCertificates((fdobv<rdvpu>)chains.xexfe());
			rdvpu[] array = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where((System.Collections.Generic.IEnumerable<rdvpu>)chains, (rdvpu chain) => chain != null && chain.dyybz != null && System.Linq.Enumerable.Any(System.Linq.Enumerable.Intersect(bwncu.oxidt(chain.dyybz, false), keySchemes))));
			if (array.Length == 0)
			{
				return bzxfe<rdvpu>.zgvqo;
			}
			rdvpu[] array2 = array;
			foreach (rdvpu candidate in array2)
			{
				bool flag = true;
				// Putting flag in the loop condition stops checking at the first unacceptable
				// link.
				for (int j = 0; flag && j < candidate.epxhi; j++)
				{
					if (!IsLinkAcceptable(candidate, j, signatureSchemes))
					{
						flag = false;
					}
				}
				if (flag)
				{
					return candidate;
				}
			}
			rdvpu[] array3 = array;
			foreach (rdvpu candidate2 in array3)
			{
				if (IsLinkAcceptable(candidate2, 0, signatureSchemes))
				{
					return candidate2;
				}
			}
			rdvpu[] array4 = array;
			foreach (rdvpu candidate3 in array4)
			{
				pjtwd scheme = bwncu.zxsjn(candidate3, 0);
				if ((ushort)scheme != 0 && !bwncu.khcnd(scheme))
				{
					return candidate3;
				}
			}
			return bzxfe<rdvpu>.zgvqo;
		}
		/// <summary>
		/// A link with gjheq set is accepted whatever its scheme. Otherwise its scheme must be
		/// non-zero and present in signatureSchemes.
		/// </summary>
		private static bool IsLinkAcceptable(rdvpu chain, int index, fdobv<pjtwd> signatureSchemes)
		{
			if (chain[index].gjheq)
			{
				return true;
			}
			pjtwd scheme = bwncu.zxsjn(chain, index);
			return (ushort)scheme != 0 && signatureSchemes.dwafv(scheme);
		}
		/// <summary>
		/// eiufe runs first. The server name is passed only when omgwa is set, otherwise null.
		/// </summary>
		public override Rebex.Net.TlsCertificateAcceptance nkbgl(rdvpu chain, minyb serverName)
		{
			eiufe();
			string name = (serverName.omgwa ? ((string)serverName) : null);
			return parameters.CertificateVerifier.nbhlu(socket, name, chain);
		}
		public override fdobv<mwefz> dqzuj(minyb serverName)
		{
			eiufe();
			return parameters.GetAcceptableAuthorities();
		}
	}
	internal class oserk : cjyxc
	{
		private readonly Rebex.Net.TlsParameters parameters;
		public oserk(Rebex.Net.TlsParameters parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			this.parameters = parameters;
		}
		/// <summary>
		/// Certificates are set on the context before the user's receiver runs, so the receiver
		/// sees them already in place.
		/// </summary>
		public override void jltdm(iurxr context)
		{
			context.wrfen(parameters.Certificates);
			parameters.ClientHelloReceiver.jltdm(context);
		}
	}
	/// <summary>
	/// Serves pendingData to reads until it is used up, then delegates reads to realChannel. Writes
	/// are dropped while the write gate is set.
	/// </summary>
	internal class xwtrp : kbhjd, yygpu, kdind, IDisposable, IAsyncDisposable, xrnax
	{
		private readonly kbhjd realChannel;
		[owggc]
		private fdobv<byte> pendingData;
		private readonly impqd writeGate;
		public xwtrp(kbhjd realChannel, fdobv<byte> pendingData)
		{
			if (realChannel == null)
			{
				throw new ArgumentNullException("realChannel");
			}
			this.realChannel = realChannel;
			this.pendingData = pendingData;
			writeGate = new impqd();
		}
		/// <summary>
		/// Only realChannel is disposed; pendingData is left as it is.
		/// </summary>
		public void Dispose()
		{
			realChannel.Dispose();
		}
		public System.Threading.Tasks.ValueTask DisposeAsync()
		{
			return realChannel.DisposeAsync();
		}
		public bool qnmld()
		{
			return writeGate.pnfek();
		}
		/// <summary>
		/// A zero-length buffer returns at once. Example: with 10 pending bytes and a 4-byte
		/// buffer, 4 are copied and 6 remain. The next 16-byte read returns just those 6 without
		/// topping up from realChannel, and only later reads go to realChannel.
		/// </summary>
		public System.Threading.Tasks.Task<int> rbirh(ArraySegment<byte> buffer)
		{
			if (buffer.Count == 0)
			{
				return lsvcx.eirqu;
			}
			if (pendingData.hyocr)
			{
				return ((xrnax)realChannel).rbirh(buffer);
			}
			int count = Math.Min(pendingData.giwle, buffer.Count);
			pendingData.czjfo(0, count).vlakb(buffer);
			pendingData = pendingData.ihldr(count);
			return lsvcx.kmwpi(count);
		}
		/// <summary>
		/// While qnmld is true, nothing is forwarded, yet the full buffer.Count is reported as
		/// written.
		/// </summary>
		public System.Threading.Tasks.Task<int> uwunt(ArraySegment<byte> buffer)
		{
			if (!qnmld())
			{
				return realChannel.uwunt(buffer);
			}
			return lsvcx.kmwpi(buffer.Count);
		}
		public System.Threading.Tasks.Task wbixh()
		{
			return realChannel.wbixh();
		}
	}
	internal static class varnz
	{
		/// <summary>
		/// The returned handler ignores the message apart from logging it. It passes on the
		/// context's mywgc, or null if that is not a bpjbj.
		/// </summary>
		public static Func<jupqm, djzuz, zaijw, xekhb<djzuz, ndpoi<bpjbj>>> ztpqx(auegz log)
		{
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			return delegate(jupqm message, djzuz status, zaijw context)
			{
				log.clcjn((wktdp)20, "TLS", "CipherSpec:ChangeCipherSpec was received.");
				return nataj.izard(djzuz.ghipp, zhxhd.czbdy(context.mywgc as bpjbj));
			};
		}
		/// <summary>
		/// True only when the message has a value, its record type is mtdgx and its ldthg is navdm.
		/// </summary>
		public static bool ziobw(ndpoi<jupqm> message, zaijw context)
		{
			jupqm record = message.pbksh;
			if (message.gdmwo && record.xmmix == iymtt.mtdgx)
			{
				return record.ldthg == cllsu.navdm;
			}
			return false;
		}
	}
	/// <summary>
	/// Holds up to two hello messages. wjkfx becomes true once zmssq yields a version while the
	/// state is not completed.
	/// </summary>
	internal abstract class oyccy
	{
		private ekpnb endPointRole;
		private bzxfe<uosfl> firstMessage;
		private bzxfe<uosfl> secondMessage;
		private bool completed;
		public ekpnb pwhwn
		{
			get
			{
				return endPointRole;
			}
			private set
			{
				endPointRole = value;
			}
		}
		public bzxfe<uosfl> zletx
		{
			get
			{
				return firstMessage;
			}
			set
			{
				firstMessage = value;
			}
		}
		public bzxfe<uosfl> mbahs
		{
			get
			{
				return secondMessage;
			}
			set
			{
				secondMessage = value;
			}
		}
		public abstract bzxfe<uufwg> zmssq { get; }
		public bool wjkfx
		{
			get
			{
				if (!loabj)
				{
					return zmssq.imohg;
				}
				return false;
			}
		}
		public bool loabj
		{
			get
			{
				return completed;
			}
			private set
			{
				completed = value;
			}
		}
		/// <summary>
		/// A zero role is rejected.
		/// </summary>
		protected oyccy(ekpnb endPointRole)
		{
			if ((int)endPointRole == 0)
			{
				throw new ArgumentException("endPointRole");
			}
			pwhwn = endPointRole;
			pojbm();
		}
		public void pojbm()
		{
			zletx = bzxfe<uosfl>.zgvqo;
			mbahs = bzxfe<uosfl>.zgvqo;
		}
		/// <summary>
		/// zrkyc reads the stored messages, so pojbm must run after it. Setting loabj makes Accept
		/// ignore later messages.
		/// </summary>
		public ghylh phcyn(bpjbj context)
		{
			ghylh result = zrkyc(context);
			loabj = true;
			pojbm();
			return result;
		}
		public abstract void usjzf(uosfl message);
		protected abstract ghylh zrkyc(bpjbj context);
		/// <summary>
		/// Every role other than ttgju, not only wybcq, gets the mjmby state.
		/// </summary>
		public static oyccy jkajj(ekpnb endPointRole)
		{
			if (endPointRole != ekpnb.ttgju)
			{
				return new mjmby();
			}
			return new hgfai();
		}
	}
	internal class hgfai : oyccy
	{
		/// <summary>
		/// Reports the version from the second stored message, or empty until that message arrives.
		/// </summary>
		public override bzxfe<uufwg> zmssq
		{
			get
			{
				if (!mbahs.imohg)
				{
					return bzxfe<uufwg>.zgvqo;
				}
				return mbahs.rqbub().tdrsm();
			}
		}
		public hgfai()
			: base(ekpnb.ttgju)
		{
		}
		/// <summary>
		/// A yzfhd message clears both slots first. Only the first kfewf message is kept, and only
		/// the first lqwfa message is stored.
		/// </summary>
		public override void usjzf(uosfl message)
		{
			if (message.uxvwk.ahyim == wtfjb.yzfhd)
			{
				pojbm();
			}
			if (message.uxvwk.ahyim == wtfjb.kfewf)
			{
				if (zletx.gnamd)
				{
					zletx = message;
				}
			}
			else if (message.uxvwk.ahyim == wtfjb.lqwfa && !mbahs.imohg)
			{
				mbahs = message;
			}
		}
		/// <summary>
		/// Needs a non-empty record list and both slots filled. The last record's zidei and cvrqk
		/// bytes are joined into the exception, and the second message is disposed after the result
		/// is built.
		/// </summary>
		protected override ghylh zrkyc(bpjbj context)
		{
			jupqm lastRecord = System.Linq.Enumerable.Last(context.cqvuu);
			byte[] array = ehfpm.lhcdi(lastRecord.zidei, lastRecord.cvrqk).yacca();
			uosfl message = mbahs.rqbub();
			fdobv<byte> firstMessageData = zletx.rqbub().upfzn;
			ghylh result = new ghylh(bzxfe<vfxol>.zgvqo, new Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException(pwhwn, zmssq.rqbub(), firstMessageData, array), true);
			message.Dispose();
			return result;
		}
	}
	internal class mjmby : oyccy
	{
		public override bzxfe<uufwg> zmssq
		{
			get
			{
				if (!zletx.imohg)
				{
					return bzxfe<uufwg>.zgvqo;
				}
				// Takes the version from the first stored message and maps it through zpraq.dshie.
				return gvnxf.uizua<uufwg, uufwg>(zletx.rqbub().tdrsm(), (uufwg version) => zpraq.dshie(version));
			}
		}
		public mjmby()
			: base(ekpnb.wybcq)
		{
		}
		/// <summary>
		/// Only the first kfewf message is stored; a yzfhd message clears both slots first.
		/// </summary>
		public override void usjzf(uosfl message)
		{
			if (message.uxvwk.ahyim == wtfjb.yzfhd)
			{
				pojbm();
			}
			if (message.uxvwk.ahyim == wtfjb.kfewf && zletx.gnamd)
			{
				zletx = message;
			}
		}
		protected override ghylh zrkyc(bpjbj context)
		{
			jupqm lastRecord = System.Linq.Enumerable.Last(context.cqvuu);
			fdobv<byte> firstMessageData = zletx.rqbub().upfzn;
			byte[] array = ehfpm.lhcdi(lastRecord.zidei, lastRecord.cvrqk).yacca();
			ghylh result = new ghylh(bzxfe<vfxol>.zgvqo, new Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException(pwhwn, zmssq.rqbub(), firstMessageData, array), true);
			// The first message is disposed only after its data has been handed to the exception.
			zletx.rqbub().Dispose();
			return result;
		}
	}
	internal static class wivrv
	{
		/// <summary>
		/// Input that does not complete the state passes through unchanged; completion replaces the
		/// output with phcyn's result.
		/// </summary>
		public static Func<ndpoi<uosfl>, djzuz, zaijw, xekhb<djzuz, ndpoi<uosfl>>> tkseb(oyccy state)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}
			return (ndpoi<uosfl> input, djzuz status, zaijw context) => Accept(input.pbksh, state) ? Complete<uosfl>(state, context) : nataj.izard(djzuz.ghipp, input);
		}
		public static Func<ndpoi<vrpob>, djzuz, zaijw, xekhb<djzuz, ndpoi<vrpob>>> sxzsv(oyccy state)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}
			// Checks each message in the batch, skipping those flagged wbsym, and stops at the
			// first that completes the state. The finally block disposes the enumerator even on
			// that early return.
			return delegate(ndpoi<vrpob> input, djzuz status, zaijw context)
			{
				vwwcz<tmmir>.fospf enumerator = input.pbksh.qluae.ugdfa();
				try
				{
					while (enumerator.MoveNext())
					{
						uosfl message = enumerator.Current.qbxtc;
						if (!message.wbsym && Accept(message, state))
						{
							return Complete<vrpob>(state, context);
						}
					}
				}
				finally
				{
					enumerator.Dispose();
				}
				return nataj.izard(djzuz.ghipp, input);
			};
		}
		/// <summary>
		/// Once the state is completed this always returns false, so these filters call phcyn at
		/// most once per state.
		/// </summary>
		private static bool Accept(uosfl message, oyccy state)
		{
			if (state.loabj)
			{
				return false;
			}
			state.usjzf(message);
			return state.wjkfx;
		}
		private static xekhb<djzuz, ndpoi<TR>> Complete<TR>(oyccy state, zaijw context)
		{
			ndpoi<TR> result = zhxhd.tjbzl<TR>(state.phcyn(context.mywgc as bpjbj));
			return nataj.izard(djzuz.ghipp, result);
		}
	}
	/// <summary>
	/// The encoded byte array is filled once in the constructor, so later changes to unbjx do not
	/// alter tthkj.
	/// </summary>
	internal class jjpab
	{
		public static readonly jjpab fuhjt = new jjpab();
		public const int nrdgb = 1;
		[owggc]
		private fdobv<byte> encoded;
		private byte typeValue;
		public byte unbjx
		{
			get
			{
				return typeValue;
			}
			set
			{
				typeValue = value;
			}
		}
		public fdobv<byte> tthkj => encoded;
		public jjpab()
		{
			unbjx = 1;
			encoded = new byte[1] { unbjx };
		}
	}
	/// <summary>
	/// The level and description are checked by rinlm and a zero source is rejected. cisho marks
	/// the jkduj source that edktk gives to parsed alerts, and sgqhj marks the default nxyrd
	/// source.
	/// </summary>
	internal class vfxol : IEquatable<vfxol>
	{
		private const string AlertFormat = "Alert({0}, {1}, {2})";
		public const int fypai = 2;
		private ydddn level;
		private ypkap description;
		private ywamq source;
		public ydddn nebqi
		{
			get
			{
				return level;
			}
			private set
			{
				level = value;
			}
		}
		public ypkap dtnxc
		{
			get
			{
				return description;
			}
			private set
			{
				description = value;
			}
		}
		public ywamq ysueh
		{
			get
			{
				return source;
			}
			private set
			{
				source = value;
			}
		}
		public vfxol(ydddn level, ypkap description)
			: this(level, description, ywamq.nxyrd)
		{
		}
		public vfxol(ydddn level, ypkap description, ywamq alertSource)
		{
			rinlm.izbpm(level);
			rinlm.juynb(description);
			if ((int)alertSource == 0)
			{
				throw new ArgumentException("alertSource");
			}
			nebqi = level;
			dtnxc = description;
			ysueh = alertSource;
		}
		public bool cisho()
		{
			return ysueh == ywamq.jkduj;
		}
		public bool sgqhj()
		{
			return ysueh == ywamq.nxyrd;
		}
		public bool Equals(vfxol other)
		{
			if (other == null)
			{
				return false;
			}
			// vfxol defines no == operator, so this is a reference comparison that returns early
			// for the same instance.
			if (this == other)
			{
				return true;
			}
			if (nebqi == other.nebqi && dtnxc == other.dtnxc)
			{
				return ysueh == other.ysueh;
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (obj.GetType() == GetType())
			{
				return Equals((vfxol)obj);
			}
			return false;
		}
		/// <summary>
		/// Example: level 2, description 40 and source 1 give 794 ^ 40 = 818, then 818 ^ 1 = 819.
		/// </summary>
		public override int GetHashCode()
		{
			return ((byte)nebqi * 397) ^ (byte)dtnxc ^ (int)ysueh;
		}
		/// <summary>
		/// Any description not listed is formatted as "Unknown" followed by its value.
		/// </summary>
		public string muhwf()
		{
			return dtnxc switch
			{
				ypkap.rghvo => "CloseNotify", 
				ypkap.siwsu => "UnexpectedMessage", 
				ypkap.hjtqw => "BadRecordMac", 
				ypkap.ahqcm => "RecordOverflow", 
				ypkap.uczda => "HandshakeFailure", 
				ypkap.zybym => "BadCertificate", 
				ypkap.ixdnn => "UnsupportedCertificate", 
				ypkap.dwwea => "CertificateRevoked", 
				ypkap.vesoq => "CertificateExpired", 
				ypkap.qclyo => "CertificateUnknown", 
				ypkap.ytxyh => "IllegalParameter", 
				ypkap.ykjsg => "UnknownCa", 
				ypkap.dkkmq => "AccessDenied", 
				ypkap.elqkj => "DecodeError", 
				ypkap.hmotv => "DecryptError", 
				ypkap.iokwn => "ProtocolVersion", 
				ypkap.gkdrq => "InsufficientSecurity", 
				ypkap.rvesm => "InternalError", 
				ypkap.lctkg => "InappropriateFallback", 
				ypkap.qyzyz => "UserCanceled", 
				ypkap.nhdpp => "MissingExtension", 
				ypkap.xrrlf => "UnsupportedExtension", 
				ypkap.cpsrw => "UnrecognizedName", 
				ypkap.zpuou => "BadCertificateStatusResponse", 
				ypkap.oplhp => "UnknownPskIdentity", 
				ypkap.aojlm => "CertificateRequired", 
				ypkap.epxsy => "NoApplicationProtocol", 
				_ => iifix.pwsfm("Unknown{0}", dtnxc), 
			};
		}
		public override string ToString()
		{
			return iifix.lzhyh(AlertFormat, muhwf(), rinlm.smlsu(nebqi), rinlm.hzgmj(ysueh));
		}
	}
	internal class edktk
	{
		/// <summary>
		/// Exactly two bytes must remain, read as level then description. The level is checked only
		/// by vfxol's constructor, and the result is marked as coming from the jkduj source.
		/// </summary>
		public virtual vfxol avxyz(hohxj bigEndianReader)
		{
			if (bigEndianReader == null)
			{
				throw new ArgumentNullException("bigEndianReader");
			}
			if (bigEndianReader.dybsg != 2)
			{
				throw new Rebex.Net.Tls13.Tls13SyntaxException("Unexpected alert size.");
			}
			byte level = bigEndianReader.zjnag();
			ypkap description = (ypkap)bigEndianReader.zjnag();
			return new vfxol((ydddn)level, description, ywamq.jkduj);
		}
	}
}
