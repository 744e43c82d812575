/*
 * Holds fixed English error message texts for SSH connection, authentication, GSSAPI, disposal and
 * tunnel-forwarding failures, as string constants that other code can reference.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	internal class SshMessages
	{
		public const string KeyOrPasswordRequired = "Either private key or password must be specified.";
		public const string NotConnected = "Not connected to the server.";
		public const string NotAuthenticated = "Not authenticated to the server.";
		public const string AlreadyConnecting = "Already connecting to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string AlreadyAuthenticated = "Already authenticated to the server.";
		public const string GssapiTargetHostRequired = "Target host name needs to be specified for GSSAPI authentication.";
		public const string DisposedDuringOperation = "Ssh object was disposed while an operation was in progress.";
		public const string AuthenticationRequestHandlerRequired = "AuthenticationRequest event must be registered first.";
		public const string CustomForwardingHandlerRegistered = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

		/// <summary>
		/// The private constructor prevents instances, so the class serves only as a holder for
		/// these constants.
		/// </summary>
		private SshMessages()
		{
		}
	}
}
