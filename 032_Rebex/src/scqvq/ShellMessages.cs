/*
 * Message texts for shell errors about connecting, authenticating, session setup, disposal and
 * incoming tunnels. As const strings they are copied into each calling assembly at compile time,
 * so changing one needs those callers rebuilt.
 */
namespace scqvq;

internal class ShellMessages
{
	public const string KeyOrPasswordRequired = "Either private key or password must be specified.";

	public const string NotConnected = "Not connected to the server.";

	public const string NotAuthenticated = "Not authenticated to the server.";

	public const string AlreadyConnecting = "Already connecting to the server.";

	public const string AlreadyConnected = "Already connected to the server.";

	public const string AlreadyAuthenticated = "Already authenticated to the server.";

	public const string AlreadyInitializing = "Already initializing a session.";

	public const string GssapiTargetHostRequired = "Target host name needs to be specified for GSSAPI authentication.";

	public const string DisposedDuringOperation = "Ssh object was disposed while an operation was in progress.";

	public const string AuthenticationRequestNotRegistered = "AuthenticationRequest event must be registered first.";

	public const string CustomForwardingHandlerRegistered = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";

	/// <summary>
	/// Private constructor stops instances; the texts are reached only through the class name.
	/// </summary>
	private ShellMessages()
	{
	}
}
