namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_OPEN packet.
	/// </summary>
	internal class FxpOpen : Packet
	{
		/// <summary>
		/// SFTP version in use.
		/// </summary>
		private FxpVersion _version;
		
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		private string _filename;
		private uint _pflags;
		private SftpAttributes _attrs;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_OPEN);
			Packet.Write(output, _requestId);
			Packet.Write(output, _filename);
			// The open-mode flags go out as a raw uint, so SftpOpenMode values are sent on the
			// wire as they are.
			Packet.Write(output, _pflags);
			_attrs.Write(output, _version);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpOpen(uint requestId, string filename, SftpOpenMode pflags, FxpVersion version)
		{
			_version = version;
			_requestId = requestId;
			_filename = filename;
			_pflags = (uint)pflags;
			// An empty attribute set is sent, so the file is created without explicitly requested
			// attributes.
			_attrs = new SftpAttributes();
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_OPEN ({0}, '{1}', {2})", _requestId, _filename, _pflags);
		}
	}
}
