using System;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_DATA message.
	/// </summary>
	internal class FxpData : Packet
	{
		private uint _requestId;
		private byte[] _data;
		private int _length;

		/// <summary>
		/// Gets the request ID.
		/// </summary>
		public uint RequestId
		{
			get { return _requestId; }
		}

		/// <summary>
		/// Gets the data.
		/// </summary>
		public byte[] Data
		{
			get { return _data; }
		}

		/// <summary>
		/// Gets the length.
		/// </summary>
		public int Length
		{
			get { return _length; }
		}

		/// <summary>
		/// Initializes a new instance containing data that are yet to be received.
		/// </summary>
		/// <param name="requestId">Request ID.</param>
		/// <param name="length">Data length.</param>
		public FxpData(uint requestId, int length)
		{
			// This form has no data yet: Data stays null and Length holds the expected size only.
			_requestId = requestId;
			// Callers that read Data must allow for null while the reply has not arrived.
			_length = length;
		}

		/// <summary>
		/// Initializes a new instance from the data received from the server.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Start buffer offset.</param>
		/// <param name="count">Number of bytes to process.</param>
		/// <param name="encoding">Encoding for encoding Unicode strings.</param>
		public FxpData(byte[] buffer, int offset, int count, Encoding encoding)
		{
			var pr = new PacketParser(buffer, offset, count, encoding);
			byte type = pr.ReadByte();
			if (type != (byte)PacketType.Data)
				throw new InvalidOperationException("Invalid message.");
			_requestId = pr.ReadUInt32();
			// Length always equals the received byte count here, so Data and Length agree.
			_data = pr.ReadBytes();
			_length = _data.Length;
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			// A zero-length reply logs as "0 bytes"; only a length of one drops the "s".
			return StringUtil.Format("SSH_FXP_DATA ({0}, {1} byte{2})", _requestId, _length, _length != 1 ? "s" : "");
		}
	}
}
