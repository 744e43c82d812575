namespace Rebex.Net.Servers.Ftp
{
	/// <summary>
	/// Order of states in a multi-step login; only Logged makes IsLogged true.
	/// </summary>
	internal enum FtpMultifactorInitializationStatus
	{
		/// <summary>
		/// MFA is not in use.
		/// </summary>
		Uninitialized,

		/// <summary>
		/// MFA has started and is waiting for a password.
		/// </summary>
		WaitingForPassword,

		/// <summary>
		/// MFA has started and is waiting for a valid account.
		/// </summary>
		WaitingForAccount,

		/// <summary>
		/// MFA is completed and user is logged in.
		/// </summary>
		Logged
	}
}
