/*
 * Collects constant exception message texts for the SSH client: first texts stating what state
 * caused a failure, then texts stating the reason an action was refused.
 */
namespace Rebex {

    internal class ExceptionMessages { // exceptions
        /// <summary>
        /// The private constructor keeps the class from being instantiated, so it serves only as a
        /// holder of constants.
        /// </summary>
        private ExceptionMessages() { }

        // 'what happened'
        public const string KeyOrPasswordRequired = "Either private key or password must be specified.";

        public const string NotConnected = "Not connected to the server.";
        public const string NotAuthenticated = "Not authenticated to the server.";
        public const string AlreadyConnecting = "Already connecting to the server.";
        public const string AlreadyConnected = "Already connected to the server.";
        public const string AlreadyAuthenticated = "Already authenticated to the server.";
        public const string AlreadyInitializingSession = "Already initializing a session.";
        public const string GssapiTargetHostRequired = "Target host name needs to be specified for GSSAPI authentication.";
        public const string DisposedDuringOperation = "Ssh object was disposed while an operation was in progress.";

        // reasons
        public const string AuthenticationRequestNotRegistered = "AuthenticationRequest event must be registered first.";
        /// <summary>
        /// Refers to the case where a user-registered ForwardingRequest handler already takes
        /// incoming forwarding requests, so a built-in tunnel cannot be set up.
        /// </summary>
        public const string CustomForwardingHandlerRegistered = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";
    }
}
