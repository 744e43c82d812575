/*
 * Factory that builds a channel for a session from a channel id, a log and a set of options.
 */
namespace idwzl
{
	internal interface IChannelFactory : dfofa
	{

		zegjc CreateChannel(mpfzv session, int channelId, cjbnu log, ofenp options);
	}
}
