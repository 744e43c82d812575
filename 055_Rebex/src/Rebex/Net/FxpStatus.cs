/*
 * Parses an incoming SSH_FXP_STATUS packet: type byte, request id, status code, and then a message
 * string only if bytes remain.
 */
using System;
using System.Globalization;

namespace Rebex.Net
{
	internal class FxpStatus : Packet
	{
		uint _requestId;
		uint _code;
		string _message;

		public uint RequestId { get { return _requestId; } }
		public uint Code { get { return _code; } }
		public string Message { get { return _message; } }

		public FxpStatus(byte[] buffer, int offset, int count, System.Text.Encoding encoding)
		{
			PacketParser args = new PacketParser(buffer, offset, count, encoding);
			byte type = args.ReadByte();

			if (type != (byte)Fxp.SSH_FXP_STATUS)
				throw new InvalidOperationException("Invalid message.");

			_requestId = args.ReadUInt32();
			_code = args.ReadUInt32();

			// When the packet ends after the code, the message is an empty string; anything after
			// the message string is not read.
			if (args.Remaining > 0)
				_message = args.ReadString();
			else
				_message = "";
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_STATUS ({0}, {1}, '{2}')", _requestId, _code, _message);
		}
	}
}
