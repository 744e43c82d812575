using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_OPEN packet.
	/// </summary>
	internal class FxpOpen : Packet
	{
		private int _version;
		private uint _requestId;
		private string _filename;
		private uint _pflags;
		private SftpAttributes _attrs;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.Open);
			Write(output, this._requestId);
			Write(output, this._filename);
			// Open mode flags are sent as the raw 32-bit value of the SftpOpenMode enum.
			Write(output, this._pflags);
			this._attrs.Write(output, this._version);
		}

		/// <summary>
		/// Creates new SSH_FXP_OPEN packet.
		/// </summary>
		public FxpOpen(uint requestId, string filename, SftpOpenMode pflags, int version)
		{
			this._version = version;
			this._requestId = requestId;
			this._filename = filename;
			this._pflags = (uint)pflags;
			// Empty attributes let the server apply its defaults when a new file is created.
			this._attrs = new SftpAttributes();
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_OPEN ({0}, '{1}', {2})", this._requestId, this._filename, this._pflags);
		}
	}
}
