using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_READDIR packet.
	/// </summary>
	internal class FxpReadDir : Packet
	{
		private uint _requestId;
		private byte[] _handle;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.ReadDir);
			Write(output, this._requestId);
			// The handle must be the one returned when the directory was opened.
			Write(output, this._handle, false);
		}

		/// <summary>
		/// Creates new SSH_FXP_READDIR.
		/// </summary>
		public FxpReadDir(uint requestId, byte[] handle)
		{
			this._requestId = requestId;
			this._handle = handle;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_READDIR ({0}, 0x{1})", this._requestId, Packet.ToString(this._handle));
		}
	}
}
