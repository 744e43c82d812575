/*
 * Handles the client's Certificate message. After pxcec, validateMessageFormat requires an empty
 * vrprq. An empty certificate list uvrfk is rejected only when the stored rnbcj's akrfi() is true.
 * determineNextState then picks the next state from whether the list is empty.
 */
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace fhbfp
{
	/// <summary>
	/// State which waits for the Client Certificate messages.
	/// </summary>
	internal class toypz : wlsfq
	{
		private const string RequestContextNotEmpty = "CertificateMessage.CertificateRequestContext should be empty.";
		private const string CertificateListEmpty = "Client certificate is required, but Certificate.CertificateList is empty.";
		public toypz(qcbiy handshakeConnectionStateFactory, ivomw messageSerializer, wlsfq previousState)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, qdjwr.dxynz)
		{
		}

		protected override jkzgq<faldo> tsqjg(agmaq message)
		{
			return zqtpm.enjom(zqtpm.enjom(pxcec(message), _ => validateMessageFormat(message), (result, validated) => new prdob<olgyb, agmaq>(result, validated)), _ => determineNextState(message), (pair, nextState) => new faldo(nextState));
		}

		private jkzgq<agmaq> validateMessageFormat(agmaq message)
		{
			if (!message.vrprq.kygbp) return lcfqq.rhesx("ServerWaitForCertificateState/validateMessageFormat - CertificateMessage.CertificateRequestContext should be empty.");
			// An empty list is allowed when akrfi() is false, and the handshake continues without
			// a client certificate.
			if (message.uvrfk.kygbp && hybad<rnbcj>().kyopb().akrfi()) return lcfqq.oybxg("ServerWaitForCertificateState/validateMessageFormat - Client certificate is required, but Certificate.CertificateList is empty.");
			return message;
		}

		private jkzgq<icxvt> determineNextState(agmaq message)
		{
			// An empty list goes straight to qdjwr.pcjyb. A non-empty one goes to qdjwr.fkzaw, the
			// identifier tnrwr passes to its base, so only then is a CertificateVerify expected.
			return zqtpm.jxuvl(lfuvg.dcrpk(this, message.uvrfk.kygbp ? qdjwr.pcjyb : qdjwr.fkzaw, weybc));
		}
	}
}
