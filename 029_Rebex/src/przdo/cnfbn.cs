/*
 * Picks the state that follows this one after the base handling of an orqtg message. It goes to
 * tyfra when the ygpsd entry holds a qygra item, either as the single xuzjr or among fvddv;
 * otherwise it goes to aelha.
 */
namespace przdo
{
	internal class cnfbn : fgnsf
	{
		public cnfbn(szwyn context, vykiv parameters, fgnsf previous)
			: base(context, parameters, previous, zmjuz.mzitr)
		{
		}

		protected override nhffi<qpxjr> vlpze(orqtg message)
		{
			// The new qpxjr takes the selected state and keeps t0.aooxt from the base result.
			return gacax.grunm<qpxjr, bttvl, qpxjr>(base.vlpze(message), t0 => SelectNextState(message), (t0, t1) => new qpxjr(t1, t0.aooxt));
		}

		private nhffi<bttvl> SelectNextState(orqtg message)
		{
			vtjyj<brsti> messages = message.ygpsd.zqxrh().aooxt;
			if ((messages.qtlus && messages.xuzjr.lykcp.rzgvt.dlbsh == nqscu.qygra)
				|| (messages.knqxd && messages.fvddv.mxkbj((brsti item) => item.lykcp.rzgvt.dlbsh == nqscu.qygra)))
			{
				return gacax.hbxri<bttvl>(nkdmt.bohzh(this, zmjuz.tyfra, aqzep));
			}
			return gacax.hbxri<bttvl>(nkdmt.bohzh(this, zmjuz.aelha, aqzep));
		}
	}
}
