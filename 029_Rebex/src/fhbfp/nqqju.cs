/*
 * Builds and sends the client's opening TLS 1.3 handshake message, then hands over to the state
 * returned by lfuvg.dcrpk for qdjwr.drqep. zzytg chains pxcec on the incoming message,
 * CreateClientHello, puxhc on the built hello and pxcec again, pairing each result with earlier
 * ones in nested tuples. CreateClientHello gathers the random values, key shares and extensions
 * from the settings and, only when PSK candidates exist, passes the finished hello to
 * AddPskBinders.
 */
namespace fhbfp
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using qralb;
	using tottr;
	using Rebex.Net;
	using Rebex;

	/// <summary>
	/// Represents first TLS 1.3 handshake state
	/// </summary>
	internal class nqqju : wlsfq
	{
		/// <summary>
		/// keyPairGenerator and randomBytesGenerator feed CreateClientHello, while the two PSK
		/// services are used only by AddPskBinders.
		/// </summary>
		private readonly gxzxa pskBinderService;
		private readonly giyvs keyPairGenerator;
		private readonly jmvfm randomBytesGenerator;
		private readonly rrzzz pskTicketService;

		/// <summary>
		/// Initializes a new instance of the <see cref="nqqju"/> class.
		/// </summary>
		/// <param name="handshakeConnectionStateFactory">Handshake connection state factory</param>
		/// <param name="handshakeSerializer">Handshake serializer</param>
		/// <param name="tlsConnectionId">Identifier of the TLS connection</param>
		/// <param name="randomBytesGenerator">Random bytes generator</param>
		/// <param name="keyPairGenerator">Key pair generator</param>
		/// <param name="pskTicketService">PSK ticket service</param>
		/// <param name="pskBinderService">PSK binder service</param>
		public nqqju(qcbiy handshakeConnectionStateFactory, ivomw handshakeSerializer, int tlsConnectionId, jmvfm randomBytesGenerator, giyvs keyPairGenerator, rrzzz pskTicketService, gxzxa pskBinderService)
			: base(handshakeConnectionStateFactory, handshakeSerializer, pfisp.borpy, qdjwr.dwboy, tlsConnectionId, brdwg<oiyon>.oprlr)
		{
			// Each dependency is checked before any field is set, so a missing one fails at
			// construction rather than partway through a handshake.
			if (randomBytesGenerator == null)
			{
				throw new ArgumentNullException("randomBytesGenerator");
			}

			if (keyPairGenerator == null)
			{
				throw new ArgumentNullException("keyPairGenerator");
			}

			if (pskTicketService == null)
			{
				throw new ArgumentNullException("pskTicketService");
			}

			if (pskBinderService == null)
			{
				throw new ArgumentNullException("pskBinderService");
			}

			this.randomBytesGenerator = randomBytesGenerator;
			this.keyPairGenerator = keyPairGenerator;
			this.pskTicketService = pskTicketService;
			this.pskBinderService = pskBinderService;
		}

		/// <summary>
		/// Sets <see cref="ladkt"/> for <see cref="nqqju"/> state
		/// </summary>
		/// <param name="cookieExtensionLength">Length of the cookie extension</param>
		public void wgwbt(int cookieExtensionLength)
		{
			rphzu();
			ladkt = cookieExtensionLength;
		}

		/// <inheritdoc/>
		protected override jkzgq<faldo> zzytg(udfiq handshakeMessage)
		{
			// The final faldo carries the next state from lfuvg.dcrpk together with a value taken
			// from the nested tuple that holds the built hello.
			return zqtpm.enjom(
					pxcec(handshakeMessage),
					privateBody => CreateClientHello(handshakeMessage),
					(privateBody, handshakeData) => new xcxtf<olgyb, ttqoz>(privateBody, handshakeData)).enjom(
					tuple => puxhc(tuple.avupz),
					(tuple, publicBody) => new ownrn<xcxtf<olgyb, ttqoz>, olgyb>(tuple, publicBody)).enjom(
					tuple => pxcec(tuple.odehg.avupz),
					(tuple, publicBody) => new pahly<ownrn<xcxtf<olgyb, ttqoz>, olgyb>, olgyb>(tuple, publicBody)).txskd(
					tuple => new dmeqi<pahly<ownrn<xcxtf<olgyb, ttqoz>, olgyb>, olgyb>, icxvt>(tuple, lfuvg.dcrpk(this, qdjwr.drqep, weybc))).txskd(tuple =>
					new faldo(tuple.ixdng, tuple.vjrjv.tmqjt.temdf));
		}

		private jkzgq<ttqoz> CreateClientHello(udfiq handshakeMessage)
		{
			var settings = handshakeMessage.rteav;
			// The settings are kept in the inherited ykufu before the hello is built.
			ykufu = settings;

			// Random and session id are 32 bytes each, drawn separately.
			var random = randomBytesGenerator.pmrax(32);
			var sessionId = randomBytesGenerator.pmrax(32);
			vwphg<zrmxk> keyShares;

			if (settings.lwuky)
			{
				kyjyz.kxbiy(LogLevel.Debug, "TLS", "Generating key shares.");
				// One key pair is generated for each group from chhpm.vumbd(settings.xxkys),
				// filtered through gksbm with xglqg, and reduced to its chmnw and cxdci. An empty
				// result is only logged and is not an error.
				keyShares = chhpm.vumbd(settings.xxkys).Select(group => keyPairGenerator.qslqw(group)).gksbm(handshakeMessage.xglqg).Select(keyPair => new zrmxk(keyPair.chmnw, keyPair.cxdci)).ToArray();
				if (keyShares.kjmoa == 0)
				{
					kyjyz.kxbiy(LogLevel.Debug, "TLS", "No key shares generated.");
				}
				else if (kyjyz.Level <= LogLevel.Debug)
				{
					// The message is built inside a lambda under a level check, so the hex strings
					// are formatted only when debug logging is on.
					nnxmt.micro(kyjyz, LogLevel.Debug, "TLS", () => cbqpp.yyekc("Key shares generated ({0}).", string.Join(", ", keyShares.Select(keyShare => togol.gdzis(keyShare.xrhxs)).ToArray())));
				}
			}
			else
			{
				// With lwuky off, the key-share extension is still sent, but empty.
				keyShares = vwphg<zrmxk>.vmubs;
			}

			// These five extensions are always present, in this order, before any optional ones.
			var extensions = new List<exnak>
			{
				new yfaeg(settings.yfzua),
				new mudtb(GetSupportedVersions(settings), ibygk.ClientHello),
				new trmva(settings.xxkys),
				new mfhag(ejzli.qurxt, settings.bccin),
				new usfqk(keyShares)
			};

			if (!settings.jejbs && settings.wqxmc.pbqvh)
			{
				extensions.Add(new wqgpo(settings.wqxmc));
			}

			if (settings.fyyhq)
			{
				extensions.Add(new eaakh(null));
			}

			if (settings.rtvfm)
			{
				extensions.Add(default(uxcku));
			}

			// When afcki holds parameters, flpwj.gbbpb may change the list; otherwise nothing
			// happens.
			settings.afcki.izzlh(tlsParameters => flpwj.gbbpb(tlsParameters, extensions), () =>
			{
			});

			// The query is lazy and is evaluated again at each use below.
			var pskCandidates = settings.fbwpl.Where(candidate => candidate.vfodv);
			brdwg<aryhl> pskExtension = brdwg<aryhl>.oprlr;
			if (pskCandidates.Any())
			{
				// The PSK extension is appended after the afcki callback, so it stays the final
				// extension.
				aryhl extension = cymyl.sojgy(pskCandidates.ToArray());
				extensions.Add(extension);
				pskExtension = extension;
			}

			// Tls12 goes in the legacy version field, while the real versions travel in the mudtb
			// extension.
			var clientHello = new ttqoz(auojs.Tls12, random, sessionId, handshakeMessage.gccfh, new byte[1], extensions.ToArray(), pskExtension);
			var result = settings.afcki.stbjf(tlsParameters => flpwj.hnish(clientHello, tlsParameters), () => clientHello);
			// A failed result, or one without PSK candidates, is returned without binders.
			if (!result.ecuka || !pskCandidates.Any())
			{
				return result;
			}

			return result.enjom(hello => AddPskBinders(hello, settings, pskExtension, pskCandidates),
				(hello, boundHello) => boundHello);
		}

		private jkzgq<ttqoz> AddPskBinders(ttqoz clientHello, csvag settings, brdwg<aryhl> pskExtension, IEnumerable<bvckx> pskCandidates)
		{
			var clientHelloBytes = veqva.clgef(clientHello);
			// The serialized hello is stored on it before binders are computed from it.
			clientHello.yzowp = clientHelloBytes;

			// kyopb is reached only when candidates exist, and in that case pskExtension was set
			// above.
			var identities = pskExtension.kyopb().ahvau.bjbnr;
			return cymyl.ygrtu(clientHello, settings, pskCandidates, identities, pskTicketService, pskBinderService).txskd(binderResult =>
			{
				toyfm.fjxdx(binderResult.raopd);
				return binderResult.pcqsa;
			});
		}

		/// <summary>
		/// Gets the enabled protocol versions and ensures TLS 1.3 is among them
		/// </summary>
		private static vwphg<auojs> GetSupportedVersions(csvag settings)
		{
			var versions = settings.hgijs;
			if (!versions.zwzob(auojs.Tls13))
			{
				// A missing TLS 1.3 surfaces as a thrown TlsException rather than as a failed
				// jkzgq.
				throw new TlsException("TLS 1.3 was not enabled.");
			}

			return versions;
		}
	}
}
