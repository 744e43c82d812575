/*
 * One bit per library, so sets of libraries combine with bitwise OR. Bits 15 and 24 are not
 * assigned, which leaves Tls at bit 25 and Graph at bit 26.
 */
using System;

namespace Rebex
{
	[Flags]
	internal enum LibraryId
	{
		Common = 1,
		Ews = 2,
		FileServer = 4,
		FileTransfer = 8,
		Ftp = 16,
		Imap = 32,
		Mail = 64,
		Networking = 128,
		Pop3 = 256,
		Security = 512,
		Sftp = 1024,
		Smtp = 2048,
		SshShell = 4096,
		Telnet = 8192,
		Terminal = 16384,
		Time = 65536,
		Zip = 131072,
		Http = 262144,
		FileSystem = 524288,
		WebSocket = 1048576,
		Dns = 2097152,
		Syslog = 4194304,
		Msg = 8388608,
		Tls = 33554432,
		Graph = 67108864,
	}
}
