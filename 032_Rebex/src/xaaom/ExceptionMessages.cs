/*
 * Holds fixed English error message texts for connection, authentication, session and forwarding
 * failures as public const strings in one internal class. Because they are constants, each value
 * is copied into calling code when that code is compiled, so changing a text takes effect only
 * after callers are rebuilt.
 */
namespace xaaom
{
	internal class ExceptionMessages
	{
		public const string PrivateKeyOrPasswordRequired = "Either private key or password must be specified.";
		public const string NotConnected = "Not connected to the server.";
		public const string NotAuthenticated = "Not authenticated to the server.";
		public const string AlreadyConnecting = "Already connecting to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string AlreadyAuthenticated = "Already authenticated to the server.";
		public const string AlreadyInitializingSession = "Already initializing a session.";
		public const string GssapiTargetHostRequired = "Target host name needs to be specified for GSSAPI authentication.";
		public const string DisposedDuringOperation = "Ssh object was disposed while an operation was in progress.";
		public const string AuthenticationRequestNotRegistered = "AuthenticationRequest event must be registered first.";
		public const string CustomForwardingRequestHandlerRegistered = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

		/// <summary>
		/// The private constructor stops instances from being created, so the class serves only to
		/// group its constants.
		/// </summary>
		private ExceptionMessages() { }
	}
}
