/*
 * Holds fixed error message strings as public constants. The messages cover missing credentials,
 * connection and authentication state, disposal during an operation, and event-handler
 * requirements.
 */
namespace ioqcn
{
    internal class snuuy
    {
        public const string eqaam = "Either private key or password must be specified.";
        public const string umvvf = "Not connected to the server.";
        public const string cgnqz = "Not authenticated to the server.";
        public const string jffqt = "Already connecting to the server.";
        public const string iwxqx = "Already connected to the server.";
        public const string hdlhk = "Already authenticated to the server.";
        public const string bzoeq = "Already initializing a session.";
        public const string xnqaf = "Target host name needs to be specified for GSSAPI authentication.";
        public const string xpvdk = "Ssh object was disposed while an operation was in progress.";
        public const string wtsrg = "AuthenticationRequest event must be registered first.";
        public const string amhgx = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

        /// <summary>
        /// The private constructor keeps the class from being instantiated, so it serves only as a
        /// container for the constants.
        /// </summary>
        private snuuy()
        {
        }
    }
}
