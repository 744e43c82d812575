using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_STAT/SSH_FXP_LSTAT packet.
	/// </summary>
	internal class FxpStat : Packet
	{
		private int _version;
		private bool _followLinks;
		private uint _requestId;
		private string _path;
		private FxpAttributeFlags _flags;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// The followLinks flag chooses STAT, which resolves symbolic links, over LSTAT, which
			// reports the link itself.
			if (this._followLinks)
			{
				Write(output, (byte)FxpType.Stat);
			}
			else
			{
				Write(output, (byte)FxpType.LStat);
			}
			Write(output, this._requestId);
			Write(output, this._path);
			// The attribute flag word exists only after version 3; sending it to a version 3
			// server would add bytes it does not expect.
			if (this._version > 3)
			{
				Write(output, (uint)this._flags);
			}
		}

		/// <summary>
		/// Creates new SSH_FXP_STAT packet.
		/// </summary>
		public FxpStat(uint requestId, string path, bool followLinks, FxpAttributeFlags flags, int version)
		{
			this._version = version;
			this._requestId = requestId;
			this._path = path;
			this._followLinks = followLinks;
			this._flags = flags;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			if (this._followLinks)
			{
				return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_STAT ({0}, '{1}')", this._requestId, this._path);
			}
			else
			{
				return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_LSTAT ({0}, '{1}')", this._requestId, this._path);
			}
		}
	}
}
