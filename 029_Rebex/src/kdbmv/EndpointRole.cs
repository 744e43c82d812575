/*
 * Marks an endpoint as client or server; Unspecified is the zero default.
 */
namespace kdbmv;

internal enum EndpointRole
{
	Unspecified,
	Client,
	Server
}
