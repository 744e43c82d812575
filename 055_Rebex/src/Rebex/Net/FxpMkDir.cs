using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_MKDIR packet.
	/// </summary>
	internal class FxpMkDir : Packet
	{
		private int _version;
		private uint _requestId;
		private string _path;
		private SftpAttributes _attrs;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.Mkdir);
			Write(output, this._requestId);
			Write(output, this._path);
			// Attributes are always sent, even when empty; their layout depends on the negotiated
			// protocol version.
			this._attrs.Write(output, this._version);
		}

		/// <summary>
		/// Creates new SSH_FXP_MKDIR packet.
		/// </summary>
		public FxpMkDir(uint requestId, string path, int version)
		{
			this._version = version;
			this._requestId = requestId;
			this._path = path;
			// A fresh attribute set carries no values, so the server chooses the defaults for the
			// new directory.
			this._attrs = new SftpAttributes();
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_MKDIR ({0}, '{1}')", this._requestId, this._path);
		}
	}
}
