using System;

namespace Rebex.Net.Sftp
{
	/// <summary>
	/// OpenSSH statvfs extension. The reply is an extended reply carrying fixed 64-bit fields,
	/// parsed by FxpStatVfsReply.
	/// </summary>
	internal class FxpStatVfsRequest : FxpCheckRequest
	{
			private uint id;
			private string path;
			public const string Name = "statvfs@openssh.com";
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_EXTENDED);
				WriteUInt32(writer, id);
				WriteString(writer, Name);
				WriteString(writer, path);
		}

				public FxpStatVfsRequest(uint requestId, string path)
		{
				this.id = requestId;
				this.path = path;
		}

		public override FxpMessage ConvertReply(byte[] buffer, int offset, int count, System.Text.Encoding encoding)
		{
			return new FxpStatVfsReply(buffer, offset, count, encoding);
		}

		public override Type ReplyType
		{
			get { return typeof(FxpStatVfsReply); }
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_EXTENDED (", id.ToString(), ", '", Name, "', '", path, "')");
		}
	}
}
