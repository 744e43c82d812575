/*
 * Names a transfer's direction as inbound or outbound, or None for neither.
 */
namespace swhhl
{
    internal enum TransferDirection
    {
        None,
        Inbound,
        Outbound
    };
}
