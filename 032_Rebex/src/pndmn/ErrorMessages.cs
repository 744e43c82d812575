/*
 * Holds fixed message texts for errors about connection and authentication state, credentials,
 * GSSAPI setup, session initialization, disposal during an operation and incoming tunnel setup.
 */
namespace pndmn
{
    internal class ErrorMessages
    {
        /// <summary>
        /// As const fields, these strings are built into each place that uses them at compile time.
        /// </summary>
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
        public const string CustomForwardingRequestHandler = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

        /// <summary>
        /// The private constructor stops instances from being created, so the messages are reached
        /// only through the type name.
        /// </summary>
        private ErrorMessages()
        {
        }
    }
}
