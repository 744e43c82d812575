/*
 * Builds the Version packet: the version number, then extension strings in name/value pairs, and
 * for version 5 an extra "supported" entry. The buffer-reading constructor reads only the version
 * number.
 */
using System;

namespace Rebex.FileServer.Sftp
{
	internal class SftpVersionPacket : SftpPacket
	{
		private readonly int _version;

		public int Version
		{
			get
			{
				return _version;
			}
		}

		private readonly string[] _extensions;

		private readonly byte[] _supportedData;

		public override void Write(SftpBuffer buffer)
		{
			buffer.WriteInt32(_version);
			foreach (string text in _extensions)
			{
				// Null entries are written as empty strings, so each pair keeps both of its slots.
				if (text == null)
				{
					buffer.WriteString("");
				}
				else
				{
					buffer.WriteString(text);
				}
			}
			// The supported block is written only when the version is 5 and data was given.
			if (_version == 5 && _supportedData != null)
			{
				buffer.WriteString("supported");
				buffer.WriteData(_supportedData);
			}
		}

		public SftpVersionPacket(int version, string[] extensions, byte[] supportedData)
			: base(SftpPacketType.Version)
		{
			_version = version;
			// Entries are read as name/value pairs, so an odd count such as 3 throws.
			if (extensions.Length % 2 != 0)
			{
				throw new ArgumentException("Invalid extensions", "extensions");
			}
			_extensions = extensions;
			_supportedData = supportedData;
		}

		public SftpVersionPacket(SftpBuffer buffer)
			: base(SftpPacketType.Version)
		{
			_version = buffer.ReadInt32();
		}
	}
}
