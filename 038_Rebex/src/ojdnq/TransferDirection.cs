/*
 * Incoming is 1 and Outgoing is 2, separate bits, but the enum is not marked [Flags].
 */
namespace ojdnq;

public enum TransferDirection
{
	Incoming = 1,
	Outgoing = 2,
}
