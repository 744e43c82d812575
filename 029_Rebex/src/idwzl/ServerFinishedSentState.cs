/*
 * Runs the base handling of a message, then picks the next state and pairs it with the base
 * result's mypwt.
 */
namespace idwzl
{
	internal class ServerFinishedSentState : iisgb
	{
		public ServerFinishedSentState(lowme connection, dbzct context, iisgb previous)
			: base(connection, context, previous, wdyns.xtvpg)
		{
		}

		protected override pkmnu<cahte> txuvx(qutql message)
		{
			return base.txuvx(message)
				.gfsnx(_ => CreateNextState(message), (state1, readsync) => new cahte(readsync, state1.mypwt));
		}

		private pkmnu<xdgzd> CreateNextState(qutql message)
		{
			var sent = message.maamm
				.mfxef()
				.mypwt;

			// Goes to wdyns.pkcge, the state ServerWaitCertificateState uses, when a sent
			// hbord.expzr message is found, singly or among several; otherwise goes to
			// wdyns.axqcq.
			return (sent.ugpij && sent.oreul.zbqhp.pdjqu.ljdnk == hbord.expzr
					|| sent.rkbuo && sent.rmepd.wxgnh(__ => __.zbqhp.pdjqu.ljdnk == hbord.expzr)
						? qccoh.hiocc(this, wdyns.pkcge, yeuwb)
						: qccoh.hiocc(this, wdyns.axqcq, yeuwb))
				.sczge();
		}
	}
}
