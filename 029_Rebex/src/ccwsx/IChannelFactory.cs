/*
 * Creates an ikjom channel from a listener, an int key, a direction and a state.
 */
using Rebex.Net;

namespace ccwsx
{
	internal interface IChannelFactory : ltdef
	{
		ikjom CreateChannel(ikuon listener, int key, ivzgq direction, aajyl state);
	}
}
