/*
 * Holds an FtpState that changes only through TryUpdate. TryUpdate works under a lock, and it
 * rejects any change away from Closed and any change from Closing other than to Closed.
 */
using Rebex.Net.Servers.Ftp;

namespace zalbenor
{
	internal class lwxun
	{
		public FtpState Value
		{
			get
			{
				return this.state;
			}
		}

		public bool IsOpened
		{
			get
			{
				// Any state whose numeric value is 100 or more counts as opened.
				return (int)this.state >= 100;
			}
		}

		public lwxun()
		{
			this.syncRoot = new object();
			this.state = FtpState.Initializing;
		}

		public bool TryUpdate(FtpState newState)
		{
			lock (this.syncRoot)
			{
				if (this.state == FtpState.Closed)
				{
					return false;
				}
				if (this.state == FtpState.Closing && newState != FtpState.Closed)
				{
					return false;
				}
				// Starting is accepted only from the enum's default value.
				if (newState == FtpState.Starting && this.state != default(FtpState))
				{
					return false;
				}
				this.state = newState;
			}
			return true;
		}

		private readonly object syncRoot;

		private FtpState state;
	}
}
