/*
 * Creates an fswnq from a qfnpa channel, timeout, settings and logger.
 */
namespace ollck;

internal interface IChannelFactory : System.IAsyncDisposable
{
	fswnq Create(qfnpa channel, int timeout, jihxu settings, vxxev logger);
}
