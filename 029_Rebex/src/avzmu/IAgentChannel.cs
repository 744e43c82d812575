/*
 * Channel to an SSH authentication agent: open it with an agent type and timeout, then read, write
 * and close.
 */
using System;

namespace avzmu
{
	internal interface IAgentChannel : IDisposable
	{
		void Open(Rebex.Net.SshAuthenticationAgentType agentType, int timeout);

		void Close();

		int Read(bbaam<byte> buffer);

		int Write(bbaam<byte> buffer);
	}
}
