/*
 * Endpoint role, Client (1) or Server (2), with None as the default.
 */
namespace snsrg
{
internal enum EndpointRole
{
None = 0,

Client,

Server,
}
}
