/*
 * Role in a transfer, sender or receiver; Sender is the zero default.
 */
namespace swhhl
{
    internal enum TransferRole
    {
        Sender,
        Receiver
    }
}
