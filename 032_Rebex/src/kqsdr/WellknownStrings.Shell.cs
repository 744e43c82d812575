/*
 * Holds fixed English message texts as public constants for connection, authentication, session,
 * GSSAPI and forwarding errors, so other code can reference them by name.
 */
namespace kqsdr
{
	/// <summary>
	/// Const members are implicitly static, so callers read them as WellknownStrings.Name without
	/// an instance.
	/// </summary>
	internal class WellknownStrings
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
		/// The private constructor keeps the class from being instantiated from outside it.
		/// </summary>
		private WellknownStrings()
		{
		}
	}
}
