/*
 * Declares one member: opening a channel from four arguments, returning an rbott.
 */
using Rebex.Net;

namespace alvodor
{
	internal interface IChannelProvider : grlhf
	{
		rbott Open(wofgt count, int handleType, cesgk signal, nntvy callback);
	}
}
