/*
 * Adds an extension of identities and binders to a client hello, built from session tickets. ygrtu
 * asks the ticket service for tickets with secrets and hands them to uccko. uccko computes one
 * binder per ticket over the hello and returns the updated hello. ygrtu then wraps that hello
 * together with the same tickets in a sycgq. sojgy builds the same kind of extension from tickets
 * alone, taking binder data from each ticket instead of computing it. The selector delegates are
 * cached in static fields on first use.
 */
namespace fhbfp {
	internal static class cymyl {
		/// <summary>
		/// vwphg&lt;byte&gt;.vmubs is passed both to dvzwa and as uccko's transcript prefix. The
		/// closure keeps the sequence from dvzwa, so the final sycgq carries the same sequence that
		/// produced the binders.
		/// </summary>
		public static jkzgq<sycgq> ygrtu(ttqoz clientHello, csvag session, global::System.Collections.Generic.IEnumerable<bvckx> tickets, vwphg<kwmey> identities, rrzzz ticketService, gxzxa binderCalculator) {
			global::System.Collections.Generic.IEnumerable<uzwcn> ticketsWithSecrets;
			jkzgq<ttqoz> updatedHello;
			cymyl.TicketsClosure closure = new cymyl.TicketsClosure();
			ticketsWithSecrets = ticketService.dvzwa(tickets, vwphg<byte>.vmubs, session.ihuqu());
			closure.Tickets = ticketsWithSecrets;
			updatedHello = cymyl.uccko(clientHello, closure.Tickets, identities, vwphg<byte>.vmubs, binderCalculator);
			return zqtpm.txskd<ttqoz, sycgq>(updatedHello, closure.CreateResult);
		}
		/// <summary>
		/// The transcript is transcriptPrefix joined by bxkti.ofzad with clientHello.yzowp, and
		/// every binder is computed over that one transcript. ToArray forces all binders before the
		/// extension exists, in the order of ticketsWithSecrets. slwgu takes identities as given,
		/// so both must list the tickets in the same order.
		/// </summary>
		public static jkzgq<ttqoz> uccko(ttqoz clientHello, global::System.Collections.Generic.IEnumerable<uzwcn> ticketsWithSecrets, vwphg<kwmey> identities, vwphg<byte> transcriptPrefix, gxzxa binderCalculator) {
			global::System.Collections.Generic.IEnumerable<global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId>> secrets;
			gdlqn[] binders;
			aryhl extension;
			cymyl.BinderClosure closure = new cymyl.BinderClosure();
			closure.Calculator = binderCalculator;
			closure.Transcript = bxkti.ofzad<byte>(transcriptPrefix, clientHello.yzowp);
			if (cymyl.secretSelector == null) {
				cymyl.secretSelector = new global::System.Func<uzwcn, global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId>>(cymyl.ToSecretAndHash);
			}
			secrets = global::System.Linq.Enumerable.Select<uzwcn, global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId>>(ticketsWithSecrets, cymyl.secretSelector);
			binders = global::System.Linq.Enumerable.ToArray<gdlqn>(global::System.Linq.Enumerable.Select<global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId>, gdlqn>(secrets, closure.CreateBinder));
			extension = new aryhl(new slwgu(identities, (vwphg<gdlqn>)binders));
			return (jkzgq<ttqoz>)clientHello.loikq(extension);
		}
		/// <summary>
		/// tickets is enumerated twice, once for identities and once for binders, so it must yield
		/// the same items in the same order each time. The extension is built with the flag true,
		/// unlike the one in uccko.
		/// </summary>
		public static aryhl sojgy(global::System.Collections.Generic.IEnumerable<bvckx> tickets) {
			kwmey[] identities;
			gdlqn[] binders;
			slwgu preSharedKeys;
			aryhl extension;
			if (cymyl.identitySelector == null) {
				cymyl.identitySelector = new global::System.Func<bvckx, kwmey>(cymyl.ToIdentity);
			}
			identities = global::System.Linq.Enumerable.ToArray<kwmey>(global::System.Linq.Enumerable.Select<bvckx, kwmey>(tickets, cymyl.identitySelector));
			if (cymyl.binderSelector == null) {
				cymyl.binderSelector = new global::System.Func<bvckx, gdlqn>(cymyl.ToEmptyBinder);
			}
			binders = global::System.Linq.Enumerable.ToArray<gdlqn>(global::System.Linq.Enumerable.Select<bvckx, gdlqn>(tickets, cymyl.binderSelector));
			preSharedKeys = new slwgu((vwphg<kwmey>)identities, (vwphg<gdlqn>)binders);
			extension = new aryhl(preSharedKeys, true);
			return extension;
		}
		/// <summary>
		/// Pairs the secret reached through sbkwh.fioky.hfbnt with the ticket's kmgxm hash id.
		/// CreateBinder later casts the secret to uvtru.
		/// </summary>
		private static global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId> ToSecretAndHash(uzwcn ticket) {
			global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId> pair;
			pair = new global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId>(ticket.sbkwh.fioky.hfbnt, ticket.kmgxm);
			return pair;
		}
		private static kwmey ToIdentity(bvckx ticket) {
			kwmey identity;
			identity = new kwmey(ticket.rnyzg.guvle, ticket.bwqvh);
			return identity;
		}
		private static gdlqn ToEmptyBinder(bvckx ticket) {
			vwphg<byte> data;
			gdlqn binder;
			data = vjdzt.frabx(ticket.ruypk.cltii);
			binder = new gdlqn(data);
			return binder;
		}
		private static global::System.Func<uzwcn, global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId>> secretSelector;
		private static global::System.Func<bvckx, kwmey> identitySelector;
		private static global::System.Func<bvckx, gdlqn> binderSelector;
		private sealed class TicketsClosure {
			public global::System.Collections.Generic.IEnumerable<uzwcn> Tickets;
			public TicketsClosure() {
				return;
			}
			public sycgq CreateResult(ttqoz clientHello) {
				sycgq result;
				result = new sycgq(clientHello, this.Tickets);
				return result;
			}
		}
		private sealed class BinderClosure {
			public vwphg<byte> Transcript;
			public gxzxa Calculator;
			public BinderClosure() {
				return;
			}
			public gdlqn CreateBinder(global::vvhfu<crshp, global::Rebex.Security.Cryptography.HashingAlgorithmId> secretAndHash) {
				gdlqn binder;
				binder = this.Calculator.vfflz((uvtru)secretAndHash.sllcg, this.Transcript, secretAndHash.vgdpz);
				return binder;
			}
		}
	}
}
