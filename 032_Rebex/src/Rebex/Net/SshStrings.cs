namespace Rebex.Net
{
	/// <summary>
	/// Provides centralized storage point for various SSH-related static strings.
	/// </summary>
	internal class SshStrings
	{
		/// <summary>
		/// SSH property 'MissingCredentials'.
		/// </summary>
		public const string MissingCredentials = "Either private key or password must be specified.";

		/// <summary>
		/// SSH property 'NotConnected'.
		/// </summary>
		public const string NotConnected = "Not connected to the server.";

		/// <summary>
		/// SSH property 'NotAuthenticated'.
		/// </summary>
		public const string NotAuthenticated = "Not authenticated to the server.";

		/// <summary>
		/// SSH property 'ConnectInProgress'.
		/// </summary>
		public const string ConnectInProgress = "Already connecting to the server.";

		/// <summary>
		/// SSH property 'AlreadyConnected'.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// SSH property 'AlreadyAuthenticated'.
		/// </summary>
		public const string AlreadyAuthenticated = "Already authenticated to the server.";

		/// <summary>
		/// SSH property 'TargetNameNeeded'.
		/// </summary>
		public const string TargetNameNeeded = "Target host name needs to be specified for GSSAPI authentication.";

		/// <summary>
		/// SSH property 'DisposedWhileRunning'.
		/// </summary>
		public const string DisposedWhileRunning = "Ssh object was disposed while an operation was in progress.";

		/// <summary>
		/// SSH property 'NoAuthenticationRequestHandler'.
		/// </summary>
		public const string NoAuthenticationRequestHandler = "AuthenticationRequest event must be registered first.";

		/// <summary>
		/// Private constructor; the class only holds constants.
		/// </summary>
		private SshStrings()
		{
		}
	}
}
