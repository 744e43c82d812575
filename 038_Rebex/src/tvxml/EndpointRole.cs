/*
 * Tells a local endpoint from a remote one; the zero and default value is Local.
 */
namespace tvxml
{
    internal enum EndpointRole
    {
        Local = 0,
        Remote = 1,
    }
}
