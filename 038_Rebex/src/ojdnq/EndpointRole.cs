/*
 * Client is 1 and Server is 2; zero has no member.
 */
namespace ojdnq;

internal enum EndpointRole
{
	Client = 1,
	Server
}
