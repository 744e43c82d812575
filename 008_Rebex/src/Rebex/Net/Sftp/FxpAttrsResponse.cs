/*
 * Parses an SSH_FXP_ATTRS reply from a received byte range. The constructor checks the type byte
 * and reads the request id that pairs the reply with its request. It then hands the same reader to
 * SftpAttributes, which decodes the attributes in the layout of the given protocol version.
 */
using System;

namespace Rebex.Net.Sftp
{
	internal class FxpAttrsResponse : FxpMessage
	{
			private uint id;
			private Rebex.Net.SftpAttributes attributes;
			public uint RequestId
			{
				get { return id; }
			}
			public Rebex.Net.SftpAttributes Attributes
			{
				get { return attributes; }
			}
		public FxpAttrsResponse(byte[] buffer, int offset, int count, System.Text.Encoding encoding, int version)
		{
				FxpReader reader = new FxpReader(buffer, offset, count, encoding);

				MessageType type = (MessageType)reader.ReadByte();
				// Any other message type throws InvalidOperationException, so only a packet
				// already known to be an attributes reply may be passed in.
				if (type != MessageType.FX_ATTRS) throw new InvalidOperationException("Invalid message.");
				id = reader.ReadUInt32();
				attributes = new Rebex.Net.SftpAttributes(reader, version);
		}

		public override string ToString()
		{
			return String.Format("SSH_FXP_ATTRS ({0})", id);
		}
	}
}
