/*
 * Starting server state for an incoming offer: uvwat runs pfbtp, stores the offer in kqigz, then
 * resolves its PSK identity from the offer's cached object, while hyhbs moves to a wdyns.gidhd
 * state, reusing one already in cuott. The ticket service given to the constructor is what cached
 * mguht entries get attached to.
 */
using bcxzt = Rebex.Unit;
using System;
using System.Linq;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace idwzl
{
	internal class ServerStartState : iisgb
	{
		private readonly whfyw ticketService;

		public ServerStartState(lowme connection, dbzct context, whfyw pskSessionTicketService, int limit)
			: base(connection, context, bhxnk.xpfjl, wdyns.mnsbn, limit, kfstl<ekrht>.oacfq)
		{
			// Required because ResolvePskIdentity may attach it to a cached mguht entry.
			if (pskSessionTicketService == null)
			{
				throw new ArgumentNullException("pskSessionTicketService");
			}
			this.ticketService = pskSessionTicketService;
		}

		public void rkcgk(int p0, int? p1)
		{
			irlju = p0;
			wdcze = p1;
		}

		protected override pkmnu<cahte> uvwat(ypqey message)
		{
			return
				pfbtp(message)
					.gfsnx(_ => StoreOffer(message.xmovl), (state, none) => new ijrcb<yrfrw, bcxzt>(state, none))
					.gfsnx(_ => ResolvePskIdentity(message.xmovl), (pair, none) => new cahte(this));
		}

		protected override pkmnu<cahte> hyhbs(gfoqx message)
		{
			return pfbtp(message)
				.dnfbb(state => new rgkxx<yrfrw, xdgzd>(state, cuott.SingleOrDefault(s => s.onytu == wdyns.gidhd)))
				.dnfbb(pair => new hfsvb<rgkxx<yrfrw, xdgzd>, xdgzd>(pair, pair.yjzvn ?? qccoh.hiocc(this, wdyns.gidhd, yeuwb)))
				.dnfbb(pair => new cahte(pair.ifgee));
		}

		private pkmnu<bcxzt> ResolvePskIdentity(zszws offer)
		{
			var messte = offer.piwng;

			if (messte.cwbhq)
			{
				return bcxzt.Value;
			}

			var message = messte.mfxef();

			var st = message as mguht;

			if (st != null)
			{
				// The ticket service is attached only while st.qncqc is false.
				if (!st.qncqc)
				{
					st.gyyhq(ticketService);
				}

				offer.djegh.lnyxz = st.oljro;

				return bcxzt.Value;
			}

			var cm = message as mvxjd;
			if (cm != null)
			{
				offer.djegh.lnyxz = new kfstl<mvxjd>(cm);

				return bcxzt.Value;
			}

			// Any other cached type becomes a failed result rather than a thrown exception.
			return ohuvg.diooh(new InvalidOperationException("Unknown object in 'TlsParameters.Tls13ServerSessionCache'. Object does not support IServerPskSessionTicketService interface."));
		}

		private pkmnu<bcxzt> StoreOffer(zszws offer)
		{
			this.kqigz = offer;

			return bcxzt.Value;
		}
	}
}
