/*
 * Which side of the connection; Client is 0 and is the default.
 */
namespace ollck;

internal enum ConnectionEnd
{
	Client,

	Server
}
