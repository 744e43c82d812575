/*
 * Marks an endpoint as client or server, as taken by the finished verifier and key schedule; None
 * is the zero default.
 */
namespace gnyis;

enum EndpointRole
{
    None = 0,
    Client = 1,
    Server = 2
}
