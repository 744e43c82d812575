using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_SETSTAT packet.
	/// </summary>
	internal class FxpSetStat : Packet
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
			Write(output, (byte)FxpType.SetStat);
			Write(output, this._requestId);
			Write(output, this._path);
			// Only the attributes present in the set are applied; they are encoded for the given
			// protocol version.
			this._attrs.Write(output, this._version);
		}

		/// <summary>
		/// Creates new SSH_FXP_SETSTAT packet.
		/// </summary>
		public FxpSetStat(uint requestId, string path, SftpAttributes attributes, int version)
		{
			this._version = version;
			this._requestId = requestId;
			this._path = path;
			this._attrs = attributes;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_SETSTAT ({0}, '{1}')", this._requestId, this._path);
		}
	}
}
