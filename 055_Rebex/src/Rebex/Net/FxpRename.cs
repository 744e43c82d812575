using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_RENAME packet.
	/// </summary>
	internal class FxpRename : Packet
	{
		private uint _requestId;
		private string _newPath;
		private string _oldPath;


		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// The old path must be written before the new path, regardless of the order the fields
			// are declared in.
			Write(output, (byte)FxpType.Rename);
			Write(output, this._requestId);
			Write(output, this._oldPath);
			Write(output, this._newPath);
		}

		/// <summary>
		/// Creates new SSH_FXP_RENAME packet.
		/// </summary>
		public FxpRename(uint requestId, string oldPath, string newPath)
		{
			this._requestId = requestId;
			this._oldPath = oldPath;
			this._newPath = newPath;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_RENAME ({0}, '{1}', '{2}')", this._requestId, this._oldPath, this._newPath);
		}
	}
}
