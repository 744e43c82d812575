/*
 * Parses a name-list reply. After checking the type byte and reading the request id, it reads an
 * item count and then that many SftpItem entries from the same reader, passing the version and the
 * workaroundWsFtp flag to each entry.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections;
using Rebex.Net;

namespace wWGvS
{
	internal class SftpNamePacket: SftpMessage
	{
		private const byte PacketType = 104;

		private uint _requestId;
		private SftpItem[] _items;

		public uint RequestId
		{
			get{ return _requestId;}
		}

		public SftpItem[] Items
		{
			get{ return _items;}
		}

		public SftpNamePacket( byte[] buffer, int offset, int count, Encoding encoding, int version, bool workaroundWsFtp )
		{
			PacketReader reader = new PacketReader( buffer, offset, count, encoding );
			byte type = reader.ReadByte();
			if ( type != PacketType)
			{
				throw new InvalidOperationException( "Invalid message." );
			}
			_requestId = reader.ReadUInt32();
			// The count comes from the wire as a uint, and a count of 0 gives an empty Items
			// array. Each SftpItem takes its own bytes, which moves the reader on to the next
			// entry.
			uint count_ = reader.ReadUInt32();
			ArrayList items = new ArrayList();
			for ( int i = 0; i < count_; i++ )
			{
				SftpItem si = new SftpItem( reader, version, workaroundWsFtp );
				items.Add( si );
			}
			// ToArray with the element type builds a real SftpItem[] rather than object[], and the
			// cast needs that.
			_items = (SftpItem[]) items.ToArray( typeof( SftpItem) );
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_NAME ({0}, {1} item{2})", _requestId, _items.Length, _items.Length != 1 ? "s" : "");
		}
	}

}
