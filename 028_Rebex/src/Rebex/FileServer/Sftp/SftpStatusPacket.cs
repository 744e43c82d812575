/*
 * Holds a status code and message for a Status packet and writes them in order: code, message,
 * then a zero integer.
 */
namespace Rebex.FileServer.Sftp
{
	internal class SftpStatusPacket : SftpPacket
	{
		private readonly SftpStatusCode _code;

		public SftpStatusCode Code
		{
			get
			{
				return _code;
			}
		}

		private readonly string _message;

		public string Message
		{
			get
			{
				return _message;
			}
		}

		public override void Write(SftpBuffer buffer)
		{
			buffer.WriteInt32((int)_code);
			buffer.WriteString(_message);
			// Always writes zero after the message, whatever the code or message.
			buffer.WriteInt32(0);
		}

		public SftpStatusPacket(SftpStatusCode code, string message)
			: base(SftpPacketType.Status)
		{
			_code = code;
			_message = message;
		}
	}
}
