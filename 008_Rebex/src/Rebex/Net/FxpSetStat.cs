namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_SETSTAT packet.
	/// </summary>
	internal class FxpSetStat : Packet
	{
		/// <summary>
		/// SFTP version in use.
		/// </summary>
		private FxpVersion _version;
		
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		/// <summary>
		/// Path on which to operate.
		/// </summary>
		private string _path;

		/// <summary>
		/// Attributes to override.
		/// </summary>
		private SftpAttributes _attrs;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_SETSTAT);
			Packet.Write(output, _requestId);
			Packet.Write(output, _path);
			// How the attributes are encoded depends on the negotiated version, so the version has
			// to be passed through here.
			_attrs.Write(output, _version);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpSetStat(uint requestId, string path, SftpAttributes attributes, FxpVersion version)
		{
			_version = version;
			_requestId = requestId;
			_path = path;
			_attrs = attributes;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_SETSTAT ({0}, '{1}')", _requestId, _path);
		}
	}
}
