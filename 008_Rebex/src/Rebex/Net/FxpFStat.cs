namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_FSTAT packet.
	/// </summary>
	internal class FxpFStat : Packet
	{
		/// <summary>
		/// SFTP version in use.
		/// </summary>
		private int _version;
		
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		/// <summary>
		/// Handle on which to operate.
		/// </summary>
		private byte[] _handle;

		/// <summary>
		/// Requested attributes (v4+).
		/// </summary>
		private FxpAttributeFlags _flags;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_FSTAT);
			Packet.Write(output, _requestId);
			// The handle is written with the flag set to false, the same way every other handle in
			// these files is written.
			Packet.Write(output, _handle, false);
			// As with STAT, the attribute mask is only added when the version is above 3.
			if (_version > 3)
				Packet.Write(output, (uint)_flags);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpFStat(uint requestId, byte[] handle, FxpAttributeFlags flags, int version)
		{
			_version = version;
			_requestId = requestId;
			_handle = handle;
			_flags = flags;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_FSTAT ({0}, 0x{1})", _requestId, ToString(_handle));
		}
	}
}
