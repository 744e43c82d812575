/*
 * After the base fsaxo processing, this chooses the next handshake state: sczib.acgvh or
 * sczib.qrimi, the state that reads the client certificate. The next state is combined with the
 * base result's doaii.
 */
namespace mhtpo
{
	internal class yzcoy : rckhr {
		public yzcoy(qxhtf handshakeConnectionStateFactory, ndolx messageSerializer, rckhr previousState)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, sczib.rgivz) {
		}

		protected override prmsi<vcrhb> fsaxo(feaxl tlsState) {
			return base.fsaxo(tlsState).towlu((vcrhb result) => SelectNextState(tlsState), (vcrhb result, gkrvr next) => new vcrhb(next, result.doaii));
		}

		private prmsi<gkrvr> SelectNextState(feaxl tlsState) {
			gkrvr result;
			// If mjvng finds no entry with hmkwu equal to uzlsy.kpqlk, the client is not asked for
			// a certificate and the next state is acgvh.
			if (!tlsState.jsboq.dfxyi().doaii.mjvng((ywfdi entry) => entry.liprv.ldvef.hmkwu == uzlsy.kpqlk))
			{
				result = sijhv.emgrt(this, sczib.acgvh, zqqfa);
			}
			else
			{
				result = sijhv.emgrt(this, sczib.qrimi, zqqfa);
			}
			return rshit.wqryw(result);
		}
	}
}
