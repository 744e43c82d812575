/*
 * Secret stages; None is 0 and is the default.
 */
namespace ollck;

internal enum SecretKind
{
	None,

	Early,

	Handshake,

	Application
}
