/*
 * Agent connection opened by agent type and timeout, then used to Send and Receive bytes, each
 * returning a count.
 */
using System;

using Rebex.Net;

using xaaom;

namespace xaaom
{
	internal interface IAgentConnection : IDisposable
	{
		void Open(SshAuthenticationAgentType agentType, int timeout);

		void Close();

		int Send(pwmph<byte> data);

		int Receive(pwmph<byte> buffer);
	}
}
