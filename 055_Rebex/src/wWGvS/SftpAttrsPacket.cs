/*
 * Parses a received reply holding a request id and a set of file attributes from a slice of a raw
 * buffer, using a PacketReader; the protocol version passed in decides how SftpAttributes reads
 * the attribute layout.
 */
using System;
using System.Text;
using System.Globalization;

namespace wWGvS
{
	internal class SftpAttrsPacket: SftpMessage
	{
		private const byte PacketType = 105;

		private uint _requestId;
		private Rebex.Net.SftpAttributes _attrs;

		public uint RequestId
		{
			get{ return _requestId;}
		}

		public Rebex.Net.SftpAttributes Attributes
		{
			get{ return _attrs;}
		}

		/// <summary>
		/// The fields are read in wire order, so the request id comes before the attributes; a
		/// leading byte other than PacketType throws InvalidOperationException.
		/// </summary>
		public SftpAttrsPacket( byte[] buffer, int offset, int count, Encoding encoding, int version)
		{
			PacketReader reader = new PacketReader( buffer, offset, count, encoding );
			byte type = reader.ReadByte();
			if ( type != PacketType)
			{
				throw new InvalidOperationException( "Invalid message." );
			}
			_requestId = reader.ReadUInt32();
			_attrs = new Rebex.Net.SftpAttributes( reader, version );
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_ATTRS ({0})", _requestId );
		}
	}

}
