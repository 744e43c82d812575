using System;

namespace Rebex.Net.Sftp
{
	internal class FxpHardLinkRequest : FxpCheckRequest
	{
			private uint id;
			private string fileName;
			public const string Name = "hardlink@openssh.com";
			private string linkName;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_EXTENDED);
				WriteUInt32(writer, id);
				WriteString(writer, Name);
				// The existing path is written before the new link path; swapping them would ask
				// for the link in the opposite direction.
				WriteString(writer, fileName);
				WriteString(writer, linkName);
		}

				/// <summary>
				/// oldPath is kept as fileName and newPath as linkName, the same order that
				/// Serialize writes them in.
				/// </summary>
				public FxpHardLinkRequest(uint requestId, string oldPath, string newPath)
		{
				this.id = requestId;
				fileName = oldPath;
				linkName = newPath;
		}

		public override FxpMessage ConvertReply(byte[] buffer, int offset, int count, System.Text.Encoding encoding)
		{
			return new FxpStatusReply(buffer, offset, count, encoding);
		}

		public override Type ReplyType
		{
			get { return null; }
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_EXTENDED (", id.ToString(), ", '", Name, "', '", fileName, "', '", linkName, "')");
		}
	}
}
