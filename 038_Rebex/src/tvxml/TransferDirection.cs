/*
 * Transfer direction; the zero default is Incoming.
 */
namespace tvxml
{
    public enum TransferDirection
    {
        Incoming = 0,
        Outgoing = 1,
    }
}
