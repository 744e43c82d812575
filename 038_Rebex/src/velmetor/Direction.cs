/*
 * Direction of flow; Unknown is -1, so default(Direction) is 0 and matches no member.
 */
namespace velmetor
{
	internal enum Direction
	{
		Unknown = -1,
		Inbound = 1,
		Outbound = 2
	}
}
