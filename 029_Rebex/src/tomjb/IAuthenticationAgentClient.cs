/*
 * Synchronous client for an SSH authentication agent: it connects with an agent type and timeout,
 * then sends and receives byte buffers, each returning an int.
 */
using System;
using Rebex.Net;
using Rebex;

namespace tomjb;

internal interface IAuthenticationAgentClient : IDisposable
{
    void Connect(SshAuthenticationAgentType agentType, int timeout);
    void Disconnect();
    int Send(ecugd<byte> data);
    int Receive(ecugd<byte> buffer);
}
