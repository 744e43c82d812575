/*
 * Represents a data reply in two ways. One constructor records only a request id and an expected
 * length with no payload. The other parses a received buffer and reads the type byte, the request
 * id and a data block.
 */
using System;
using System.Text;
using System.Globalization;

namespace wWGvS
{
	internal class SftpDataPacket: SftpMessage
	{
		private const byte PacketType = 103;

		private uint _requestId;
		private byte[] _data;
		private int _length;

		public uint RequestId
		{
			get{ return _requestId;}
		}

		public byte[] Data
		{
			get{ return _data;}
		}

		public int Length
		{
			get{ return _length;}
		}

		/// <summary>
		/// Data stays null here, so Length is the only size that callers can see.
		/// </summary>
		public SftpDataPacket( uint requestId, int length ) : base()
		{
			_requestId = requestId;
			_length = length;
		}
		public SftpDataPacket( byte[] buffer, int offset, int count, Encoding encoding )
		{
			PacketReader reader = new PacketReader( buffer, offset, count, encoding );
			byte type = reader.ReadByte();
			if ( type != PacketType)
			{
				throw new InvalidOperationException( "Invalid message." );
			}
			_requestId = reader.ReadUInt32();
			_data = reader.ReadBlock();
			// Length mirrors the parsed block, so a 4096-byte block gives 4096; ToString uses this
			// value to choose between "byte" and "bytes".
			_length = _data.Length;
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_DATA ({0}, {1} byte{2})", _requestId, _length, _length != 1 ? "s" : "");
		}
	}

}
