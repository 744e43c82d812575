/*
 * A handshake state, tagged sczib.hyvod, created from a previous state; its mfsya override only
 * defers to the base class.
 */
namespace mhtpo
{
	internal class ajbya : rckhr {
		public ajbya(qxhtf handshakeConnectionStateFactory, ndolx messageSerializer, rckhr previousState)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, sczib.hyvod) {
		}

		protected override prmsi<vcrhb> mfsya(vwuxn message) {
			return base.mfsya(message);
		}
	}
}
