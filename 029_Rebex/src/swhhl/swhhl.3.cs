/*
 * Connects the public socket-level TLS API to an internal handshake engine. It maps public enums
 * to internal role and version values, builds the ordered list of protocol versions to offer, and
 * merges a TLS 1.3 and a TLS 1.2 ClientHello into one. It also writes protocol extensions and
 * answers certificate requests and chain choices through the TlsParameters handlers and verifier.
 * PrefetchedDataChannel replays bytes already read before reads reach the wrapped channel. The
 * downgrade classes watch handshake messages through handlers built by DowngradeHandlers: once a
 * negotiated version appears, the handler replaces the message with a result carrying a
 * Tls13DowngradeRequiredException that holds the ClientHello bytes and the current record's data.
 */
using System.Collections.Generic;
using System;

namespace swhhl
{
	/// <summary>
	/// Holds the four objects needed to switch a connection's TLS layer; the constructor rejects a
	/// null for any of them and the setters are private, so all four stay non-null for the object's
	/// lifetime.
	/// </summary>
	internal class TlsChannelSwitchContext
	{
		private zvoph lowerLayerChannel;
		private Rebex.Net.ISocket socket;
		private Rebex.Net.TlsSocket oldTlsSocket;
		private rjewk entryNodesFactory;

		public TlsChannelSwitchContext(zvoph lowerLayerChannel, Rebex.Net.ISocket socket, Rebex.Net.TlsSocket oldTlsSocket, rjewk entryNodesFactory)
		{
			if ((object) lowerLayerChannel == null)
				throw new ArgumentNullException("lowerLayerChannel");
			if (socket == null)
				throw new ArgumentNullException("socket");
			if (oldTlsSocket == null)
				throw new ArgumentNullException("oldTlsSocket");
			if (entryNodesFactory == null)
				throw new ArgumentNullException("entryNodesFactory");
			this.LowerLayerChannel = lowerLayerChannel;
			this.Socket = socket;
			this.OldTlsSocket = oldTlsSocket;
			this.EntryNodesFactory = entryNodesFactory;
		}

		public zvoph LowerLayerChannel
		{
			get
			{
				return this.lowerLayerChannel;
			}
			private set
			{
				this.lowerLayerChannel = value;
			}
		}

		public Rebex.Net.ISocket Socket
		{
			get
			{
				return this.socket;
			}
			private set
			{
				this.socket = value;
			}
		}

		public Rebex.Net.TlsSocket OldTlsSocket
		{
			get
			{
				return this.oldTlsSocket;
			}
			private set
			{
				this.oldTlsSocket = value;
			}
		}

		public rjewk EntryNodesFactory
		{
			get
			{
				return this.entryNodesFactory;
			}
			private set
			{
				this.entryNodesFactory = value;
			}
		}
	}

	[nrxir]
	internal static class TlsConnectionEndExtensions
	{
		[nrxir]
		public static qncvh ToEndPointRole(Rebex.Net.TlsConnectionEnd tlsConnectionEnd)
		{
			// Anything outside None, Server and Client throws ArgumentOutOfRangeException, so a
			// cast or combined value never maps silently.
			switch (tlsConnectionEnd)
			{
				case Rebex.Net.TlsConnectionEnd.None:
					return qncvh.vzteg;
				case Rebex.Net.TlsConnectionEnd.Server:
					return qncvh.ufhoe;
				case Rebex.Net.TlsConnectionEnd.Client:
					return qncvh.rojun;
				default:
					throw new ArgumentOutOfRangeException("tlsConnectionEnd", tlsConnectionEnd.ToString());
			}
		}
	}

	[nrxir]
	internal static class TlsVersionListBuilder
	{
		/// <summary>
		/// Treats the allowed set from pzkni() as a flag mask: entries from the preferred order
		/// ormcl come first, then any allowed versions left over, newest first. For example,
		/// allowed TLS10|TLS12|TLS13 with preferred [TLS12] gives TLS12, TLS13, TLS10.
		/// </summary>
		[nrxir]
		public static kifix<gbice> GetProtocolVersions(Rebex.Net.TlsParameters parameters)
		{
			Rebex.Net.TlsVersion remaining = parameters.pzkni();
			// The list is allocated only when a second version arrives; a single version lives in
			// first alone.
			aiijx<gbice, lpwcs<gbice>> list = default(aiijx<gbice, lpwcs<gbice>>);
			gbice first = gbice.qrsuc;
			Rebex.Net.TlsVersion[] preferred = parameters.ormcl;
			if (preferred != null && preferred.Length != 0)
			{
				foreach (Rebex.Net.TlsVersion version in preferred)
				{
					// SSL30 is never taken from the preferred order, and every bit of the entry
					// must still be in remaining, so a repeated entry is added only once because
					// its bits were cleared the first time.
					if (version != Rebex.Net.TlsVersion.SSL30 && (remaining & version) == version)
					{
						remaining &= ~version;
						TlsVersionListBuilder.AddVersion(ref first, ref list, version);
					}
				}
			}
			// Leftover versions are appended in the fixed order TLS13, TLS12, TLS11, TLS10,
			// whatever the preferred order was.
			if (remaining != (Rebex.Net.TlsVersion) 0)
			{
				if ((remaining & Rebex.Net.TlsVersion.TLS13) != (Rebex.Net.TlsVersion) 0)
					TlsVersionListBuilder.AddVersion(ref first, ref list, Rebex.Net.TlsVersion.TLS13);
				if ((remaining & Rebex.Net.TlsVersion.TLS12) != (Rebex.Net.TlsVersion) 0)
					TlsVersionListBuilder.AddVersion(ref first, ref list, Rebex.Net.TlsVersion.TLS12);
				if ((remaining & Rebex.Net.TlsVersion.TLS11) != (Rebex.Net.TlsVersion) 0)
					TlsVersionListBuilder.AddVersion(ref first, ref list, Rebex.Net.TlsVersion.TLS11);
				if ((remaining & Rebex.Net.TlsVersion.TLS10) != (Rebex.Net.TlsVersion) 0)
					TlsVersionListBuilder.AddVersion(ref first, ref list, Rebex.Net.TlsVersion.TLS10);
				// No version was added at all, so the empty collection from spvip.cqlyt is
				// returned.
				if (list.iugbt && (int) first == 0)
					return spvip.cqlyt<gbice>();
			}
			kifix<gbice> result = TlsVersionListBuilder.ToList(ref list, first);
			// eoffj runs only after ToList has produced the result, and only when a list was
			// allocated and vsqaq.ejifs is set.
			if (vsqaq.ejifs && !list.iugbt)
				list.eoffj();
			return result;
		}

		/// <summary>
		/// Three cases: nothing collected gives the empty collection, an allocated list is turned
		/// into the result with vmffw, and a single version is converted directly from first.
		/// </summary>
		private static kifix<gbice> ToList(ref aiijx<gbice, lpwcs<gbice>> list, gbice first)
		{
			if (list.iugbt && (int) first == 0)
				return spvip.cqlyt<gbice>();
			if (!list.iugbt)
				return (kifix<gbice>) list.vmffw();
			return (kifix<gbice>) first;
		}

		/// <summary>
		/// A zero first means nothing has been added yet, so the first version goes there; on the
		/// second call a list with room for 8 is created and first is copied in before the new
		/// version, keeping the order of addition.
		/// </summary>
		private static void AddVersion(ref gbice first, ref aiijx<gbice, lpwcs<gbice>> list, Rebex.Net.TlsVersion version)
		{
			if ((int) first == 0)
			{
				first = TlsVersionConverter.ToProtocolVersion(version);
			}
			else
			{
				if (list.iugbt)
				{
					list = eszpg.ueksf<gbice>(8);
					list.mwiyb(first);
				}
				list.mwiyb(TlsVersionConverter.ToProtocolVersion(version));
			}
		}
	}

	[nrxir]
	internal static class TlsVersionConverter
	{
		[nrxir]
		public static gbice ToProtocolVersion(Rebex.Net.TlsVersion tlsVersion)
		{
			// Only the five listed values map; SSL30 or a combination of flags falls to default
			// and throws, so callers must pass one single version.
			switch (tlsVersion)
			{
				case Rebex.Net.TlsVersion.None:
					return gbice.qrsuc;
				case Rebex.Net.TlsVersion.TLS10:
					return gbice.eqzju;
				case Rebex.Net.TlsVersion.TLS11:
					return gbice.aewma;
				case Rebex.Net.TlsVersion.TLS12:
					return gbice.mmguz;
				case Rebex.Net.TlsVersion.TLS13:
					return gbice.lpthr;
				default:
					throw zpowm.qaeiq("tlsVersion", (object) tlsVersion, "Argument is out of range of valid values.");
			}
		}
	}

	[nrxir]
	internal static class ClientHelloConverter
	{
		/// <summary>
		/// Builds one ClientHello with legacy version mmguz: random and session id come from the
		/// TLS 1.2 hello unless empty there, cipher suites combine the TLS 1.3 list with the TLS
		/// 1.2 one through abqhc, and extensions are the TLS 1.2 ones without kphsc followed by all
		/// TLS 1.3 ones.
		/// </summary>
		[nrxir]
		public static nmmod MergeClientHello(nmmod tls13ClientHello, fbuor tls12ClientHello)
		{
			if (tls13ClientHello == null)
				throw new ArgumentNullException("tls13ClientHello");
			if (tls12ClientHello == null)
				throw new ArgumentNullException("tls12ClientHello");
			urpyx<byte> clientRandom = vschb.qciay<byte>(tls12ClientHello.jfsuj).yoipz ? tls13ClientHello.yydhb : (urpyx<byte>) tls12ClientHello.jfsuj;
			urpyx<byte> sessionId = vschb.qciay<byte>(tls12ClientHello.zxpac).yoipz ? tls13ClientHello.xnxpq : (urpyx<byte>) tls12ClientHello.zxpac;
			urpyx<ushort> tls12Suites = tls12ClientHello.opxlf();
			urpyx<ushort> tls13Suites = tls13ClientHello.fdfcw;
			urpyx<ushort> combinedSuites = tls13Suites.abqhc(tls12Suites);
			ushort[] cipherSuites = combinedSuites.tkhxl();
			gfcbm[] tls12Extensions = yzjwh.rldjs<gfcbm>(mktss.dbsof(tls12ClientHello));
			// Must run before the TLS 1.3 extensions are copied below, because it may replace the
			// oacho extension inside tls13ClientHello and the merged value is the one that must be
			// copied.
			ClientHelloConverter.MergeSupportedValues(tls12Extensions, tls13ClientHello);
			szsfa extensions = szsfa.expsv();
			foreach (gfcbm extension in tls12Extensions)
			{
				if (!extension.kphsc)
					extensions.eufxk(extension);
			}
			foreach (gfcbm extension in tls13ClientHello.clbpt)
				extensions.eufxk(extension);
			// cfaya and hvvvf come from the TLS 1.3 hello alone.
			return new nmmod(gbice.mmguz, clientRandom, sessionId, (urpyx<ushort>) cipherSuites, tls13ClientHello.cfaya, (aquxm) extensions, tls13ClientHello.hvvvf);
		}

		/// <summary>
		/// Adds to the TLS 1.3 hello's oacho extension the values that the TLS 1.2 hello's oacho
		/// extension has and it lacks, keeping the existing values first. For example, current [A,
		/// B] and TLS 1.2 [B, C] give [A, B, C]; with no TLS 1.2 extensions, no oacho extension
		/// among them, or nothing missing, the hello is left unchanged.
		/// </summary>
		private static void MergeSupportedValues(IEnumerable<gfcbm> tls12Extensions, nmmod tls13ClientHello)
		{
			if (!yzjwh.axllr<gfcbm>(tls12Extensions))
				return;
			vmlce<gfcbm> existing = tls13ClientHello.ppoko(eqqxq.oacho);
			zlcsz current = existing.rlulc().ximte<zlcsz>();
			gfcbm match = yzjwh.snyjr<gfcbm>(tls12Extensions, extension => extension.ihdgr == eqqxq.oacho);
			if (match == null)
				return;
			nspoh[] missing = yzjwh.rldjs<nspoh>(yzjwh.eqvkj<nspoh>((IEnumerable<nspoh>) (object) match.ximte<zlcsz>().uijgw, (IEnumerable<nspoh>) (object) current.uijgw));
			if (!yzjwh.axllr<nspoh>((IEnumerable<nspoh>) missing))
				return;
			zlcsz value = new zlcsz(fdiln.amtdp<nspoh>(current.uijgw, (urpyx<nspoh>) missing), (xkkkx) (byte) 1);
			tls13ClientHello.vzflr(value);
		}

		public static void AddApplicationProtocols(Rebex.Net.TlsParameters parameters, szsfa extensions)
		{
			ClientHelloConverter.AddAlpnExtension(parameters, extensions);
		}

		/// <summary>
		/// A null or empty list from GetApplicationLayerProtocols adds nothing; otherwise one htdmr
		/// extension holding the whole list is added.
		/// </summary>
		private static void AddAlpnExtension(Rebex.Net.TlsParameters parameters, szsfa extensions)
		{
			string[] protocols = parameters.GetApplicationLayerProtocols();
			if (protocols == null || protocols.Length == 0)
				return;
			htdmr value = new htdmr((kifix<string>) protocols, (xkkkx) (byte) 1);
			extensions.eufxk(value);
		}

		/// <summary>
		/// Rejects rawData when yoipz is set; otherwise passes its array from tkhxl together with
		/// vhtrj and its length caprc to fbuor.
		/// </summary>
		public static fbuor ParseTls12ClientHello(urpyx<byte> rawData)
		{
			if (rawData.yoipz)
				throw new ArgumentException("rawData");
			return new fbuor(rawData.tkhxl(), rawData.vhtrj, rawData.caprc);
		}
	}

	internal static class TlsExtensionWriter
	{
		/// <summary>
		/// Each writer checks the stream, builds one extension object and lets it write itself with
		/// higkv; htdmr gets 1 for a protocol list here and 2 for the single protocol in
		/// WriteSelectedApplicationProtocol.
		/// </summary>
		public static void WriteApplicationProtocols(furqm packetStream, urpyx<string> protocols)
		{
			if ((object) packetStream == null)
				throw new ArgumentNullException("packetStream");
			htdmr extension = new htdmr((kifix<string>) protocols, (xkkkx) (byte) 1);
			extension.higkv(packetStream);
		}

		public static void WriteSelectedApplicationProtocol(furqm packetStream, string protocol)
		{
			if ((object) packetStream == null)
				throw new ArgumentNullException("packetStream");
			htdmr extension = new htdmr((kifix<string>) protocol, (xkkkx) (byte) 2);
			extension.higkv(packetStream);
		}

		public static void WriteNumericExtension(furqm packetStream, int value)
		{
			if ((object) packetStream == null)
				throw new ArgumentNullException("packetStream");
			// The cast to ushort keeps only the low 16 bits in an unchecked context, so for
			// example 65537 is written as 1; callers must keep value within 0 to 65535.
			grzfh extension = new grzfh((ushort) value, (xkkkx) (byte) 1);
			extension.higkv(packetStream);
		}

		public static void WriteDefaultExtension(furqm packetStream)
		{
			if ((object) packetStream == null)
				throw new ArgumentNullException("extensions");
			// Writes the shared umiuf.viknx instance, so nothing is built per call.
			umiuf.viknx.higkv(packetStream);
		}
	}

	/// <summary>
	/// Routes the engine's certificate callbacks to the TlsParameters handlers and verifier,
	/// passing the owning TlsSocket to each.
	/// </summary>
	internal class TlsSocketCertificateHandler : wgnys
	{
		private readonly Rebex.Net.TlsSocket socket;
		private readonly Rebex.Net.TlsParameters parameters;

		public TlsSocketCertificateHandler(Rebex.Net.TlsSocket socket, Rebex.Net.TlsParameters parameters)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			if (parameters == null)
				throw new ArgumentNullException("parameters");
			this.socket = socket;
			this.parameters = parameters;
		}

		public override vmlce<Rebex.Security.Certificates.CertificateChain> tzzlx(urpyx<Rebex.Security.Certificates.DistinguishedName> issuers)
		{
			// The chain from CertificateRequestHandler is used only if it is non-null and has a
			// leaf certificate; any other answer becomes the empty result.
			Rebex.Security.Certificates.CertificateChain chain = this.parameters.CertificateRequestHandler.Request(this.socket, issuers.wyhns());
			if ((object) chain != null && (object) chain.LeafCertificate != null)
				return (vmlce<Rebex.Security.Certificates.CertificateChain>) chain;
			return vmlce<Rebex.Security.Certificates.CertificateChain>.dsfjo;
		}

		public override urpyx<rthcj> sscmq(Rebex.Security.Certificates.CertificateChain chain)
		{
			return this.gnkdq(chain, this.parameters.hmoif);
		}

		/// <summary>
		/// Chooses a chain in three passes of falling strictness over the candidates whose leaf
		/// passes hasAcceptedLeaf, keeping input order within each pass: first a chain where every
		/// certificate passes IsSignatureSupported, then one where only the leaf does, then one
		/// whose leaf algorithm from oqgdo is set and not flagged by lipkm. If chain A has an
		/// unsupported intermediate and a later chain B passes fully, B wins.
		/// </summary>
		public override vmlce<Rebex.Security.Certificates.CertificateChain> beclo(urpyx<Rebex.Security.Certificates.CertificateChain> chains, urpyx<rjmyj> leafAlgorithms, urpyx<rjmyj> chainAlgorithms)
		{
			kgbsq<Rebex.Security.Certificates.CertificateChain, bool> hasAcceptedLeaf = chain =>
				(object) chain != null && (object) chain.LeafCertificate != null && yzjwh.axllr<rjmyj>(yzjwh.shpzi<rjmyj>((IEnumerable<rjmyj>) wgnys.rxbku(chain.LeafCertificate, false), (IEnumerable<rjmyj>) (object) leafAlgorithms));
			// vgiea receives the whole input before any filtering.
			this.parameters.vgiea((urpyx<Rebex.Security.Certificates.CertificateChain>) chains.wyhns());
			Rebex.Security.Certificates.CertificateChain[] candidates = yzjwh.rldjs<Rebex.Security.Certificates.CertificateChain>(yzjwh.vbqbg<Rebex.Security.Certificates.CertificateChain>((IEnumerable<Rebex.Security.Certificates.CertificateChain>) (object) chains, hasAcceptedLeaf));
			if (candidates.Length == 0)
				return vmlce<Rebex.Security.Certificates.CertificateChain>.dsfjo;
			foreach (Rebex.Security.Certificates.CertificateChain chain in candidates)
			{
				bool allSupported = true;
				for (int index = 0; allSupported && index < chain.Count; ++index)
				{
					if (!TlsSocketCertificateHandler.IsSignatureSupported(chain, index, chainAlgorithms))
						allSupported = false;
				}
				if (allSupported)
					return (vmlce<Rebex.Security.Certificates.CertificateChain>) chain;
			}
			foreach (Rebex.Security.Certificates.CertificateChain chain in candidates)
			{
				if (TlsSocketCertificateHandler.IsSignatureSupported(chain, 0, chainAlgorithms))
					return (vmlce<Rebex.Security.Certificates.CertificateChain>) chain;
			}
			foreach (Rebex.Security.Certificates.CertificateChain chain in candidates)
			{
				rjmyj algorithm = wgnys.oqgdo(chain, 0);
				if (algorithm != default(rjmyj) && !wgnys.lipkm(algorithm))
					return (vmlce<Rebex.Security.Certificates.CertificateChain>) chain;
			}
			return vmlce<Rebex.Security.Certificates.CertificateChain>.dsfjo;
		}

		/// <summary>
		/// A certificate with vcdvz set counts as supported without looking at its algorithm;
		/// otherwise the algorithm from oqgdo must be set and contained in algorithms.
		/// </summary>
		private static bool IsSignatureSupported(Rebex.Security.Certificates.CertificateChain chain, int index, urpyx<rjmyj> algorithms)
		{
			if (chain[index].vcdvz)
				return true;
			rjmyj algorithm = wgnys.oqgdo(chain, index);
			return algorithm != default(rjmyj) && algorithms.rgquj(algorithm);
		}

		public override Rebex.Net.TlsCertificateAcceptance kthfw(Rebex.Security.Certificates.CertificateChain chain, akusl serverHost)
		{
			// jrpfz runs first; the verifier then gets the host name only when serverHost.zmzbe
			// holds, and null otherwise.
			this.jrpfz();
			string serverName = serverHost.zmzbe ? (string) serverHost : (string) null;
			return this.parameters.CertificateVerifier.Verify(this.socket, serverName, chain);
		}

		public override urpyx<Rebex.Security.Certificates.DistinguishedName> wkmwk(akusl serverHost)
		{
			this.jrpfz();
			return (urpyx<Rebex.Security.Certificates.DistinguishedName>) this.parameters.xzzzo();
		}
	}

	internal class TlsParametersApplier : aftag
	{
		private readonly Rebex.Net.TlsParameters parameters;

		public TlsParametersApplier(Rebex.Net.TlsParameters parameters)
		{
			if (parameters == null)
				throw new ArgumentNullException("parameters");
			this.parameters = parameters;
		}

		public override void fcyba(vikpa target)
		{
			// Applies this object's own aoxpn chains first, then hands the same target to the
			// nested urbrd applier.
			target.qyddy((urpyx<Rebex.Security.Certificates.CertificateChain>) this.parameters.aoxpn);
			this.parameters.urbrd.fcyba(target);
		}
	}

	/// <summary>
	/// Serves bytes already read from a channel before any new reads reach it; writes, Dispose and
	/// the remaining members go to the wrapped channel.
	/// </summary>
	internal class PrefetchedDataChannel : zvoph, fdxxg, edwtk, IDisposable, kamxo, sgpso
	{
		private readonly zvoph realChannel;
		[tzqds]
		private urpyx<byte> pendingData;
		private readonly uxcgt closedFlag;

		public PrefetchedDataChannel(zvoph realChannel, urpyx<byte> pendingData)
		{
			if ((object) realChannel == null)
				throw new ArgumentNullException("realChannel");
			this.realChannel = realChannel;
			this.pendingData = pendingData;
			this.closedFlag = new uxcgt();
		}

		public void Dispose()
		{
			((IDisposable) this.realChannel).Dispose();
		}

		public smsua xnnhh()
		{
			return ((kamxo) this.realChannel).xnnhh();
		}

		public bool ykhwp()
		{
			return this.closedFlag.hfqmj();
		}

		/// <summary>
		/// An empty buffer returns at once; while pending bytes remain, only they are returned,
		/// never mixed with new channel data in one call. For example, with 10 pending bytes and a
		/// 4-byte buffer it returns 4 and keeps 6, and the next call returns those 6 even if the
		/// buffer holds 16.
		/// </summary>
		public zeodo<int> tuwbr(ArraySegment<byte> buffer)
		{
			if (buffer.Count == 0)
				return umksq.zdfai;
			if (this.pendingData.yoipz)
				return ((sgpso) this.realChannel).tuwbr(buffer);
			int count = Math.Min(this.pendingData.caprc, buffer.Count);
			this.pendingData.qqqbi(0, count).kfqae((urpyx<byte>) buffer);
			// Drops the copied bytes from the front so the next call continues after them.
			this.pendingData = this.pendingData.xborl(count);
			return umksq.nthze<int>(count);
		}

		public zeodo<int> unlop(ArraySegment<byte> buffer)
		{
			// When ykhwp reports closedFlag as set, the bytes are counted as written without
			// reaching the wrapped channel.
			if (!this.ykhwp())
				return ((fdxxg) this.realChannel).unlop(buffer);
			return umksq.nthze<int>(buffer.Count);
		}

		public smsua cegmx()
		{
			return ((fdxxg) this.realChannel).cegmx();
		}
	}

	internal static class ChangeCipherSpecHandlers
	{
		public static vsckm<lvhqj, xdnbv, sdecp, mqfmi<xdnbv, psikz<ypcyd>>> CreateChangeCipherSpecHandler(yxnba log)
		{
			if (log == null)
				throw new ArgumentNullException("log");
			// The handler logs the ChangeCipherSpec and forwards the current record from
			// context.rgrbl cast to ypcyd (null when it has another type), not the message itself.
			return new vsckm<lvhqj, xdnbv, sdecp, mqfmi<xdnbv, psikz<ypcyd>>>((message, state, context) =>
			{
				log.mlxoo(Rebex.LogLevel.Info, "TLS", "CipherSpec:ChangeCipherSpec was received.");
				return rdpsx.padei<psikz<ypcyd>, xdnbv>(xdnbv.hnihb, msnqk.icmte<ypcyd>((object) context.rgrbl as ypcyd));
			});
		}

		public static bool IsChangeCipherSpec(psikz<lvhqj> message, sdecp context)
		{
			// True only for a message where fiwmw holds, whose zcrvx is inafa.fpsso and whose
			// eyonq is fttpd.ybjnd.
			if (message.fiwmw && message.tyzxh.zcrvx == inafa.fpsso)
				return message.tyzxh.eyonq == fttpd.ybjnd;
			return false;
		}
	}

	/// <summary>
	/// Tracks the hellos seen during a handshake until a negotiated version shows that a downgrade
	/// is needed; subclasses decide which hello yields the version and how the result is built.
	/// </summary>
	internal abstract class DowngradeState
	{
		private qncvh endPointRole;
		private vmlce<vfjzj> clientHello;
		private vmlce<vfjzj> serverHello;
		private bool isCompleted;

		public abstract vmlce<gbice> NegotiatedVersion { get; }

		public abstract void ProcessMessage(vfjzj message);

		protected abstract qmxym CreateResult(ypcyd record);

		protected DowngradeState(qncvh endPointRole)
		{
			// A role whose numeric value is 0 is rejected.
			if ((int) endPointRole == 0)
				throw new ArgumentException("endPointRole");
			this.EndPointRole = endPointRole;
			this.Reset();
		}

		public qncvh EndPointRole
		{
			get
			{
				return this.endPointRole;
			}
			private set
			{
				this.endPointRole = value;
			}
		}

		public vmlce<vfjzj> ClientHello
		{
			get
			{
				return this.clientHello;
			}
			set
			{
				this.clientHello = value;
			}
		}

		public vmlce<vfjzj> ServerHello
		{
			get
			{
				return this.serverHello;
			}
			set
			{
				this.serverHello = value;
			}
		}

		public bool IsDowngradeRequired
		{
			get
			{
				// Once Complete has run this stays false, so a downgrade is signalled at most once
				// per state object.
				if (!this.IsCompleted)
					return this.NegotiatedVersion.uehgu;
				return false;
			}
		}

		public bool IsCompleted
		{
			get
			{
				return this.isCompleted;
			}
			private set
			{
				this.isCompleted = value;
			}
		}

		public void Reset()
		{
			this.ClientHello = vmlce<vfjzj>.dsfjo;
			this.ServerHello = vmlce<vfjzj>.dsfjo;
		}

		public qmxym Complete(ypcyd record)
		{
			// CreateResult must run before Reset because the subclasses read the stored hellos to
			// build the result.
			qmxym result = this.CreateResult(record);
			this.IsCompleted = true;
			this.Reset();
			return result;
		}

		public static DowngradeState Create(qncvh endPointRole)
		{
			// Only rojun, which ToEndPointRole gives for Client, gets the client state; every
			// other role gets the server state.
			if (endPointRole != qncvh.rojun)
				return (DowngradeState) new ServerDowngradeState();
			return (DowngradeState) new ClientDowngradeState();
		}
	}

	internal class ClientDowngradeState : DowngradeState
	{
		public ClientDowngradeState()
			: base(qncvh.rojun)
		{
		}

		public override vmlce<gbice> NegotiatedVersion
		{
			get
			{
				// The client learns the version from the ServerHello, so nothing is reported
				// before one is stored.
				if (!this.ServerHello.uehgu)
					return vmlce<gbice>.dsfjo;
				return this.ServerHello.rlulc().ucobr();
			}
		}

		public override void ProcessMessage(vfjzj message)
		{
			// A vwrke message clears both hellos; after that only the first akdyu and the first
			// abxpo message are kept and later ones are ignored.
			if (message.ovqne.ymifz == xkkkx.vwrke)
				this.Reset();
			if (message.ovqne.ymifz == xkkkx.akdyu)
			{
				if (!this.ClientHello.soxyx)
					return;
				this.ClientHello = (vmlce<vfjzj>) message;
			}
			else
			{
				if (message.ovqne.ymifz != xkkkx.abxpo || this.ServerHello.uehgu)
					return;
				this.ServerHello = (vmlce<vfjzj>) message;
			}
		}

		protected override qmxym CreateResult(ypcyd record)
		{
			// The first message of the record supplies qvkix followed by vncrj as the data bytes;
			// the result carries the exception as a value with flag true rather than throwing it,
			// and the stored ServerHello is disposed once used, before Complete calls Reset.
			lvhqj message = yzjwh.bmtyc<lvhqj>(record.hnldt);
			byte[] data = fdiln.amtdp<byte>(message.qvkix, message.vncrj).tkhxl();
			vfjzj serverHello = this.ServerHello.rlulc();
			urpyx<byte> clientHelloData = this.ClientHello.rlulc().dzkkm;
			qmxym result = new qmxym(vmlce<hppwe>.dsfjo, (vmlce<System.Exception>) (System.Exception) new Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException(this.EndPointRole, this.NegotiatedVersion.rlulc(), clientHelloData, (urpyx<byte>) data), true);
			serverHello.Dispose();
			return result;
		}
	}

	internal class ServerDowngradeState : DowngradeState
	{
		public ServerDowngradeState()
			: base(qncvh.ufhoe)
		{
		}

		public override vmlce<gbice> NegotiatedVersion
		{
			get
			{
				if (!this.ClientHello.uehgu)
					return vmlce<gbice>.dsfjo;
				// The server derives the version from the ClientHello, mapped through faose.dxoud.
				return rzwbw.kerla<gbice, gbice>(this.ClientHello.rlulc().ucobr(), version => faose.dxoud(version));
			}
		}

		public override void ProcessMessage(vfjzj message)
		{
			// Only akdyu messages matter here, and only the first one after construction or after
			// a vwrke reset is kept.
			if (message.ovqne.ymifz == xkkkx.vwrke)
				this.Reset();
			if (message.ovqne.ymifz != xkkkx.akdyu || !this.ClientHello.soxyx)
				return;
			this.ClientHello = (vmlce<vfjzj>) message;
		}

		protected override qmxym CreateResult(ypcyd record)
		{
			lvhqj message = yzjwh.bmtyc<lvhqj>(record.hnldt);
			// The ClientHello bytes are read before the message is disposed below.
			urpyx<byte> clientHelloData = this.ClientHello.rlulc().dzkkm;
			byte[] data = fdiln.amtdp<byte>(message.qvkix, message.vncrj).tkhxl();
			qmxym result = new qmxym(vmlce<hppwe>.dsfjo, (vmlce<System.Exception>) (System.Exception) new Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException(this.EndPointRole, this.NegotiatedVersion.rlulc(), clientHelloData, (urpyx<byte>) data), true);
			this.ClientHello.rlulc().Dispose();
			return result;
		}
	}

	internal static class DowngradeHandlers
	{
		public static vsckm<psikz<vfjzj>, xdnbv, sdecp, mqfmi<xdnbv, psikz<vfjzj>>> CreateMessageHandler(DowngradeState state)
		{
			if (state == null)
				throw new ArgumentNullException("state");
			return new vsckm<psikz<vfjzj>, xdnbv, sdecp, mqfmi<xdnbv, psikz<vfjzj>>>((message, handlerState, context) =>
			{
				// Each message is fed to the state; unless it triggers the downgrade it is passed
				// on unchanged with hnihb.
				if (!DowngradeHandlers.ShouldDowngrade(message.tyzxh, state))
					return rdpsx.padei<psikz<vfjzj>, xdnbv>(xdnbv.hnihb, message);
				return DowngradeHandlers.CompleteDowngrade<vfjzj>(state, context);
			});
		}

		public static vsckm<psikz<tqnle>, xdnbv, sdecp, mqfmi<xdnbv, psikz<tqnle>>> CreateFlightHandler(DowngradeState state)
		{
			if (state == null)
				throw new ArgumentNullException("state");
			// Scans the flight's messages in order, skipping those with ppzig; the first one that
			// triggers the downgrade ends the scan and replaces the whole flight with the
			// downgrade result, and later messages are not fed to the state.
			return new vsckm<psikz<tqnle>, xdnbv, sdecp, mqfmi<xdnbv, psikz<tqnle>>>((flight, handlerState, context) =>
			{
				using (kifix<atmke>.taumi enumerator = flight.tyzxh.zvjbu.tjvir())
				{
					while (enumerator.MoveNext())
					{
						vfjzj message = enumerator.Current.oxqvj;
						if (!message.ppzig && DowngradeHandlers.ShouldDowngrade(message, state))
							return DowngradeHandlers.CompleteDowngrade<tqnle>(state, context);
					}
				}
				return rdpsx.padei<psikz<tqnle>, xdnbv>(xdnbv.hnihb, flight);
			});
		}

		private static bool ShouldDowngrade(vfjzj message, DowngradeState state)
		{
			// After completion the state is no longer fed, so messages that follow the downgrade
			// leave it untouched.
			if (state.IsCompleted)
				return false;
			state.ProcessMessage(message);
			return state.IsDowngradeRequired;
		}

		private static mqfmi<xdnbv, psikz<TResult>> CompleteDowngrade<TResult>(DowngradeState state, sdecp context)
		{
			// The record is context.rgrbl cast to ypcyd, null when it has another type; the
			// state's result is wrapped by msnqk.qtxwq and returned with hnihb.
			ypcyd record = (object) context.rgrbl as ypcyd;
			psikz<TResult> result = msnqk.qtxwq<TResult>(state.Complete(record));
			return rdpsx.padei<psikz<TResult>, xdnbv>(xdnbv.hnihb, result);
		}
	}

	internal class ChangeCipherSpecMessage
	{
		public const int ChangeCipherSpecType = 1;
		public static readonly ChangeCipherSpecMessage Default = new ChangeCipherSpecMessage();
		private byte type;
		[tzqds]
		private urpyx<byte> data;

		public ChangeCipherSpecMessage()
		{
			// Type starts as 1, the same value as ChangeCipherSpecType.
			this.Type = (byte) 1;
			// Data is built once here from Type, so setting Type later does not change Data.
			this.data = (urpyx<byte>) new byte[1]{ this.Type };
		}

		public byte Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public urpyx<byte> Data
		{
			get
			{
				return this.data;
			}
		}
	}
}
