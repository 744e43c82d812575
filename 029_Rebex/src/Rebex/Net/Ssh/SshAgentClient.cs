/*
 * Binds an agent client to one hash algorithm type, so that each decoded message goes through the
 * shared static decoder with that type and the client's RSA SHA-2 flags.
 */
using System.Buffers;
using System.Net.Sockets;

namespace Rebex.Net.ssh
{
	internal class SshAgentClient<HashAlg>: SshAgentClient
		where HashAlg: SshHashAlgorithm
	{
		public SshAgentClient(SshAuthenticationAgentType agentType, int timeoutMilliseconds = 200)
			: base(agentType, timeoutMilliseconds)
		{
		}

		internal override DecodedMessage DecodeMessage(ReadOnlyBuffer<byte> data)
		{
			// Both flags are read on every call, so decoding uses their values at that moment.
			return
				SshAgentClient.FromSshAgentMessage<HashAlg>(
					data,
					this.SupportsPublicKeyMessagesRSASHA256,
					this.SupportsPublicKeyMessagesRSASHA512);
		}
	} // class SshAgentClient<HashAlg>
}
