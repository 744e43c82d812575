/*
 * Channel lifecycle states; none is numbered, so Created is zero and the default.
 */
using xaaom;

namespace xaaom
{
	internal enum ChannelState
	{
		Created,
		Open,
		Closing,
		Closed,
	}
}
