/*
 * Numbered SFTP packet types: Init (1) through Unblock (23), then Status (101) through Attrs
 * (105).
 */
using System;

namespace Rebex.Net.Protocols
{
	// Packet types of SFTP protocol.
	internal enum SftpPacketType
	{
		Init = 1,
		Version,
		Open,
		Close,
		Read,
		Write,
		LStat,
		FStat,
		SetStat,
		FSetStat,
		OpenDir,
		ReadDir,
		Remove,
		MkDir,
		RmDir,
		RealPath,
		Stat,
		Rename,
		ReadLink,
		Symlink,
		Link,
		Block,
		Unblock,
		Status = 101,
		Handle,
		Data,
		Name,
		Attrs
	}
}
