/*
 * Creates a yysuo from a request, a channel id, settings and a handler.
 */
namespace snsrg
{
internal interface IChannelFactory : calgq
{
yysuo CreateChannel(xhxvc request, int channelId, kvuyz settings, duzkx handler);
}
}
