/*
 * Builds a file-open request. Write emits the type byte, the request id, the file name, the
 * open-mode flags and a default attribute set encoded for the stored version message.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpOpenPacket: SftpMessage
	{
		private const byte PacketType = 3;

		private VersionMessage _version;
		private uint _requestId;
		private string _filename;
		private uint _pflags;
		private Rebex.Net.SftpAttributes _attrs;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _filename );
			Write( writer, _pflags );
			_attrs.Write( writer, _version );
		}
		public SftpOpenPacket( uint requestId, string filename, Rebex.Net.SftpOpenMode pflags, VersionMessage version ): base()
		{
			_version = version;
			_requestId = requestId;
			_filename = filename;
			// The SftpOpenMode value is stored as its raw uint, which is both what Write sends and
			// what ToString prints, as a number rather than enum names.
			_pflags = (uint) pflags;
			_attrs = new Rebex.Net.SftpAttributes();
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_OPEN ({0}, '{1}', {2})", _requestId, _filename, _pflags );
		}
	}

}
