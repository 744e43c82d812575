using System;

namespace Rebex.Net.Sftp
{
	internal class FxpFsyncRequest : FxpCheckRequest
	{
			private uint id;
			private byte[] handle;
		public const string Name = "fsync@openssh.com";
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_EXTENDED);
				WriteUInt32(writer, id);
				// The extension name sits between the id and the handle; the receiver picks the
				// extension by this string.
				WriteString(writer, Name);
				WriteBytes(writer, handle, false);
		}

				public FxpFsyncRequest(uint requestId, byte[] handle)
		{
				this.id = requestId;
				this.handle = handle;
		}

		public override Type ReplyType
		{
			get { return null; }
		}

		public override FxpMessage ConvertReply(byte[] buffer, int offset, int count, System.Text.Encoding encoding)
		{
			return new FxpStatusReply(buffer, offset, count, encoding);
		}

		public override string ToString()
		{
			return string.Concat("SSH_FXP_EXTENDED (", id.ToString(), ", '", Name, "', '", handle, "')");
		}
	}
}
