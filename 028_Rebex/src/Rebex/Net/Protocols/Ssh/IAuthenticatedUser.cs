/*
 * User returned by authentication; creates channel handlers by channel type and subsystem, and
 * forwards ports through a callback.
 */
using System;

namespace Rebex.Net.Protocols.Ssh
{
    using Packets;

    internal interface IAuthenticatedUser
    {
        object GetUserData();
        IChannelHandler CreateHandler(string channelType, string subsystem, out string errorMessage);
        bool TryForwardPort(string host, int port, Action<IChannelHandler> callback);
    }
}
