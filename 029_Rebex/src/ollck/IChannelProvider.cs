/*
 * Produces a new qvfav channel on each call to CreateChannel.
 */
namespace ollck;

public interface IChannelProvider
{
	qvfav CreateChannel();
}
