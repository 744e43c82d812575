/*
 * Session returned by authentication; it creates channel applications by type and command and
 * requests forwarding with a callback.
 */
using System;

namespace Rebex.Net.Protocols.Ssh
{
	// Backend of authentication request.
	internal interface IUserSession
	{
		object GetUserData();

		IChannelApplication CreateChannel(string channelType, string command);

		bool TryCreateForwarding(string host, int port, Action<IChannelApplication> callback);
	}
}
