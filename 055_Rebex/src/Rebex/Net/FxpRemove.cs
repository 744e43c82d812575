using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_REMOVE packet.
	/// </summary>
	internal class FxpRemove : Packet
	{
		private uint _requestId;
		private string _filename;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// Field order is fixed by the wire format: type byte, request ID, then the file name
			// string.
			Write(output, (byte)FxpType.Remove);
			Write(output, this._requestId);
			Write(output, this._filename);
		}

		/// <summary>
		/// Creates new SSH_FXP_REMOVE packet.
		/// </summary>
		public FxpRemove(uint requestId, string path)
		{
			this._requestId = requestId;
			this._filename = path;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_REMOVE ({0}, '{1}')", this._requestId, this._filename);
		}
	}
}
