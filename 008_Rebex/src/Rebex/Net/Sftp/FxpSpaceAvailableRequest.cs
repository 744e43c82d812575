/*
 * Builds the "space-available" extended request for a path. ConvertReply parses the answer as
 * FxpSpaceAvailableReply, which requires SSH_FXP_EXTENDED_REPLY and reads a fixed run of counters
 * after the id. ReplyType names that same class, so the two must be changed together.
 */
using System;

namespace Rebex.Net.Sftp
{
	internal class FxpSpaceAvailableRequest : FxpCheckRequest
	{
			private uint id;
			private const string Name = "space-available";
			private string path;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_EXTENDED);
				WriteUInt32(writer, id);
				WriteString(writer, Name);
				WriteString(writer, path);
		}

				public FxpSpaceAvailableRequest(uint requestId, string path)
		{
				this.id = requestId;
				this.path = path;
		}

		public override FxpMessage ConvertReply(byte[] buffer, int offset, int count, System.Text.Encoding encoding)
		{
			return new FxpSpaceAvailableReply(buffer, offset, count, encoding);
		}

		public override Type ReplyType
		{
			get { return typeof(FxpSpaceAvailableReply); }
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_EXTENDED (", id.ToString(), ", '", Name, "', '", path, "')");
		}
	}
}
