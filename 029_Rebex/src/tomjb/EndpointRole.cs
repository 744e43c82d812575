/*
 * Int enum naming which side of a connection an endpoint plays; None is 0.
 */
namespace tomjb;

internal enum EndpointRole : int
{
    None = 0,
    Client = 1,
    Server = 2
}
