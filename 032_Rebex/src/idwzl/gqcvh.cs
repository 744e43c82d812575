/*
 * Constant error-message strings covering connection, authentication, session initialization,
 * GSSAPI host names, a disposed Ssh object, event registration and incoming tunnels. The private
 * constructor prevents instances, so the class only carries constants.
 */
namespace idwzl
{
    class gqcvh
    {
        public const string pzwxu = "Either private key or password must be specified.";
        public const string rpdmh = "Not connected to the server.";
        public const string xevnm = "Not authenticated to the server.";
        public const string gsuha = "Already connecting to the server.";
        public const string gbaom = "Already connected to the server.";
        public const string mdlsx = "Already authenticated to the server.";
        public const string aqxan = "Already initializing a session.";
        public const string goydc = "Target host name needs to be specified for GSSAPI authentication.";
        public const string qjmoo = "Ssh object was disposed while an operation was in progress.";
        public const string wixoi = "AuthenticationRequest event must be registered first.";
        public const string lhqqz = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

        gqcvh()
        {
        }
    }
}
