namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_STAT or SSH_FXP_LSTAT packet.
	/// </summary>
	internal class FxpStat : Packet
	{
		/// <summary>
		/// SFTP version in use.
		/// </summary>
		private int _version;

		/// <summary>
		/// Flag indicating whether to follow links (SSH_FXP_STAT) or do not (SSH_FXP_LSTAT).
		/// </summary>
		private bool _followLinks;

		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		/// <summary>
		/// Path on which to operate.
		/// </summary>
		private string _path;

		/// <summary>
		/// Requested attributes (v4+).
		/// </summary>
		private FxpAttributeFlags _flags;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			// One class covers both messages: following links selects STAT, otherwise LSTAT is
			// sent.
			Packet.Write(output, (byte) ((_followLinks) ? FxpPacketType.SSH_FXP_STAT : FxpPacketType.SSH_FXP_LSTAT));
			Packet.Write(output, _requestId);
			Packet.Write(output, _path);
			// The requested-attributes mask is only sent when the version is above 3. Version 3
			// and earlier have no such field, and an extra field there would corrupt the message.
			if (_version > 3)
				Packet.Write(output, (uint)_flags);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpStat(uint requestId, string path, bool followLinks, FxpAttributeFlags flags, int version)
		{
			_version = version;
			_requestId = requestId;
			_path = path;
			_followLinks = followLinks;
			_flags = flags;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			if (_followLinks)
				return StringUtil.Format("SSH_FXP_STAT ({0}, '{1}')", _requestId, _path);
			else
				return StringUtil.Format("SSH_FXP_LSTAT ({0}, '{1}')", _requestId, _path);
		}
	}
}
