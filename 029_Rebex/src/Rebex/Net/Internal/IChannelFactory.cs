/*
 * Builds named channels from a context and options; ChannelOptions here is the aliased snsrg type.
 */
using ChannelOptions = global::snsrg.ChannelOptions;
namespace Rebex.Net.Internal
{
	public interface IChannelFactory
	{
		Channel CreateChannel(ChannelContext context, string name, ChannelOptions options);
	}
}
