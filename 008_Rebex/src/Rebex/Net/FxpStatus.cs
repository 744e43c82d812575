using System;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_STATUS message.
	/// </summary>
	internal class FxpStatus : Packet
	{
		private uint _requestId;
		private uint _code;
		private string _message;

		/// <summary>
		/// Gets the request ID.
		/// </summary>
		public uint RequestId
		{
			get { return _requestId; }
		}

		/// <summary>
		/// Gets the response code.
		/// </summary>
		public uint Code
		{
			get { return _code; }
		}

		/// <summary>
		/// Gets the response message.
		/// </summary>
		public string Message
		{
			get { return _message; }
		}

		/// <summary>
		/// Initializes a new instance from the data received from the server.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Start buffer offset.</param>
		/// <param name="count">Number of bytes to process.</param>
		/// <param name="encoding">Encoding for encoding Unicode strings.</param>
		public FxpStatus(byte[] buffer, int offset, int count, Encoding encoding)
		{
			var pr = new PacketParser(buffer, offset, count, encoding);
			byte type = pr.ReadByte();
			// Any other type byte is rejected before the fields are read, so a mismatched reply
			// never fills this object.
			if (type != (byte)PacketType.Status)
				throw new InvalidOperationException("Invalid message.");
			_requestId = pr.ReadUInt32();
			// Code and request ID stay as raw unsigned values; the code is not mapped to any named
			// status here.
			_code = pr.ReadUInt32();
			// The message text is optional; when nothing follows the code, it becomes an empty
			// string, never null.
			if (pr.Remaining > 0)
				_message = pr.ReadString();
			else
				_message = "";
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_STATUS ({0}, {1}, '{2}')", _requestId, _code, _message);
		}
	}
}
