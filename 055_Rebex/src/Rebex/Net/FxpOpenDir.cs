using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_OPENDIR packet.
	/// </summary>
	internal class FxpOpenDir : Packet
	{
		private uint _requestId;
		private string _path;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// Field order is fixed by the wire format: type byte, request ID, then the path
			// string.
			Write(output, (byte)FxpType.OpenDir);
			Write(output, this._requestId);
			Write(output, this._path);
		}

		/// <summary>
		/// Creates new SSH_FXP_OPENDIR packet.
		/// </summary>
		public FxpOpenDir(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_OPENDIR ({0}, '{1}')", this._requestId, this._path);
		}
	}
}
