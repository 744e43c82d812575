namespace lagni
{
	using Rebex.Net.Servers.Ftp;

	internal class setwr
	{
		private readonly object tuxcl;

		private FtpState dkmdb;

		public FtpState emoci
		{
			get
			{
				return this.dkmdb;
			}
		}

		public bool vjanf
		{
			get
			{
				return (int)this.dkmdb >= 100;
			}
		}

		public setwr()
		{
			this.tuxcl = new object();
			this.dkmdb = FtpState.Initializing;
		}

		/// <summary>
		/// Returns false and keeps the state if it is Closed, if Closing would go anywhere but
		/// Closed, or if Starting is asked from a non-zero state.
		/// </summary>
		public bool qcbkc(FtpState p0)
		{
			lock (this.tuxcl)
			{
				if (this.dkmdb == FtpState.Closed)
				{
					return false;
				}
				if (this.dkmdb == FtpState.Closing && p0 != FtpState.Closed)
				{
					return false;
				}
				if (p0 == FtpState.Starting && this.dkmdb != 0)
				{
					return false;
				}
				this.dkmdb = p0;
			}
			return true;
		}
	}
}
