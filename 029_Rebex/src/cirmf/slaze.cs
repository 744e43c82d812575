using System;

namespace cirmf
{
	/// <summary>
	/// Provides data for the incoming transfer event.
	/// </summary>
	public class slaze : EventArgs
	{
		private rqmxf tcp;
		private vlwbj client;


		/// <summary>
		/// Gets a value which can be used to identify the incoming channel/transfer.
		/// </summary>
		/// <value>A value which can be used to identify the incoming channel/transfer.</value>
		public zpwdv yqzbx { get; private set; }


		/// <summary>
		/// Gets a value indicating whether the channel has been accepted.
		/// </summary>
		/// <value>
		/// Value indicating whether the channel has been accepted.
		/// </value>
		internal System.Nullable<bool> keclq { get; private set; }


		/// <summary>
		/// Accepts the channel open request.
		/// </summary>
		/// <exception cref="InvalidOperationException">The channel request was already accepted or rejected.</exception>
		/// <returns>Newly created channel object.</returns>
		/// <seealso cref="dwlwx()"/>
		public mwtsd cylfq()
		{
			// The default accept uses a 131072 byte (128 × 1024) value for scgfd.
			return tztyg(1024 * 128);
		}

		internal mwtsd tztyg(int scgfd)
		{
			// Accepting and rejecting share one null state, so only the first decision is ever
			// applied.
			if (keclq.HasValue) throw new InvalidOperationException(global::go.hd(72));

			// The state is set before calling the service, so a failing call still counts as a
			// decision.
			keclq = true;
			return tcp.dptsm(client, scgfd);
		}

		/// <summary>
		/// Rejects the channel open request.
		/// </summary>
		/// <exception cref="InvalidOperationException">The channel request was already accepted or rejected.</exception>
		/// <seealso cref="cylfq()"/>
		public void dwlwx()
		{
			if (keclq != null) throw new InvalidOperationException(global::go.hd(72));

			keclq = false;
			tcp.wlwwt(client);
		}

		internal slaze(rqmxf tcp, zpwdv writeHandle, vlwbj client)
		{
			this.tcp = tcp;
			yqzbx = writeHandle;
			this.client = client;
		}
	}
}
