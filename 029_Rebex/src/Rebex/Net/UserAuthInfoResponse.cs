/*
 * Builds the keyboard-interactive reply: a response count, then each response string in the order
 * given.
 */
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	internal class UserAuthInfoResponse : UserAuthPacket
	{
		string[] _responses;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_USERAUTH_INFO_RESPONSE);
			Packet.Write(output, (uint)_responses.Length);

			for (int i = 0; i < _responses.Length; i++)
			{
				Packet.Write(output, _responses[i]);
			}
		}

		/// <summary>
		/// The params array is kept as passed. With no arguments, Write emits a count of 0 and no
		/// strings.
		/// </summary>
		public UserAuthInfoResponse(params string[] responses)
		{
			_responses = responses;
		}
	}
}
