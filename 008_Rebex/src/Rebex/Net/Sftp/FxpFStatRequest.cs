/*
 * Builds an SSH_FXP_FSTAT request asking for the attributes of an open handle.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpFStatRequest : FxpMessage
	{
			private uint id;
			private byte[] handle;
			private FxpAttributeFlags flags;
			private int version;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_FSTAT);
				WriteUInt32(writer, id);
				WriteBytes(writer, handle, false);
				// The flags word is written only for versions above 3. At version 3 the packet
				// ends after the handle: type byte, id and handle only.
				if (version > 3)
					WriteUInt32(writer, (uint)flags);
		}

				public FxpFStatRequest(uint requestId, byte[] handle, FxpAttributeFlags flags, int version)
		{
				this.version = version;
				this.id = requestId;
				this.handle = handle;
				this.flags = flags;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_FSTAT (", id.ToString(), ", 0x", ToHexString(handle), ")");
		}
	}
}
