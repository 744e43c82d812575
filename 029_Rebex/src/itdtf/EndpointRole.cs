/*
 * Which side an endpoint plays; byte-backed, with no zero member defined.
 */
namespace itdtf
{
    internal enum EndpointRole : byte
    {
        Client = 1,
        Server = 2
    }
}
