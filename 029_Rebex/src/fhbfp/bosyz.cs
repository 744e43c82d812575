/*
 * Validates a TLS 1.3 EncryptedExtensions message on the client and builds the next handshake
 * state. zmvmd chains its steps through zqtpm calls. It takes the most recent ClientHello and
 * ServerHello, passes the ClientHello and message extensions to vdrgu, and checks that early_data
 * appears only alongside a pre-shared key with identity 0. It then stores any server-chosen ALPN
 * protocol in the shared connection info and picks the next state based on whether the ServerHello
 * carried a pre-shared key.
 */
using System;
using System.Linq;

namespace fhbfp
{
	/// <summary>
	/// Transforms the state of the TLS 1.3 handshake from WaitEncryptedExtensions to the next state after
	/// the client receives the EncryptedExtensions message.
	/// </summary>
	internal class bosyz : wlsfq
	{
		private const string SelectedIdentityNotZeroMessage = "ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends early_data extension.";
		private const string EarlyDataWithoutPreSharedKeyMessage = "Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.";
		private const string ProtocolNotAdvertisedMessage = "Server selected application protocol not advertised by the client in the ALPN extension.";

		/// <summary>
		/// Receives the negotiated application protocol; the constructor rejects null so this is
		/// never null.
		/// </summary>
		private readonly ahqlx _tlsConnectionInfo;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="handshakeConnectionStateFactory">Object that allows creation for the new handshake connection state.</param>
		/// <param name="previousState">Previous handshake connection state.</param>
		/// <param name="handshakeSerializer">Object that allows deserialization of handshake messages.</param>
		/// <param name="tlsConnectionInfo">Information about the TLS connection.</param>
		public bosyz(
			qcbiy handshakeConnectionStateFactory,
			wlsfq previousState,
			ivomw handshakeSerializer,
			ahqlx
			tlsConnectionInfo) :
			base(handshakeConnectionStateFactory, handshakeSerializer, previousState,
				qdjwr.wosbw)
		{
			if (tlsConnectionInfo == null) throw new ArgumentNullException("tlsConnectionInfo");
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Handles the EncryptedExtensions message received in this state.
		/// </summary>
		/// <param name="message">Data to process with the handshake state.</param>
		/// <returns>Result of the processing.</returns>
		protected override jkzgq<faldo> zmvmd(srlar message)
		{
			// Last() picks the most recently recorded ClientHello and ServerHello, so when several
			// of each exist only the latest is compared.
			var messages = zqtpm.txskd(
				zqtpm.txskd(
					pxcec(message),
					processedMessage => new { processedMessage, clientHello = jilhy<ttqoz>().Last() }),
				received => new { received, serverHello = jilhy<jhjcl>().Last() });
			var extensionsChecked = zqtpm.enjom(
				messages,
				handshake => vdrgu(handshake.received.clientHello.rpyva, message.rpyva),
				(handshake, extensionsResult) => new { handshake, extensionsResult });
			// Early data is validated against the ServerHello, while the ALPN step below needs the
			// ClientHello's offered list, so each step reaches back into the earlier anonymous
			// results.
			var earlyDataChecked = zqtpm.enjom(
				extensionsChecked,
				step => CheckPskEarlyData(message, step.handshake.serverHello),
				(step, earlyDataResult) => new { step, earlyDataResult });
			var protocolSelected = zqtpm.enjom(
				earlyDataChecked,
				step => GetSelectedApplicationProtocol(message, step.step.handshake.received.clientHello),
				(step, protocolResult) => new { step, protocolResult });
			var nextStateCreated = zqtpm.txskd(
				protocolSelected,
				step => new { step, nextState = CreateNextState(step.step.step.handshake.serverHello) });
			return zqtpm.txskd(nextStateCreated, result => new faldo(result.nextState));
		}

		private jkzgq<dduwn> GetSelectedApplicationProtocol(srlar encryptedExtensions, ttqoz clientHello)
		{
			bool hasAlpnExtension = encryptedExtensions.seimx(ejzli.gcwpz);
			// A message without ALPN is accepted and leaves the connection info unchanged.
			if (!hasAlpnExtension)
				return dduwn.atgxi;

			// Single() throws unless exactly one ALPN extension is present; on the next line this
			// means a ClientHello that offered no ALPN list throws rather than returning an error
			// result.
			string selectedProtocol = encryptedExtensions.bqvjg(ejzli.gcwpz).Single().nygbd<ujcxn>().ugqca;
			vwphg<string> offeredProtocols = clientHello.bqvjg(ejzli.gcwpz).Single().nygbd<ujcxn>().irben;
			// A protocol the client never offered yields an error result, and nothing is stored in
			// the connection info.
			if (!offeredProtocols.zwzob(selectedProtocol))
				return lcfqq.rhesx("ClientWaitForEncryptedExtensionsState/getSelectedApplicationProtocol - " + ProtocolNotAdvertisedMessage);
			_tlsConnectionInfo.anjps = selectedProtocol;

			return dduwn.atgxi;
		}

		private static jkzgq<dduwn> CheckPskEarlyData(srlar encryptedExtensions, jhjcl serverHello)
		{
			// Without early_data there is nothing to check against the pre-shared key.
			bool hasEarlyData = encryptedExtensions.seimx(ejzli.qabcn);
			if (!hasEarlyData)
				return dduwn.atgxi;

			bool hasPreSharedKey = serverHello.khsze;
			if (!hasPreSharedKey)
				return lcfqq.rhesx("ClientWaitForEncryptedExtensionsState/checkPskEarlyData - " + EarlyDataWithoutPreSharedKeyMessage);

			aryhl preSharedKey = serverHello.bqvjg(ejzli.vdkpc).Single().nygbd<aryhl>();
			// TLS 1.3 allows early data only with the first offered identity, so any selected
			// index other than 0 fails.
			if (preSharedKey.mnaws != 0)
				return lcfqq.rhesx("ClientWaitForEncryptedExtensionsState/checkPskEarlyData - " + SelectedIdentityNotZeroMessage);
			return dduwn.atgxi;
		}

		private icxvt CreateNextState(jhjcl serverHello)
		{
			// With a pre-shared key the server sends no certificate messages, so Finished is
			// expected next; otherwise a CertificateRequest may follow.
			return lfuvg.dcrpk(this, HasPreSharedKey(serverHello) ? qdjwr.WaitFinished : qdjwr.WaitCertificateRequest, weybc);
		}

		private static bool HasPreSharedKey(jhjcl serverHello)
		{
			return serverHello.khsze;
		}
	}
}
