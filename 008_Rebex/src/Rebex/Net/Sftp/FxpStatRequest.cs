/*
 * Builds either an SSH_FXP_STAT or an SSH_FXP_LSTAT request for a path, depending on followLinks.
 */
namespace Rebex.Net.Sftp
{
		internal class FxpStatRequest : FxpMessage
	{
			private bool followLinks;
			private uint id;
			private string path;
			private FxpAttributeFlags flags;
			private int version;
		public override void Serialize(FxpWriter writer)
		{
				// True selects STAT, which follows symbolic links; false selects LSTAT, which
				// describes the link itself. ToString makes the same choice so the log matches the
				// wire.
				if (followLinks)
					WriteByte(writer, (byte)MessageType.FX_STAT);
				else
					WriteByte(writer, (byte)MessageType.FX_LSTAT);
				WriteUInt32(writer, id);
				WriteString(writer, path);
				// As in the fstat request, the attribute flags word is sent only for versions
				// above 3; at version 3 or lower the packet ends after the path.
				if (version > 3)
					WriteUInt32(writer, (uint)flags);
		}

				public FxpStatRequest(uint requestId, string path, bool followLinks, FxpAttributeFlags flags, int version)
		{
				this.version = version;
				this.id = requestId;
				this.path = path;
				this.followLinks = followLinks;
				this.flags = flags;
		}

		public override string ToString()
		{
				if (followLinks)
						return string.Concat("SSH_FXP_STAT (", id.ToString(), ", '", path, "')");
				else
						return string.Concat("SSH_FXP_LSTAT (", id.ToString(), ", '", path, "')");
		}
	}
}
