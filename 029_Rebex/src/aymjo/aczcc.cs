/*
 * Attaches a ClientHello extension of ticket identities paired with binders to a message. tdbrn
 * derives early-secret tickets through the secret source, then jfcqq computes the binders and
 * attaches the extension through the message's tqdbl. cezfa returns the new message with those
 * tickets. jaazx builds the same extension from tickets alone.
 */
using System;
using System.Linq;

namespace aymjo
{
	internal static class aczcc
	{
		public static gtekp<cezfa> tdbrn(qwkbl msg, deypo context, odbhi<ttuzi> tickets, odbhi<ebebq> identities, uopwu secretSource, opayy binderCalculator)
		{
			odbhi<vnrkl> ticketsWithEarlySecrets = secretSource.ooowo(tickets, lpinh<byte>.qhpnk, context.ymzmc());
			gtekp<qwkbl> helloResult = jfcqq(msg, ticketsWithEarlySecrets, identities, lpinh<byte>.qhpnk, binderCalculator);
			// The new message is wrapped only when biydk is set; otherwise the result's jhtdy goes
			// back to the caller unchanged.
			if (helloResult.biydk)
			{
				return new cezfa(helloResult.cdkbs, ticketsWithEarlySecrets);
			}
			return helloResult.jhtdy;
		}

		public static gtekp<qwkbl> jfcqq(qwkbl msg, odbhi<vnrkl> tickets, odbhi<ebebq> identities, lpinh<byte> muid, opayy binderCalculator)
		{
			// Every binder below is computed over this one session id.
			lpinh<byte> sessionId = ojrvo.ggsau<byte>(muid, msg.hcmch);
			odbhi<hirkq> binders;
			// hipop selects a single binder from shsrt; otherwise there is one binder per ticket,
			// in isdir order.
			if (tickets.hipop)
			{
				binders = binderCalculator.eqwwy((wxnyn)tickets.shsrt.gkuzd.umuze.hlwfm, sessionId, tickets.shsrt.ariix);
			}
			else
			{
				binders = tickets.isdir
					.Select(ticket => binderCalculator.eqwwy((wxnyn)ticket.gkuzd.umuze.hlwfm, sessionId, ticket.ariix))
					.ToArray();
			}

			ituzj extension = new ituzj(new akmhz(identities, binders), lfflc.ClientHello);
			return msg.tqdbl(extension);
		}

		public static ituzj jaazx(odbhi<ttuzi> tickets)
		{
			odbhi<ebebq> identities;
			odbhi<hirkq> binders;
			// Identities and binders follow the same ticket order, so entry i of each belongs to
			// ticket i; binders here come from hyoft.bonis, not from a session id.
			if (tickets.hipop)
			{
				ttuzi ticket = tickets.shsrt;
				identities = new ebebq(ticket.feuay.eppig, ticket.trpwl);
				binders = new hirkq(ghztq.vzmad(ticket.hyoft.bonis));
			}
			else
			{
				identities = tickets.isdir
					.Select(ticket => new ebebq(ticket.feuay.eppig, ticket.trpwl))
					.ToArray();
				binders = tickets.isdir
					.Select(ticket => new hirkq(ghztq.vzmad(ticket.hyoft.bonis)))
					.ToArray();
			}
			return new ituzj(new akmhz(identities, binders), lfflc.ClientHello, true);
		}
	}

	internal class cezfa
	{
		public cezfa(qwkbl newClientHelloMessage, odbhi<vnrkl> ticketsWithEarlySecrets)
		{
			if (newClientHelloMessage == null)
			{
				throw new ArgumentNullException("newClientHelloMessage");
			}
			// A ticket list with fnnnp set is rejected, just like a null message.
			if (ticketsWithEarlySecrets.fnnnp)
			{
				throw new ArgumentNullException("ticketsWithEarlySecrets");
			}
			this.vwmft = newClientHelloMessage;
			this.ticketsWithEarlySecrets = ticketsWithEarlySecrets;
		}

		public qwkbl vwmft
		{
			get {
				return clientHelloMessage;
			}
			private set { clientHelloMessage = value; }
		}

		public odbhi<vnrkl> txtpf
		{
			get
			{
				return ticketsWithEarlySecrets;
			}
		}

		[iiher]
		private odbhi<vnrkl> ticketsWithEarlySecrets;

		private qwkbl clientHelloMessage;
	}
}
