using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_REALPATH packet.
	/// </summary>
	internal class FxpRealPath : Packet
	{
		private uint _requestId;
		private string _path;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// Field order is fixed by the wire format: type byte, request ID, then the path to
			// resolve.
			Write(output, (byte)FxpType.RealPath);
			Write(output, this._requestId);
			Write(output, this._path);
		}

		/// <summary>
		/// Creates new SSH_FXP_REALPATH packet.
		/// </summary>
		public FxpRealPath(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_REALPATH ({0}, '{1}')", this._requestId, this._path);
		}
	}
}
