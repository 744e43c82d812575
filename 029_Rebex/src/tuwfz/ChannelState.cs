/*
 * Four channel lifecycle states; Closed, being zero, is the default value.
 */
namespace tuwfz
{
	internal enum ChannelState
	{
		Closed,
		Opening,
		Open,
		Closing
	}
}
