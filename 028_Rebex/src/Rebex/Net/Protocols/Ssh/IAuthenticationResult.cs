/*
 * Outcome of a login: yields the user object, creates channel handlers by type with an error
 * message as an out value, and opens port forwardings.
 */
using System;

namespace Rebex.Net.Protocols.Ssh
{
	internal interface IAuthenticationResult
	{
		object GetUser();

		IChannelCallback CreateChannel(string channelType, string argument, out string errorMessage);

		bool OpenForwarding(string host, int port, Action<IChannelCallback> callback);
	}
}
