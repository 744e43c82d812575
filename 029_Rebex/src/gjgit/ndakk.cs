/*
 * Builds and sends the opening client message of a handshake that requires TLS 1.3, as the first
 * rcgbz state, started from kgott.gkqzq with id sywxm.rbasu. dbxzi runs the inherited xgjyi step
 * and builds a zywmx through CreateClientHello. It then runs fgecp and xgjyi on the collected
 * pair's ljlwq and attaches the next state for sywxm.fuwxn. Building the hello draws random bytes
 * and key pairs from the injected services and gathers extensions from the settings. When
 * resumable tickets exist, it hands the encoded hello to snafg.mdqhw along with the ticket and
 * binder services.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace gjgit
{
	internal class ndakk : rcgbz
	{
		/// <summary>
		/// Injected through the constructor and checked for null there; in this class they are read
		/// only while the hello is built.
		/// </summary>
		private readonly pdvqj pskBinders;

		private readonly biaqw keyPairFactory;

		private readonly wjrys randomGenerator;

		private readonly yafqr pskTickets;

		/// <summary>
		/// Each of the four services is checked for null, which throws ArgumentNullException naming
		/// that parameter; tlsConnectionId goes to the base constructor without a check.
		/// </summary>
		public ndakk(xjgfq handshakeConnectionStateFactory, kjmln handshakeSerializer, int tlsConnectionId, wjrys randomBytesGenerator, biaqw keyPairGenerator, yafqr pskTicketService, pdvqj pskBinderService) : base(handshakeConnectionStateFactory, handshakeSerializer, kgott.gkqzq, sywxm.rbasu, tlsConnectionId, ixpql<ydsum>.agsyy)
		{
			if (randomBytesGenerator == null)
			{
				throw new System.ArgumentNullException("randomBytesGenerator");
			}
			if (keyPairGenerator == null)
			{
				throw new System.ArgumentNullException("keyPairGenerator");
			}
			if (pskTicketService == null)
			{
				throw new ArgumentNullException("pskTicketService");
			}
			if (pskBinderService == null)
			{
				throw new ArgumentNullException("pskBinderService");
			}
			randomGenerator = randomBytesGenerator;
			keyPairFactory = keyPairGenerator;
			pskTickets = pskTicketService;
			pskBinders = pskBinderService;
		}

		public void ytmqu(int p0)
		{
			sutlx();
			seuaj = p0;
		}

		protected override ovpwz<ojljc> dbxzi(lpaou context)
		{
			// Each ncavr.vqzvo step nests the earlier results with the new one. Both fgecp and the
			// second xgjyi take the ljlwq of the first pair. The final ojljc carries result.edakg
			// plus the weyla found under hlawp.qqmvf.
			return ncavr.jbxpg<global::jtqmk<global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd>, wkjoq>, ojljc>(ncavr.jbxpg<global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd>, global::jtqmk<global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd>, wkjoq>>(ncavr.vqzvo<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd, global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd>>(ncavr.vqzvo<global::zpntw<cozgd, zywmx>, cozgd, global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>>(ncavr.vqzvo<cozgd, zywmx, global::zpntw<cozgd, zywmx>>(xgjyi(context), (cozgd sent) => CreateClientHello(context), (cozgd sent, zywmx hello) => new global::zpntw<cozgd, zywmx>(sent, hello)), (global::zpntw<cozgd, zywmx> first) => fgecp(first.ljlwq), (global::zpntw<cozgd, zywmx> first, cozgd next) => new global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>(first, next)), (global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd> second) => xgjyi(second.bqzig.ljlwq), (global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd> second, cozgd next) => new global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd>(second, next)), (global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd> third) => new global::jtqmk<global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd>, wkjoq>(third, vqdvs.lpaqm(this, sywxm.fuwxn, yqpwg))), (global::jtqmk<global::ycqda<global::nlvgv<global::zpntw<cozgd, zywmx>, cozgd>, cozgd>, wkjoq> result) => new ojljc(result.edakg, result.hlawp.qqmvf.weyla));
		}

		private ovpwz<zywmx> CreateClientHello(lpaou context)
		{
			hjcnw settings = context.pthjl;
			// The client random and the session id are each 32 fresh bytes from the injected
			// generator, so the session id is never empty here.
			fdcts<byte> clientRandom = randomGenerator.dvvog(32);
			fdcts<byte> sessionId = randomGenerator.dvvog(32);
			// Key shares stay empty when settings.nwauq is set, and the hello then offers no keys
			// up front.
			fdcts<yfuyv> keyShares = fdcts<yfuyv>.nxvvz;
			if (!settings.nwauq)
			{
				hzeqo.woqqm(Rebex.LogLevel.Debug, "TLS", "Generating key shares.");
				// Makes one key pair per group that rlcmn.pbokt yields from settings.qkmys and
				// passes them with context.ntluh through gvguv.ckcov. Each remaining pair's erzdn
				// and zkzwx become a yfuyv.
				keyShares = gvguv.ckcov(rlcmn.pbokt(settings.qkmys).Select((ixomp group) => keyPairFactory.aeyhs(group)), context.ntluh).Select((fguvc pair) => new yfuyv(pair.erzdn, pair.zkzwx)).ToArray();
				if (keyShares.pwxzx == 0)
				{
					hzeqo.woqqm(Rebex.LogLevel.Debug, "TLS", "No key shares generated.");
				}
				else if (hzeqo.Level <= Rebex.LogLevel.Debug)
				{
					// The text is built lazily and only when Debug logging is on; it lists each
					// share's vceww as formatted by bqkqs.lengw.
					egoej.uwhzu(hzeqo, Rebex.LogLevel.Debug, "TLS", () => vrqrg.uygol("Key shares generated ({0}).", string.Join(", ", keyShares.Select((yfuyv share) => bqkqs.lengw(share.vceww)).ToArray())));
				}
			}
			// These five extensions always come first. The supported-versions entry comes from
			// GetSupportedVersions, which throws when TLS 1.3 is not enabled.
			List<skkvl> extensions = new List<skkvl>
			{
				new nffwe(settings.yrqjj),
				new inoug(GetSupportedVersions(settings), rhbks.v12),
				new jebjx(settings.qkmys),
				new rcqzq(dvrvz.rtvrf, settings.rxyiw),
				new mxetm(keyShares)
			};
			if (!settings.kzhks)
			{
				dtymw entry = settings.ieobb;
				if (entry.kfjhc)
				{
					extensions.Add(new tqivn(settings.ieobb));
				}
			}
			if (settings.swkml)
			{
				extensions.Add(new vmttf(null));
			}
			if (settings.yhnss)
			{
				extensions.Add(new kgmrq());
			}
			// When custom TlsParameters are present, epgfi.neuat receives the extension list
			// before the pre-shared key offer is appended; the empty second delegate covers the
			// case with no parameters.
			settings.lmoid.hghdx(delegate(Rebex.Net.TlsParameters parameters)
			{
				epgfi.neuat(parameters, extensions);
			}, delegate
			{
			});
			IEnumerable<mvuxu> resumable = settings.kyouk.Where((mvuxu ticket) => ticket.lotad);
			ixpql<aiwms> pskExtension = ixpql<aiwms>.agsyy;
			// The offer is added only if at least one ticket passes lotad, and it comes after
			// every extension added above.
			if (resumable.Any())
			{
				aiwms pskOffer = snafg.siocy(resumable.ToArray());
				extensions.Add(pskOffer);
				pskExtension = pskOffer;
			}
			// The hello carries kjxrf.v12 as its version even though v13 is required.
			// context.uzorr and a one-element byte array fill the slots after the session id.
			zywmx clientHello = new zywmx(kjxrf.v12, clientRandom, sessionId, context.uzorr, new byte[1], extensions.ToArray(), pskExtension);
			ixpql<Rebex.Net.TlsParameters> customParameters = settings.lmoid;
			// Custom parameters get a last pass over the whole hello through epgfi.mufgu; without
			// them clientHello is used as is.
			zywmx finalHello = customParameters.jynwv((Rebex.Net.TlsParameters parameters) => epgfi.mufgu(clientHello, parameters), () => clientHello);
			// When owmqg is false, the hello is returned without going through AddPreSharedKey.
			if (!finalHello.owmqg)
			{
				return finalHello;
			}
			return AddPreSharedKey(finalHello, settings, pskExtension, resumable);
		}

		private ovpwz<zywmx> AddPreSharedKey(zywmx hello, hjcnw settings, ixpql<aiwms> pskExtension, IEnumerable<mvuxu> candidates)
		{
			fdcts<byte> encoded = cahwh.zthkj(hello);
			// The hello is encoded first and the bytes are stored on hello.qcptl. snafg.mdqhw then
			// receives a hello that carries its serialized form, plus the offered identities, the
			// candidate tickets and both services.
			hello.qcptl = encoded;
			fdcts<ivzjb> identities = pskExtension.sqndw().zeuss.rdnqd;
			return ncavr.jbxpg<iyvpw, zywmx>(snafg.mdqhw(hello, settings, candidates, identities, pskTickets, pskBinders), ExtractClientHello);
		}

		private static fdcts<kjxrf> GetSupportedVersions(hjcnw settings)
		{
			fdcts<kjxrf> versions = settings.iegfp;
			// The configured list is returned unchanged, including versions other than v13, so the
			// hello can still offer older ones.
			if (!versions.mqeie(kjxrf.v13))
			{
				throw new Rebex.Net.TlsException("TLS 1.3 was not enabled.");
			}
			return versions;
		}

		/// <summary>
		/// Runs ynfgo.nzxvs on result.wydac before returning result.poqjo, which becomes the hello
		/// passed on through dbxzi.
		/// </summary>
		private zywmx ExtractClientHello(iyvpw result)
		{
			ynfgo.nzxvs(result.wydac);
			return result.poqjo;
		}
	}
}
