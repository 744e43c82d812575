/*
 * SFTP packet type numbers. The handshake and client requests use 1 to 23, and replies to requests
 * use 101 to 105.
 */
namespace Rebex.Net.Protocols
{
	internal enum SftpPacketType : int
	{
		Init = 1,
		Version = 2,
		Open = 3,
		Close = 4,
		Read = 5,
		Write = 6,
		LStat = 7,
		FStat = 8,
		SetStat = 9,
		FSetStat = 10,
		OpenDir = 11,
		ReadDir = 12,
		Remove = 13,
		MkDir = 14,
		RmDir = 15,
		RealPath = 16,
		Stat = 17,
		Rename = 18,
		ReadLink = 19,
		Symlink = 20,
		Link = 21,
		Block = 22,
		Unblock = 23,
		Status = 101,
		Handle = 102,
		Data = 103,
		Name = 104,
		Attrs = 105,
	}
}
