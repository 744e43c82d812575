namespace Rebex.Net.Servers.Ftp
{
	/// <summary>
	/// Session state.
	/// </summary>
	internal class FtpSessionState
	{
		/// <summary>
		/// Guards every write in TryUpdate so the checks and the assignment happen as one step;
		/// reads of Value are not locked.
		/// </summary>
		private readonly object lockObj;

		private Rebex.Net.Servers.Ftp.FtpState state;

		/// <summary>
		/// Gets the current session state.
		/// </summary>
		public Rebex.Net.Servers.Ftp.FtpState Value
		{
			get
			{
				return state;
			}
		}

		/// <summary>
		/// Gets <b>true</b> if the session has been opened (signalized its welcome message and accepted commands).
		/// </summary>
		public bool IsOpened
		{
			get
			{
				// Relies on the numeric layout of FtpState: every state from value 100 up counts
				// as opened.
				return (int)state >= 100;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpSessionState"/> class.
		/// </summary>
		public FtpSessionState()
		{
			lockObj = new object();
			state = Rebex.Net.Servers.Ftp.FtpState.Initializing;
		}

		/// <summary>
		/// Updates the current state of the session. The state will not be downgraded from <see cref="F:Rebex.Net.Servers.Ftp.FtpState.Closed" /> to anything else. Likewise,
		/// session will not be un-closed, so <see cref="F:Rebex.Net.Servers.Ftp.FtpState.Closing" />  cannot be turned back to <see cref="F:Rebex.Net.Servers.Ftp.FtpState.Opened" />.
		/// </summary>
		/// <param name="state">The state.</param>
		/// <returns>
		/// True if the state was updated succesfully, False otherwise.
		/// </returns>
		public bool TryUpdate(Rebex.Net.Servers.Ftp.FtpState state)
		{
			lock (lockObj)
			{
				//  1) once set to closed, it should never be downgraded to anything else (lock is used to ensure this)
				//  2) once session is closing, it should never be downgraded to anything else than closed
				//  3) starting can only follow initializing
				if (this.state == Rebex.Net.Servers.Ftp.FtpState.Closed)
					return false;
				if (this.state == Rebex.Net.Servers.Ftp.FtpState.Closing && state != Rebex.Net.Servers.Ftp.FtpState.Closed)
					return false;
				// Starting is accepted only directly after Initializing, so a second start of the
				// same session returns false.
				if (state == Rebex.Net.Servers.Ftp.FtpState.Starting && this.state != Rebex.Net.Servers.Ftp.FtpState.Initializing)
					return false;

				// Any other transition is accepted, including repeating the current state or
				// moving from Opened to Closing.
				this.state = state;
			}


			return true;
		}
	}
}
