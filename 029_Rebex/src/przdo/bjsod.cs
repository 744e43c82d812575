/*
 * Handles a state that accepts two message kinds. For an ajoaa message it runs nller, stores the
 * message in yyocp, and applies the pre-shared key identity found in the message's tserm entry.
 * For an hevyd message it reuses or creates the follow-on opkxa state. Ticket entries are resolved
 * only through the service given to the constructor, and rtquz sets bvzpu and cnggb from outside.
 */
using System;
using System.Linq;

namespace przdo
{
	internal class bjsod : fgnsf
	{
		private const string UnknownSessionCacheError = "Unknown object in 'TlsParameters.Tls13ServerSessionCache'. Object does not support IServerPskSessionTicketService interface.";

		private readonly ocebc ticketService;

		public bjsod(szwyn context, vykiv parameters, ocebc service, int value)
			: base(context, parameters, nbvjl.mhzau, zmjuz.tuqzm, value, krgyz<zwebt>.snfsr)
		{
			// A null service is rejected here, so ApplySessionTicket can hand ticketService to
			// ttgme without checking it.
			if (service == null)
			{
				throw new ArgumentNullException(global::gp.he(36640));
			}
			ticketService = service;
		}

		/// <summary>
		/// Stores a value and an optional limit in the inherited fields bvzpu and cnggb; a null
		/// limit is stored as null.
		/// </summary>
		public void rtquz(int value, int? limit)
		{
			bvzpu = value;
			cnggb = limit;
		}

		/// <summary>
		/// The steps run in order: nller, then SaveHandshakeMessage, then ApplySessionTicket. The
		/// final qpxjr is built from this state alone, and the paired intermediate results are
		/// discarded.
		/// </summary>
		protected override nhffi<qpxjr> buops(ajoaa message)
		{
			return gacax.grunm<dzehh<hrwgf, euinp>, euinp, qpxjr>(
				gacax.grunm<hrwgf, euinp, dzehh<hrwgf, euinp>>(nller(message), t0 => SaveHandshakeMessage(message.tjpod), (t0, t1) => new dzehh<hrwgf, euinp>(t0, t1)),
				t0 => ApplySessionTicket(message.tjpod),
				(t0, t1) => new qpxjr((bttvl)this));
		}

		protected override nhffi<qpxjr> exvnf(hevyd message)
		{
			return gacax.eqsxm<axifg<onhkf<hrwgf, bttvl>, bttvl>, qpxjr>(
				gacax.eqsxm<onhkf<hrwgf, bttvl>, axifg<onhkf<hrwgf, bttvl>, bttvl>>(
					gacax.eqsxm<hrwgf, onhkf<hrwgf, bttvl>>(nller(message), t0 => new onhkf<hrwgf, bttvl>(t0, qqniy.SingleOrDefault((bttvl t1) => t1.yypnh == zmjuz.opkxa))),
					t0 => new axifg<onhkf<hrwgf, bttvl>, bttvl>(t0, t0.wpxwq ?? nkdmt.bohzh(this, zmjuz.opkxa, aqzep))),
				t0 => new qpxjr(t0.vgvlj));
		}

		private nhffi<euinp> ApplySessionTicket(saiiq message)
		{
			krgyz<vgexg> entry = message.tserm;
			// With no entry present nothing is applied, and the step still succeeds.
			if (entry.ufeas)
			{
				return (nhffi<euinp>)euinp.rhdaw;
			}
			vgexg item = entry.zqxrh();
			if (item is ysvau ticket)
			{
				// A ticket not yet marked pthhe is first passed through ttgme with the ticket
				// service, and only then is its kumms copied into lvklr.dpwgk.
				if (!ticket.pthhe)
				{
					ticket.ttgme(ticketService);
				}
				message.lvklr.dpwgk = ticket.kumms;
				return (nhffi<euinp>)euinp.rhdaw;
			}
			if (item is jthdy identity)
			{
				message.lvklr.dpwgk = identity.kumms;
				return (nhffi<euinp>)euinp.rhdaw;
			}
			// Any entry that is neither ysvau nor jthdy ends the step through wsiwv.aulpi with an
			// InvalidOperationException.
			return wsiwv.aulpi(new InvalidOperationException(global::gp.he(36616)));
		}

		private nhffi<euinp> SaveHandshakeMessage(saiiq message)
		{
			yyocp = message;
			return (nhffi<euinp>)euinp.rhdaw;
		}
	}
}
