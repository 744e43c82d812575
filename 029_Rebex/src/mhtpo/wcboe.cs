/*
 * Handles messages that arrive on an established connection: session tickets, certificate requests
 * and key updates. Each handler chains its steps through rshit.towlu, which feeds each step's
 * result into the next selector, and rshit.wnoyj, which maps a result. Each handler ends in a new
 * vcrhb built from this instance and any ywfdi records to send. Key-update handlers replace the
 * shared misan secret, and a certificate request can replace fbdqs and tlsConnectionInfo.fwhsy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mhtpo
{
	internal class wcboe : rckhr
	{
		private readonly iloyc certificateService;
		private readonly tkycs clientVerifyFinishedDataService;
		private readonly nyutu keyScheduleService;
		private readonly viuyw pskSessionTicketService;
		private readonly wywjh tlsConnectionInfo;
		private const string PostHandshakeAuthNotAllowedMessage = "Post-Handshake Authentication is not allowed. ClientHello does not contain post_handshake_auth extension.";
		/// <summary>
		/// Five services are null-checked here; the factory, previous state and serializer go to
		/// the base constructor together with sczib.jaxaq.
		/// </summary>
		public wcboe(qxhtf handshakeConnectionStateFactory, rckhr previousState, ndolx handshakeSerializer, nyutu keyScheduleService, iloyc certificateService, tkycs clientVerifyFinishedDataService, viuyw pskSessionTicketService, wywjh tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sczib.jaxaq)
		{
			if (keyScheduleService == null)
			{
				throw new ArgumentNullException(et.fi(52581));
			}
			if (certificateService == null)
			{
				throw new ArgumentNullException(et.fi(52672));
			}
			if (clientVerifyFinishedDataService == null)
			{
				throw new ArgumentNullException(et.fi(45315));
			}
			if (pskSessionTicketService == null)
			{
				throw new ArgumentNullException(et.fi(45347));
			}
			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException(et.fi(49678));
			}
			this.keyScheduleService = keyScheduleService;
			this.certificateService = certificateService;
			this.clientVerifyFinishedDataService = clientVerifyFinishedDataService;
			this.pskSessionTicketService = pskSessionTicketService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}

		protected override prmsi<vcrhb> wfkfo(nubrh message)
		{
			// The ticket is built only after bgvps has run on the message, and the resulting state
			// carries no outgoing records.
			return rshit.towlu(bgvps(message), (bqney transcript) => StoreSessionTicket(message), (bqney transcript, rerbp ticket) => new vcrhb(this));
		}

		protected override prmsi<vcrhb> lnrty(wnvty request)
		{
			using toycn context = wsdsb.dfxyi().heuug();
			// The steps run in the order written, and the first failing step ends the chain, so
			// the jocgs check comes before any gdgzk check on the request.
			var checkedFirst = rshit.towlu(EnsurePostHandshakeAuthAllowed(), (qdonz allowed) => gdgzk.vujfe(request), (qdonz allowed, qdonz first) => new { allowed, first });
			var checkedSecond = rshit.towlu(checkedFirst, state => gdgzk.mtmbk(request), (state, second) => new { state, second });
			var checkedThird = rshit.towlu(checkedSecond, state => gdgzk.qbywu(request), (state, third) => new { state, third });
			var recorded = rshit.towlu(checkedThird, state => bgvps(request), (state, transcript) => new { state, transcript });
			// This single list is passed to both tlrdf and owrew, which can add records to it;
			// ToArray is called only at the end, so it returns whatever both calls added.
			var withMessages = rshit.wnoyj(recorded, state => new { state, messages = new List<ywfdi>() });
			// The secret is read from misan once, and this same value is passed to both tlrdf and
			// owrew.
			var withSecret = rshit.wnoyj(withMessages, state => new { state, secret = misan.dfxyi() });
			var withCertificate = rshit.towlu(withSecret, state => gdgzk.tlrdf(request, didvb<iwqnt>.agtgg, state.secret, qskwh.mohly, state.state.messages, certificateService, context, this, frewa.yamev, frewa.yamev, uteji), (state, certificate) => new { state, certificate });
			var verified = rshit.towlu(withCertificate, state => gdgzk.owrew(state.state.state.messages, qskwh.mohly, new Func<gsktr, fgnsg, Rebex.Security.Cryptography.HashingAlgorithmId, didvb<byte>>(clientVerifyFinishedDataService.tikmo), state.state.secret, false, context, this), (state, verifyMessages) => new { state, verifyMessages });
			return rshit.towlu(verified, state => StoreClientCertificate(state.state.certificate), (state, stored) => new vcrhb(this, state.state.state.state.messages.ToArray()));
		}

		protected override prmsi<vcrhb> cwoua(hcbcd keyUpdate)
		{
			var received = rshit.towlu(ValidateKeyUpdate(keyUpdate), (qdonz valid) => bgvps(keyUpdate), (qdonz valid, bqney transcript) => new { valid, transcript });
			// fhiga turns the optional response into either zero or one outgoing record.
			return rshit.towlu(received, state => ProcessKeyUpdate(keyUpdate), (state, response) => new vcrhb(this, qxjqa.fhiga(response).ToArray()));
		}

		protected override prmsi<vcrhb> bmjqg(lijzd request)
		{
			var sent = rshit.towlu(bgvps(request), (bqney transcript) => SendKeyUpdateRequest(), (bqney transcript, hcbcd message) => new { transcript, message });
			// The outgoing record is wrapped with the secret read before misan was replaced, not
			// with the newly derived one.
			return rshit.towlu(sent, state => UpdateSecretsAfterRequest(), (state, secret) => new vcrhb(this, new ywfdi[1] { new ywfdi(state.message, secret.xwvnb(), false, qskwh.mohly) }));
		}

		private prmsi<hcbcd> SendKeyUpdateRequest()
		{
			// The message is passed to zxlwe first, and bgvps is then run on zxlwe's output, not
			// on the message object.
			var sent = rshit.towlu(rshit.wqryw(new hcbcd(hoyjy.vphjg)), (hcbcd message) => zxlwe(message), (hcbcd message, bqney data) => new { message, data });
			return rshit.towlu(sent, state => bgvps(state.data), (state, transcript) => state.message);
		}

		private prmsi<rtqke> UpdateSecretsAfterRequest()
		{
			// The current value is read before misan is overwritten, and that older value is what
			// this method returns.
			gkzww<rtqke> gkzww = xisdd(gfbbc.bfobv);
			rtqke rtqke = gkzww.dfxyi();
			misan = keyScheduleService.cfhsj(rtqke);
			return rtqke;
		}

		private prmsi<rerbp> StoreSessionTicket(nubrh message)
		{
			// The ticket combines the message's tifpb value, the current misan value and hwvbi,
			// and is then added to tlsConnectionInfo.ignkb.
			rerbp ticket = pskSessionTicketService.xioxg(message.tifpb(), misan.dfxyi(), hwvbi);
			tlsConnectionInfo.ignkb.uocfr(ticket);
			return ticket;
		}

		private prmsi<qdonz> EnsurePostHandshakeAuthAllowed()
		{
			// When jocgs is false, the request is rejected with an error result instead of a
			// value.
			if (!jocgs)
			{
				return smvsw.rohbd(et.fi(45371));
			}
			return qdonz.heymb;
		}

		private prmsi<gkzww<ywfdi>> ProcessKeyUpdate(hcbcd keyUpdate)
		{
			// For example, a KeyUpdate whose jqows is hoyjy.vphjg gets a reply; any other value
			// only updates misan through yovro, and no record is sent.
			if (keyUpdate.jqows != hoyjy.vphjg)
			{
				return UpdateSecretsWithoutResponse();
			}
			return rshit.wnoyj(SendKeyUpdateResponse(), new Func<ywfdi, gkzww<ywfdi>>(qpcge.ziznm<ywfdi>));
		}

		private gkzww<ywfdi> UpdateSecretsWithoutResponse()
		{
			gkzww<rtqke> gkzww = xisdd(gfbbc.bfobv);
			rtqke rtqke = gkzww.dfxyi();
			misan = keyScheduleService.yovro(rtqke);
			return gkzww<ywfdi>.mqsqw;
		}

		private prmsi<ywfdi> SendKeyUpdateResponse()
		{
			// The reply carries hoyjy.yvltf, so the peer is not asked for a further update.
			var withMessage = rshit.wnoyj(UpdateSecretsForResponse(), (rtqke secret) => new { secret, message = new hcbcd(hoyjy.yvltf) });
			var sent = rshit.towlu(withMessage, state => zxlwe(state.message), (state, data) => new { state, data });
			return rshit.towlu(sent, state => bgvps(state.data), (state, transcript) => new ywfdi(state.state.message, state.state.secret.xwvnb(), true, true));
		}

		private prmsi<rtqke> UpdateSecretsForResponse()
		{
			gkzww<rtqke> current = xisdd(gfbbc.bfobv);
			// current is captured before this replacement, so the reply record is built with the
			// secret from before zdpwp.
			misan = qxjqa.cuwge(misan, (rtqke secret) => keyScheduleService.zdpwp(secret));
			return current.dfxyi();
		}

		private static prmsi<qdonz> ValidateKeyUpdate(hcbcd keyUpdate)
		{
			// This accepts every key update, so any failure in cwoua comes from later steps.
			return qdonz.heymb;
		}

		private prmsi<qdonz> StoreClientCertificate(gkzww<iwqnt> certificate)
		{
			// When hmwka is set, nothing is stored and the chain still succeeds.
			if (certificate.hmwka)
			{
				return qdonz.heymb;
			}
			iwqnt iwqnt = certificate.dfxyi();
			fbdqs = iwqnt.tebte();
			// The new utrii takes its first value from the fbdqs just set, and its second from the
			// mrymf of the previous fwhsy, passed through wofon.
			tlsConnectionInfo.fwhsy = new utrii(qxjqa.cuwge(fbdqs, (iwqnt item) => item.tebte()), qxjqa.wofon(qxjqa.cuwge(tlsConnectionInfo.fwhsy, (utrii info) => info.mrymf)));
			return qdonz.heymb;
		}
	}
}
