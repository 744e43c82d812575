/*
 * Parses an incoming SSH_FXP_HANDLE packet into its request id and handle bytes. A first byte of
 * any other packet type makes it throw InvalidOperationException.
 */
using System;
using System.Globalization;

namespace Rebex.Net
{
	internal class FxpHandle : Packet
	{
		uint _requestId;
		byte[] _handle;

		public uint RequestId { get { return _requestId; } }

		public byte[] Handle { get { return _handle; } }

		public FxpHandle(byte[] buffer, int offset, int count, System.Text.Encoding encoding)
		{
			PacketParser args = new PacketParser(buffer, offset, count, encoding);
			byte type = args.ReadByte();
			if (type != (byte)Fxp.SSH_FXP_HANDLE)
				throw new InvalidOperationException("Invalid message.");

			_requestId = args.ReadUInt32();
			_handle = args.ReadBytes();
		}

		public override string ToString()
		{
			// The handle is shown as hex with leading zeros dropped, through Packet.ToString.
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_HANDLE ({0}, 0x{1})", _requestId, ToString(_handle));
		}
	}
}
