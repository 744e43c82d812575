/*
 * Numbers each SFTP message type as one byte. Packet classes write this value first when they
 * serialize, and reply parsers read the first byte and throw if it does not match the expected
 * type.
 */
namespace Rebex.Net
{
	/// <summary>
	/// Defines a type of a packet.
	/// </summary>
	internal enum FxpPacketType : byte
	{
		// See https://tools.ietf.org/html/draft-ietf-secsh-filexfer-02

		SSH_FXP_INIT = 1,
		SSH_FXP_VERSION = 2,
		SSH_FXP_OPEN = 3,
		SSH_FXP_CLOSE = 4,
		SSH_FXP_READ = 5,
		SSH_FXP_WRITE = 6,
		SSH_FXP_LSTAT = 7,
		SSH_FXP_FSTAT = 8,
		SSH_FXP_SETSTAT = 9,
		SSH_FXP_FSETSTAT = 10,
		SSH_FXP_OPENDIR = 11,
		SSH_FXP_READDIR = 12,
		SSH_FXP_REMOVE = 13,
		SSH_FXP_MKDIR = 14,
		SSH_FXP_RMDIR = 15,
		SSH_FXP_REALPATH = 16,
		SSH_FXP_STAT = 17,
		SSH_FXP_RENAME = 18,
		SSH_FXP_READLINK = 19,
		SSH_FXP_SYMLINK = 20,
		SSH_FXP_LINK = 21,
		SSH_FXP_BLOCK = 22,
		SSH_FXP_UNBLOCK = 23,

		/// <summary>
		/// Values from 101 on are the reply types that reply classes such as FxpName and FxpAttrs
		/// parse.
		/// </summary>
		SSH_FXP_STATUS = 101,
		SSH_FXP_HANDLE = 102,
		SSH_FXP_DATA = 103,
		SSH_FXP_NAME = 104,
		SSH_FXP_ATTRS = 105,

		/// <summary>
		/// SSH_FXP_EXTENDED carries named requests such as check-file-name, whose answer is parsed
		/// as SSH_FXP_EXTENDED_REPLY.
		/// </summary>
		SSH_FXP_EXTENDED = 200,
		SSH_FXP_EXTENDED_REPLY = 201,
	}
}
