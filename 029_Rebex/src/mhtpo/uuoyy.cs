/*
 * Checks the client's Certificate message (yjtgy) after bgvps. A non-empty request context is
 * rejected. An empty certificate list is rejected when the stored nfgtj message's hemmk is true.
 * An empty list goes straight to sczib.acgvh; otherwise the next state is sczib.wpyeu, which
 * expects CertificateVerify.
 */
namespace mhtpo
{
	internal class uuoyy : rckhr {
		private const string RequestContextNotEmptyMessage = "CertificateMessage.CertificateRequestContext should be empty.";

		private const string MissingClientCertificateMessage = "Client certificate is required, but Certificate.CertificateList is empty.";

		public uuoyy(qxhtf handshakeConnectionStateFactory, ndolx messageSerializer, rckhr previousState)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, sczib.qrimi) {
		}

		protected override prmsi<vcrhb> eprcz(yjtgy message)
		{
			return bgvps(message).towlu((bqney state) => CheckCertificateMessage(message), (bqney state, yjtgy checkedMessage) => new hdarz<bqney, yjtgy>(state, checkedMessage)).towlu((hdarz<bqney, yjtgy> pair) => SelectNextState(message), (hdarz<bqney, yjtgy> pair, gkrvr next) => new vcrhb(next));
		}

		private prmsi<yjtgy> CheckCertificateMessage(yjtgy message)
		{
			if (!message.flieq.tacgp)
			{
				return smvsw.xvlhe("CertificateMessage.CertificateRequestContext should be empty.");
			}
			// An empty list is only rejected when the earlier nfgtj message requires a certificate
			// through hemmk.
			if (message.fhgxc.tacgp)
			{
				gkzww<nfgtj> next = gryqn<nfgtj>();
				if (next.dfxyi().hemmk())
				{
					return smvsw.ccebq("Client certificate is required, but Certificate.CertificateList is empty.");
				}
			}
			return message;
		}

		private prmsi<gkrvr> SelectNextState(yjtgy message)
		{
			// Example: an empty fhgxc goes to acgvh because there is no certificate to verify; a
			// non-empty list goes to wpyeu.
			return rshit.wqryw(sijhv.emgrt(this, message.fhgxc.tacgp ? sczib.acgvh : sczib.wpyeu, zqqfa));
		}
	}
}
