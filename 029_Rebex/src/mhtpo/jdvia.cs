/*
 * This handshake state, sczib.dnwnn, is created with a connection id rather than a previous state.
 * An nfgtj message stores its rvatr in klwbz and keeps this state. An ejvxe message moves to the
 * sczib.llpby state.
 */
using System.Linq;

namespace mhtpo
{
	internal class jdvia : rckhr {

		public jdvia(qxhtf handshakeConnectionStateFactory, ndolx messageSerializer, int tlsConnectionId)
			: base(handshakeConnectionStateFactory, messageSerializer, liehy.xcwkf, sczib.dnwnn, tlsConnectionId, gkzww<toycn>.mqsqw) {
		}

		protected override prmsi<vcrhb> zfmor(nfgtj message)
		{
			return bgvps(message).towlu((bqney state) => StorePeerData(message.rvatr), (bqney state, qdonz done) => new vcrhb(this));
		}

		private prmsi<qdonz> StorePeerData(orshv data)
		{
			klwbz = data;
			return qdonz.heymb;
		}

		protected override prmsi<vcrhb> iwseh(ejvxe message)
		{
			// An llpby state already in xraue is reused, and a new one is created only when none
			// exists. SingleOrDefault throws if xraue holds more than one.
			return bgvps(message).wnoyj((bqney state) => new lpwic<bqney, gkrvr>(state, xraue.SingleOrDefault((gkrvr candidate) => candidate.zghef == sczib.llpby))).wnoyj((lpwic<bqney, gkrvr> pair) => new jftlp<lpwic<bqney, gkrvr>, gkrvr>(pair, pair.xxpym ?? sijhv.emgrt(this, sczib.llpby, zqqfa))).wnoyj((jftlp<lpwic<bqney, gkrvr>, gkrvr> pair) => new vcrhb(pair.rrqsi));
		}

		public void zxghe(int p0)
		{
			// eatfq runs before kucsq is overwritten.
			eatfq();
			kucsq = p0;
		}
	}
}
