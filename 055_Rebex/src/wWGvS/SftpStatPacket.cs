/*
 * Builds one of two path-attribute requests, chosen by followLinks. True sends StatPacketType and
 * false sends LinkStatPacketType, and ToString labels them STAT and LSTAT to match. Both use the
 * same body: the request id, the path and, above version 3, a flags word.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpStatPacket: SftpMessage
	{
		private const byte StatPacketType = 17;
		private const byte LinkStatPacketType = 7;

		int _version;
		bool _followLinks;
		private uint _requestId;
		private string _path;
		private Rebex.Net.FxpAttributeFlags _flags;

		public override void Write( PacketStream writer )
		{
			if ( _followLinks == true )
			{
				Write( writer, StatPacketType );
			}
			else
			{
				Write( writer, LinkStatPacketType );
			}
			Write( writer, _requestId );
			Write( writer, _path );
			// At version 3 or lower no flags are sent, so version 3 writes only the type byte, the
			// request id and the path.
			if ( _version > 3 )
			{
				Write( writer, (uint) _flags );
			}
		}

		public SftpStatPacket( uint requestId, string path, bool followLinks, Rebex.Net.FxpAttributeFlags flags, int version )
		{
			_version = version;
			_requestId = requestId;
			_path = path;
			_followLinks = followLinks;
			_flags = flags;
		}

		public override string ToString()
		{
			if ( _followLinks == true )
			{
				return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_STAT ({0}, '{1}')", _requestId, _path );
			}
			else
			{
				return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_LSTAT ({0}, '{1}')", _requestId, _path );
			}
		}
	}

}
