/*
 * Serves as the connection state once the handshake has finished, reacting to a Finished message,
 * a post-handshake certificate request, a KeyUpdate and a bukme message. Each handler chains its
 * steps in order through zqtpm.enjom and zqtpm.txskd, deposits the incoming message with pxcec and
 * returns a faldo that keeps this state, sometimes with outgoing bjtoz messages. The handlers
 * share the qzouw key slot, which key updates replace. They also share tlsConnectionInfo, where
 * the resumption secret and the peer certificate details are recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fhbfp.ssbok;
using fhbfp.ukdzv;
using fhbfp.uutso;
using Rebex;
using Rebex.Security.Certificates;

namespace fhbfp
{
	/// <summary>
	/// Handshake connection state describing client connected state.
	/// </summary>
	// https://datatracker.ietf.org/doc/html/rfc8446#section-2
	// Figure 1
	internal class cerzj : wlsfq
	{
		/// <summary>
		/// The method tag in CheckPostHandshakeAuthAllowed is prefixed to this text for the error
		/// returned when lczhy is false.
		/// </summary>
		private const string PostHandshakeAuthNotAllowed = "Post-Handshake Authentication is not allowed. ClientHello does not contain post_handshake_auth extension.";

		/// <summary>
		/// The five services below are null-checked in the constructor, so the handlers use them
		/// without further checks.
		/// </summary>
		private readonly ibvlq certificateService;
		private readonly nnypu clientVerifyFinishedDataService;
		private readonly rrfnq keyScheduleService;
		private readonly rrzzz pskSessionTicketService;
		private readonly ahqlx tlsConnectionInfo;

		/// <summary>
		/// Constructs a new instance of the <see cref="cerzj" />.
		/// </summary>
		/// <param name="handshakeConnectionStateFactory">The handshake connection state factory.</param>
		/// <param name="previousState">The previous state.</param>
		/// <param name="handshakeSerializer">The handshake serializer.</param>
		/// <param name="keyScheduleService">The key schedule service.</param>
		/// <param name="certificateService">The certificate service.</param>
		/// <param name="clientVerifyFinishedDataService">The client verify finished data service.</param>
		/// <param name="pskSessionTicketService">The PSK session ticket service.</param>
		/// <param name="tlsConnectionInfo">The TLS connection info.</param>
		public cerzj(
			qcbiy handshakeConnectionStateFactory,
			wlsfq previousState,
			ivomw handshakeSerializer,
			rrfnq keyScheduleService,
			ibvlq certificateService,
			nnypu clientVerifyFinishedDataService,
			rrzzz pskSessionTicketService,
			ahqlx tlsConnectionInfo
		) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qdjwr.mcfzc)
		{
			// The base constructor has already received the factory, serializer, previous state
			// and qdjwr.mcfzc by the time these checks run.
			if (keyScheduleService == null) throw new System.ArgumentNullException("keyScheduleService");
			if (certificateService == null) throw new System.ArgumentNullException("certificateService");
			if (clientVerifyFinishedDataService == null) throw new System.ArgumentNullException("clientVerifyFinishedDataService");
			if (pskSessionTicketService == null) throw new System.ArgumentNullException("pskSessionTicketService");
			if (tlsConnectionInfo == null) throw new System.ArgumentNullException("tlsConnectionInfo");

			this.keyScheduleService = keyScheduleService;
			this.certificateService = certificateService;
			this.clientVerifyFinishedDataService = clientVerifyFinishedDataService;
			this.pskSessionTicketService = pskSessionTicketService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <inheritdoc/>
		protected override jkzgq<faldo> nbdim(fqulb finishedMessage)
		{
			// The Finished message is deposited first, then the resumption secret is derived and
			// stored; the resulting faldo carries no outgoing messages.
			return zqtpm.enjom(
				pxcec(finishedMessage),
				record => ComputeResumptionSecret(finishedMessage),
				(record, secret) => new faldo(this));
		}

		/// <inheritdoc/>
		protected override jkzgq<faldo> axiyq(crmfn postHandshakeAuthenticationRequestMessage)
		{
			// client verify finished data
			using (var clientVerifyFinishedData = odhok.kyopb().cgdjk())
			{
				// The first step rejects the request when lczhy is false; the three wvipa checks
				// then run on the same request message.
				var firstCheck = zqtpm.enjom(
					CheckPostHandshakeAuthAllowed(),
					allowed => wvipa.mdtaz(postHandshakeAuthenticationRequestMessage),
					(allowed, first) => new { allowed, first });
				var secondCheck = zqtpm.enjom(
					firstCheck,
					step => wvipa.zfpkw(postHandshakeAuthenticationRequestMessage),
					(step, second) => new { step, second });
				var thirdCheck = zqtpm.enjom(
					secondCheck,
					step => wvipa.xorpx(postHandshakeAuthenticationRequestMessage),
					(step, third) => new { step, third });
				// The request is deposited only after all four checks.
				var deposited = zqtpm.enjom(
					thirdCheck,
					step => pxcec(postHandshakeAuthenticationRequestMessage),
					(step, record) => new { step, record });
				// A single list instance is handed to both nryyu and pkrwg, and its final contents
				// become the outgoing messages of the returned faldo.
				var withMessages = zqtpm.txskd(
					deposited,
					step => new { step, messages = new List<bjtoz>() });
				// The current qzouw value is read once here and used for both building the chain
				// and sending.
				var withKeys = zqtpm.txskd(
					withMessages,
					step => new { step, keys = qzouw.kyopb() });
				var withChain = zqtpm.enjom(
					withKeys,
					step => wvipa.nryyu(
						postHandshakeAuthenticationRequestMessage,
						vwphg<CertificateChain>.vmubs,
						step.keys,
						jjqau.fcgyx,
						step.step.messages,
						certificateService,
						clientVerifyFinishedData,
						this,
						(vwphg<eeujy>)hnbbx.yrofu,
						(vwphg<eeujy>)hnbbx.yrofu,
						kyjyz),
					(step, chain) => new { step, chain });
				// clientVerifyFinishedDataService.hhuoy and the shared clientVerifyFinishedData
				// buffer are passed with the false flag and jjqau.fcgyx.
				var withSent = zqtpm.enjom(
					withChain,
					step => wvipa.pkrwg(
						step.step.step.messages,
						jjqau.fcgyx,
						clientVerifyFinishedDataService.hhuoy,
						step.step.keys,
						false,
						clientVerifyFinishedData,
						this),
					(step, sent) => new { step, sent });

				// The chain from nryyu is stored in tlsConnectionInfo before the list is copied to
				// an array.
				return zqtpm.enjom(
					withSent,
					step => StoreClientCertificateChain(step.step.chain),
					(step, stored) => new faldo(this, (vwphg<bjtoz>)step.step.step.step.messages.ToArray()));
			}
		}

		/// <inheritdoc/>
		protected override jkzgq<faldo> rrwfg(hkooc keyUpdateMessage)
		{
			// ValidateKeyUpdate returns success for any input, so the message is always deposited
			// before it is processed.
			var deposited = zqtpm.enjom(
				ValidateKeyUpdate(keyUpdateMessage),
				validated => pxcec(keyUpdateMessage),
				(validated, record) => new { validated, record });

			// iapqh.vgarc flattens the optional response into zero or one message.
			return zqtpm.enjom(
				deposited,
				step => ProcessKeyUpdate(keyUpdateMessage),
				(step, responses) => new faldo(this, (vwphg<bjtoz>)Enumerable.ToArray(iapqh.vgarc(responses))));
		}

		/// <inheritdoc/>
		protected override jkzgq<faldo> ugqyb(bukme applicationDataMessage)
		{
			// The request KeyUpdate is serialized and deposited before UpdateTrafficKeys replaces
			// qzouw, and the returned bjtoz pairs it with the keys read before that replacement.
			var keyUpdateSent = zqtpm.enjom(
				pxcec(applicationDataMessage),
				record => SendKeyUpdateRequest(),
				(record, keyUpdate) => new { record, keyUpdate });

			return zqtpm.enjom(
				keyUpdateSent,
				step => UpdateTrafficKeys(),
				(step, keys) => new faldo(this, (vwphg<bjtoz>)new[] { new bjtoz(step.keyUpdate, (brdwg<mmjuk>)keys.avyxp(), false, jjqau.fcgyx) }));
		}

		private jkzgq<hkooc> SendKeyUpdateRequest()
		{
			// Builds a KeyUpdate with hpxnb, serializes it with puxhc and deposits the resulting
			// record, returning the message itself.
			var serialized = zqtpm.enjom(
				zqtpm.jxuvl(new hkooc(onsvm.hpxnb)),
				keyUpdate => puxhc(keyUpdate),
				(keyUpdate, record) => new { keyUpdate, record });

			return zqtpm.enjom(
				serialized,
				step => pxcec(step.record),
				(step, deposited) => step.keyUpdate);
		}

		private jkzgq<mmjuk> UpdateTrafficKeys()
		{
			// The keys are captured before qzouw is replaced, so the caller receives the
			// pre-update set.
			brdwg<mmjuk> current = awnph(mqsit.ukpyc);
			mmjuk keys = current.kyopb();
			qzouw = (brdwg<mmjuk>)keyScheduleService.nhmxj(keys);

			return keys;
		}

		private jkzgq<bvckx> ComputeResumptionSecret(fqulb finishedMessage)
		{
			// The secret is derived from sxraq() of the Finished message, the current qzouw keys
			// and fetli, then recorded in tlsConnectionInfo.gofld.
			bvckx resumptionSecret = pskSessionTicketService.yeeub(finishedMessage.sxraq(), qzouw.kyopb(), fetli);
			tlsConnectionInfo.gofld.evjln(resumptionSecret);

			return resumptionSecret;
		}

		private jkzgq<dduwn> CheckPostHandshakeAuthAllowed()
		{
			// lczhy gates post-handshake authentication; when it is false an error from
			// lcfqq.dpinj is returned instead of dduwn.atgxi.
			if (!lczhy)
			{
				return lcfqq.dpinj("ClientConnectedState/checkPostHandshakeAuthAllowed - " + PostHandshakeAuthNotAllowed);
			}

			return dduwn.atgxi;
		}

		private jkzgq<brdwg<bjtoz>> ProcessKeyUpdate(hkooc keyUpdate)
		{
			// https://datatracker.ietf.org/doc/html/rfc8446#section-4.6.3
			if (keyUpdate.hvfbh != onsvm.hpxnb)
			{
				// With any value other than hpxnb, only the receiving side is rekeyed via oeytl
				// and no reply is produced.
				return UpdateReceivingKeys();
			}

			// When hpxnb is received, the same value SendKeyUpdateRequest sends, a response
			// KeyUpdate is built and wrapped by jlwev.rwqnk.
			return zqtpm.txskd(RespondToKeyUpdate(), response => jlwev.rwqnk(response));
		}

		private brdwg<bjtoz> UpdateReceivingKeys()
		{
			brdwg<mmjuk> current = awnph(mqsit.ukpyc);
			mmjuk keys = current.kyopb();
			qzouw = (brdwg<mmjuk>)keyScheduleService.oeytl(keys);

			// brdwg<bjtoz>.oprlr marks the absence of a response.
			return brdwg<bjtoz>.oprlr;
		}

		private jkzgq<bjtoz> RespondToKeyUpdate()
		{
			// The response carries default(onsvm), not hpxnb, so it is never itself handled as a
			// request.
			var withKeyUpdate = zqtpm.txskd(
				UpdateKeysForResponse(),
				keys => new { keys, keyUpdate = new hkooc(default(onsvm)) });
			var serialized = zqtpm.enjom(
				withKeyUpdate,
				step => puxhc(step.keyUpdate),
				(step, record) => new { step, record });

			return zqtpm.enjom(
				serialized,
				step => pxcec(step.record),
				(step, deposited) => new bjtoz(step.step.keyUpdate, (brdwg<mmjuk>)step.step.keys.avyxp(), true, true));
		}

		private jkzgq<mmjuk> UpdateKeysForResponse()
		{
			brdwg<mmjuk> current = awnph(mqsit.ukpyc);
			// qzouw is transformed through ycqhf only if it holds a value, while the previously
			// read keys are returned.
			qzouw = iapqh.ylbbg(qzouw, keys => keyScheduleService.ycqhf(keys));

			return current.kyopb();
		}

		private static jkzgq<dduwn> ValidateKeyUpdate(hkooc keyUpdate)
		{
			// No field of the message is inspected here.
			return dduwn.atgxi;
		}

		private jkzgq<dduwn> StoreClientCertificateChain(brdwg<CertificateChain> certificateChainWithoutRoot)
		{
			// https://datatracker.ietf.org/doc/html/rfc8446#section-4.4.2
			if (certificateChainWithoutRoot.lcgko)
			{
				// When lcgko is set, nothing is stored and success is returned.
				return dduwn.atgxi;
			}

			CertificateChain chain = certificateChainWithoutRoot.kyopb();
			// lyici receives the imevx() copy of the chain.
			lyici = (brdwg<CertificateChain>)chain.imevx();
			brdwg<CertificateChain> certChain = iapqh.ylbbg(lyici, item => item.imevx());
			brdwg<obglj> savedInfo = tlsConnectionInfo.xlgqy;
			// The previous entry's ohqsl, if any, is carried into the new obglj, which then
			// replaces xlgqy.
			obglj certificateInfo = new obglj(certChain, iapqh.poekp(iapqh.ylbbg(savedInfo, info => info.ohqsl)));
			tlsConnectionInfo.xlgqy = (brdwg<obglj>)certificateInfo;

			return dduwn.atgxi;
		}
	}
}
