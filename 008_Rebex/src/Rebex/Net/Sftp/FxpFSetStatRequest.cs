/*
 * Builds an SSH_FXP_FSETSTAT request that applies attributes to an open handle. Serialize writes
 * the type byte, the id and the handle, then has the SftpAttributes object write itself. The
 * FxpVersionInfo stored by the constructor decides that part's wire layout.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpFSetStatRequest : FxpMessage
	{
			private FxpVersionInfo version;
			private uint id;
			private byte[] handle;
			private Rebex.Net.SftpAttributes attributes;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_FSETSTAT);
				WriteUInt32(writer, id);
				WriteBytes(writer, handle, false);
				attributes.WriteTo(writer, version);
		}

				public FxpFSetStatRequest(uint requestId, byte[] handle, Rebex.Net.SftpAttributes attributes, FxpVersionInfo version)
		{
				this.version = version;
				this.id = requestId;
				this.handle = handle;
				this.attributes = attributes;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_FSETSTAT (", id.ToString(), ", 0x", ToHexString(handle), ")");
		}
	}
}
