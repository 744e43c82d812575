/*
 * Packet type codes that follow the SFTP protocol numbering.
 */
using Rebex.Net;
using Rebex.IO;

namespace wvwnv
{
	internal enum tjuze
	{
		INIT = 1,
		VERSION = 2,
		OPEN = 3,
		CLOSE = 4,
		READ = 5,
		WRITE = 6,
		LSTAT = 7,
		FSTAT = 8,
		SETSTAT = 9,
		FSETSTAT = 10,
		OPENDIR = 11,
		READDIR = 12,
		REMOVE = 13,
		MKDIR = 14,
		RMDIR = 15,
		REALPATH = 16,
		STAT = 17,
		RENAME = 18,
		READLINK = 19,
		SYMLINK = 20,
		LINK = 21,
		BLOCK = 22,
		UNBLOCK = 23,
		/// <summary>
		/// Reply codes start at 0x65 (101), apart from the requests at 1 to 23. The extension
		/// request and reply are 0xC8 and 0xC9 (200 and 201).
		/// </summary>
		STATUS = 0x65,
		HANDLE = 0x66,
		DATA = 0x67,
		NAME = 0x68,
		ATTRS = 0x69,
		EXTENDED = 0xC8,
		EXTENDED_REPLY = 0xC9
	}
}
