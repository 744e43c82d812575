/*
 * Collects fixed error message texts as string constants covering connection state,
 * authentication, credentials, session initialization, GSSAPI target host, disposal during an
 * operation, and tunnel forwarding. Being const, their values are compiled into each place that
 * uses them.
 */
using Rebex.Net;

namespace oklax
{
  internal class SshMessages
  {
    public const string CredentialsRequired = "Either private key or password must be specified.";
    public const string NotConnected = "Not connected to the server.";
    public const string NotAuthenticated = "Not authenticated to the server.";
    public const string AlreadyConnecting = "Already connecting to the server.";
    public const string AlreadyConnected = "Already connected to the server.";
    public const string AlreadyAuthenticated = "Already authenticated to the server.";
    public const string AlreadyInitializing = "Already initializing a session.";
    public const string GssapiHostRequired = "Target host name needs to be specified for GSSAPI authentication.";
    public const string DisposedDuringOperation = "Ssh object was disposed while an operation was in progress.";
    public const string AuthenticationRequestNotRegistered = "AuthenticationRequest event must be registered first.";
    public const string ForwardingRequestHandlerRegistered = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

    /// <summary>
    /// The private constructor keeps the class from being instantiated, so it serves only as a
    /// holder of constants.
    /// </summary>
    private SshMessages()
    {
    }
  }
}
