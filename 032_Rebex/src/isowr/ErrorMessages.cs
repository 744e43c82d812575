/*
 * Holds fixed error message texts as string constants, so each message used for connection,
 * authentication, session and tunnel failures is written in one place.
 */
namespace isowr
{
    /// <summary>
    /// Contains string versions of error messages.
    /// </summary>
    internal class ErrorMessages
    {
        public const string CredentialsNotSpecified = "Either private key or password must be specified.";
        public const string NotConnected = "Not connected to the server.";
        public const string NotAuthenticated = "Not authenticated to the server.";
        public const string AlreadyConnecting = "Already connecting to the server.";
        public const string AlreadyConnected = "Already connected to the server.";
        public const string AlreadyAuthenticated = "Already authenticated to the server.";
        public const string AlreadyInitializingSession = "Already initializing a session.";
        public const string HostNameMissing = "Target host name needs to be specified for GSSAPI authentication.";
        public const string DisposedWhileOperationInProgress = "Ssh object was disposed while an operation was in progress.";
        public const string AuthenticationRequestHandlerNotSpecified = "AuthenticationRequest event must be registered first.";
        /// <summary>
        /// This message describes a conflict between two settings rather than a missing step: an
        /// incoming tunnel and a custom ForwardingRequest handler cannot both be in place.
        /// </summary>
        public const string OtherCallbackPresent = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

        /// <summary>
        /// The private constructor keeps the class from being instantiated, so its constants are
        /// read only through the type name.
        /// </summary>
        private ErrorMessages()
        {
        }
    }
}
