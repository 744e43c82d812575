/*
 * Builds an outgoing GSSAPI MIC message carrying caller-supplied bytes after the type byte; it has
 * no parsing constructor.
 */
using Rebex.IO;

namespace Rebex.Net
{
	internal class UserAuthGssApiMic : UserAuthPacket
	{
		private byte[] _message;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_MIC);
			Packet.Write(output, _message, false);
		}

		public byte[] Message
		{
			get { return _message; }
		}

		public UserAuthGssApiMic(byte[] message)
		{
			_message = message;
		}
	}
}
