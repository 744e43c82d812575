using System;

namespace przdo
{
	/// <summary>
	/// Implements an event data for an incoming channel request.
	/// </summary>
	public class giczi : EventArgs
	{
		private global::przdo.ojbsc session;
		private global::przdo.iaiwm request;
		private global::przdo.jzvjy info;
		private Nullable<bool> accepted;
		public global::przdo.jzvjy gpbst
		{
			get
			{
				return this.info;
			}
			private set
			{
				this.info = value;
			}
		}

		internal Nullable<bool> vfbyt
		{
			get
			{
				return this.accepted;
			}
			private set
			{
				this.accepted = value;
			}
		}

		/// <summary>
		/// Accepts the channel request. An exception is thrown if the request
		/// has already been accepted or rejected.
		/// </summary>
		/// <returns>A channel that can be used for data transfer.</returns>
		public global::przdo.ovlxn nlhen()
		{
			// Accepts with a default window size of 131072 bytes.
			return this.nbriv(131072);
		}

		internal global::przdo.ovlxn nbriv(int windowSize)
		{
			// Each request may be decided only once; a second accept or reject throws.
			if (this.vfbyt.HasValue)
			{
				throw new InvalidOperationException(global::gp.he(3412));
			}
			// Marked as accepted before the session call, so if that call throws the request still
			// counts as decided.
			this.vfbyt = new Nullable<bool>(true);
			return this.session.haszy(this.request, windowSize);
		}

		/// <summary>
		/// Rejects the channel request. An exception is thrown if the request
		/// has already been accepted or rejected.
		/// </summary>
		public void dhqfm()
		{
			if (this.vfbyt.HasValue)
			{
				throw new InvalidOperationException(global::gp.he(3412));
			}
			// Marked as rejected before the session call, for the same reason.
			this.vfbyt = new Nullable<bool>(false);
			this.session.tfvca(this.request);
		}

		internal giczi(global::przdo.ojbsc session, global::przdo.jzvjy info, global::przdo.iaiwm request)
		{
			this.session = session;
			this.gpbst = info;
			this.request = request;
		}
	}
}
