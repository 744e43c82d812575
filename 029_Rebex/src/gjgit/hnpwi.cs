/*
 * A fymva subclass fixed to state id sywxm.skqmv. Its vdkhd handler runs four steps on the same
 * message in this order: orhvy.mnhza, orhvy.nukpn, orhvy.ayckr, then the inherited xgjyi. The
 * chain ends by attaching the next state made for sywxm.mfblp.
 */
namespace gjgit
{
	internal class hnpwi : fymva
	{
		public hnpwi(xjgfq handshakeConnectionStateFactory, kjmln handshakeSerializer, rcgbz previousState) : base(handshakeConnectionStateFactory, previousState, handshakeSerializer, sywxm.skqmv)
		{
		}

		protected override ovpwz<ojljc> vdkhd(rdnlr message)
		{
			// Each ncavr.vqzvo step nests the results gathered so far with the new one. The later
			// steps read only message, not the earlier values, so the nesting just keeps every
			// result in order. The ojljc is built from result.oyzgq, and the next state id here,
			// sywxm.mfblp, is also fymva's default id.
			return ncavr.jbxpg<global::iusct<global::xlcut<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd>, wkjoq>, ojljc>(ncavr.vqzvo<global::xlcut<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd>, cozgd, global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>>(ncavr.vqzvo<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd, global::xlcut<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd>>(ncavr.vqzvo<global::osbls<mnrgb, mnrgb>, mnrgb, global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>>(ncavr.vqzvo<mnrgb, mnrgb, global::osbls<mnrgb, mnrgb>>(orhvy.mnhza(message), (mnrgb first) => orhvy.nukpn(message), (mnrgb first, mnrgb second) => new global::osbls<mnrgb, mnrgb>(first, second)), (global::osbls<mnrgb, mnrgb> pair) => orhvy.ayckr(message), (global::osbls<mnrgb, mnrgb> pair, mnrgb third) => new global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>(pair, third)), (global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb> triple) => xgjyi(message), (global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb> triple, cozgd sent) => new global::xlcut<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd>(triple, sent)), (global::xlcut<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd> collected) => new global::iusct<global::xlcut<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd>, wkjoq>(collected, vqdvs.lpaqm(this, sywxm.mfblp, yqpwg))), (global::iusct<global::xlcut<global::mbgwy<global::osbls<mnrgb, mnrgb>, mnrgb>, cozgd>, wkjoq> result) => new ojljc(result.oyzgq));
		}
	}
}
