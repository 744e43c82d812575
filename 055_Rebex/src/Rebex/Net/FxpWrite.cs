using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_WRITE packet.
	/// </summary>
	internal class FxpWrite : Packet
	{
		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private byte[] _buffer;
		private int _bufferOffset;
		private int _bufferCount;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.Write);
			Write(output, this._requestId);
			Write(output, this._handle, false);
			Write(output, this._offset);
			// Only bufferCount bytes starting at bufferOffset are sent as the data string; the
			// buffer is kept by reference, so it must not change before Write runs.
			Write(output, this._buffer, this._bufferOffset, this._bufferCount, false);
		}

		/// <summary>
		/// Creates new SSH_FXP_WRITE.
		/// </summary>
		public FxpWrite(uint requestId, byte[] handle, long offset, byte[] buffer, int bufferOffset, int bufferCount)
		{
			this._requestId = requestId;
			this._handle = handle;
			this._offset = offset;
			this._buffer = buffer;
			this._bufferOffset = bufferOffset;
			this._bufferCount = bufferCount;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", this._requestId, Packet.ToString(this._handle), this._offset, this._bufferCount, this._bufferCount != 1 ? "s" : "");
		}
	}
}
