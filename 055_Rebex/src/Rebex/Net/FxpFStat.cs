using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_FSTAT packet.
	/// </summary>
	internal class FxpFStat : Packet
	{
		private int _version;
		private uint _requestId;
		private byte[] _handle;
		private FxpAttributeFlags _flags;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.FStat);
			Write(output, this._requestId);
			// The handle is written as a length-prefixed byte string; the false argument is passed
			// to Packet.Write, whose meaning is not shown here.
			Write(output, this._handle, false);
			// As with STAT, the requested-flags field is sent only when the version is above 3.
			if (this._version > 3)
			{
				Write(output, (uint)this._flags);
			}
		}

		/// <summary>
		/// Creates new SSH_FXP_FSTAT.
		/// </summary>
		public FxpFStat(uint requestId, byte[] handle, FxpAttributeFlags flags, int version)
		{
			this._version = version;
			this._requestId = requestId;
			this._handle = handle;
			this._flags = flags;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_FSTAT ({0}, 0x{1})", this._requestId, Packet.ToString(this._handle));
		}
	}
}
