using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_READ packet.
	/// </summary>
	internal class FxpRead : Packet
	{
		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private uint _len;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.Read);
			Write(output, this._requestId);
			Write(output, this._handle, false);
			// The offset is a 64-bit file position; the length that follows is 32-bit.
			Write(output, this._offset);
			Write(output, this._len);
		}

		/// <summary>
		/// Creates new SSH_FXP_READ.
		/// </summary>
		public FxpRead(uint requestId, byte[] handle, long offset, int len)
		{
			this._requestId = requestId;
			this._handle = handle;
			this._offset = offset;
			// A negative len turns into a very large unsigned value through this cast, so callers
			// must pass a count of zero or more.
			this._len = (uint)len;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", this._requestId, Packet.ToString(this._handle), this._offset, this._len);
		}
	}
}
