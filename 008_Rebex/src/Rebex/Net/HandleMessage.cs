/*
 * Parses a handle reply: checks the type byte, then reads the request id and an opaque binary
 * handle. That handle has the same byte[] form that the close, read, write and status requests
 * take.
 */
using System;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_HANDLE message.
	/// </summary>
	internal class HandleMessage : BaseMessage
	{
		// handle message
		private uint requestId;
		private byte[] handle;

		// constructor
		public HandleMessage(byte[] data, int index, int msgLength, Encoding encoding)
		{
			MessageReader reader = new MessageReader(data, index, msgLength, encoding);

			byte cmd = reader.ReadByte();
			// A mismatched type byte throws before any field is read, so a wrong reply never
			// yields a handle.
			if (cmd != 102) throw new InvalidOperationException("Invalid message.");
			requestId = reader.ReadUInt32();
			handle = reader.ReadBinary();
		}

		// properties
		public uint RequestId { get { return requestId; } }
		public byte[] Handle { get { return handle; } }

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_HANDLE ({0}, 0x{1})",
				requestId, GetHex(handle));
		}
	}
}
