/*
 * Handles the client side of a handshake after the server's Finished message arrives. It first
 * checks the server's verify data against the transcript, then builds and sends the client's reply
 * flight. ublnl chains the steps on jkzgq results, passing anonymous state objects that carry the
 * flag, the outgoing flight list, the keys and the transcript. Along the way the key schedule in
 * the shared qzouw field is loaded, updated with the transcript and advanced, and the local and
 * remote certificate chains are written into connectionInfo.
 */
namespace fhbfp
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using bezwk;
	using kbswi;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Client waiting for SERVER_FINISHED message.
	/// </summary>
	internal class nqddh : wlsfq
	{
		#region Constants

		/// <summary>
		/// Appended to a fixed prefix in VerifyServerFinished to form the failure text when the
		/// server's verify data does not match.
		/// </summary>
		private const string BadVerifyDataMessage = "Bad server FinishedMessage.VerifyData.";

		#endregion

		#region Properties

		/// <summary>
		/// Instance of the service computing and verifying Finished data.
		/// </summary>
		private readonly nnypu finishedDataService;

		/// <summary>
		/// Instance of <see cref="ibvlq"/>.
		/// </summary>
		private readonly ibvlq certificateService;

		/// <summary>
		/// Instance of <see cref="rrfnq"/>.
		/// </summary>
		private readonly rrfnq keyScheduleService;

		/// <summary>
		/// Instance of <see cref="ahqlx"/>.
		/// </summary>
		private readonly ahqlx connectionInfo;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="nqddh"/> class
		/// using the specified handshake services.
		/// </summary>
		public nqddh(qcbiy handshakeConnectionStateFactory, wlsfq previousState, ivomw handshakeSerializer, rrfnq keyScheduleService, nnypu clientVerifyFinishedDataService, ibvlq certificateService, ahqlx tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qdjwr.riiba)
		{
			// The services checked here are used later without further null checks.
			if (clientVerifyFinishedDataService == null)
				throw new ArgumentNullException("clientVerifyFinishedDataService");
			if (certificateService == null)
				throw new ArgumentNullException("certificateService");

			if (tlsConnectionInfo == null)
				throw new ArgumentNullException("tlsConnectionInfo");

			this.keyScheduleService = keyScheduleService;
			this.finishedDataService = clientVerifyFinishedDataService;
			this.certificateService = certificateService;
			this.connectionInfo = tlsConnectionInfo;
		}

		/// <inheritdoc />
		protected override jkzgq<faldo> ublnl(txakh serverFinished)
		{
			// Verify Finished
			var verified = zqtpm.enjom(nuxys(), flag => this.VerifyServerFinished(serverFinished), (flag, done) => new { flag });
			// The flight list starts empty here. The same instance is handed to SendClientFlight
			// and the certificate and Finished senders, so any entry they add ends up in the
			// returned faldo.
			var withFlight = zqtpm.txskd(verified, s => new { s.flag, flight = new List<bjtoz>() });

			var processed = zqtpm.enjom(withFlight, s => pxcec(serverFinished), (s, record) => s);
			var withExtension = zqtpm.enjom(processed, s => this.FindServerExtension(), (s, extension) => new { s.flag, s.flight, extension });
			// SendClientFlight runs only after the server's Finished is verified and processed
			// through pxcec.
			var flightSent = zqtpm.enjom(withExtension, s => this.SendClientFlight(s.flight, s.extension, s.flag), (s, list) => new { s.flag, s.flight });

			// LoadHandshakeKeys replaces qzouw before ApplyTranscriptToKeySchedule folds the
			// transcript into it. The ggcpc keys and the transcript used for the client reply are
			// read only after those two steps.
			var keysLoaded = zqtpm.enjom(flightSent, s => this.LoadHandshakeKeys(), (s, done) => s);
			var withRequest = zqtpm.txskd(keysLoaded, s => new { s.flag, s.flight, request = this.hybad<crmfn>() });
			var withKeys = zqtpm.txskd(withRequest, s => new { s.flag, s.flight, s.request, keys = awnph(mqsit.ggcpc).kyopb() });
			var hashed = zqtpm.enjom(withKeys, s => this.ApplyTranscriptToKeySchedule(), (s, done) => s);
			var withTranscript = zqtpm.txskd(hashed, s => new { s.flag, s.flight, s.request, s.keys, transcript = odhok.kyopb() });

			// Send client certificate
			var withChain = zqtpm.enjom(
				withTranscript,
				s => wvipa.nryyu(s.request, vwphg<CertificateChain>.vmubs, s.keys, s.flag, s.flight, this.certificateService, s.transcript, this, hnbbx.yrofu, hnbbx.yrofu, kyjyz),
				(s, chain) => new { s.flag, s.flight, s.keys, s.transcript, chain });

			// Send client finished
			var finishedSent = zqtpm.enjom(
				withChain,
				s => wvipa.pkrwg(s.flight, s.flag, this.finishedDataService.hhuoy, s.keys, true, s.transcript, this),
				(s, list) => new { s.flight, s.chain });

			// These run only after the client Finished is sent, in this order. The local chain is
			// written first, then the key schedule is advanced with the transcript as it stands
			// then, and the remote chain comes last.
			var localChainStored = zqtpm.enjom(finishedSent, s => this.ApplyLocalCertificateChain(s.chain), (s, done) => s);
			var keysAdvanced = zqtpm.enjom(localChainStored, s => this.AdvanceKeySchedule(), (s, done) => s);
			var remoteChainStored = zqtpm.enjom(keysAdvanced, s => this.ApplyRemoteCertificateChain(), (s, done) => s);
			var completed = zqtpm.enjom(remoteChainStored, s => krasm(), (s, done) => s);
			var withInfo = zqtpm.txskd(completed, s => new { s.flight, info = lfuvg.dcrpk(this, qdjwr.mcfzc, weybc) });

			// flight.ToArray fixes the collected entries at this point.
			return zqtpm.txskd(withInfo, s => new faldo(s.info, s.flight.ToArray()));
		}

		private jkzgq<dduwn> ApplyRemoteCertificateChain()
		{
			// When suqmv.ouomu is set, the remote chain and connectionInfo are left unchanged.
			if (suqmv.ouomu)
			{
				return dduwn.atgxi;
			}

			brdwg<CertificateChain> chain = iapqh.uzjsd(jjqxy, b => b.mvcaj.ohqsl, (b, c) => c);
			suqmv = iapqh.ylbbg(chain, c => c.imevx());

			// The first part of xlgqy keeps its current ffpee value. The second part is replaced
			// by the remote chain just stored in suqmv, with imevx applied.
			this.connectionInfo.xlgqy = new obglj(
				iapqh.poekp(iapqh.ylbbg(this.connectionInfo.xlgqy, x => x.ffpee)),
				iapqh.ylbbg(suqmv, c => c.imevx()));

			return dduwn.atgxi;
		}

		private jkzgq<dduwn> ApplyLocalCertificateChain(brdwg<CertificateChain> chain)
		{
			// A chain with lcgko set leaves lyici and connectionInfo untouched. Otherwise the
			// local half of xlgqy is replaced and the remote half (ohqsl) is kept.
			if (chain.lcgko)
			{
				return dduwn.atgxi;
			}

			lyici = chain.kyopb().imevx();

			this.connectionInfo.xlgqy = new obglj(
				iapqh.ylbbg(lyici, c => c.imevx()),
				iapqh.poekp(iapqh.ylbbg(this.connectionInfo.xlgqy, x => x.ohqsl)));

			return dduwn.atgxi;
		}

		private jkzgq<dduwn> AdvanceKeySchedule()
		{
			// Uses nkldz on the current transcript. ApplyTranscriptToKeySchedule follows the same
			// pattern with qopsz.
			qzouw = iapqh.uzjsd(qzouw, s => odhok, (s, transcript) => this.keyScheduleService.nkldz(s, transcript));

			return dduwn.atgxi;
		}

		private jkzgq<dduwn> LoadHandshakeKeys()
		{
			mmjuk keys = awnph(mqsit.gsuzs).kyopb();

			// The whole key schedule is replaced, not updated, from the gsuzs keys.
			qzouw = this.keyScheduleService.gssqx(keys);

			return dduwn.atgxi;
		}

		/// <summary>
		/// Verify server side finished.
		/// </summary>
		private jkzgq<dduwn> VerifyServerFinished(txakh serverFinished)
		{
			vwphg<byte> verifyData = serverFinished.kyudd;
			oiyon transcript = odhok.kyopb();
			ayigl hashAlgorithm = transcript.dtdyo;
			// The keys here are read with qdplp, while LoadHandshakeKeys uses awnph for the same
			// gsuzs entry.
			mmjuk keys = qdplp(mqsit.gsuzs).kyopb();

			// Verification combines the uvtru taken from the keys, the transcript's hash
			// algorithm, the received verify data and transcript.opzat. A mismatch returns the
			// error built by lcfqq.kzbvi.
			if (!this.finishedDataService.vasmh((uvtru)keys.fioky.icvya, hashAlgorithm, verifyData, transcript.opzat))
			{
				return lcfqq.kzbvi("ClientWaitForFinishedState/checkServerFinished - " + BadVerifyDataMessage);
			}

			return dduwn.atgxi;
		}

		private jkzgq<dduwn> ApplyTranscriptToKeySchedule()
		{
			qzouw = iapqh.uzjsd(qzouw, s => odhok, (s, transcript) => this.keyScheduleService.qopsz(s, transcript));

			return dduwn.atgxi;
		}

		private jkzgq<List<bjtoz>> SendClientFlight(List<bjtoz> flight, eaakh extension, bool flag)
		{
			mmjuk keys = awnph(mqsit.apjnp).kyopb();

			// When the extension's esbmc is not set, no message is queued, the key obtained
			// through avyxp is disposed, and the flight comes back unchanged.
			if (!extension.esbmc)
			{
				keys.avyxp().Dispose();

				return flight;
			}

			var message = new lfpmn();

			var entry = new bjtoz(message, keys, true, flag);

			flight.Add(entry);

			// The lfpmn entry is added before sending, and the chain still resolves to the same
			// flight list.
			return zqtpm.enjom(puxhc(message), record => pxcec(record), (record, sent) => flight);
		}

		private jkzgq<eaakh> FindServerExtension()
		{
			srlar extensions = this.hybad<srlar>().kyopb();
			// SingleOrDefault throws if more than one qabcn extension is present. When none is
			// found, default(eaakh) is returned.
			exnak extension = extensions.bqvjg(ejzli.qabcn).SingleOrDefault();

			if (extension == null) return default(eaakh);
			return extension.nygbd<eaakh>();
		}
	}
}
