/*
 * Exposes a ticket's age as an unsigned 64-bit value.
 */
namespace idwzl
{
	internal interface ITicketInfo
	{

		ulong TicketAge { get; }
	}
}
