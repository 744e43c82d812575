/*
 * Parses an attributes reply from a raw packet. A reader starts at index, the type byte is
 * checked, and then the request id and an SftpAttributes block are read. The attributes block is
 * decoded using the given version, and both values are exposed read-only.
 */
using System;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_ATTRS message.
	/// </summary>
	internal class AttributesMessage : BaseMessage
	{
		// attrs message
		private uint requestId;
		private SftpAttributes attrs;

		// constructor
		public AttributesMessage(byte[] data, int index, int msgLength, Encoding encoding, int version)
		{
			MessageReader reader = new MessageReader(data, index, msgLength, encoding);

			byte cmd = reader.ReadByte();
			// Any other type byte means the buffer holds a different reply, so construction fails
			// before any field is read.
			if (cmd != 105) throw new InvalidOperationException("Invalid message.");
			this.requestId = reader.ReadUInt32();
			attrs = new SftpAttributes(reader, version);
		}

		// properties
		public uint RequestId { get { return requestId; } }
		public SftpAttributes Attrs { get { return attrs; } }

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_ATTRS ({0})",
				requestId);
		}
	}
}
