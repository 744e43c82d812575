using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_FSETSTAT packet.
	/// </summary>
	internal class FxpFSetStat : Packet
	{
		private int _version;
		private uint _requestId;
		private byte[] _handle;
		private SftpAttributes _attrs;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.FSetStat);
			Write(output, this._requestId);
			Write(output, this._handle, false);
			// Identifies the target by open handle rather than by path; attributes are encoded for
			// the given version.
			this._attrs.Write(output, this._version);
		}

		/// <summary>
		/// Creates new SSH_FXP_FSETSTAT.
		/// </summary>
		public FxpFSetStat(uint requestId, byte[] handle, SftpAttributes attributes, int version)
		{
			this._version = version;
			this._requestId = requestId;
			this._handle = handle;
			this._attrs = attributes;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_FSETSTAT ({0}, 0x{1})", this._requestId, Packet.ToString(this._handle));
		}
	}
}
