namespace Rebex.Net
{
	/// <summary>
	/// Immutable snapshot of an interactive login; the single-argument constructor leaves Username
	/// null and Progress zero.
	/// </summary>
	internal class ClientAuthenticationState
	{
		/// <summary>Gets if an interactive login has started.</summary>
		public bool Started { get; private set; }

		/// <summary>Gets the name to use for login.</summary>
		public string? Username { get; private set; }

		/// <summary>Gets the login progress.</summary>
		public int Progress { get; private set; }

		/// <summary>Initializes a new instance of the <see cref="ClientAuthenticationState"/> class.</summary>
		public ClientAuthenticationState(bool started)
		{
			Started  = started;
		}

		/// <summary>Initializes a new instance of the <see cref="ClientAuthenticationState"/> class.</summary>
		public ClientAuthenticationState(bool started, string? username, int progress)
		{
			// Values are stored as given; null username and any progress number are accepted
			// without checks.
			Started = started;
			Username = username;
			Progress = progress;
		}
	}

}
