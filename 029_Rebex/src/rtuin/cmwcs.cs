/*
 * Handshake state, vxtin unless a subclass passes another id, whose eqjqz reads one zldxg with
 * xozyq. It attaches a next state with id vrpcj from isjja.cjrqv and returns a gpzho made from the
 * pair's qsbav.
 */
namespace rtuin
{
	internal class cmwcs : wvlcx
	{
		/// <summary>
		/// Built on first use, then shared by all instances.
		/// </summary>
		private static gwgvz<oraqn<zldxg, oxnqr>, gpzho> toStateResult;

		/// <summary>
		/// aqrjz replaces the default id with xmcvu.
		/// </summary>
		public cmwcs(txvxu handshakeConnectionStateFactory, wvlcx previousState, mwmrq handshakeSerializer, emvfm currentStateId = emvfm.vxtin)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, currentStateId)
		{
		}

		protected override slddj<gpzho> eqjqz(hjaep message)
		{
			return yzfbq.gcdwx<oraqn<zldxg, oxnqr>, gpzho>(yzfbq.gcdwx<zldxg, oraqn<zldxg, oxnqr>>(xozyq(message), new gwgvz<zldxg, oraqn<zldxg, oxnqr>>(AttachNextState)), toStateResult ?? (toStateResult = new gwgvz<oraqn<zldxg, oxnqr>, gpzho>(ToStateResult)));
		}

		private oraqn<zldxg, oxnqr> AttachNextState(zldxg received)
		{
			return new oraqn<zldxg, oxnqr>(received, isjja.cjrqv(this, emvfm.vrpcj, etnaq));
		}

		private static gpzho ToStateResult(oraqn<zldxg, oxnqr> transition)
		{
			return new gpzho(transition.qsbav);
		}
	}
}
