/*
 * Holds an FtpState behind a lock. A closed state is final, Closing may only move to Closed, and
 * Starting can be entered only from Initializing. TryUpdate reports a refused change by returning
 * false rather than throwing.
 */
namespace lagni
{
	using Rebex.Net.Servers.Ftp;

	internal class setwr
	{
		private readonly object lockObj;

		private FtpState state;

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
				// This compares the enum's numeric value with 100, and like Value it reads without
				// taking the lock.
				return (int)this.state >= 100;
			}
		}

		public setwr()
		{
			this.lockObj = new object();
			this.state = FtpState.Initializing;
		}

		public bool TryUpdate(FtpState newState)
		{
			lock (this.lockObj)
			{
				if (this.state == FtpState.Closed)
				{
					return false;
				}
				if (this.state == FtpState.Closing && newState != FtpState.Closed)
				{
					return false;
				}
				if (newState == FtpState.Starting && this.state != FtpState.Initializing)
				{
					return false;
				}
				this.state = newState;
			}
			return true;
		}
	}
}
