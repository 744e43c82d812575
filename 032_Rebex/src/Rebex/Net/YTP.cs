/*
 * Holds constant error message strings about connection state, authentication input, disposal
 * during an operation, required event handlers and incoming tunnel setup. The private constructor
 * prevents creating instances, so only the constants are used.
 */
namespace Rebex.Net
{
	using Rebex.Security.Certificates;

	/// <exclude />
	internal class YTP
	{
		public const string I = "Either private key or password must be specified.";
        public const string J = "Not connected to the server.";
        public const string C = "Not authenticated to the server.";
        public const string D = "Already connecting to the server.";
        public const string U = "Already connected to the server.";
        public const string L = "Already authenticated to the server.";
        public const string B = "Target host name needs to be specified for GSSAPI authentication.";
        public const string M = "Ssh object was disposed while an operation was in progress.";
        public const string N = "AuthenticationRequest event must be registered first.";
		public const string O = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

        private YTP()
        {
		}
	}
}
