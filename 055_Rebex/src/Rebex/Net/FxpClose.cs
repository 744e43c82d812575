using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_CLOSE packet.
	/// </summary>
	internal class FxpClose : Packet
	{
		private uint _requestId;
		private byte[] _handle;

		/// <summary>
		/// Writes this packet into <c>output</c> stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)FxpType.Close);
			Write(output, this._requestId);
			// After closing, the handle must not be used in any further request.
			Write(output, this._handle, false);
		}

		/// <summary>
		/// Creates new SSH_FXP_CLOSE.
		/// </summary>
		public FxpClose(uint requestId, byte[] handle)
		{
			this._requestId = requestId;
			this._handle = handle;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_CLOSE ({0}, 0x{1})", this._requestId, Packet.ToString(this._handle));
		}
	}
}
