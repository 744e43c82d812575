/*
 * Agent connection contract: connect with an agent type and a timeout, send and receive bytes,
 * then disconnect.
 */
namespace snsrg
{
using System;
using Rebex.Net;

internal interface IAgentChannel : IDisposable
{
void Connect(SshAuthenticationAgentType agentType, int timeout);

void Disconnect();

int Send(ookce<byte> data);

int Receive(ookce<byte> buffer);
}
}
