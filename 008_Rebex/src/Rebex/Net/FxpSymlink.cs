namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_SYMLINK packet.
	/// </summary>
	internal class FxpSymlink : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		
		/// <summary>
		/// Path to the link to create.
		/// </summary>
		private string _path1;
		
		/// <summary>
		/// Path referenced by the link.
		/// </summary>
		private string _path2;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_SYMLINK);
			Packet.Write(output, _requestId);
			Packet.Write(output, _path1);
			Packet.Write(output, _path2);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpSymlink(uint requestId, string linkPath, string targetPath, bool reverseSymlinkArgs)
		{
			_requestId = requestId;
			// Some servers expect the two paths in the opposite order. The flag swaps them here,
			// so Write always emits the fields in the same order.
			if (reverseSymlinkArgs)
			{
				_path1 = targetPath;
				_path2 = linkPath;
			}
			else
			{
				_path1 = linkPath;
				_path2 = targetPath;
			}
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_SYMLINK ({0}, '{1}', '{2}')", _requestId, _path1, _path2);
		}
	}
}
