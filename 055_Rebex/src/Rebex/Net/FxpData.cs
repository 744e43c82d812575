using System;
using System.Text;
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_DATA packet.
	/// </summary>
	internal class FxpData : Packet
	{
		private uint _requestId;
		private byte[] _data;
		private int _length;

		/// <summary>
		/// Gets request ID.
		/// </summary>
		public uint RequestId
		{
			get
			{
				return _requestId;
			}
		}

		/// <summary>
		/// Gets data.
		/// </summary>
		public byte[] Data
		{
			get
			{
				return _data;
			}
		}

		/// <summary>
		/// Gets length.
		/// </summary>
		public int Length
		{
			get
			{
				return _length;
			}
		}

		/// <summary>
		/// Creates new SSH_FXP_DATA.
		/// </summary>
		public FxpData(uint requestId, int length)
		{
			this._requestId = requestId;
			this._length = length;
		}

		/// <summary>
		/// Creates new SSH_FXP_DATA from packet payload.
		/// </summary>
		public FxpData(byte[] buffer, int offset, int count, Encoding encoding)
		{
			// The parser reads the payload starting at the type byte, so buffer[offset] must be
			// the message type, not the length prefix.
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte type = parser.ReadByte();

			// Reject any other reply type here so a status or attrs reply is never misread as file
			// data.
			if (type != (byte)FxpType.Data)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this._requestId = parser.ReadUInt32();
			this._data = parser.ReadBytes();
			// Length always equals the received byte count on this path; the other constructor
			// sets it without filling Data, which stays null.
			this._length = this._data.Length;
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_DATA ({0}, {1} byte{2})", this._requestId, this._length, this._length != 1 ? "s" : "");
		}
	}
}
