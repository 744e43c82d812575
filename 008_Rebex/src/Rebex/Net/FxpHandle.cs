using System;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_HANDLE message.
	/// </summary>
	internal class FxpHandle : Packet
	{
		private uint _requestId;
		private byte[] _handle;

		/// <summary>
		/// Gets the request ID.
		/// </summary>
		public uint RequestId
		{
			get { return _requestId; }
		}

		/// <summary>
		/// Gets the handle.
		/// </summary>
		public byte[] Handle
		{
			get { return _handle; }
		}

		/// <summary>
		/// Initializes a new instance from the data received from the server.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Start buffer offset.</param>
		/// <param name="count">Number of bytes to process.</param>
		/// <param name="encoding">Encoding for encoding Unicode strings.</param>
		public FxpHandle(byte[] buffer, int offset, int count, Encoding encoding)
		{
			var pr = new PacketParser(buffer, offset, count, encoding);
			byte type = pr.ReadByte();
			// The type byte must match before the request ID is read, so the fields always come
			// from a handle reply.
			if (type != (byte)PacketType.Handle)
				throw new InvalidOperationException("Invalid message.");
			_requestId = pr.ReadUInt32();
			// The handle is kept as raw bytes so it can be sent back unchanged in later requests.
			_handle = pr.ReadBytes();
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			// The handle is logged as a hex string after the "0x" prefix.
			return StringUtil.Format("SSH_FXP_HANDLE ({0}, 0x{1})", _requestId, ToString(_handle));
		}
	}
}
