namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_FSETSTAT packet.
	/// </summary>
	internal class FxpFSetStat : Packet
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
		/// Handle on which to operate.
		/// </summary>
		private byte[] _handle;

		/// <summary>
		/// Attributes to override.
		/// </summary>
		private SftpAttributes _attrs;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_FSETSTAT);
			Packet.Write(output, _requestId);
			Packet.Write(output, _handle, false);
			// The same version-dependent attribute encoding as SETSTAT, but aimed at an open
			// handle instead of a path.
			_attrs.Write(output, _version);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpFSetStat(uint requestId, byte[] handle, SftpAttributes attributes, FxpVersion version)
		{
			_version = version;
			_requestId = requestId;
			_handle = handle;
			_attrs = attributes;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_FSETSTAT ({0}, 0x{1})", _requestId, ToString(_handle));
		}
	}
}
