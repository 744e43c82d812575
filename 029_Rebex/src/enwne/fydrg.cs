/*
 * Event data that lets a handler accept or reject one incoming request on a session. Accepting
 * opens a channel through the session, rejecting tells the session to decline, and only one of the
 * two calls may be made, only once.
 */
using System;
using enwne;

namespace enwne
{
	public class fydrg : EventArgs
	{
		public hqecc uyetm
		{
			get
			{
				return this.handle;
			}
			private set
			{
				this.handle = value;
			}
		}

		internal bool? rkexz
		{
			get
			{
				return this.decision;
			}
			private set
			{
				this.decision = value;
			}
		}

		public cixnp mxscg()
		{
			return this.zfyxv(131072);
		}

		/// <summary>
		/// The decision is recorded before the session call, so a second accept or reject throws
		/// even if the first session call failed.
		/// </summary>
		internal cixnp zfyxv(int bufferSize)
		{
			if (this.rkexz != null)
			{
				throw new InvalidOperationException(ez.fo(149));
			}
			this.rkexz = new bool?(true);
			return this.session.hnytu(this.info, bufferSize);
		}

		public void wzpvp()
		{
			if (this.rkexz != null)
			{
				throw new InvalidOperationException(ez.fo(149));
			}
			this.rkexz = new bool?(false);
			this.session.xhvzk(this.info);
		}

		internal fydrg(kcrqg session, hqecc handle, kbfkr info)
		{
			this.session = session;
			this.uyetm = handle;
			this.info = info;
		}

		private kcrqg session;

		private kbfkr info;

		private hqecc handle;

		private bool? decision;
	}
}
