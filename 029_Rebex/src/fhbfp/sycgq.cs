/*
 * Holds a rewritten client hello and the tickets whose secrets were used for it, as returned by
 * cymyl.ygrtu. Both values are set only in the constructor.
 */
namespace fhbfp {
	internal class sycgq {
		private ttqoz clientHello;
		private global::System.Collections.Generic.IEnumerable<uzwcn> tickets;
		public ttqoz pcqsa {
			get {
				return this.clientHello;
			}
			private set {
				this.clientHello = value;
			}
		}
		public global::System.Collections.Generic.IEnumerable<uzwcn> raopd {
			get {
				return this.tickets;
			}
			private set {
				this.tickets = value;
			}
		}
		/// <summary>
		/// Both arguments are required, and either one being null throws ArgumentNullException
		/// naming it.
		/// </summary>
		public sycgq(ttqoz newClientHelloMessage, global::System.Collections.Generic.IEnumerable<uzwcn> ticketsWithEarlySecrets) {
			if (newClientHelloMessage == null) {
				throw new global::System.ArgumentNullException("newClientHelloMessage");
			}
			if (ticketsWithEarlySecrets == null) {
				throw new global::System.ArgumentNullException("ticketsWithEarlySecrets");
			}
			this.pcqsa = newClientHelloMessage;
			this.raopd = ticketsWithEarlySecrets;
			return;
		}
	}
}
