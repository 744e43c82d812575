using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_RMDIR packet.
	/// </summary>
	internal class FxpRmDir : Packet
	{
		private uint _requestId;
		private string _path;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// Field order is fixed by the wire format: type byte, request ID, then the directory
			// path.
			Write(output, (byte)FxpType.Rmdir);
			Write(output, this._requestId);
			Write(output, this._path);
		}

		/// <summary>
		/// Creates new SSH_FXP_RMDIR packet.
		/// </summary>
		public FxpRmDir(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_RMDIR ({0}, '{1}')", this._requestId, this._path);
		}
	}
}
