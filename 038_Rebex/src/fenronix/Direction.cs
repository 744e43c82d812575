/*
 * Direction of data flow, with Inbound as the zero default.
 */
namespace fenronix
{
	internal enum Direction
	{
		Inbound,
		Outbound
	}
}
