/*
 * Handshake state that answers a message by running the inherited xgjyi step, pairing its cozgd
 * outcome with a next state from vqdvs.lpaqm for sywxm.tfgxs, and wrapping the pair's ibyxp in an
 * ojljc.
 */
using System;

namespace gjgit
{
	internal class fymva : rcgbz
	{
		/// <summary>
		/// currentStateId defaults to sywxm.mfblp, and hnpwi passes sywxm.skqmv instead.
		/// </summary>
		public fymva(xjgfq handshakeConnectionStateFactory, rcgbz previousState, kjmln handshakeSerializer, sywxm currentStateId = sywxm.mfblp) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, currentStateId)
		{
		}

		protected override ovpwz<ojljc> notwm(xcnmp message)
		{
			return ncavr.jbxpg<global::hyzgq<cozgd, wkjoq>, ojljc>(ncavr.jbxpg<cozgd, global::hyzgq<cozgd, wkjoq>>(xgjyi(message), new Func<cozgd, global::hyzgq<cozgd, wkjoq>>(AttachNextState)), (global::hyzgq<cozgd, wkjoq> result) => new ojljc(result.ibyxp));
		}

		private global::hyzgq<cozgd, wkjoq> AttachNextState(cozgd sent)
		{
			return new global::hyzgq<cozgd, wkjoq>(sent, vqdvs.lpaqm(this, sywxm.tfgxs, yqpwg));
		}
	}
}
