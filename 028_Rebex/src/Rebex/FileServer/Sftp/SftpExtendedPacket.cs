/*
 * Serializes an extended packet by writing the extension name as a string, followed by the
 * caller's data bytes exactly as given.
 */
namespace Rebex.FileServer.Sftp
{
	internal class SftpExtendedPacket : SftpPacket
	{
		private readonly string _extensionName;

		private readonly byte[] _data;

		public SftpExtendedPacket(string extensionName, byte[] data)
			: base(SftpPacketType.Extended)
		{
			_extensionName = extensionName;
			_data = data;
		}

		public override void Write(SftpBuffer buffer)
		{
			buffer.WriteString(_extensionName);
			// Written raw, so the caller must supply the payload already encoded.
			buffer.WriteRawBytes(_data);
		}
	}
}
